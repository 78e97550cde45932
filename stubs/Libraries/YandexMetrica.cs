// Stand-in for YandexMetricaPCL: the analytics reporting interface and its static
// implementation slot, which the Android head fills.
using System;

namespace YandexMetricaPCL
{
    /// <summary>Analytics reporting.</summary>
    public interface IYandexMetrica
    {
        /// <summary>Reports a named event.</summary>
        void ReportEvent(string message);

        /// <summary>Reports an error.</summary>
        void ReportError(string message, Exception exception);
    }

    /// <summary>The process-wide analytics reporter.</summary>
    public static class YandexMetrica
    {
        /// <summary>The reporter the platform set up.</summary>
        public static IYandexMetrica Implementation { get; set; }
    }
}
