using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions
{
    /// <summary>
    /// Thrown when a server answer does not match the expected packet pattern.
    /// </summary>
    public class InvalidResponsePackageException : Exception
    {
        public InvalidResponsePackageException()
            : base("The server response is not a valid packet.")
        {
        }
    }
}
