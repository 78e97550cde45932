/*
 * Tracks the GPS provider for the shared IGpsStatus object. The constructor records whether GPS is
 * enabled, Start and Stop add and remove this listener on the main thread, and each status event
 * refreshes both the enabled flag and the cached satellite count. SatsCount serves the cached
 * count when there is one and otherwise queries the location manager directly. Errors from the
 * location manager are logged through ILog rather than thrown, so a failed read leaves the count
 * null.
 */
using System;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using MvvmCross.Platform.Core;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using Exception = System.Exception;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary> Слушает изменения GPS провайдера </summary>
    public class GpsStatusListener : Java.Lang.Object, GpsStatus.IListener
    {
        #region Fields
        private readonly IGpsStatus _gpsStatus;
        private readonly ICollectDataPolicy _collectDataPolicy;
        private readonly IMvxMainThreadDispatcher _mainThreadDispatcher;
        private readonly ILog _log;
        
        private readonly LocationManager _locationManager;
        private int? _satsCount;
        #endregion

        #region Properties
        /// <summary> Количество доступных спутников </summary>
        public int? SatsCount
        {
            // A null cache, whether from no event yet or from a failed read, makes each get query
            // the location manager again.
            get => _satsCount ?? GetSatsCount();
            set => _satsCount = value;
        }
        #endregion

        /// <summary> Конструктор по умолчанию </summary>
        public GpsStatusListener(
            Context context,
            IGpsStatus gpsStatus,
            ICollectDataPolicy collectDataPolicy,
            IMvxMainThreadDispatcher mainThreadDispatcher,
            ILog log)
        {
            _log = log;
            _gpsStatus = gpsStatus;
            _collectDataPolicy = collectDataPolicy;
            _mainThreadDispatcher = mainThreadDispatcher;
            
            // иницилиазация менеджера-локаций
            _locationManager = (LocationManager)context.GetSystemService(Context.LocationService);
            // Sets the initial enabled flag so it is correct before the first status event
            // arrives.
            _gpsStatus.IsGpsEnabled = _locationManager.IsProviderEnabled(LocationManager.GpsProvider);
        }
        
        /// <summary> Событие изменения параметров GPS провайдера </summary>
        public void OnGpsStatusChanged([GeneratedEnum] GpsEvent e)
        {
            // Exceptions are caught here so none escape back into the Android callback.
            try
            {
                // A failed read stores null, so later gets fall back to a live query.
                SatsCount = GetSatsCount();
                _gpsStatus.IsGpsEnabled = _locationManager.IsProviderEnabled(LocationManager.GpsProvider);
            }
            catch (Exception exception)
            {
                _log.Error(this, exception);
            }
        }
        
        /// <summary> Получить данные о кол-ве спутников </summary>
        private int? GetSatsCount()
        {
            try
            {
                // Passing null asks for a new GpsStatus object instead of filling an existing one.
                var gpsStatus = _locationManager.GetGpsStatus(null);

                if (gpsStatus != null)
                {
                    var satellites = gpsStatus.Satellites;
                    var iterator = satellites.Iterator();
                    var fixSatsCount = 0;
                    var satsCount = 0;

                    while (iterator.HasNext)
                    {
                        // The Java iterator yields Java.Lang.Object, so each item must be cast to
                        // GpsSatellite before UsedInFix can be called.
                        var satellite = iterator.Next().JavaCast<GpsSatellite>();
                        satsCount++;

                        if (satellite.UsedInFix())
                        {
                            fixSatsCount++;
                        }
                    }

                    // Counts every visible satellite, whether or not it is used in the fix: 9
                    // satellites with 4 in the fix give 9.
                    return satsCount;
                }
            }
            catch (Exception e)
            {
                _log.Error(this, e);
            }

            // Null means the status was unavailable or reading it failed.
            return default(int?);
        }

        /// <summary> Есть НЕ особо чему давать Implementation </summary>
        public void OnLocationChanged(Location location)
        {
        }

        /// <summary> Есть НЕ особо чему давать Implementation </summary>
        public void OnProviderDisabled(string provider)
        {
        }

        /// <summary> Есть НЕ особо чему давать Implementation </summary>
        public void OnProviderEnabled(string provider)
        {
        }

        /// <summary> Есть НЕ особо чему давать Implementation </summary>
        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {
        }

        #region Methods
        /// <summary> Остановить слежение за GPS </summary>
        public void Stop() => _mainThreadDispatcher.RequestMainThreadAction(() =>
        {
            _locationManager.RemoveGpsStatusListener(this);
        });

        /// <summary> Стартовать слежение за GPS </summary>
        public void Start() => _mainThreadDispatcher.RequestMainThreadAction(() =>
        {
            // Registration is queued to the main thread through the dispatcher, so the listener
            // may not be registered yet when Start returns.
            _locationManager.AddGpsStatusListener(this);
        });
        #endregion
    }
}
