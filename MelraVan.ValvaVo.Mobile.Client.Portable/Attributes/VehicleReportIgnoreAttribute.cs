using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Attributes
{
    /// <summary>
    /// Leaves a report row property out of the HTML report.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class VehicleReportIgnoreAttribute : Attribute
    {
    }
}
