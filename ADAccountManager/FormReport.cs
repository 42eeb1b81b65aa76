/*
 * Builds the report window in one of three starting states: empty, opened on the toolbar drop-down
 * whose Tag matches an object type with the link for a given filter clicked, or preloaded with a
 * list of distinguished names that are all selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormReport
    {
        private FormBase MainForm;

        public FormReport()
        {
            InitializeComponent();
            InitializeUC();
        }

        public FormReport(ObjectType objType, AvailableFilters filter)
            : this()
        {
            foreach (ToolStripItem item in bnReportCategories.Items)
            {
                ToolStripDropDownButton tsddb = item as ToolStripDropDownButton;
                // Items that are not drop-down buttons are skipped, and the Tag of every drop-down
                // is cast to ObjectType.
                if (tsddb == null || (ObjectType)tsddb.Tag != objType)
                    continue;

                LoadReportItems(tsddb);
                // Lays out the drop-down right after LoadReportItems fills it, before its hosted
                // panel's controls are scanned.
                tsddb.DropDown.PerformLayout();
                // The first drop-down item is assumed to be a ToolStripControlHost whose child
                // controls carry filters in their Tag.
                foreach (Control control in (tsddb.DropDownItems[0] as ToolStripControlHost).Control.Controls)
                {
                    // Every child whose Tag equals the filter is clicked, not just the first.
                    if (filter.Equals(control.Tag))
                        lnk_Click(control, EventArgs.Empty);
                }
            }
        }

        public FormReport(ObjectType objType, List<string> objects)
            : this()
        {
            this.objType = objType;
            // One column is added, so each string becomes one row.
            dgvData.Columns.Add("distinguishedName", "distinguishedName");
            foreach (string obj in objects)
                dgvData.Rows.Add(obj);
            dgvData.SelectAll();
        }
    }
}
