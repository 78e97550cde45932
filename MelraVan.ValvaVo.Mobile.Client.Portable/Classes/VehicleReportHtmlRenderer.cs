/*
 * Builds one self-contained HTML page that shows an IVehicleReport as eight tabs. The head embeds
 * the table CSS, the content CSS, the jQuery source from Resources and a short script. The body
 * gets a row of radio-button tabs followed by one content block per report list. The script hides
 * every .content element, shows #content-1, and on each radio change shows the block whose id ends
 * in that radio's value, so tab numbers and content numbers must line up.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    using System.Text;

    using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
    using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;
    using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;

    public class VehicleReportHtmlRenderer : IVehicleReportHtmlRenderer
    {
        //language=CSS
        private const string TableCssStyle = ".tabs,.tab label{position:relative}.content,.tabs{background:#fff}.tabs{min-height:200px;clear:both;white-space:nowrap;overflow-x:auto;overflow-y:hidden;width:100%}.tab{display:inline-block}.tab label{padding:10px;border-bottom:1px solid #ccc;margin-left:-1px;left:1px;-webkit-transition:background-color .17s linear}[type=radio]:checked~label{background:#fff;border-bottom:3px solid red;z-index:2}.content{position:absolute;top:40px}.tab [type=radio]{display:none}table{border-collapse:collapse}.active{z-index:1;opacity:1}table,td,th{border:1px solid #bbb}";

        //language=CSS
        private const string ContentCssStyle = ".content{overflow:auto; width:96%;}";

        //language=javascript
        private const string JsScript = "$(function(){ $('.content').hide(); $('#content-1').show(); $(\"input[type=radio]\").change(function() { var index = $(this).val(); $('.content').hide(); $('#content-'+index).show(); }); });";

        public string RenderAsHtml(IVehicleReport report)
        {
            var sb = new StringBuilder();

            //language=HTML
            sb.Append(
                $@"<html><head>");
            sb.Append(@"<meta charset=""UTF-8""/>");
            //language=HTML
            sb.Append(
               $@"<style>{TableCssStyle}</style>");
            sb.Append($@"<style>{ContentCssStyle}</style>");
            // jQuery is inlined ahead of JsScript because that script calls $ as soon as it runs.
            sb.Append($@"<script type=""text/javascript"">{Resources.JqueryScript}</script>");
            sb.Append($@"<script type=""text/javascript"">{JsScript}</script>");
            sb.Append(@"</head><body>");

            // Captions follow the same order as the report lists passed to AppendReportTabContent
            // below: the caption at position i pairs with content number i + 1.
            var tabnames = new[] 
            {
               "Статистика", "Заправки", "Сливы топлива", "Пробег", "Моточасы", "Парковки", "Зажигание", "Двигатель заведен"
            };

            sb.Append(@"<div class=""tabs"">");
            for (var i = 0; i < tabnames.Length; i++)
            {
                // Numbers start at 1 to match the indices given to AppendReportTabContent, and
                // only the first tab is marked checked.
                sb.AppendTab(tabnames[i], i + 1, i == 0 ? "checked" : null);
            }
            sb.Append(@"</div>");

            sb.Append(@"<div class=""contents"">");
            
            // Statistics is the dictionary built by VehicleReportConverter. The other seven are
            // row lists, each carrying its own caption row.
            sb.AppendReportTabContent(report.Statistics, 1);
            sb.AppendReportTabContent(report.Charges, 2);
            sb.AppendReportTabContent(report.DisCharges, 3);
            sb.AppendReportTabContent(report.Mileage, 4);
            sb.AppendReportTabContent(report.MotoHours, 5);
            sb.AppendReportTabContent(report.Parking, 6);
            sb.AppendReportTabContent(report.DigitalSensor1, 7);
            sb.AppendReportTabContent(report.DigitalSensor2, 8);

            sb.Append(@"</div>");
            
            sb.Append(@"</body></html>");
            return sb.ToString();
        }
    }
}
