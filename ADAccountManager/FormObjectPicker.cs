/*
 * A dialog that searches Active Directory for objects of one or more types and returns the
 * selected rows' identifiers. The search merges one result table per object type into a single
 * grid source. The caller reads SelectedObjects only after the dialog closes with OK, and OK is
 * refused while no row is selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormObjectPicker : FormBase
    {
        /// <summary>
        /// Object types queried in turn on each search.
        /// </summary>
        private ObjectType[] objTypes;

        public FormObjectPicker(ObjectType[] objTypes, bool multiSelect)
        {
            InitializeComponent();
            this.objTypes = objTypes;
            dgvObjects.MultiSelect = multiSelect;
        }

        public List<string> SelectedObjects
        {
            get
            {
                List<string> list = new List<string>();
                // Uses the distinguishedname column when the result has one, otherwise the first
                // column. This lets tables without that column still yield an identifier per row.
                foreach (DataGridViewRow row in dgvObjects.SelectedRows)
                    list.Add(Convert.ToString(row.Cells[dgvObjects.Columns.Contains("distinguishedname") ? "distinguishedname" : dgvObjects.Columns[0].Name].Value));
                return list;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // With no current scope selected, the search falls back to the domain-wide scope.
            string scope = CurrentSettings.CurrentScope == null ? FormBase.CurrentDomainScope : CurrentSettings.CurrentScope.Scope;
            DataTable result = null;
            foreach (ObjectType objType in objTypes)
            {
                DataTable table = ObjectPickerUtil.GetADobjProperties(scope, objType, CurrentSettings.CurrentScope, tbSearch.Text);
                // The first table becomes the result and each later one is merged into it. With an
                // empty objTypes array the result stays null and the grid is cleared.
                if (result == null)
                    result = table;
                else
                    result.Merge(table);
            }
            dgvObjects.DataSource = result;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Leaving DialogResult unset keeps the dialog open, so OK with nothing selected does
            // nothing.
            if (dgvObjects.SelectedRows.Count == 0)
                return;
            DialogResult = DialogResult.OK;
        }
    }
}
