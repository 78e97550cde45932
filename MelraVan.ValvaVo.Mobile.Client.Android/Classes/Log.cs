/*
 * Implements ILog by writing to the Android log under one tag and also reporting to App Center.
 * Info messages become analytics events named after the sender's type, and errors are sent as
 * tracked errors.
 */
using System;
using System.Collections.Generic;
using Android.Util;
using Java.Lang;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class Log : ILog
    {
        public string AppTag { get; }

        public Log(string tag)
        {
            AppTag = tag;
        }

        public void Info(object sender, string message)
        {
            // For a GpsStatusListener sender and message x, the line is "GpsStatusListener: x";
            // sender must not be null, since its type name is read.
            global::Android.Util.Log.Info(AppTag, $"{sender.GetType().Name}: {message}");

            Analytics.TrackEvent(sender.GetType().Name, new Dictionary<string, string>{ {"Message", message}});
        }

        public void Error(object sender, System.Exception exception)
        {
            global::Android.Util.Log.Error(AppTag, Throwable.FromException(exception), sender.GetType().Name);

            Crashes.TrackError(exception);
        }
    }
}
