/*
 * Lists deleted (tombstoned) directory objects of one object class in a read-only grid and lets
 * the user pick rows. The search runs when the form loads. Any exception is shown in the status
 * label instead of being thrown. SelectedRecords flattens each chosen row into one comma-separated
 * string.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormDeletedObjectPicker : FormBase
    {
        private ObjectType objType;

        public FormDeletedObjectPicker(ObjectType objType)
        {
            InitializeComponent();
            this.objType = objType;
        }

        public List<string> SelectedRecords
        {
            get
            {
                List<string> list = new List<string>();
                // Cells are joined in the order name, GUID, deleted DN, parent, name. For example,
                // a row (A, P, D, G) yields "A, G, D, P, A".
                foreach (DataGridViewRow row in dgvObjects.SelectedRows)
                    list.Add(string.Join(", ", new string[] { Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[3].Value), Convert.ToString(row.Cells[2].Value), Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[0].Value) }));
                return list;
            }
        }

        private void FormDeletedObjectPicker_Load(object sender, EventArgs e)
        {
            try
            {
                LoadDeletedObjects();
                lblStatus.Text = string.Format("{0} deleted object(s) found.", dgvObjects.Rows.Count);
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }

        private void LoadDeletedObjects()
        {
            ScopeManagement scopeMgmt = CurrentSettings.CurrentScope;
            string scope = scopeMgmt == null ? FormBase.CurrentDomainScope : scopeMgmt.Scope;
            // Explicit DC and credentials are used only when a current scope is set. Otherwise the
            // default domain scope is bound with the process's own identity.
            using (DirectoryEntry root = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", scope)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, scope), scopeMgmt.Username, scopeMgmt.Password))
            using (DirectorySearcher searcher = new DirectorySearcher(root, string.Format("(&(isDeleted=TRUE)(objectClass={0}))", objType), new string[] { "name", "lastKnownParent", "distinguishedName", "objectGUID" }))
            {
                // Tombstone must be true or the search never returns deleted objects. A page size
                // enables paged results beyond the server's size limit.
                searcher.PageSize = 1000;
                searcher.Tombstone = true;
                foreach (SearchResult result in searcher.FindAll())
                {
                    // Only text before the first line feed is kept, which drops the deletion
                    // suffix that AD appends to a tombstone's name. A missing lastKnownParent
                    // becomes an empty cell.
                    dgvObjects.Rows.Add(result.Properties["name"][0].ToString().Split('\n')[0],
                        result.Properties.Contains("lastKnownParent") ? result.Properties["lastKnownParent"][0].ToString() : string.Empty,
                        result.Properties["distinguishedName"][0].ToString(),
                        new Guid((byte[])result.Properties["objectGUID"][0]).ToString());
                }
            }
        }

        /// <summary>
        /// With no row selected, the click is ignored and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvObjects.SelectedRows.Count == 0)
                return;
            DialogResult = DialogResult.OK;
        }
    }
}
