using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions
{
    /// <summary>
    /// Thrown for an extra packet parameter whose type the Wialon format cannot carry.
    /// </summary>
    public class UnsupportedParameterTypeException : Exception
    {
        public UnsupportedParameterTypeException()
            : base("The parameter type is not supported by the data packet.")
        {
        }
    }
}
