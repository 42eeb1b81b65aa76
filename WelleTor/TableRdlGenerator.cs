/*
 * Builds an RDL tablix (report table) object graph from a list of field names: one column per
 * field, a header row showing each name and a detail row bound to that field's dataset value.
 * CreateTable is the entry point and calls down through the column hierarchy, row hierarchy and
 * body builders; each builder fills parallel Items / ItemsElementName arrays, so the element kinds
 * must stay in the same order as the values. Fields must be set to a non-null list before
 * CreateTable runs, and PageWidth is split evenly across the columns. Theme selects the colours
 * through the two getters, which both write the shared fontColor field. The paragraph, text-run
 * and style helpers are shared by header and detail cells, with TextMode choosing the formatting.
 */
#pragma warning disable 1591

namespace WelleTor
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    

    internal class TableRdlGenerator
    {
        /// <summary>
        /// Every builder reads Count and the items of this list with no null check, so it must be
        /// assigned before CreateTable. Its order sets the column order, and the column members,
        /// header cells and detail cells all get one entry per item.
        /// </summary>
        private List<string> m_fields;
        public List<string> Fields
        {
            get { return m_fields; }
            set { m_fields = value; }
        }
       

        /// <summary>
        /// Has to be a number followed by "in" (for example "8.3in"), because CreateTablixColumns
        /// strips "in" and parses the rest with the invariant culture.
        /// </summary>
        public string PageWidth;
        public string Theme;

        /// <summary>
        /// Shared by both colour getters. A theme that matches none of the four names leaves it
        /// unchanged, so those getters return the last value stored here: "#FAFAFA" from the
        /// constructor, or whatever an earlier known theme wrote.
        /// </summary>
        private string fontColor;
        public string GetTextFontColor
        {
            // Maps Black, White, Blue and Green to the body text colour. The default "Purple"
            // matches none of them, so it falls through to the stored fontColor.
            get { if (Theme == "Black") fontColor = "#a6a5a6"; else if (Theme == "White") fontColor = "#828282"; else if (Theme == "Blue") fontColor = "#B3DCFE"; else if (Theme == "Green") fontColor = "#7eb07d"; return fontColor; }
        }
        public string GetAlterTableRowColor
        {
            // Used as the header background, the colour of hidden outer borders and the colour of
            // the detail bottom border. It writes the same field as GetTextFontColor, so the order
            // of calls changes what an unknown theme returns.
            get { if (Theme == "Black") fontColor = "#252525"; else if (Theme == "White") fontColor = "#FFFFFF"; else if (Theme == "Blue") fontColor = "#132835"; else if (Theme == "Green") fontColor = "#41613f"; return fontColor; }
        }
        
        
        
        
        
        /// <summary>
        /// The defaults give an 8.3in table and a theme that neither getter recognises, so both
        /// getters start by returning "#FAFAFA".
        /// </summary>
        public TableRdlGenerator()
        {
            PageWidth = "8.3in";
            Theme="Purple";

            fontColor = "#FAFAFA";
          
        }
        //Table
        public Rdl.TablixType CreateTable()
        {
            // A fresh GUID name keeps each generated table uniquely named. The five items are
            // positioned by the element names at the same index, which place the table 1.3in from
            // the top and 0in from the left.
            Rdl.TablixType table = new Rdl.TablixType();
            table.Name = Guid.NewGuid().ToString();
            table.Items = new object[5]
              {
                  this.CreateTablixColumnHierarchy(),
                  this.CreateTablixRowHierarchy(),
                  this.CreateTablixBody(),
                  "1.3in",
                  "0in"
              };
            table.ItemsElementName = new Rdl.ItemsChoiceType73[5]
            {
                Rdl.ItemsChoiceType73.TablixColumnHierarchy,
                Rdl.ItemsChoiceType73.TablixRowHierarchy,
                Rdl.ItemsChoiceType73.TablixBody,
                Rdl.ItemsChoiceType73.Top,
                Rdl.ItemsChoiceType73.Left
            };
            return table;
        }

        private Rdl.TablixHierarchyType CreateTablixColumnHierarchy()
        {
            Rdl.TablixHierarchyType tablix = new Rdl.TablixHierarchyType();
            tablix.Items = new object[1]{ this.CreateTablixColumnMembers() };
            return tablix;
        }
        
        private Rdl.TablixMembersType CreateTablixColumnMembers()
        {
            Rdl.TablixMembersType tablix = new Rdl.TablixMembersType();
            // Each column gets one empty member. The count must equal the number of column widths
            // and of cells in each row.
            tablix.TablixMember = new Rdl.TablixMemberType[m_fields.Count];
            for (int i = 0; i < m_fields.Count; i++)
            {
                tablix.TablixMember[i] = new Rdl.TablixMemberType();
            }
            return tablix;
        }
        
        private Rdl.TablixHierarchyType CreateTablixRowHierarchy()
        {
            Rdl.TablixHierarchyType tablix = new Rdl.TablixHierarchyType();
            tablix.Items = new object[1] { this.CreateTablixRowMembers() };
            return tablix;
        }
        
        private Rdl.TablixMembersType CreateTablixRowMembers()
        {
            Rdl.TablixMembersType tablix = new Rdl.TablixMembersType();
            // There are two row members, in the same order as the two rows in CreateTablixRows.
            // The first (the header) stays with the following group and repeats on each new page.
            // The second is the "Details" group, which repeats the content row for each dataset
            // record.
            tablix.TablixMember = new Rdl.TablixMemberType[2];

            tablix.TablixMember[0] = new Rdl.TablixMemberType
            {
                Items = new object[2]{ Rdl.TablixMemberTypeKeepWithGroup.After, true},
                ItemsElementName = new Rdl.ItemsChoiceType72[2]{Rdl.ItemsChoiceType72.KeepWithGroup, Rdl.ItemsChoiceType72.RepeatOnNewPage}
            };
            tablix.TablixMember[1] = new Rdl.TablixMemberType
            {
                Items = new object[1]{
                    new Rdl.GroupType
                   {
                    Name = "Details"
                   }
                    },
                ItemsElementName = new Rdl.ItemsChoiceType72[1]{Rdl.ItemsChoiceType72.Group}
            };
            return tablix;
        }
        
        private Rdl.TablixBodyType CreateTablixBody()
        {
            Rdl.TablixBodyType tablix = new Rdl.TablixBodyType();
            // Column definitions come first and rows second.
            tablix.Items = new object[2] { this.CreateTablixColumns(), this.CreateTablixRows() };
          
            return tablix;
        }
        
        private Rdl.TablixColumnsType CreateTablixColumns()
        {
            Rdl.TablixColumnsType tablix = new Rdl.TablixColumnsType();
            tablix.Items = new object[m_fields.Count];

            // The width is split evenly. For example, "8.3in" with 4 fields parses to 8.3 / 4.0 =
            // 2.075, so each column is "2.075in". Appending ".0" to Count before parsing turns the
            // field count into a double.
            double width = (double.Parse(PageWidth.Replace("in", ""), CultureInfo.InvariantCulture) / double.Parse(m_fields.Count.ToString() + ".0", CultureInfo.InvariantCulture));

            for (int i = 0; i < m_fields.Count; i++)
            {
                tablix.Items[i] = new Rdl.TablixColumnType 
                {
                    Items = new object[1]{ width.ToString(CultureInfo.InvariantCulture) + "in"}
                };
            }
            return tablix;
        }
        
        private Rdl.TablixRowsType CreateTablixRows()
        {
            Rdl.TablixRowsType tablix = new Rdl.TablixRowsType();
            // The header row comes first and the detail row second, matching the two row hierarchy
            // members.
            tablix.Items = new object[2] { this.CreateTablixHeaderRow(), this.CreateTablixContentRow() };
            return tablix;
        }
        
        private Rdl.TablixRowType CreateTablixHeaderRow()
        {
            Rdl.TablixRowType tablix = new Rdl.TablixRowType();
            // The header row is 1in high. No ItemsElementName is set here, so these items rely on
            // their types alone.
            tablix.Items = new object[2] { "1in", this.CreateTablixHeaderCells() };
            return tablix;
        }


        private Rdl.TablixCellsType CreateTablixHeaderCells()
        {
            Rdl.TablixCellsType tablix = new Rdl.TablixCellsType();
            tablix.Items = new object[m_fields.Count];

            for (int i = 0; i < m_fields.Count; i++)
            {
                // The column index is passed down so that the border builder can spot the first
                // and last columns.
                tablix.Items[i] = CreateTablixHeaderCell(m_fields[i], i);
            }
            
            return tablix;
        }
        
        private Rdl.TablixCellType CreateTablixHeaderCell(string fieldName, int count)
        {
            Rdl.TablixCellType tablixCell = new Rdl.TablixCellType();
            tablixCell.Items = new object[1]{this.CreateTablixHeaderCellContent(fieldName, count)};
            return tablixCell;
        }

        private Rdl.CellContentsType CreateTablixHeaderCellContent(string fieldName, int count)
        {
            Rdl.CellContentsType cell = new Rdl.CellContentsType();
            cell.Items = new object[1]{this.CreateTablixHeaderCellTextbox(fieldName, count)};
            cell.ItemsElementName = new Rdl.ItemsChoiceType71[1]{Rdl.ItemsChoiceType71.Textbox};
            return cell;
        }
        
        private Rdl.TextboxType CreateTablixHeaderCellTextbox(string fieldName, int count)
        {
            Rdl.TextboxType tablixTextBox = new Rdl.TextboxType();
            // Spaces are removed and "#_#" becomes "_" before "header" is appended. For example,
            // "Order #_# Date" becomes "Order_Dateheader". The visible header text still uses the
            // raw field name.
            tablixTextBox.Name = fieldName.Replace(" ", "").Replace("#_#", "_") + "header";
            // The third item, true, maps to CanGrow, so long header text can enlarge the cell.
            tablixTextBox.Items = new object[3]
                 {
                     this.CreateTextParagraphs(fieldName,TextMode.TablixHeaderRowCell),
                     this.CreateTablixHeaderCellTextboxStyle(count),
                     true
                 };

            tablixTextBox.ItemsElementName = new Rdl.ItemsChoiceType14[3]
          {
          Rdl.ItemsChoiceType14.Paragraphs,
          Rdl.ItemsChoiceType14.Style,
          Rdl.ItemsChoiceType14.CanGrow
          };
            return tablixTextBox;

        }
        
        private Rdl.StyleType CreateTablixHeaderCellTextboxStyle(int count)
        {
            Rdl.StyleType style = new Rdl.StyleType();
            // Header cells get white 12pt text, centred both ways, on the theme's alternate row
            // colour. The two border entries come from CreateCellRightBorder, and its position
            // argument decides whether an outer edge is hidden.
            style.Items = new object[7]
                  {
                      "White",
                      GetAlterTableRowColor,
                      "12pt",
                      this.CreateCellRightBorder(count, "left"),
                      this.CreateCellRightBorder(count, "right"),
                      "Center",
                      "Middle"
                  };

            style.ItemsElementName = new Rdl.ItemsChoiceType4[7]
            {
                 Rdl.ItemsChoiceType4.Color,
                 Rdl.ItemsChoiceType4.BackgroundColor,
                 Rdl.ItemsChoiceType4.FontSize,
                 Rdl.ItemsChoiceType4.RightBorder,
                 Rdl.ItemsChoiceType4.LeftBorder,
                 Rdl.ItemsChoiceType4.TextAlign,
                 Rdl.ItemsChoiceType4.VerticalAlign
            };

            return style;
        
        }
        
        private Rdl.TablixRowType CreateTablixContentRow()
        {
            Rdl.TablixRowType tablix = new Rdl.TablixRowType();
            // The detail row is 0.2in high and lists its cells before its height, in the reverse
            // order of the header row.
            tablix.Items = new object[2] { this.CreateTablixCells(), "0.2in" };
            return tablix;
        }
        
        private Rdl.TablixCellsType CreateTablixCells()
        {
            Rdl.TablixCellsType tablix = new Rdl.TablixCellsType();
            tablix.Items = new object[m_fields.Count];

            for (int i = 0; i < m_fields.Count; i++)
            {
                // Uses the same column index scheme as the header cells, so borders line up
                // between the two rows.
                tablix.Items[i] = CreateTablixCell(m_fields[i], i);
            }
            return tablix;
        }
        
        private Rdl.TablixCellType CreateTablixCell(string fieldName, int count)
        {
            Rdl.TablixCellType tablixCell = new Rdl.TablixCellType();
            tablixCell.Items = new object[1]{this.CreateTablixCellContent(fieldName, count)};
            return tablixCell;
        }
        
        private Rdl.CellContentsType CreateTablixCellContent(string fieldName, int count)
        {
            Rdl.CellContentsType cell = new Rdl.CellContentsType();
            cell.Items = new object[1]{this.CreateTablixCellTextbox(fieldName, count)};

            cell.ItemsElementName = new Rdl.ItemsChoiceType71[1]{Rdl.ItemsChoiceType71.Textbox};
           
            return cell;
        }
        
        private Rdl.TextboxType CreateTablixCellTextbox(string fieldName, int count)
        {
            Rdl.TextboxType tablixTextBox = new Rdl.TextboxType();
            // Unlike the header textbox, this name is the raw field name with no cleanup or
            // suffix.
            tablixTextBox.Name = fieldName;
            // The paragraph text is an RDL expression, for example "=Fields!Price.Value" for the
            // field "Price", so each detail row shows that record's value.
            tablixTextBox.Items = new object[3]
                  {
                      this.CreateTextParagraphs("=Fields!" + fieldName + ".Value", TextMode.TablixRowCell),
                      this.CreateTableCellTextboxStyle(count),
                      true
                  };

            tablixTextBox.ItemsElementName = new Rdl.ItemsChoiceType14[3]
               {
               Rdl.ItemsChoiceType14.Paragraphs,
               Rdl.ItemsChoiceType14.Style,
               Rdl.ItemsChoiceType14.CanGrow
               };

            return tablixTextBox;
        }
        
        private Rdl.BorderType CreateCellRightBorder(int count, string position)
        {
            Rdl.BorderType border = new Rdl.BorderType();
            // && binds tighter than || and ?: is lowest, so the test reads as (first column and
            // left) or (last column and right). With 3 fields, index 0 "left" and index 2 "right"
            // get the theme colour with style None, and every other edge gets "#123234" Solid 2pt.
            // With a single field, index 0 hides both edges.
            border.Items = new object[3]
            {
                    ((count == 0 && position == "left") || (count == m_fields.Count - 1) && position == "right" ?  GetAlterTableRowColor : "#123234"),
                    "2pt",
                    ((count == 0 && position == "left") || (count == m_fields.Count - 1) && position == "right" ? "None" : "Solid")
            };

            border.ItemsElementName = new Rdl.ItemsChoiceType2[3]
            {
                Rdl.ItemsChoiceType2.Color,
                Rdl.ItemsChoiceType2.Width,
                Rdl.ItemsChoiceType2.Style
            };
            return border;
        }

        private Rdl.BorderType CreateCellBottomBorderStyle()
        {
            Rdl.BorderType border = new Rdl.BorderType();
            // The bottom edge uses the theme's row colour but style None, so no line is drawn
            // under detail cells.
            border.Items = new object[3]
                  {
                      GetAlterTableRowColor,
                      "2pt",
                      "None"
                  };
            border.ItemsElementName = new Rdl.ItemsChoiceType2[3]
              {
              Rdl.ItemsChoiceType2.Color,
              Rdl.ItemsChoiceType2.Width,
              Rdl.ItemsChoiceType2.Style
              };
            return border;
        }
        
        private Rdl.StyleType CreateTableCellTextboxStyle(int count)
        {
            Rdl.StyleType style = new Rdl.StyleType();
            // Detail cells are centred, get no bottom line, and use the same first/last column
            // edge rule as the header cells.
            style.Items = new object[5]
                  {
                      "FFFFFF",
                      "Center",
                      this.CreateCellBottomBorderStyle(),
                      this.CreateCellRightBorder(count, "left"),
                      this.CreateCellRightBorder(count, "right")
                  };
      
            style.ItemsElementName = new Rdl.ItemsChoiceType4[5]
              {
              Rdl.ItemsChoiceType4.BackgroundColor,
              Rdl.ItemsChoiceType4.TextAlign,
              Rdl.ItemsChoiceType4.BottomBorder,
              Rdl.ItemsChoiceType4.RightBorder,
              Rdl.ItemsChoiceType4.LeftBorder
              };

            return style;
        
        }

        

      



        // Textbox
        public Rdl.ParagraphsType CreateTextParagraphs(string fieldName, TextMode textMode)
        {
            Rdl.ParagraphsType paragraphs = new Rdl.ParagraphsType();
            paragraphs.Paragraph = new Rdl.ParagraphType[1]{this.CreateTextParagraph(fieldName, textMode)};
            return paragraphs;
        }

        private Rdl.ParagraphType CreateTextParagraph(string fieldName, TextMode textMode)
        {
            Rdl.ParagraphType paragraph = new Rdl.ParagraphType();
            paragraph.Items = new object[2]
              {
                  this.CreateTextRuns(fieldName, textMode),
                  new Rdl.StyleType()
                   {
                       Items = new object[1]{ textMode == TextMode.TablixHeaderRowCell ? "Center" : "Left" },
                       ItemsElementName = new Rdl.ItemsChoiceType4[1]{Rdl.ItemsChoiceType4.TextAlign}
                   }
              };
            paragraph.ItemsElementName = new Rdl.ItemsChoiceType12[2]{Rdl.ItemsChoiceType12.TextRuns, Rdl.ItemsChoiceType12.Style};
            
            return paragraph;
        }
        
        private Rdl.TextRunsType CreateTextRuns(string fieldName, TextMode textMode)
        {
            Rdl.TextRunsType textRuns = new Rdl.TextRunsType();
            textRuns.TextRun = new Rdl.TextRunType[1]{this.CreateTextRun(fieldName, textMode)};
            return textRuns;
        }
        
        private Rdl.TextRunType CreateTextRun(string fieldName, TextMode textMode)
        {
            Rdl.TextRunType textRun = new Rdl.TextRunType();
            // Label and Value both receive the same string, so a header shows the field name and a
            // detail cell evaluates its expression.
            textRun.Items = new object[3]{fieldName, new Rdl.LocIDStringWithDataTypeAttribute() { Value = fieldName }, 
                  this.CreateTextRunStyle(textMode)};

            textRun.ItemsElementName = new Rdl.ItemsChoiceType11[3]{Rdl.ItemsChoiceType11.Label, Rdl.ItemsChoiceType11.Value, Rdl.ItemsChoiceType11.Style};
            return textRun;
        }
        
        private Rdl.StyleType CreateTextRunStyle(TextMode textMode)
        {
            // These defaults (9pt, weight 400, left, theme text colour) apply to TablixRowCell and
            // any other mode that has no case below. HeaderTextbox switches to 13pt bold, and
            // TablixHeaderRowCell switches to white bold centred text.
            string fontSize = "9pt";
            string fontWeight = "400";
            string textAlign = "Left";
            // This local shadows the field of the same name, but reading the getter still
            // overwrites that field.
            string fontColor = GetTextFontColor;
            switch (textMode)
            {
                case TextMode.HeaderTextbox:
                    fontSize = "13pt";
                    fontWeight = "800";
                    break;
                case TextMode.TablixHeaderRowCell:
                    fontColor = "#FFFFFF";
                    fontWeight = "800";
                    textAlign = "Center";
                    break;
            }
            Rdl.StyleType style = new Rdl.StyleType();
            // The font family is an RDL expression that uses the dataset's LocalizeFontName value
            // and falls back to "Arial" when that value is Nothing.
            style.Items = new object[5]{"=IIf(IsNothing(Fields!LocalizeFontName.Value),\"Arial\",Fields!LocalizeFontName.Value)",
              fontColor,fontSize,fontWeight,textAlign};

          
            style.ItemsElementName = new Rdl.ItemsChoiceType4[5]{Rdl.ItemsChoiceType4.FontFamily, 
                                                   Rdl.ItemsChoiceType4.Color, 
                                                   Rdl.ItemsChoiceType4.FontSize, 
                                                   Rdl.ItemsChoiceType4.FontWeight, 
                                                   Rdl.ItemsChoiceType4.TextAlign};
            return style;
        }

        
    }
}
