namespace MelraVan.ValvaVo.Mobile.Client.Portable.Constants
{
    /// <summary>
    /// Member name suffixes of the generated event-based WCF clients: {Operation}Async starts a
    /// call and {Operation}Completed reports its end.
    /// </summary>
    public static class ServiceClientConstants
    {
        /// <summary>
        /// Suffix of the method that starts an operation.
        /// </summary>
        public const string AsyncMethodSuffix = "Async";

        /// <summary>
        /// Suffix of the event raised when an operation ends.
        /// </summary>
        public const string CompletedEventSuffix = "Completed";
    }
}
