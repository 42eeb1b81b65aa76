/*
 * Edits an ADPropertiesTemplate in a grid: each row is one attribute of one tab, and the tab combo
 * picks which tab's attributes are listed. Entry 0 of the combo lists the attributes of all tabs,
 * with the four action columns and the add-attribute button turned off. The edit, add and move
 * handlers change the selected tab's AdPropertyParams and the grid rows at the same index, so row
 * N always stands for item N of that tab. Restore and cancel load a new template and must call
 * PopulateTemplate to rebuild the combo and grid. Save writes the template for the current domain,
 * and the global button writes it for every configured scope domain and the local domain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using ADAccountManager.Properties;

namespace ADAccountManager
{
	public partial class FormAttrConfig : FormBase
	{
		/// <summary>
		/// Passed unchanged to every ADPropertiesTemplate.Load and Save call in this form.
		/// </summary>
		bool isCreation;
		/// <summary>
		/// The template being edited; tab and attribute changes go into it directly and only reach
		/// storage through Save.
		/// </summary>
		ADPropertiesTemplate template;
		/// <summary>
		/// Object type given to the attribute dialog and to ADPropertiesTemplate.Load.
		/// </summary>
		ObjectType objType;
		
		/// <summary>
		/// Rebuilds the combo and grid from the template and resets the view to entry 0, which
		/// lists the attributes of all tabs. Call it after the template is replaced or its tab list
		/// changes.
		/// </summary>
		void PopulateTemplate()
		{
			dgvAttrs.Rows.Clear();
			cmbTabs.Items.Clear();
			cmbTabs.Items.Add(Resources.STM_NotLoaded_DefaulttabName);
			cmbTabs.SelectedIndex = 0;
			btnAddAttr.Enabled = false;
			// SelectedIndex was just set to 0, so these lines always hide the edit, delete, up and
			// down columns here.
			dgvAttrs.Columns[0].Visible = cmbTabs.SelectedIndex != 0;
			dgvAttrs.Columns[1].Visible = cmbTabs.SelectedIndex != 0;
			dgvAttrs.Columns[2].Visible = cmbTabs.SelectedIndex != 0;
			dgvAttrs.Columns[3].Visible = cmbTabs.SelectedIndex != 0;
			if (template != null)
			{
				foreach (ADPropertiesTabConfig tab in template.AdPropertyTabs)
				{
					cmbTabs.Items.Add(tab.Name);
					foreach (ADPropertyParameters p in tab.AdPropertyParams)
					{
						// Four image cells come first, so the action columns are indices 0 to 3
						// and the data starts at index 4.
						dgvAttrs.Rows.Add(Properties.Resources.Edit, Properties.Resources.Delete, Properties.Resources.up, Properties.Resources.down,
							tab.Name, p.LdapName, p.DisplayName, p.Editable, String.Join(", ", p.Options.ToArray()), p.PropertyType, p.HelpInfo);
					}
				}
			}
			// Saving is only possible with a license; the global button appears only when global
			// changes apply.
			btnSaveTop.Enabled = IsLicensed;
			btnGlobal.Visible = FormMain.GlobalChangesApplicable;
		}

        private void btnAddAttr_Click(object sender, EventArgs e)
        {
			// The dialog's GetPosition is then used as an index into both the tab's list and the
			// grid, so they stay aligned.
			FormConfigAttribute fca = new FormConfigAttribute(objType, dgvAttrs.Rows.Count);
			if (DialogResult.OK == ShowChildDialog(this, fca))
			{
				lblResult.Text = String.Empty;
				ADPropertyParameters attr = (ADPropertyParameters)fca.GetAttribute;
				// add to template
				ADPropertiesTabConfig atc = template.AdPropertyTabs.Find(x => x.Name.Equals(cmbTabs.SelectedItem.ToString(), StringComparison.InvariantCultureIgnoreCase));
				// Only reached when a real tab is selected, because the button is disabled on
				// entry 0.
				if (atc != null)
				{
					// Inserting at the same index in the list and the grid keeps row N matched to
					// item N.
					atc.AdPropertyParams.Insert(fca.GetPosition, attr);
					dgvAttrs.Rows.Insert(fca.GetPosition, Properties.Resources.Edit, Properties.Resources.Delete, Properties.Resources.up, Properties.Resources.down,
						cmbTabs.Text, attr.LdapName, attr.DisplayName, attr.Editable, String.Join(",", attr.Options.ToArray()), attr.PropertyType, attr.HelpInfo);
				}
			}
		}

		private void btnAddTab_Click(object sender, EventArgs e)
		{
			// Maps each tab name to itself so the dialog can return new names (keys) paired with
			// old names (values).
			Dictionary<string, string> tabs = new Dictionary<string, string>();
			foreach (var item in cmbTabs.Items)
			{
				tabs[item.ToString()] = item.ToString();
			}
			// The name "Recent" is left out of what the tab dialog receives.
			tabs.Remove("Recent");
			FormAttrTab fat = new FormAttrTab(tabs);
			if (DialogResult.OK == ShowChildDialog(this, fat))
			{
				cmbTabs.Items.Clear();
				cmbTabs.Items.Add(Resources.STM_NotLoaded_DefaulttabName);
				tabs = fat.Tabs;
				List<ADPropertiesTabConfig> tabList = new List<ADPropertiesTabConfig>();
				// For each pair the existing tab with the old name (value) is reused and renamed
				// to the key, keeping its attributes; unknown names get an empty new tab. Tabs
				// missing from the returned dictionary are dropped.
				foreach (var tab in tabs)
				{
					ADPropertiesTabConfig atc = template.AdPropertyTabs.Find(x => x.Name.Equals(tab.Value, StringComparison.InvariantCultureIgnoreCase));
					if (atc == null)
					{
						atc = new ADPropertiesTabConfig();
					}
					atc.Name = tab.Key;
					tabList.Add(atc);
				}
				// The tab list is replaced as a whole, so the combo and grid must be rebuilt next.
				template.AdPropertyTabs = tabList;
				PopulateTemplate();
				lblResult.Text = Resources.STM_NewCustomAttrTabCreated;
			}
		}

		private void dgvAttrs_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// only the edit, delete, up and down columns react
			if (e.ColumnIndex >= 4 || e.RowIndex < 0)
				return;
			// The selected tab is found by its name, ignoring case.
			ADPropertiesTabConfig atc = template.AdPropertyTabs.Find(x => x.Name.Equals(cmbTabs.SelectedItem.ToString(), StringComparison.InvariantCultureIgnoreCase));
			// Grid row index and list index match because a single tab is shown whenever the
			// action columns are visible.
			ADPropertyParameters adp = atc.AdPropertyParams[e.RowIndex];
			if (e.ColumnIndex == 0)
			{
				// Opens the attribute dialog with the current attribute, the row count and the
				// current row.
				FormConfigAttribute fca = new FormConfigAttribute(adp, objType, dgvAttrs.Rows.Count, e.RowIndex);
				if (DialogResult.OK != ShowChildDialog(this, fca))
					return;
				lblResult.Text = Resources.STM_StatusReady;
				if (atc == null)
					return;
				adp = (ADPropertyParameters)fca.GetAttribute;
				// If the dialog chose a new position, the item is removed and reinserted in both
				// list and grid. Otherwise it is replaced where it stands.
				if (e.RowIndex != fca.GetPosition)
				{
					atc.AdPropertyParams.RemoveAt(e.RowIndex);
					atc.AdPropertyParams.Insert(fca.GetPosition, adp);
					dgvAttrs.Rows.RemoveAt(e.RowIndex);
					dgvAttrs.Rows.Insert(fca.GetPosition, Properties.Resources.Edit, Properties.Resources.Delete, Properties.Resources.up, Properties.Resources.down,
						cmbTabs.Text, adp.LdapName, adp.DisplayName, adp.Editable, String.Join(",", adp.Options.ToArray()), adp.PropertyType, adp.HelpInfo);
				}
				else
				{
					atc.AdPropertyParams[fca.GetPosition] = adp;
					dgvAttrs.Rows[fca.GetPosition].SetValues(Properties.Resources.Edit, Properties.Resources.Delete, Properties.Resources.up, Properties.Resources.down,
						cmbTabs.Text, adp.LdapName, adp.DisplayName, adp.Editable, String.Join(",", adp.Options.ToArray()), adp.PropertyType, adp.HelpInfo);
				}
			}
			// delete attribute
			else if (e.ColumnIndex == 1)
			{
				// A delete only goes ahead after the user confirms with OK.
				if (DialogResult.OK != MessageBox.Show(Resources.ASK_ConfigureCustomproperties, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
					return;
				atc.AdPropertyParams.Remove(adp);
				dgvAttrs.Rows.RemoveAt(e.RowIndex);
				lblResult.Text = Resources.STM_DoneAttrDelete;
			}
			else if (e.ColumnIndex == 2)// up
			{
				// Row 0 is already at the top, so nothing moves.
				if (e.RowIndex <= 0)	// cannot move up
					return;
				DataGridViewRow row = dgvAttrs.Rows[e.RowIndex];
				dgvAttrs.Rows.RemoveAt(e.RowIndex);
				// Example: for row 3 the grid row is taken out and put back at index 2, and the
				// attribute moves to index 2 in the list the same way.
				dgvAttrs.Rows.Insert(e.RowIndex - 1, row);
				atc.AdPropertyParams.Remove(adp);
				atc.AdPropertyParams.Insert(e.RowIndex - 1, adp);
				lblResult.Text = Resources.STM_StatusReady;
			}
			else if (e.ColumnIndex == 3)// down
			{
				// With 5 rows, row 4 is the last one and cannot move down.
				if (e.RowIndex >= dgvAttrs.Rows.Count - 1)	// cannot move down
					return;
				DataGridViewRow row = dgvAttrs.Rows[e.RowIndex];
				dgvAttrs.Rows.RemoveAt(e.RowIndex);
				dgvAttrs.Rows.Insert(e.RowIndex + 1, row);
				atc.AdPropertyParams.Remove(adp);
				atc.AdPropertyParams.Insert(e.RowIndex + 1, adp);
				lblResult.Text = Resources.STM_StatusReady;
			}
		}

		private void cmbCategory_SelectionChangeCommitted(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Writes the template for the current domain and shows the message text that Save returns.
		/// </summary>
		private void btnSaveTop_Click(object sender, EventArgs e)
		{
			string errMsg;
			template.Save(isCreation, CurrentSettings.CurrentDomainName, out errMsg);
			lblResult.Text = String.Empty;
			MessageBox.Show(errMsg, CommonVariables.ApplicationName);
		}

        /// <summary>
        /// Switches between one tab (entry above 0) and all tabs (entry 0). The action columns and
        /// add button are available only for a single tab.
        /// </summary>
        private void cmbTabs_SelectionChangeCommitted(object sender, EventArgs e)
		{
			dgvAttrs.Columns[0].Visible = cmbTabs.SelectedIndex != 0;
			dgvAttrs.Columns[1].Visible = cmbTabs.SelectedIndex != 0;
			dgvAttrs.Columns[2].Visible = cmbTabs.SelectedIndex != 0;
			dgvAttrs.Columns[3].Visible = cmbTabs.SelectedIndex != 0;
			btnAddAttr.Enabled = cmbTabs.SelectedIndex != 0;
			dgvAttrs.Rows.Clear();
			if (cmbTabs.SelectedIndex != 0)
			{
				CommonLibrary.ADPropertiesTabConfig atc = template.AdPropertyTabs.Find(x => x.Name.Equals(cmbTabs.SelectedItem.ToString(), StringComparison.InvariantCultureIgnoreCase));
				if (null == atc)
				{
					// A name not found in the template gives an empty tab, so the grid stays
					// empty.
					atc = new ADPropertiesTabConfig();
				}
				foreach (var item in atc.AdPropertyParams)
				{
					dgvAttrs.Rows.Add(Properties.Resources.Edit, Properties.Resources.Delete, Properties.Resources.up, Properties.Resources.down, cmbTabs.SelectedItem.ToString(),
						item.LdapName, item.DisplayName, item.Editable, String.Join(", ", item.Options.ToArray()), item.PropertyType, item.HelpInfo);
				}
			}
			else
			{
				// Entry 0 lists every tab's attributes in order, with each row's own tab name.
				foreach (ADPropertiesTabConfig tab in template.AdPropertyTabs)
				{
					foreach (var item in tab.AdPropertyParams)
					{
						dgvAttrs.Rows.Add(Properties.Resources.Edit, Properties.Resources.Delete, Properties.Resources.up, Properties.Resources.down, tab.Name,
							item.LdapName, item.DisplayName, item.Editable, String.Join(", ", item.Options.ToArray()), item.PropertyType, item.HelpInfo);
					}
				}
			}
		}

		/// <summary>
		/// Shows the template in a preview window, with the title built from the account type.
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			FormProperties fp = new FormProperties(template, PropertyWindowMode.Preview);
			fp.Text = string.Format(Resources.STM_PreviewFormat, template.AccType.ToString(), CommonVariables.CompanyName);
			ShowChildDialog(this, fp);
		}

		/// <summary>
		/// Loads the template again with the third argument set to true, replacing all edits that
		/// were not saved.
		/// </summary>
		private void btnRestoreDefault_Click(object sender, EventArgs e)
		{
			if (DialogResult.OK != MessageBox.Show(Resources.ASK_RestoreDefaultConfig, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
				return;
			template = ADPropertiesTemplate.Load(objType, isCreation, true, CurrentSettings.CurrentDomainName);
			PopulateTemplate();
			lblResult.Text = Resources.STM_RestoredConfig;
		}

		/// <summary>
		/// When the form has a border it returns Cancel to its caller. A borderless form instead
		/// asks the user, then loads the template with the third argument set to false and rebuilds
		/// the view.
		/// </summary>
		private void btnCancelTop_Click(object sender, EventArgs e)
		{
			if (FormBorderStyle != FormBorderStyle.None)
			{
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return;
			}
			if (DialogResult.OK != MessageBox.Show(Resources.ASK_CancelPropertiesConfig, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
				return;
			template = ADPropertiesTemplate.Load(objType, isCreation, false, CurrentSettings.CurrentDomainName);
			PopulateTemplate();
			lblResult.Text = String.Empty;
		}

		/// <summary>
		/// Saves the same template once for each scope domain, then for the local domain if one is
		/// set. Each result is added to one message.
		/// </summary>
		private void btnGlobal_Click(object sender, EventArgs e)
		{
			if (DialogResult.OK != MessageBox.Show(Resources.ASK_ApplyPropertiesTemplateOnAllDomains, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
				return;
			string msg = String.Empty;
			string result;
			DomainSettings ds = DomainSettings.Load();
			foreach (ScopeManagement d in ds.Scopes)
			{
				template.Save(isCreation, d.DomainName, out result);
				// Each line reads as the domain name, a tab, the result text, then a newline.
				msg = msg + String.Format("{0}:\t{1}{2}", d.DomainName, result, Environment.NewLine);
			}
			if (!String.IsNullOrEmpty(CurrentSettings.LocalDomainName))
			{
				template.Save(isCreation, CurrentSettings.LocalDomainName, out result);
				msg = msg + String.Format("{0}:\t{1}{2}", CurrentSettings.LocalDomainName, result, Environment.NewLine);
			}
			lblResult.Text = String.Empty;
			MessageBox.Show(msg, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void lblTitle_Paint(object sender, PaintEventArgs e)
		{
			PaintHeaderLabel(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && br != null)
			{
				br.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order in which columns are added here fixes indices 0 to 3 as update, delete, up and
		/// down, which the cell click and visibility code rely on.
		/// </summary>
		private void InitializeComponent()
		{
			tlpMain = new System.Windows.Forms.TableLayoutPanel();
			panel3 = new System.Windows.Forms.Panel();
			btnGlobal = new System.Windows.Forms.Button();
			btnRestoreDefault = new System.Windows.Forms.Button();
			btnCancelTop = new System.Windows.Forms.Button();
			btnSaveTop = new System.Windows.Forms.Button();
			dgvAttrs = new System.Windows.Forms.DataGridView();
			colUpdate = new System.Windows.Forms.DataGridViewImageColumn();
			colDelete = new System.Windows.Forms.DataGridViewImageColumn();
			colMoveUp = new System.Windows.Forms.DataGridViewImageColumn();
			colMoveDown = new System.Windows.Forms.DataGridViewImageColumn();
			colTab = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colLdap = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colEdit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colOptions = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colAttrType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colHelp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			panel1 = new System.Windows.Forms.Panel();
			panel2 = new System.Windows.Forms.Panel();
			btnPreview = new System.Windows.Forms.Button();
			btnAddAttr = new System.Windows.Forms.Button();
			btnAddTab = new System.Windows.Forms.Button();
			cmbTabs = new System.Windows.Forms.ComboBox();
			label2 = new System.Windows.Forms.Label();
			lblTitle = new System.Windows.Forms.Label();
			lblResult = new System.Windows.Forms.Label();
			splitContainer1 = new System.Windows.Forms.SplitContainer();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			label1 = new System.Windows.Forms.Label();
			richTextBox1 = new System.Windows.Forms.RichTextBox();
			tlpMain.SuspendLayout();
			panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dgvAttrs)).BeginInit();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// tlpMain
			// 
			tlpMain.ColumnCount = 1;
			tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tlpMain.Controls.Add(panel3, 0, 5);
			tlpMain.Controls.Add(dgvAttrs, 0, 4);
			tlpMain.Controls.Add(panel1, 0, 3);
			tlpMain.Controls.Add(lblTitle, 0, 0);
			tlpMain.Controls.Add(lblResult, 0, 2);
			tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			tlpMain.Location = new System.Drawing.Point(0, 0);
			tlpMain.Name = "tlpMain";
			tlpMain.RowCount = 6;
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			tlpMain.Size = new System.Drawing.Size(836, 362);
			tlpMain.TabIndex = 0;
			// 
			// panel3
			// 
			panel3.Controls.Add(btnGlobal);
			panel3.Controls.Add(btnRestoreDefault);
			panel3.Controls.Add(btnCancelTop);
			panel3.Controls.Add(btnSaveTop);
			panel3.Dock = System.Windows.Forms.DockStyle.Right;
			panel3.Location = new System.Drawing.Point(230, 330);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(603, 29);
			panel3.TabIndex = 2;
			// 
			// btnGlobal
			// 
			btnGlobal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			btnGlobal.Location = new System.Drawing.Point(6, 3);
			btnGlobal.Name = "btnGlobal";
			btnGlobal.Size = new System.Drawing.Size(295, 23);
			btnGlobal.TabIndex = 22;
			btnGlobal.Text = "Apply to all domains";
			btnGlobal.UseVisualStyleBackColor = true;
			btnGlobal.Click += new System.EventHandler(btnGlobal_Click);
			// 
			// btnRestoreDefault
			// 
			btnRestoreDefault.Location = new System.Drawing.Point(343, 3);
			btnRestoreDefault.Name = "btnRestoreDefault";
			btnRestoreDefault.Size = new System.Drawing.Size(95, 23);
			btnRestoreDefault.TabIndex = 11;
			btnRestoreDefault.Text = Resources.BTN_Restore;
			btnRestoreDefault.UseVisualStyleBackColor = true;
			btnRestoreDefault.Click += new System.EventHandler(btnRestoreDefault_Click);
			// 
			// btnCancelTop
			// 
			btnCancelTop.Location = new System.Drawing.Point(525, 3);
			btnCancelTop.Name = "btnCancelTop";
			btnCancelTop.Size = new System.Drawing.Size(75, 23);
			btnCancelTop.TabIndex = 4;
			btnCancelTop.Text = Resources.BTN_Cancel;
			btnCancelTop.UseVisualStyleBackColor = true;
			btnCancelTop.Click += new System.EventHandler(btnCancelTop_Click);
			// 
			// btnSaveTop
			// 
			btnSaveTop.Location = new System.Drawing.Point(444, 3);
			btnSaveTop.Name = "btnSaveTop";
			btnSaveTop.Size = new System.Drawing.Size(75, 23);
			btnSaveTop.TabIndex = 3;
			btnSaveTop.Text = Resources.BTN_SaveOK;
			btnSaveTop.UseVisualStyleBackColor = true;
			btnSaveTop.Click += new System.EventHandler(btnSaveTop_Click);
			// 
			// dgvAttrs
			// 
			dgvAttrs.AllowUserToAddRows = false;
			dgvAttrs.AllowUserToDeleteRows = false;
			dgvAttrs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dgvAttrs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvAttrs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            colUpdate,
            colDelete,
            colMoveUp,
            colMoveDown,
            colTab,
            colLdap,
            colDisplay,
            colEdit,
            colOptions,
            colAttrType,
            colHelp});
			dgvAttrs.Dock = System.Windows.Forms.DockStyle.Fill;
			dgvAttrs.Location = new System.Drawing.Point(3, 108);
			dgvAttrs.Name = "dgvAttrs";
			dgvAttrs.ReadOnly = true;
			dgvAttrs.RowHeadersVisible = false;
			dgvAttrs.Size = new System.Drawing.Size(830, 216);
			dgvAttrs.TabIndex = 1;
			dgvAttrs.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvAttrs_CellClick);
			// 
			// colUpdate
			// 
			colUpdate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			colUpdate.HeaderText = "Update";
			colUpdate.Image = Properties.Resources.Edit;
			colUpdate.Name = "colUpdate";
			colUpdate.ReadOnly = true;
			colUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			colUpdate.Width = 40;
			// 
			// colDelete
			// 
			colDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			colDelete.HeaderText = "Delete";
			colDelete.Image = Properties.Resources.Delete;
			colDelete.Name = "colDelete";
			colDelete.ReadOnly = true;
			colDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			colDelete.Width = 50;
			// 
			// colMoveUp
			// 
			colMoveUp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			colMoveUp.HeaderText = "MoveUp";
			colMoveUp.Image = Properties.Resources.up;
			colMoveUp.Name = "colMoveUp";
			colMoveUp.ReadOnly = true;
			colMoveUp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			colMoveUp.Width = 40;
			// 
			// colMoveDown
			// 
			colMoveDown.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			colMoveDown.HeaderText = "MoveDown";
			colMoveDown.Image = Properties.Resources.down;
			colMoveDown.Name = "colMoveDown";
			colMoveDown.ReadOnly = true;
			colMoveDown.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			colMoveDown.Width = 40;
			// 
			// colTab
			// 
			colTab.FillWeight = 97.1418F;
			colTab.HeaderText = "Tab";
			colTab.Name = "colTab";
			colTab.ReadOnly = true;
			// 
			// colLdap
			// 
			colLdap.FillWeight = 99.15289F;
			colLdap.HeaderText = "LDAP";
			colLdap.Name = "colLdap";
			colLdap.ReadOnly = true;
			// 
			// colDisplay
			// 
			colDisplay.FillWeight = 100.5689F;
			colDisplay.HeaderText = "Display";
			colDisplay.Name = "colDisplay";
			colDisplay.ReadOnly = true;
			// 
			// colEdit
			// 
			colEdit.FillWeight = 100.4167F;
			colEdit.HeaderText = "Edit";
			colEdit.Name = "colEdit";
			colEdit.ReadOnly = true;
			// 
			// colOptions
			// 
			colOptions.FillWeight = 101.4865F;
			colOptions.HeaderText = "Options";
			colOptions.Name = "colOptions";
			colOptions.ReadOnly = true;
			// 
			// colAttrType
			// 
			colAttrType.FillWeight = 101.114F;
			colAttrType.HeaderText = "AttrType";
			colAttrType.Name = "colAttrType";
			colAttrType.ReadOnly = true;
			// 
			// colHelp
			// 
			colHelp.FillWeight = 100.1192F;
			colHelp.HeaderText = "Help";
			colHelp.Name = "colHelp";
			colHelp.ReadOnly = true;
			// 
			// panel1
			// 
			panel1.Controls.Add(panel2);
			panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			panel1.Location = new System.Drawing.Point(3, 73);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(830, 29);
			panel1.TabIndex = 2;
			// 
			// panel2
			// 
			panel2.Controls.Add(btnPreview);
			panel2.Controls.Add(btnAddAttr);
			panel2.Controls.Add(btnAddTab);
			panel2.Controls.Add(cmbTabs);
			panel2.Controls.Add(label2);
			panel2.Dock = System.Windows.Forms.DockStyle.Left;
			panel2.Location = new System.Drawing.Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(486, 29);
			panel2.TabIndex = 1;
			// 
			// btnPreview
			// 
			btnPreview.Location = new System.Drawing.Point(405, 3);
			btnPreview.Name = "btnPreview";
			btnPreview.Size = new System.Drawing.Size(75, 23);
			btnPreview.TabIndex = 9;
			btnPreview.Text = Resources.BTN_Preview;
			btnPreview.UseVisualStyleBackColor = true;
			btnPreview.Click += new System.EventHandler(btnPreview_Click);
			// 
			// btnAddAttr
			// 
			btnAddAttr.Location = new System.Drawing.Point(279, 3);
			btnAddAttr.Name = "btnAddAttr";
			btnAddAttr.Size = new System.Drawing.Size(120, 23);
			btnAddAttr.TabIndex = 7;
			btnAddAttr.Text = Resources.BTN_AddAttr;
			btnAddAttr.UseVisualStyleBackColor = true;
			btnAddAttr.Click += new System.EventHandler(btnAddAttr_Click);
			// 
			// btnAddTab
			// 
			btnAddTab.Location = new System.Drawing.Point(212, 3);
			btnAddTab.Name = "btnAddTab";
			btnAddTab.Size = new System.Drawing.Size(61, 23);
			btnAddTab.TabIndex = 4;
			btnAddTab.Text = Resources.BTN_AddCat;
			btnAddTab.UseVisualStyleBackColor = true;
			btnAddTab.Click += new System.EventHandler(btnAddTab_Click);
			// 
			// cmbTabs
			// 
			cmbTabs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbTabs.FormattingEnabled = true;
			cmbTabs.Items.AddRange(new object[] {
            Resources.STM_NotLoaded_DefaulttabName});
			cmbTabs.Location = new System.Drawing.Point(51, 5);
			cmbTabs.Name = "cmbCategory";
			cmbTabs.Size = new System.Drawing.Size(155, 21);
			cmbTabs.TabIndex = 3;
			cmbTabs.SelectionChangeCommitted += new System.EventHandler(cmbTabs_SelectionChangeCommitted);
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(5, 8);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(40, 13);
			label2.TabIndex = 2;
			label2.Text = "Tab : ";
			// 
			// lblTitle
			// 
			lblTitle.AutoSize = true;
			lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblTitle.Location = new System.Drawing.Point(0, 0);
			lblTitle.Margin = new System.Windows.Forms.Padding(0);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new System.Drawing.Size(836, 25);
			lblTitle.TabIndex = 3;
			lblTitle.Text = "Properties Template";
			lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblTitle.Paint += new System.Windows.Forms.PaintEventHandler(lblTitle_Paint);
			// 
			// lblResult
			// 
			lblResult.AutoSize = true;
			lblResult.Dock = System.Windows.Forms.DockStyle.Fill;
			lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblResult.ForeColor = System.Drawing.Color.DarkGoldenrod;
			lblResult.Location = new System.Drawing.Point(0, 45);
			lblResult.Margin = new System.Windows.Forms.Padding(0);
			lblResult.Name = "lblResult";
			lblResult.Size = new System.Drawing.Size(836, 25);
			lblResult.TabIndex = 4;
			lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// splitContainer1
			// 
			splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer1.Location = new System.Drawing.Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(tlpMain);
			splitContainer1.Panel2.Controls.Add(tableLayoutPanel1);
			splitContainer1.Size = new System.Drawing.Size(1018, 362);
			splitContainer1.SplitterDistance = 836;
			splitContainer1.TabIndex = 1;
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(label1, 0, 0);
			tableLayoutPanel1.Controls.Add(richTextBox1, 0, 1);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Size = new System.Drawing.Size(178, 362);
			tableLayoutPanel1.TabIndex = 1;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Dock = System.Windows.Forms.DockStyle.Fill;
			label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label1.Image = Properties.Resources.help;
			label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label1.Location = new System.Drawing.Point(0, 0);
			label1.Margin = new System.Windows.Forms.Padding(0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(178, 25);
			label1.TabIndex = 0;
			label1.Text = Resources.STM_ConfigureAttributes;
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label1.Paint += new System.Windows.Forms.PaintEventHandler(lblTitle_Paint);
			// 
			// richTextBox1
			// 
			richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			richTextBox1.Location = new System.Drawing.Point(3, 28);
			richTextBox1.Name = "richTextBox1";
			richTextBox1.Size = new System.Drawing.Size(172, 331);
			richTextBox1.TabIndex = 1;
			richTextBox1.Text = "";
			// 
			// FormAttrConfig
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1018, 362);
			Controls.Add(splitContainer1);
			Name = "FormAttrConfig";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Properties Template";
			tlpMain.ResumeLayout(false);
			tlpMain.PerformLayout();
			panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dgvAttrs)).EndInit();
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
			splitContainer1.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.DataGridView dgvAttrs;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnSaveTop;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.Button btnAddAttr;
		private System.Windows.Forms.Button btnAddTab;
		private System.Windows.Forms.ComboBox cmbTabs;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnCancelTop;
		private System.Windows.Forms.Button btnRestoreDefault;
		private System.Windows.Forms.DataGridViewImageColumn colUpdate;
		private System.Windows.Forms.DataGridViewImageColumn colDelete;
		private System.Windows.Forms.DataGridViewImageColumn colMoveUp;
		private System.Windows.Forms.DataGridViewImageColumn colMoveDown;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTab;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLdap;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDisplay;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEdit;
		private System.Windows.Forms.DataGridViewTextBoxColumn colOptions;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAttrType;
		private System.Windows.Forms.DataGridViewTextBoxColumn colHelp;
		private System.Windows.Forms.Button btnGlobal;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblResult;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RichTextBox richTextBox1;
	}
}
