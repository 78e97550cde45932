/*
 * Data holder for one chart: a title, two axis names and the list of points, with no logic.
 */
using System.Collections.Generic;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ChartData
    {
        public string Title { get; set; }
        public string XAxisName { get; set; }
        public string YAxisName { get; set; }
        public List<ChartPoint> Points { get; set; }
    }
}
