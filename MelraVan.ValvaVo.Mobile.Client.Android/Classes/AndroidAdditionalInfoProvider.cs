/*
 * Fills an NbData record with cellular and GPS context. The cell id, location area code and mobile
 * network code come from GetCellularState, a signal level comes from GetGsmSignal, and the
 * satellite count comes from IGpsStatus. Both helpers read the TelephonyManager fetched once in
 * the constructor, so each SetAdditionalInfo call reflects the radio state at that moment.
 */
using Android.App;
using Android.Telephony;
using MvvmCross.Platform.Droid;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class AndroidAdditionalInfoProvider : IAdditionalInfoProvider
    {
        private readonly IGpsStatus _gpsStatus;
        private readonly TelephonyManager _telephonyManager;

        public AndroidAdditionalInfoProvider(IMvxAndroidGlobals globals,
                                             IGpsStatus gpsStatus)
        {
            _gpsStatus = gpsStatus;
            _telephonyManager = (TelephonyManager)globals.ApplicationContext.GetSystemService(Application.TelephonyService);
        }

        /// <summary>
        /// All five fields are assigned on every call, so a value that cannot be read now replaces
        /// any earlier one on data with null.
        /// </summary>
        public void SetAdditionalInfo(NbData data)
        {
            var cellularState = GetCellularState();

            data.Cid = cellularState.Cid;
            data.Lac = cellularState.Lac;
            data.Mnc = cellularState.Mnc;

            data.Gsm = GetGsmSignal();
            data.Sats = _gpsStatus.SatsCount;
        }

        private int? GetGsmSignal()
        {
            // Only the first entry of AllCellInfo is used. An empty or null list, or a cell of a
            // type other than the four below, yields null.
            if (_telephonyManager.AllCellInfo != null && _telephonyManager.AllCellInfo.Count > 0)
            {
                var info = _telephonyManager.AllCellInfo[0];

                if (info is CellInfoGsm cellInfoGsm)
                    return cellInfoGsm.CellSignalStrength?.Level;

                if (info is CellInfoLte cellInfoLte)
                    return cellInfoLte.CellSignalStrength?.Level;

                if (info is CellInfoCdma cellInfoCdma)
                    return cellInfoCdma.CellSignalStrength?.Level;

                if (info is CellInfoWcdma cellInfoWcdma)
                    return cellInfoWcdma.CellSignalStrength?.Level;
            }

            return null;
        }

        private CellularState GetCellularState()
        {
            var networkOperator = _telephonyManager.NetworkOperator;
            var state = new CellularState();

            // NetworkOperator holds the MCC followed by the MNC, so the text after the first three
            // digits is the MNC. For example, "31026" gives 26, and a leading zero is lost, so
            // "23401" gives 1.
            if (!string.IsNullOrEmpty(networkOperator)
                && networkOperator.Length > 3
                && int.TryParse(networkOperator.Substring(3), out var mnc))
            {
                state.Mnc = mnc;
            }

            // Cid and Lac are filled only for a GSM-style cell location; otherwise both stay null.
            if (_telephonyManager.CellLocation is global::Android.Telephony.Gsm.GsmCellLocation cellLocation)
            {
                state.Cid = cellLocation.Cid;
                state.Lac = cellLocation.Lac;
            }

            return state;
        }

        private class CellularState
        {
            public int? Cid { get; set; }
            public int? Lac { get; set; }
            public int? Mnc { get; set; }
        }
    }
}
