/*
 * Thrown by AndroidDeviceInfo when neither an IMEI nor a MAC address is available.
 */
using System;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Exceptions
{
    public class NoImeiMacInformationException : Exception
    {
        public NoImeiMacInformationException()
        {
        }
    }
}
