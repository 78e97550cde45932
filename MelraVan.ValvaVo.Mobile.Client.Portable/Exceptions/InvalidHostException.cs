using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions
{
    /// <summary>
    /// Thrown at login for a server address that is not in the known host list. The login screen
    /// shows the message to the user.
    /// </summary>
    public class InvalidHostException : Exception
    {
        /// <param name="host">What was rejected; LoginViewModel passes the name of its Host field.</param>
        public InvalidHostException(string host)
            : base("Неверный адрес сервера.")
        {
        }
    }
}
