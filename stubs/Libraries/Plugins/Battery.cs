// Stand-in for Xam.Plugin.Battery's portable abstractions: the battery state the tracker reads and
// its change event. The Android head supplies the implementation.
namespace Plugin.Battery.Abstractions
{
    /// <summary>Where the device draws its power from.</summary>
    public enum PowerSource { Battery, Ac, Usb, Wireless, Other }

    /// <summary>The charging state of the battery.</summary>
    public enum BatteryStatus { Charging, Discharging, Full, NotCharging, Unknown }

    /// <summary>The battery state at the moment of a change.</summary>
    public class BatteryChangedEventArgs : System.EventArgs
    {
        /// <summary>Charge left, 0 to 100.</summary>
        public int RemainingChargePercent { get; set; }

        /// <summary>The charging state.</summary>
        public BatteryStatus Status { get; set; }

        /// <summary>The power source.</summary>
        public PowerSource PowerSource { get; set; }
    }

    /// <summary>Handler of <see cref="IBattery.BatteryChanged"/>.</summary>
    public delegate void BatteryChangedEventHandler(object sender, BatteryChangedEventArgs e);

    /// <summary>The device battery.</summary>
    public interface IBattery
    {
        /// <summary>Charge left, 0 to 100.</summary>
        int RemainingChargePercent { get; }

        /// <summary>The charging state.</summary>
        BatteryStatus Status { get; }

        /// <summary>The power source.</summary>
        PowerSource PowerSource { get; }

        /// <summary>Raised when the charge, the status or the power source changes.</summary>
        event BatteryChangedEventHandler BatteryChanged;
    }
}
