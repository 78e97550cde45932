using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions
{
    /// <summary>
    /// Wraps a failed web service call; BaseViewModel.HandleError shows it as a connection error.
    /// </summary>
    public class ServiceClientException : Exception
    {
        public ServiceClientException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
