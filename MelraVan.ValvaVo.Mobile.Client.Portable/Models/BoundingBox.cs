/*
 * Rectangle given by four edge values, with its width and height derived from them.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class BoundingBox
    {
        public BoundingBox(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Top { get; set; }
        public double Bottom { get; set; }
        public double Right { get; set; }
        public double Left { get; set; }
        public double Width => Right - Left;
        /// <summary>
        /// Height is Top minus Bottom, so it is positive when Top is larger; for example, top 50
        /// and bottom 48 give 2.
        /// </summary>
        public double Height => Top - Bottom;
    }
}
