using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions
{
    /// <summary>
    /// Thrown when the server returns no report for the selected vehicle; the message is shown to the user.
    /// </summary>
    public class NullVehicleReportException : Exception
    {
        public NullVehicleReportException()
            : base("Сервер не вернул отчет для выбранного ТС.")
        {
        }
    }
}
