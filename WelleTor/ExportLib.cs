/*
 * Exports the DataTable held in an ExportParameter to a file in the format its FileType selects.
 * The constructor strips some characters from every column name in place, so later steps all see
 * the cleaned names. CSV and HTML output is written by helper utilities. PDF, XLS and DOC go
 * through a local ReportViewer: a report definition is generated into a memory stream, loaded with
 * the table as data source "MyData", rendered by the matching extension and written to the target
 * file. Failures come back as a false result with the exception message.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace WelleTor
{
    public class ExportLib
    {
        private ReportViewer reportViewer1;

        /// <summary>
        /// Holds the current report definition stream; each load disposes the previous one before
        /// replacing it, so only one stays open.
        /// </summary>
        MemoryStream m_rdl;

        /// <summary>
        /// Maps lowercase file-extension keys ("csv", "pdf", "html", "xls", "doc") to the viewer's
        /// rendering extensions, so Export can look up a renderer by the target file's extension.
        /// </summary>
        private Dictionary<string, RenderingExtension> renderingExts = 
            new Dictionary<string,RenderingExtension>();

        private ExportParameter exportParameter;
        public ExportLib(ExportParameter exportParameter)
        {
            this.exportParameter = exportParameter;
            reportViewer1 = new ReportViewer();

            #region Setup --> Format Fields
            // The index i advances in step with the foreach, so each column is renamed in place,
            // e.g. "Cost ($)" becomes "Cost )".
            int i = 0;
            foreach (DataColumn col in exportParameter.tableDataSource.Columns)
            {
                exportParameter.tableDataSource.Columns[i]
                    .ColumnName = FormatColumns(col.ColumnName);
                i++;
            }
            #endregion
        }

        /// <summary>
        /// Gets the columns and returns them as a list
        /// </summary>
        /// <returns></returns>
        private List<string> GetAvailableFields()
        {
            //Get Columns loaded into a datatable
            List<string> retVal = new List<string>();
            
            //Set up the fields from the Original DataTable
            foreach (DataColumn col in exportParameter.tableDataSource.Columns)
            {
                // Running FormatColumns again on names the constructor already cleaned leaves them
                // unchanged, because the removed characters are no longer present.
                retVal.Add(FormatColumns(col.ColumnName));
            }
            return retVal;
        }

        /// <summary>
        /// Removes every "(", "/", "%" and "$" but keeps ")" and all other characters, e.g. "Rate
        /// (%)" becomes "Rate )"; a null name throws.
        /// </summary>
        public static string FormatColumns(string col)
        {
            string retVal = string.Empty;
            retVal = col.Replace("(", string.Empty).Replace("/", string.Empty)
                        .Replace("%", string.Empty).Replace("$", string.Empty);
            return retVal;
        }

        /// <summary>
        /// Generates the report definition file
        /// </summary>
        /// <param name="allFields">available fields</param>
        /// <returns></returns>
        private MemoryStream GenerateRdl(List<string> allFields)
        {
            MemoryStream retVal = new MemoryStream();

            RdlGenerator rdlgen = new RdlGenerator();
            rdlgen.AllFields = allFields;
            // Every available field is also selected, so the report shows all columns.
            rdlgen.SelectedFields = allFields;
            rdlgen.exportParameter = this.exportParameter;
            rdlgen.WriteXml(retVal);

            // WriteXml leaves the position at the end, so the stream is rewound for
            // LoadReportDefinition to read it from the start.
            retVal.Position = 0;

            return retVal;
        }

        private void DumpRdl(MemoryStream rdl)
        {
        }

        /// <summary>
        /// Loads the report viewer with the custom data.
        /// </summary>
        internal void LoadReportViewerWithDataSource()
        {

            List<string> allFields = GetAvailableFields();

            // Disposes the definition from an earlier call before a new one is generated.
            if (m_rdl != null)
            {
                m_rdl.Dispose();
            }
            
            m_rdl = GenerateRdl(allFields);

            DumpRdl(m_rdl);

            ShowReport();
        }

        /// <summary>
        ///  Loads the report viewer with the data.
        /// </summary>
        private void ShowReport()
        {
            //Load the ReportViewer
            reportViewer1.Reset();
            // Reset runs first so an earlier definition and data source do not remain on the local
            // report.
            reportViewer1.LocalReport.LoadReportDefinition(m_rdl);

            reportViewer1.LocalReport.DataSources.Add(
                new ReportDataSource("MyData", this.exportParameter.tableDataSource)); 
            
            reportViewer1.RefreshReport();
        }

          /// <summary>
          /// Loads the rendering extensions.
          /// </summary>
        internal void LoadRenderingExtensions()
        {
              RenderingExtension[] extenions = reportViewer1.LocalReport.ListRenderingExtensions();

              foreach (RenderingExtension extension in extenions)
              {
                  // Names are compared in lowercase; Excel is stored as "xls" and Word as "doc" so
                  // the keys match file extensions, and any other extension is ignored.
                  if (extension.Name.ToLower() == "csv")
                  {
                      renderingExts["csv"] = extension;
                      continue;
                  }
                  else if (extension.Name.ToLower() == "pdf")
                  {
                      renderingExts["pdf"] = extension;
                  }
                  else if (extension.Name.ToLower() == "html")
                  {
                      renderingExts[extension.Name.ToLower()] = extension;
                  }
                  else if (extension.Name.ToLower() == "excel")
                  {
                      renderingExts["xls"] = extension;
                  }
                  else if (extension.Name.ToLower() == "word")
                  {
                      renderingExts["doc"] = extension;
                  }
              }
          }

          /// <summary>
          /// Exports this instance.
          /// </summary>
          /// <param name="message">The message.</param>
        public bool Export(out string message)
        {
            bool retVal = false;
            message = String.Empty;
            try
            {
                #region Initialize
                DataTable rawData = null;
                string FileExt = string.Empty;
                FileStream fileStream;
                byte[] bytes;
                string mimeType;
                string encoding;
                string fileNameExtension;
                string[] streams;
                Warning[] warnings;
                
                FileType ftype = exportParameter.FileType;
                #endregion

                rawData = this.exportParameter.tableDataSource;

                // A FileType not listed here leaves the result false with an empty message.
                switch (ftype)
                {
                    case FileType.CSV:
                        {
                            CSVUtil.CreateCsvFile(
                                this.exportParameter.FileName,
                                        rawData);
                            retVal = true;
                            break;
                        }
                    case FileType.PDF:
                    case FileType.XLS:
                    case FileType.DOC:
                        {
                            LoadReportViewerWithDataSource();
                            LoadRenderingExtensions();

                            // The renderer is chosen from the file name's extension, not from
                            // FileType, e.g. ".XLS" becomes "xls". If that key is missing, nothing
                            // is written and the result is false with no message.
                            FileExt = Path.GetExtension(this.exportParameter.FileName);
                            FileExt = FileExt.ToLower().Trim('.');

                            if (renderingExts.ContainsKey(FileExt))
                            {
                                // Maps the key to the renderer name: "doc" gives "WORD", "xls"
                                // gives "Excel", and "pdf" passes through unchanged.
                                bytes = reportViewer1.LocalReport.Render(
                                FileExt == "doc" ? "WORD" : ( FileExt == "xls" ? "Excel" : FileExt)
                                , "", out mimeType, out encoding, out fileNameExtension, out streams, out warnings);

                                // FileMode.Create overwrites any existing file of that name.
                                fileStream = new FileStream(this.exportParameter.FileName, FileMode.Create);

                                fileStream.Write(bytes, 0, bytes.Length);
                                fileStream.Close();

                                reportViewer1.Dispose();
                                retVal = true;
                            }
                            break;
                        }
                    case FileType.HTML:
                        {
                            HTMLUtil.CreateHTMLFile(this.exportParameter);
                            retVal = true;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The message is set only here; on success it stays empty.
                message = ex.Message;
            }

            return retVal;
        }

        private void FormReportViewer_Load(object sender, EventArgs e)
        {

        }
    }
}
