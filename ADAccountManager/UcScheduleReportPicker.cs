/*
 * Dialog for choosing an object type, a report for that type, a domain, an output file type and a
 * free-text report argument. The constructor fills the type and file-type lists and the domain
 * box, and cbObjType_SelectedIndexChanged rebuilds the report list from SelectedObjectType. After
 * the dialog closes with OK, callers read the Selected properties. They must call
 * InitReportCriteria before ScheReportArg or ScheReportArgObject hold the typed input. OK closes
 * the dialog only once a report is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib.FormUtil;
using WelleTor;

namespace ADAccountManager
{
    public partial class UcScheduleReportPicker : FormBase
    {
        public UcScheduleReportPicker()
        {
            InitializeComponent();

            foreach (KeyValuePair<ObjectType, string> objType in CurrentSettings.ObjectTypesDisplayNames)
                cbObjType.Items.Add(new ListItemExtender(objType.Value, objType.Key));

            foreach (FileType fileType in new FileType[] { FileType.CSV, FileType.HTML, FileType.PDF, FileType.XLS, FileType.DOC })
                cbFileType.Items.Add(fileType);

            cbObjType.SelectedIndex = 0;
            cbFileType.SelectedIndex = 0;
            tbDomain.Text = CurrentDomainScope;
        }

        public ObjectType SelectedObjectType
        {
            get { return (ObjectType)((ListItemExtender)cbObjType.SelectedItem).Value; }
        }

        public KeyValuePair<AvailableFilters, string> SelectedReport
        {
            // Each report item keeps the whole filter/name pair as its value, so both the filter
            // and its display name come back.
            get { return (KeyValuePair<AvailableFilters, string>)((ListItemExtender)cbReport.SelectedItem).Value; }
        }

        public string SelectedDomain
        {
            get { return tbDomain.Text; }
        }

        public FileType SelectedFileType
        {
            get { return (FileType)cbFileType.SelectedItem; }
        }

        public string ScheReportArg { get; private set; }

        public object ScheReportArgObject { get; private set; }

        public void InitReportCriteria()
        {
            ScheReportArg = tbInputs.Text.Trim();
            ScheReportArgObject = ScheReportArg;
        }

        private void cbObjType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is cleared first so reports of the previous type never remain. The first
            // report is selected only when the new type has any.
            cbReport.Items.Clear();
            foreach (KeyValuePair<AvailableFilters, string> report in CurrentSettings.GetFilterByCategory(SelectedObjectType))
                cbReport.Items.Add(new ListItemExtender(report.Value, report));

            if (cbReport.Items.Count > 0)
                cbReport.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbReport.SelectedItem != null)
                DialogResult = DialogResult.OK;
        }
    }
}
