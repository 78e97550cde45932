/*
 * Holds one digital sensor report row as preformatted strings, with no change notification on any
 * property.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class DigitalSensorsViewModel
    {
        public string Num { get; set; }

        public string TimeStart { get; set; }

        public string TimeEnd { get; set; }

        public string Duration { get; set; }

        public string PlaceON { get; set; }

        public string PlaceOFF { get; set; }

        public string Mileage { get; set; }
    }
}
