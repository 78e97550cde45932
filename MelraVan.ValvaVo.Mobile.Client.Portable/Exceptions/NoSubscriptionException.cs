using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions
{
    /// <summary>
    /// Thrown when a premium feature is used without an active subscription.
    /// </summary>
    public class NoSubscriptionException : Exception
    {
        public NoSubscriptionException()
            : base("No active subscription.")
        {
        }
    }
}
