/*
 * Renders a DataTable as an HTML report page. CreateHTMLFile builds a head with a title and one of
 * four CSS themes chosen by name, then calls GetHtmlTableStrFromDataTable. That method emits a
 * header table (logo image, title, print time, scope, record count, description) followed by a
 * data table with one encoded header cell per column and one encoded cell per value. The logo is
 * embedded as a base64 PNG data URI read from ImageName, and a failed read clears the shared
 * availableImage flag. Both emitted tables carry the class tb, so the chosen theme styles both of
 * them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
namespace WelleTor
{
    public class HTMLUtil
    {
        /// <summary>
        /// Injected into every theme's td rule so that long values can wrap at any character. The
        /// escaped backslash yields mso-number-format:\@, which Excel reads as text format, so cell
        /// values are not reformatted when the page is opened there.
        /// </summary>
        public static string UnformatterStyleString = "word-break: break-all; word-wrap: break-word;mso-number-format:\\@;";
        public static String TableGrayStyle;
        public static String TableBlueStyle;
        public static String TableRedStyle;
        public static String TableGreenStyle;
        /// <summary>
        /// Shared across all calls. ImageData sets it to false when the logo cannot be loaded.
        /// </summary>
        private static bool availableImage = true;

        /// <summary>
        /// The four themes differ only in border color. Doubled braces are string.Format escapes
        /// for literal CSS braces, and {0} places UnformatterStyleString at the start of the td
        /// rule.
        /// </summary>
        static HTMLUtil()
        {
            TableGrayStyle = string.Format("<style type=\"text/css\">.tb{{border-right:1px #D8EAF0 solid;border-bottom:1px #D8EAF0 solid;}}.tb th{{border-left:1px #D8EAF0 solid;border-top:1px #D8EAF0 solid;background-color: #CCE8FC;padding: 2px;font: 12px '宋体'}}.tb th .beiz{{padding: 2px;font: 12px '宋体';  color: blue;}}.tb td{{{0} font: 12px '宋体'; border-left:1px #D8EAF0 solid;border-top:1px #D8EAF0 solid;padding: 2px;}}</style>", UnformatterStyleString);

            TableBlueStyle = String.Format("<style type=\"text/css\">.tb{{border-right:1px #999999 solid;border-bottom:1px #999999 solid;}}.tb th{{border-left:1px #999999 solid;border-top:1px #999999 solid;background-color: #CCE8FC;padding: 2px;font: 12px '宋体'}}.tb th .beiz{{padding: 2px;font: 12px '宋体';  color: blue;}}.tb td{{{0} font: 12px '宋体'; border-left:1px #999999 solid;border-top:1px #999999 solid;padding: 2px;}}</style>", UnformatterStyleString);

            TableRedStyle = string.Format("<style type=\"text/css\">.tb{{border-right:1px #ED1C24 solid;border-bottom:1px #ED1C24 solid;}}.tb th{{border-left:1px #ED1C24 solid;border-top:1px #ED1C24 solid;background-color: #CCE8FC;padding: 2px;font: 12px '宋体'}}.tb th .beiz{{padding: 2px;font: 12px '宋体';  color: blue;}}.tb td{{{0} font: 12px '宋体'; border-left:1px #ED1C24 solid;border-top:1px #ED1C24 solid;padding: 2px;}}</style>", UnformatterStyleString);

            TableGreenStyle = string.Format("<style type=\"text/css\">.tb{{border-right:1px #00B9F2 solid;border-bottom:1px #00B9F2 solid;}}.tb th{{border-left:1px #00B9F2 solid;border-top:1px #00B9F2 solid;background-color: #CCE8FC;padding: 2px;font: 12px '宋体'}}.tb th .beiz{{padding: 2px;font: 12px '宋体';  color: blue;}}.tb td{{{0} font: 12px '宋体'; border-left:1px #00B9F2 solid;border-top:1px #00B9F2 solid;padding: 2px;}}</style>", UnformatterStyleString);
        }

        /// <summary>
        /// Maps a theme name to its style block by exact, case-sensitive match. A null or
        /// unrecognized name yields an empty string, so the page is emitted unstyled rather than
        /// failing.
        /// </summary>
        public static string GetStyleContent(string theme)
        {
            string styleContent = "";
            switch (theme)
            {
                case "TableGrayStyle":
                    styleContent = TableGrayStyle;
                    break;
                case "TableBlueStyle":
                    styleContent = TableBlueStyle;
                    break;
                case "TableRedStyle":
                    styleContent = TableRedStyle;
                    break;
                case "TableGreenStyle":
                    styleContent = TableGreenStyle;
                    break;
            }
            return styleContent;
        }

        /// <summary>
        /// Loads the image, re-encodes it as PNG in memory and returns the bytes as base64. Any
        /// failure, such as a missing or empty path or an unreadable file, is swallowed: the flag
        /// is cleared and an empty string is returned, leaving only the bare data:image/png;base64,
        /// prefix in the src.
        /// </summary>
        private static string ImageData(ExportParameter exportParameter)
        {
            try
            {
                Image img;
                img = Image.FromFile(exportParameter.ImageName);
                MemoryStream ms = new MemoryStream();
                img.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                availableImage = false;
                return string.Empty;
            }
        }
        /// <summary>
        /// Writes the whole page in one call. The StreamWriter creates or overwrites FileName and
        /// writes UTF-8, matching the charset declared in the meta tag.
        /// </summary>
        public static void CreateHTMLFile(ExportParameter exportParameter)
        {
            string content = String.Format(@"<head><meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8""><title>{0}打印</title> {1} </head>
<div  style='padding:5px'>
{2}
</div>", exportParameter.ReportTitle, GetStyleContent(exportParameter.Theme), GetHtmlTableStrFromDataTable(exportParameter));

            using (TextWriter writer = new StreamWriter(exportParameter.FileName))
            {
                writer.WriteLine(content);
                writer.Close();
                writer.Dispose();
            }
        }

        public static string GetHtmlTableStrFromDataTable(ExportParameter exportParameter)
        {
            StringBuilder html = new StringBuilder();
            // ImageData is called whether or not needLogo is set. Scope and record count get their
            // label prefixes only when non-empty, so an empty value stays empty; for example,
            // RecordCount "120" becomes 共：120.
            html.Append(String.Format(@"<table class='tb' style='table-layout: fixed; border-collapse:collapse;border:solid #ddd;border-width:1px 0px 0px 1px;'> <img src='{0}' style='{1}'/> <tr>{2}</tr><tr><td align=""left"">{3}</td></tr><tr><td align=""left"">报表来源：{4}</td></tr><tr><td align=""left"">报表范围：{5}</td></tr><tr><td align=""left"">报表描述：{6}</td></tr></table>",
           "data:image/png;base64," + ImageData(exportParameter),
           !string.IsNullOrEmpty(exportParameter.ImageName) && availableImage == true && exportParameter.needLogo ? "" : "",
           exportParameter.ReportTitle,
           "打印时间：" + System.DateTime.Now,
           string.IsNullOrEmpty(exportParameter.ReportScope) ? exportParameter.ReportScope : ("EXCEL的" + exportParameter.ReportScope), string.IsNullOrEmpty(exportParameter.RecordCount) ? exportParameter.RecordCount : "共：" + exportParameter.RecordCount, string.IsNullOrEmpty(exportParameter.Description) ? exportParameter.Description : "" + exportParameter.Description));
            // The second table holds the data. Headers come from column names in column order and
            // are HTML-encoded, so a name containing < or & renders literally.
            html.Append("<table class='tb'><thead><tr style='background-color: #CCE8FC;padding: 2px;'>");
            foreach (DataColumn column in exportParameter.tableDataSource.Columns)
            {
                html.Append("<th>");
                html.Append(WebUtility.HtmlEncode(column.ColumnName));
                html.Append("</th>");

            }
            html.Append("</tr></thead><tbody>");

            // Each row emits its values in column order. Convert.ToString turns null and DBNull
            // into an empty string, and encoding keeps cell text from being read as markup.
            foreach (DataRow row in exportParameter.tableDataSource.Rows)
            {
                object[] items = row.ItemArray;
                object item;
                html.Append("<tr>");
                for (int i = 0; i < items.Length; i++)
                {
                    item = items[i];
                    html.AppendFormat("<td>{0}</td>", WebUtility.HtmlEncode(Convert.ToString(item)));
                }
                html.Append("</tr>");
            }
            html.Append("</tbody></table>");
            return html.ToString();
        }
    }
}
