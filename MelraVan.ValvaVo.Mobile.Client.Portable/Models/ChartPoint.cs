/*
 * One chart point: X is an untyped object and Y is a double.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ChartPoint
    {
        public object X { get; set; }
        public double Y { get; set; }
    }
}
