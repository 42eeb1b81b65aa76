/*
 * Holds fixed user-facing text: status and export messages, a format string that takes a record
 * count in placeholder {0}, and file-dialog filter strings.
 */
namespace ADAccountManager
{
    internal static class UIMessages
    {
        public const string Message2 = "{0} record(s) selected.";
        public const string GenerateOnlyTwoRowsForTrialVersion = "The trial version exports only the first 2 records.";
        public const string ExportingReport = "Exporting report...";
        /// <summary>
        /// Each filter has the form "display text|wildcard pattern", the layout that a
        /// FileDialog.Filter expects.
        /// </summary>
        public const string CVSFiles = "CSV files (*.csv)|*.csv";
        public const string HTMLFiles = "HTML files (*.html)|*.html";
        public const string PdfFiles = "PDF files (*.pdf)|*.pdf";
        public const string ExcelFiles = "Excel files (*.xls)|*.xls";
        public const string WordFiles = "Word files (*.doc)|*.doc";
        public const string ExportedSuccessfully = "The report was exported successfully.";
    }

    internal static class LocalizedStringTable
    {
        public const string AccountReportsCaption = "";
    }
}
