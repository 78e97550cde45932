/*
 * Supplies battery level, charging status and power source to the Battery plugin on Android. The
 * constructor registers a broadcast receiver for battery-change intents and points the receiver's
 * static callback at this instance, and Dispose unregisters it. Each property reads the sticky
 * battery-changed intent again by registering a null receiver, which returns the last broadcast
 * without subscribing, so values are read fresh on each call and nothing is cached.
 */
using System;
using Plugin.Battery;
using Plugin.Battery.Abstractions;
using Android.Content;
using Android.OS;
using BatteryStatus = Plugin.Battery.Abstractions.BatteryStatus;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class NbBatteryImplementation : BaseBatteryImplementation
    {
        private readonly Context _context;
        private BatteryBroadcastReceiver _batteryReceiver;
        private bool _disposed;

        public NbBatteryImplementation()
        {
            // The application context is used, so the registration is not tied to any one
            // activity's lifetime.
            _context = global::Android.App.Application.Context;
            try
            {
                _batteryReceiver = new BatteryBroadcastReceiver();
                // BatteryLevelChanged is static, so the most recently created instance receives
                // the change callbacks.
                BatteryBroadcastReceiver.BatteryLevelChanged = this.OnBatteryChanged;
                _context.RegisterReceiver(_batteryReceiver, new IntentFilter(Intent.ActionBatteryChanged));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The remaining battery charge, as a percentage (0-100).
        /// </summary>
        /// <value>The remainingcharge</value>
        public override int RemainingChargePercent
        {
            get
            {
                try
                {
                    using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
                    using (var battery = _context.RegisterReceiver(null, filter))
                    {
                        // -1 is the value returned when the intent lacks the extra.
                        int level = battery.GetIntExtra(BatteryManager.ExtraLevel, -1);
                        int scale = battery.GetIntExtra(BatteryManager.ExtraScale, -1);
                        // The level is scaled to a percentage and rounded down: level 45 of scale
                        // 50 gives 90, and 199 of 200 gives 99.
                        return (int)Math.Floor(level * 100D / scale);
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Battery Status.
        /// </summary>
        /// <value>The status.</value>
        public override BatteryStatus Status
        {
            get
            {
                try
                {
                    using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
                    {
                        using (var battery = _context.RegisterReceiver(null, filter))
                        {
                            var status = battery.GetIntExtra(BatteryManager.ExtraStatus, -1);
                            var isCharging = status == (int)global::Android.OS.BatteryStatus.Charging || status == (int)global::Android.OS.BatteryStatus.Full;

                            // How are we charging?
                            var chargePlug = battery.GetIntExtra(BatteryManager.ExtraPlugged, -1);
                            var usbCharge = chargePlug == (int)BatteryPlugged.Usb;
                            var acCharge = chargePlug == (int)BatteryPlugged.Ac;

                            bool wirelessCharge = false;
                            // Wireless charging is checked only on API 17 (JellyBeanMr1) and
                            // later; on older versions the device is never treated as charging
                            // wirelessly.
                            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
                            {
                                wirelessCharge = chargePlug == (int)BatteryPlugged.Wireless;
                            }

                            var isPlugged = acCharge || usbCharge || wirelessCharge;

                            // Being plugged in wins over the reported status, so a full battery on
                            // a charger reports Charging, not Full.
                            if (isPlugged)
                                return BatteryStatus.Charging;

                            // When unplugged, the raw status maps one to one, and -1 for a missing
                            // extra or any other value gives Unknown.
                            switch (status)
                            {
                                case (int)global::Android.OS.BatteryStatus.Charging:
                                    return BatteryStatus.Charging;
                                case (int)global::Android.OS.BatteryStatus.Full:
                                    return BatteryStatus.Full;
                                case (int)global::Android.OS.BatteryStatus.Discharging:
                                    return BatteryStatus.Discharging;
                                case (int)global::Android.OS.BatteryStatus.NotCharging:
                                    return BatteryStatus.NotCharging;
                                default:
                                    return BatteryStatus.Unknown;
                            }
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// What power source did we use to report battery charge?
        /// </summary>
        /// <value>The power source.</value>
        public override PowerSource PowerSource
        {
            get
            {
                try
                {
                    using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
                    using (var battery = _context.RegisterReceiver(null, filter))
                    {
                        // Uses the same plug detection as Status, so both properties agree on
                        // whether the device is plugged in.
                        var status = battery.GetIntExtra(BatteryManager.ExtraStatus, -1);
                        var isCharging = status == (int)global::Android.OS.BatteryStatus.Charging || status == (int)global::Android.OS.BatteryStatus.Full;

                        // How are we charging?
                        var chargePlug = battery.GetIntExtra(BatteryManager.ExtraPlugged, -1);
                        var usbCharge = chargePlug == (int)BatteryPlugged.Usb;
                        var acCharge = chargePlug == (int)BatteryPlugged.Ac;

                        bool wirelessCharge = false;
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
                        {
                            wirelessCharge = chargePlug == (int)BatteryPlugged.Wireless;
                        }

                        var isPlugged = acCharge || usbCharge || wirelessCharge;

                        // Any plug value other than USB, AC or wireless counts as unplugged and
                        // reports Battery.
                        if (!isPlugged)
                            return PowerSource.Battery;

                        if (usbCharge)
                            return PowerSource.Usb;
                        if (acCharge)
                            return PowerSource.Ac;
                        if (wirelessCharge)
                            return PowerSource.Wireless;

                        return PowerSource.Other;
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Cleanup based on bool disposing state
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        public override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The receiver is unregistered only on explicit disposal, and _disposed makes sure
                // it is never unregistered twice.
                if (disposing)
                {
                    if (_batteryReceiver != null)
                    {
                        _context.UnregisterReceiver(_batteryReceiver);
                        _batteryReceiver = null;
                    }
                }

                _disposed = true;
            }

            // The base class is called on every call, including repeated ones.
            base.Dispose(disposing);
        }
    }
}
