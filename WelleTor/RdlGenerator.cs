/*
 * Builds a report definition as an object tree of Rdl types and writes it as XML through
 * XmlSerializer. WriteXml calls CreateReport, which fills its Items array through a chain of
 * Create methods, each returning one section. The array is built left to right, and later sections
 * depend on earlier ones: CreateImageSource may clear availableImage, and CreateBody creates
 * tableGen, which the footer textboxes in CreatePage then use. exportParameter, AllFields and
 * SelectedFields must be set before WriteXml, and the theme, image, footer and visibility flags on
 * exportParameter select the colours and what is shown.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace WelleTor
{
    internal class RdlGenerator
    {
        /// <summary>
        /// Every name here becomes a field of the single dataset in CreateFields, even if the table
        /// does not show it.
        /// </summary>
        private System.Collections.Generic.List<string> allFields;

        /// <summary>
        /// Passed to the table generator as the columns to display; it can be a subset of
        /// allFields.
        /// </summary>
        private System.Collections.Generic.List<string> selectedFields;

        /// <summary>
        /// Must be assigned before WriteXml; almost every section reads sizes, texts, the theme or
        /// flags from it.
        /// </summary>
        public ExportParameter exportParameter;

        /// <summary>
        /// Default colour, kept when the theme matches none of the known themes in
        /// GetTextFontColor.
        /// </summary>
        private string fontColor = FlowGuard.StringLookup.GetString(4800);

        /// <summary>
        /// Created inside CreateReportItems and reused afterwards by the footer textboxes, so the
        /// body must be built before the page footer.
        /// </summary>
        private TableRdlGenerator tableGen;

       /// <summary>
       /// Set to false by ImageData when the image cannot be loaded; the logo visibility and the
       /// textbox left offsets read it afterwards.
       /// </summary>
       private bool availableImage = true;

        /// <summary>
        /// Compares the theme with four looked-up theme strings in turn and stores the matching
        /// colour in fontColor. If none match, it returns whatever fontColor already holds, so the
        /// getter both reads and overwrites the field.
        /// </summary>
        public string GetTextFontColor { 
            get {
                if (exportParameter.Theme == FlowGuard.StringLookup.GetString(3618)) { 
                    fontColor = FlowGuard.StringLookup.GetString(3666);
                }
                else if (exportParameter.Theme == FlowGuard.StringLookup.GetString(3628)) { 
                    fontColor = FlowGuard.StringLookup.GetString(3682);
                }
                else if (exportParameter.Theme == FlowGuard.StringLookup.GetString(3642)) { 
                    fontColor = FlowGuard.StringLookup.GetString(3696);
                }
                else if (exportParameter.Theme == FlowGuard.StringLookup.GetString(3654)) { 
                    fontColor = FlowGuard.StringLookup.GetString(3708);
                }
                return fontColor;

            }
        }

        public System.Collections.Generic.List<string> AllFields
        {
            get { return allFields; }
            set { allFields = value; }
        }

        public System.Collections.Generic.List<string> SelectedFields
        {
            get { return selectedFields; }
            set { selectedFields = value; }
        }

        /// <summary>
        /// Items and ItemsElementName are parallel arrays: entry i of the names says which element
        /// entry i of Items is. Both must keep the same length and order. Because initializer
        /// elements run left to right, CreateImageSource runs before CreateBody, and CreateBody
        /// runs before CreatePage, which relies on tableGen.
        /// </summary>
        private Rdl.Report CreateReport()
        {
            Rdl.Report rep = new Rdl.Report();

            rep.ItemsElementName = 
                new Rdl.ItemsChoiceType80[]{
                                               Rdl.ItemsChoiceType80.EmbeddedImages, 
                                               Rdl.ItemsChoiceType80.DataSources, 
                                               Rdl.ItemsChoiceType80.Body, 
                                               Rdl.ItemsChoiceType80.DataSets,
                                               Rdl.ItemsChoiceType80.Width, 
                                               Rdl.ItemsChoiceType80.Page};

            rep.Items = 
                new object[]{
                                CreateImageSource(), 
                                CreateDataSources(), 
                                CreateBody(), 
                                CreateDataSets(), 
                                FlowGuard.StringLookup.GetString(3728), 
                                CreatePage()
                            };		

            return rep;
        }

        /// <summary>
        /// Always embeds exactly one image, even when loading failed. In that case the data is an
        /// empty string, and SetImageToReport hides the image instead.
        /// </summary>
        private Rdl.EmbeddedImagesType CreateImageSource()
        {
            Rdl.EmbeddedImagesType images = new Rdl.EmbeddedImagesType();
            images.EmbeddedImage = new Rdl.EmbeddedImageType[]{CreateImage()};

            return images;
        }

        /// <summary>
        /// The two items are paired by position with ImageData and MIMEType. The data is always
        /// re-encoded as PNG in ImageData, whatever the source format.
        /// </summary>
        private Rdl.EmbeddedImageType CreateImage()
        {
            Rdl.EmbeddedImageType image = new Rdl.EmbeddedImageType();
            image.Name = FlowGuard.StringLookup.GetString(3742);
            image.Items = new object[] { ImageData(), FlowGuard.StringLookup.GetString(3754) };
            image.ItemsElementName =
                new Rdl.ItemsChoiceType78[]{Rdl.ItemsChoiceType78.ImageData, 
                                               Rdl.ItemsChoiceType78.MIMEType};
            return image;
        }

        /// <summary>
        /// Loads the file named by ImageName, writes it into memory in PNG format and returns it as
        /// a Base64 string. Any failure, including a null or missing path, is caught: it marks the
        /// image unavailable and returns an empty string.
        /// </summary>
        private string ImageData()
        {
            try
            {
                System.Drawing.Image photo = System.Drawing.Image.FromFile(exportParameter.ImageName);
                System.IO.MemoryStream m = new System.IO.MemoryStream();
                photo.Save(m, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(m.ToArray());
            }
            catch { availableImage = false; return string.Empty; }
        }

        private Rdl.DataSourcesType CreateDataSources()
        {
            Rdl.DataSourcesType dataSources = new Rdl.DataSourcesType();
            dataSources.DataSource = new Rdl.DataSourceType[]{CreateDataSource()};
            return dataSources;
        }

        /// <summary>
        /// A single data source with a fixed looked-up name. The dataset's query in CreateQuery
        /// refers to its data source by a looked-up name.
        /// </summary>
        private Rdl.DataSourceType CreateDataSource()
        {
            Rdl.DataSourceType dataSource = new Rdl.DataSourceType();
            dataSource.Name = FlowGuard.StringLookup.GetString(3776);
            dataSource.Items = new object[]{CreateConnectionProperties()};

            return dataSource;
        }

        /// <summary>
        /// The connect string is empty and only the provider is given, so the report itself defines
        /// no real connection; rows must come from wherever the report is run.
        /// </summary>
        private Rdl.ConnectionPropertiesType CreateConnectionProperties()
        {
            Rdl.ConnectionPropertiesType connectionProperties = new Rdl.ConnectionPropertiesType();
            connectionProperties.Items = new object[] {"", FlowGuard.StringLookup.GetString(3810) };
            connectionProperties.ItemsElementName = new Rdl.ItemsChoiceType[]{  Rdl.ItemsChoiceType.ConnectString,                                                                                    Rdl.ItemsChoiceType.DataProvider};
            return connectionProperties;
        }
        /// <summary>
        /// Body items are the report items, a looked-up body height and a style that sets only the
        /// font family.
        /// </summary>
        private Rdl.BodyType CreateBody()
        {
            Rdl.BodyType body = new Rdl.BodyType();
            body.Items = new object[]{CreateReportItems(), FlowGuard.StringLookup.GetString(3820),
                                         new Rdl.StyleType(){Items = new string[]{FlowGuard.StringLookup.GetString(3830)},
                                                               ItemsElementName = new Rdl.ItemsChoiceType4[]{Rdl.ItemsChoiceType4.FontFamily}}};
            return body;
        }
        /// <summary>
        /// Configures a new table generator first, because the textboxes built below call
        /// tableGen.CreateTextParagraphs. The table width is the page width with a looked-up suffix
        /// removed, parsed with the invariant culture (dot decimal), minus 1, and then given
        /// another looked-up suffix. For example, a page width whose number part is 8.5 gives a
        /// table width of 7.5. Any other leftover text in PageWidth makes double.Parse throw a
        /// FormatException.
        /// </summary>
        private Rdl.ReportItemsType CreateReportItems()
        {
            tableGen = new TableRdlGenerator();
            tableGen.Theme = exportParameter.Theme;
            tableGen.Fields = selectedFields;
            tableGen.PageWidth = (double.Parse(exportParameter.PageWidth.Replace(FlowGuard.StringLookup.GetString(3850), ""), System.Globalization.CultureInfo.InvariantCulture) - 1d).ToString(System.Globalization.CultureInfo.InvariantCulture) + FlowGuard.StringLookup.GetString(3858);

            // Items are the table, the logo, the title (the only textbox in header mode), a
            // generation timestamp taken from DateTime.Now, then scope, record count and
            // description. Each of the last three is formatted only when it is non-empty;
            // otherwise the raw null or empty value is passed, and CreateTextbox hides that box.
            Rdl.ReportItemsType report = new Rdl.ReportItemsType();
            report.Items = new object[]{tableGen.CreateTable(), SetImageToReport(),
                                           CreateTextbox(exportParameter.ReportTitle, FlowGuard.StringLookup.GetString(3866), true, FlowGuard.StringLookup.GetString(3892)),
                                           CreateTextbox(string.Format(FlowGuard.StringLookup.GetString(3902), System.DateTime.Now), FlowGuard.StringLookup.GetString(3956), false, FlowGuard.StringLookup.GetString(3980)), 
                                            CreateTextbox((!string.IsNullOrEmpty(exportParameter.ReportScope) ? string.Format(FlowGuard.StringLookup.GetString(3992), exportParameter.ReportScope) :  exportParameter.ReportScope), FlowGuard.StringLookup.GetString(4038), false, FlowGuard.StringLookup.GetString(4052)), 
                                            CreateTextbox((!string.IsNullOrEmpty(exportParameter.RecordCount) ? string.Format(FlowGuard.StringLookup.GetString(4064), exportParameter.RecordCount) :  exportParameter.RecordCount), FlowGuard.StringLookup.GetString(4106), false, FlowGuard.StringLookup.GetString(4132)), 
                                            CreateTextbox((!string.IsNullOrEmpty(exportParameter.Description) ? string.Format(FlowGuard.StringLookup.GetString(4144), exportParameter.Description) :  exportParameter.Description ), FlowGuard.StringLookup.GetString(4182), false, FlowGuard.StringLookup.GetString(4208))  
                                        };	
            return report;
        }

        private Rdl.DataSetsType CreateDataSets()
        {
            Rdl.DataSetsType dataSets = new Rdl.DataSetsType();
            dataSets.DataSet = new Rdl.DataSetType[]{CreateDataSet()};
            return dataSets;
        }

        /// <summary>
        /// The query and field list are the dataset's two items. Fields come from allFields, not
        /// selectedFields.
        /// </summary>
        private Rdl.DataSetType CreateDataSet()
        {
            Rdl.DataSetType dataSet = new Rdl.DataSetType();
            dataSet.Name = FlowGuard.StringLookup.GetString(4220);
            dataSet.Items = new object[]{CreateQuery(), CreateFields()};
            return dataSet;
        }

        /// <summary>
        /// Pairs the data source name with an empty command text. No query is stored in the report.
        /// </summary>
        private Rdl.QueryType CreateQuery()
        {
            Rdl.QueryType query = new Rdl.QueryType();
            query.Items = new object[]{FlowGuard.StringLookup.GetString(4236), "" };
            query.ItemsElementName = new Rdl.ItemsChoiceType1[] { Rdl.ItemsChoiceType1.DataSourceName, Rdl.ItemsChoiceType1.CommandText };
            return query;
        }
        
        /// <summary>
        /// One FieldType per entry of allFields, in the same order. A null allFields throws here;
        /// an empty list yields an empty field array.
        /// </summary>
        private Rdl.FieldsType CreateFields()
        {
            Rdl.FieldsType fields = new Rdl.FieldsType();
            fields.Field = new Rdl.FieldType[allFields.Count];
            for(int i = 0; i < allFields.Count; i++)
                fields.Field[i] = CreateField(allFields[i]);
            return fields;
        }

        /// <summary>
        /// The field name is used both as the dataset field name and as its source value, so the
        /// column name in the data must match the text exactly.
        /// </summary>
        private Rdl.FieldType CreateField(string fieldName)
        {
            Rdl.FieldType field = new Rdl.FieldType();
            field.Name = fieldName;
            field.Items = new object[]{fieldName};
            return field;
        }

        /// <summary>
        /// PageWidth and PageHeight are copied unchanged here. Unlike the table width, they are not
        /// parsed, so any text is accepted.
        /// </summary>
        private Rdl.PageType CreatePage()
        {
            Rdl.PageType page = new Rdl.PageType();
            page.Items = new object[]{CreatePageFooter(), exportParameter.PageWidth, exportParameter.PageHeight};
            page.ItemsElementName = new Rdl.ItemsChoiceType77[]{Rdl.ItemsChoiceType77.PageFooter, 
                                                                   Rdl.ItemsChoiceType77.PageWidth, 
                                                                   Rdl.ItemsChoiceType77.PageHeight};
            return page;
        }

        private Rdl.PageSectionType CreatePageFooter()
        {
            Rdl.PageSectionType pageFooter = new Rdl.PageSectionType();
            pageFooter.Items = new object[] {FlowGuard.StringLookup.GetString(4270), FooterTexts(), true, true};
            pageFooter.ItemsElementName = new Rdl.ItemsChoiceType76[] { 
                                                                            Rdl.ItemsChoiceType76.Height, 
                                                                            Rdl.ItemsChoiceType76.ReportItems, 
                                                                            Rdl.ItemsChoiceType76.PrintOnFirstPage, 
                                                                            Rdl.ItemsChoiceType76.PrintOnLastPage};
            return pageFooter;
        }

        /// <summary>
        /// Header mode switches font size and weight between two looked-up pairs. Colour comes from
        /// the theme through GetTextFontColor, and the font family is fixed.
        /// </summary>
        private Rdl.StyleType CreateTextStyle(bool header)
        {
            Rdl.StyleType style = new Rdl.StyleType();
            style.Items = new object[]{GetTextFontColor, header ? FlowGuard.StringLookup.GetString(4292) : FlowGuard.StringLookup.GetString(4282), header ? FlowGuard.StringLookup.GetString(4320) : FlowGuard.StringLookup.GetString(4304), FlowGuard.StringLookup.GetString(4332)};
            style.ItemsElementName = new Rdl.ItemsChoiceType4[]{Rdl.ItemsChoiceType4.Color, 
                                                                   Rdl.ItemsChoiceType4.FontSize, 
                                                                   Rdl.ItemsChoiceType4.FontWeight,
                                                                   Rdl.ItemsChoiceType4.FontFamily};
            return style;
        }

        /// <summary>
        /// Places the embedded logo with a looked-up position and size, scaled with Fit. Its Hidden
        /// value is one looked-up string when there is no image name, the load failed or needLogo
        /// is false, and the other string otherwise. availableImage is already settled here because
        /// CreateImageSource ran earlier in CreateReport.
        /// </summary>
        private Rdl.ImageType SetImageToReport()
        {
            Rdl.ImageType imageType = new Rdl.ImageType();
            imageType.Name = FlowGuard.StringLookup.GetString(4352);
            imageType.Items = new object[]{FlowGuard.StringLookup.GetString(4370), 
                                              FlowGuard.StringLookup.GetString(4384), 
                                              FlowGuard.StringLookup.GetString(4394), 
                                              Rdl.ImageTypeSource.Embedded, 
                                              Rdl.ImageTypeSizing.Fit, 
                                              FlowGuard.StringLookup.GetString(4406), 
                                              FlowGuard.StringLookup.GetString(4418),
                                              new Rdl.VisibilityType(){Items = new string[]{(string.IsNullOrEmpty(exportParameter.ImageName) || !
                                          availableImage || !exportParameter.needLogo) ? FlowGuard.StringLookup.GetString(4446) : FlowGuard.StringLookup.GetString(4432)},
                                                                          ItemsElementName = new Rdl.ItemsChoiceType7[]{Rdl.ItemsChoiceType7.Hidden}}};
            
            imageType.ItemsElementName = 
                new Rdl.ItemsChoiceType15[]{Rdl.ItemsChoiceType15.Left, 
                                               Rdl.ItemsChoiceType15.Top, 
                                               Rdl.ItemsChoiceType15.Value, 
                                               Rdl.ItemsChoiceType15.Source, 
                                               Rdl.ItemsChoiceType15.Sizing,
                                               Rdl.ItemsChoiceType15.Height, 
                                               Rdl.ItemsChoiceType15.Width, 
                                               Rdl.ItemsChoiceType15.Visibility};

            return imageType;
        }

        /// <summary>
        /// The name is a looked-up prefix plus the given name, so each caller must pass a distinct
        /// name to keep the textbox names distinct. The height depends on header mode. The Left
        /// offset uses the same no-logo test as SetImageToReport, so the text moves depending on
        /// whether the logo is shown. The box is hidden when the text is null or empty. tableGen
        /// must already exist.
        /// </summary>
        private Rdl.TextboxType CreateTextbox(string text, string name, bool header, string topMargin)
        {
            Rdl.TextboxType header_textBox = new Rdl.TextboxType();
            header_textBox.Name = FlowGuard.StringLookup.GetString(4458) + name;

            header_textBox.Items = 
                new object[]{tableGen.CreateTextParagraphs(text, (header ? TextMode.Header : TextMode.Textbox)), header ? FlowGuard.StringLookup.GetString(4480) : FlowGuard.StringLookup.GetString(4468), 
                                CreateTextStyle(header), 
                                true, 
                                topMargin,
                                (string.IsNullOrEmpty(exportParameter.ImageName) || !
                                          availableImage || !exportParameter.needLogo) ? FlowGuard.StringLookup.GetString(4508) : FlowGuard.StringLookup.GetString(4492),
                                new Rdl.VisibilityType(){Items = new string[]{string.IsNullOrEmpty(text) ? FlowGuard.StringLookup.GetString(4536) : FlowGuard.StringLookup.GetString(4522)},
                                                                          ItemsElementName = new Rdl.ItemsChoiceType7[]{Rdl.ItemsChoiceType7.Hidden}}};

            // The element order differs from the footer textboxes (Paragraphs first); the names
            // must follow the Items order above, not a shared template.
            header_textBox.ItemsElementName = 
                new Rdl.ItemsChoiceType14[]{Rdl.ItemsChoiceType14.Paragraphs, 
                                               Rdl.ItemsChoiceType14.Height, 
                                               Rdl.ItemsChoiceType14.Style, 
                                               Rdl.ItemsChoiceType14.CanGrow, 
                                               Rdl.ItemsChoiceType14.Top, 
                                               Rdl.ItemsChoiceType14.Left,
                                               Rdl.ItemsChoiceType14.Visibility};
            return header_textBox;
        }
        /// <summary>
        /// Groups the two footer textboxes; both call tableGen, so this runs only after
        /// CreateReportItems.
        /// </summary>
        private Rdl.ReportItemsType FooterTexts()
        {
            Rdl.ReportItemsType footerText = new Rdl.ReportItemsType();
            footerText.Items = new object[] { CreateCopyRightsText(), CreatePageNumber() };

            return footerText;

        }
        
        /// <summary>
        /// The footer text is wrapped in a looked-up format string. The box is hidden only when
        /// FooterText is empty and needFooter is false. With needFooter true, it still shows, with
        /// only the format's own text around an empty value.
        /// </summary>
        private Rdl.TextboxType CreateCopyRightsText()
        {
            Rdl.TextboxType copyrights = new Rdl.TextboxType();
            copyrights.Name = FlowGuard.StringLookup.GetString(4548);

            copyrights.Items = new object[] {FlowGuard.StringLookup.GetString(4578), 
                                                tableGen.CreateTextParagraphs(string.Format(FlowGuard.StringLookup.GetString(4590), exportParameter.FooterText), TextMode.Textbox), 
                                                true, 
                                                CopyRightsStyle(), 
                                                FlowGuard.StringLookup.GetString(4608), 
                                                FlowGuard.StringLookup.GetString(4622),
                                                new Rdl.VisibilityType(){Items = new string[]{(string.IsNullOrEmpty(exportParameter.FooterText) && !exportParameter.needFooter) ? FlowGuard.StringLookup.GetString(4646) : FlowGuard.StringLookup.GetString(4632)},
                                                                          ItemsElementName = new Rdl.ItemsChoiceType7[]{Rdl.ItemsChoiceType7.Hidden}}
                                            };
            // Height comes first and Left precedes Top here, matching the Items order above;
            // CreatePageNumber lists Top before Left.
            copyrights.ItemsElementName = 
                new Rdl.ItemsChoiceType14[]{Rdl.ItemsChoiceType14.Height, 
                                               Rdl.ItemsChoiceType14.Paragraphs, 
                                               Rdl.ItemsChoiceType14.CanGrow, 
                                               Rdl.ItemsChoiceType14.Style, 
                                               Rdl.ItemsChoiceType14.Left, 
                                               Rdl.ItemsChoiceType14.Top,
                                               Rdl.ItemsChoiceType14.Visibility};
            return copyrights;
        }
        
        /// <summary>
        /// The paragraph text is a fixed looked-up string rather than a computed number. The box is
        /// hidden whenever needPageNumber is false.
        /// </summary>
        private Rdl.TextboxType CreatePageNumber()
        {
            Rdl.TextboxType pageNumber = new Rdl.TextboxType();
            pageNumber.Name = FlowGuard.StringLookup.GetString(4658);

            pageNumber.Items = new object[] {FlowGuard.StringLookup.GetString(4682), 
                                                tableGen.CreateTextParagraphs(FlowGuard.StringLookup.GetString(4694), TextMode.Textbox), 
                                                true, 
                                                CopyRightsStyle(), 
                                                FlowGuard.StringLookup.GetString(4738), 
                                                FlowGuard.StringLookup.GetString(4748),
                                                new Rdl.VisibilityType(){Items = new string[]{!exportParameter.needPageNumber ? FlowGuard.StringLookup.GetString(4776) : FlowGuard.StringLookup.GetString(4762 )},
                                                                          ItemsElementName = new Rdl.ItemsChoiceType7[]{Rdl.ItemsChoiceType7.Hidden}}
                                            };
            pageNumber.ItemsElementName = 
                new Rdl.ItemsChoiceType14[]{Rdl.ItemsChoiceType14.Height, 
                                               Rdl.ItemsChoiceType14.Paragraphs, 
                                               Rdl.ItemsChoiceType14.CanGrow, 
                                               Rdl.ItemsChoiceType14.Style, 
                                               Rdl.ItemsChoiceType14.Top, 
                                               Rdl.ItemsChoiceType14.Left,
                                               Rdl.ItemsChoiceType14.Visibility};
            return pageNumber;
        }
        
        /// <summary>
        /// Shared by both footer boxes: a looked-up font size plus the theme colour from
        /// GetTextFontColor.
        /// </summary>
        private Rdl.StyleType CopyRightsStyle()
        {
            Rdl.StyleType style = new Rdl.StyleType();
            style.Items = new object[]{FlowGuard.StringLookup.GetString(4788), GetTextFontColor};
            style.ItemsElementName = new Rdl.ItemsChoiceType4[]{Rdl.ItemsChoiceType4.FontSize, 
                                                                   Rdl.ItemsChoiceType4.Color};
            return style;
        }

        /// <summary>
        /// Rebuilds the whole report tree on every call and serializes it to the caller's stream,
        /// which the method does not close.
        /// </summary>
        public void WriteXml(Stream stream)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Rdl.Report));
            xs.Serialize(stream, CreateReport());
        }
    }
}
