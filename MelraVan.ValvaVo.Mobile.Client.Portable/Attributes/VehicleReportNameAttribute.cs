using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Attributes
{
    /// <summary>
    /// The Russian column title of a report row property. The HTML renderer titles its columns on
    /// its own, so nothing reads it yet.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class VehicleReportNameAttribute : Attribute
    {
        public VehicleReportNameAttribute(string name)
        {
        }
    }
}
