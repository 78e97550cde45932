using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions
{
    /// <summary>
    /// Thrown when the telematics server sends no answer to a data packet.
    /// </summary>
    public class EmptyDataResponseException : Exception
    {
        public EmptyDataResponseException()
            : base("The server sent no response to a data packet.")
        {
        }
    }
}
