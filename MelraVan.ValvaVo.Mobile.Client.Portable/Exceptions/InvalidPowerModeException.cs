using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions
{
    /// <summary>
    /// Thrown for a power mode that has no collection interval, such as None.
    /// </summary>
    public class InvalidPowerModeException : Exception
    {
        public InvalidPowerModeException(PowerMode powerMode)
            : base($"No collection interval for power mode {powerMode}.")
        {
        }
    }
}
