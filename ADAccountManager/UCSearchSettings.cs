/*
 * Edits one object-type search setting in place: a grid of query attributes with their search
 * modes, a match-all checkbox, and an ordered list of display attributes with their display names.
 * LoadSettings must run first with a non-null setting, because every handler reads and writes the
 * stored instance. Each add, edit, remove or move handler changes that instance directly, usually
 * redraws both views through LoadSettings, and raises ChangesOccured with a null argument. Move
 * handlers differ: they reorder the list box, then rebuild the column dictionary from the list's
 * new order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib.FormUtil;

namespace ADAccountManager
{
    public partial class UCSearchSettings : UserControl
    {
        #region variables
        /// <summary>
        /// Raised with null after each change to the stored setting. Handlers raise it once per
        /// removed or moved item, not once per click.
        /// </summary>
        public OKClicked ChangesOccured;
        /// <summary>
        /// Shared setting that every handler mutates in place. It stays null until LoadSettings
        /// receives a non-null value.
        /// </summary>
        private ObjTypeSearchSetting objTypeSearchSetting;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region properties
        /// <summary>
        /// Returns the same instance the control has been editing, with all changes applied, not a
        /// copy.
        /// </summary>
        public ObjTypeSearchSetting GetObjTypeSearchSetting
        {
            get { return this.objTypeSearchSetting; }
        }
        #endregion
        #region ctor
        public UCSearchSettings()
        {
            this.InitializeComponent();
        }
        #endregion
        #region load settings
        /// <summary>
        /// A null argument is ignored, so the previous setting and views stay unchanged.
        /// </summary>
        public void LoadSettings(ObjTypeSearchSetting settings)
        {
            if (null != settings)
            {
                // Assigned before the checkbox is set. Changing Checked can fire
                // cbSatisfyConditions_CheckedChanged, which writes isNeedAnd back into whatever
                // objTypeSearchSetting holds at that moment.
                objTypeSearchSetting = settings; 
                this.cbSatisfyConditions.Checked = settings.isNeedAnd;

                this.dgvQueryData.Rows.Clear();
                // Each row holds the attribute name and its modes joined by commas. For example,
                // modes "X" and "Y" show as "X,Y", which btnEditQuery_Click later splits on ',' to
                // rebuild the code.
                foreach (KeyValuePair<string, int> item in settings.propertyWidSearchMode)
                {
                    this.dgvQueryData.Rows.Add(new object[]{item.Key,
                    string.Join(",", 
                    ObjTypeSearchSetting.GetStringModesFromInt(item.Value).ToArray())});
                }

                this.lbDisplayAttrs.Items.Clear();
                foreach (KeyValuePair<string, string> item in settings.propColList)
                {
                    // Later handlers read Value as the propColList key and Text as the display
                    // name.
                    this.lbDisplayAttrs.Items.Add(
                    new ListItemExtender(item.Value, item.Key));
                }
            }
        }
        #endregion
        #region query operation
        private void btnAddQueryAttr_Click(object sender, EventArgs e)
        {
            FormSearchAttribute frm = new FormSearchAttribute(
                this.objTypeSearchSetting.objType, true);
            if (DialogResult.OK
                == FormBase.ShowChildDialog(
                this.ParentForm, frm))
            {
                // The indexer adds a new key or overwrites an existing one, so re-adding an
                // attribute replaces its conditions.
                this.objTypeSearchSetting.propertyWidSearchMode[frm.LdapAttribute]
                        = frm.ConditionsCode;
                this.LoadSettings(this.objTypeSearchSetting);
                if (null != this.ChangesOccured)
                    this.ChangesOccured(null);
            }
        }

        private void btnEditQuery_Click(object sender, EventArgs e)
        {
            FormSearchAttribute frm;

            if (this.dgvQueryData.SelectedRows.Count > 0)
            {
                frm = new FormSearchAttribute(
                    this.objTypeSearchSetting.objType, true);
                // Each selected row is loaded into the same dialog in turn before the dialog is
                // shown once.
                foreach (DataGridViewRow row in 
                    this.dgvQueryData.SelectedRows)
                {
                    frm.LoadSettings(row.Cells[0].FormattedValue.ToString(),
                        ObjTypeSearchSetting.GetCodeFromModes(
                        row.Cells[1].FormattedValue.ToString().Split(
                        ',').ToList()));
                }
                if (DialogResult.OK
                    == FormBase.ShowChildDialog(
                    this.ParentForm.ParentForm, frm))
                {
                    this.objTypeSearchSetting.propertyWidSearchMode[frm.LdapAttribute]
                            = frm.ConditionsCode;
                    this.LoadSettings(this.objTypeSearchSetting);
                    if (null != this.ChangesOccured)
                        this.ChangesOccured(null);
                }
            }
        }

        /// <summary>
        /// Exceptions from each removal are swallowed, so one failing row does not stop the others.
        /// </summary>
        private void btnRemoveQuery_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in 
                this.dgvQueryData.SelectedRows)
            {
                try
                {
                    this.objTypeSearchSetting.propertyWidSearchMode.Remove(
                        row.Cells["colAttribute"].FormattedValue
                        .ToString());
                    if (null != this.ChangesOccured)
                        this.ChangesOccured(null);
                }
                catch
                {
                }
            }
            // The views are reloaded only after the loop. Reloading clears the grid rows, which
            // would disturb the enumeration of SelectedRows.
            this.LoadSettings(this.objTypeSearchSetting);
        }
        #endregion
        #region display operation
        private void btnAddDisAttr_Click(object sender, EventArgs e)
        {
            FormSearchAttribute frm = new FormSearchAttribute(
                this.objTypeSearchSetting.objType, false);
            if (DialogResult.OK
                == FormBase.ShowChildDialog(
                this.ParentForm.ParentForm, frm))
            {
                // Keys are lower-cased here and in the edit, remove and move handlers, so lookups
                // match regardless of input case.
                this.objTypeSearchSetting.propColList[frm.LdapAttribute.ToLower()]
                    = frm.AttrDisplayName;
                if (null != this.ChangesOccured)
                    this.ChangesOccured(null);
            }
            // Runs whether or not the dialog returned OK.
            this.LoadSettings(this.objTypeSearchSetting);
        }

        private void btnEditAttr_Click(object sender, EventArgs e)
        {
            // With multi-selection, SelectedItem is one of the selected items, so only that one is
            // edited.
            if (null != this.lbDisplayAttrs.SelectedItem)
            {
                FormSearchAttribute frm = new FormSearchAttribute(
                    this.objTypeSearchSetting.objType, false);
                ListItemExtender selectedItem = this.lbDisplayAttrs.SelectedItem as ListItemExtender;
                frm.LoadSettings(selectedItem.Value.ToString(),
                    selectedItem.Text);
                if (DialogResult.OK
                    == FormBase.ShowChildDialog(
                    this.ParentForm.ParentForm, frm))
                {
                    this.objTypeSearchSetting.propColList[frm.LdapAttribute.ToLower()]
                        = frm.AttrDisplayName;
                    if (null != this.ChangesOccured)
                        this.ChangesOccured(null);
                }
                
                this.LoadSettings(this.objTypeSearchSetting);
            }
        }

        private void btnRemoveAttr_Click(object sender, EventArgs e)
        {
            if (null != this.lbDisplayAttrs.SelectedItems)
            {
                foreach (object item in this.lbDisplayAttrs.SelectedItems)
                {
                    this.objTypeSearchSetting.propColList.Remove(
                        (item as ListItemExtender).Value.ToString().ToLower());

                    if (null != this.ChangesOccured)
                        this.ChangesOccured(null);
                }
                // The views are reloaded after the loop, because LoadSettings clears Items and
                // would disturb the SelectedItems enumeration.
                this.LoadSettings(this.objTypeSearchSetting);
            }
        }
        #endregion
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            this.MoveUp();
            // The dictionary is cleared and refilled in list box order. This way its enumeration
            // order follows the new display order, which LoadSettings reads back.
            this.objTypeSearchSetting.propColList.Clear();

            foreach (ListItemExtender item in this.lbDisplayAttrs.Items)
                this.objTypeSearchSetting.propColList.Add(
                    item.Value.ToString().ToLower(), item.Text);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            this.MoveDown();
            this.objTypeSearchSetting.propColList.Clear();

            foreach (ListItemExtender item in this.lbDisplayAttrs.Items)
                this.objTypeSearchSetting.propColList.Add(
                    item.Value.ToString().ToLower(), item.Text);
        }

        /// <summary>
        /// Moves each selected item up one place, scanning top to bottom. An item stays put if it
        /// is first or if the item above is also selected, so a selected block at the top keeps its
        /// place. For example, with [a,b,c] and b,c selected: b moves to index 0, giving [b,a,c];
        /// then c moves to index 1, giving [b,c,a], with b and c still selected.
        /// </summary>
        public void MoveUp()
        {
            int i;
            object temp;

            for (i = 0; i < this.lbDisplayAttrs.Items.Count; i++)
            {
                if (!this.lbDisplayAttrs.SelectedIndices.Contains(i))
                    continue;

                if ((0 >= i) || this.lbDisplayAttrs.SelectedIndices.Contains(i - 1))
                    continue;

                temp = this.lbDisplayAttrs.Items[i];
                // Removing the item clears its selection, so it is reselected at its new index.
                // The forward scan never meets it again because the loop has already passed i-1.
                this.lbDisplayAttrs.Items.Remove(temp);
                this.lbDisplayAttrs.Items.Insert(i - 1, temp);
                this.lbDisplayAttrs.SetSelected(i - 1, true);

                if (null != this.ChangesOccured)
                    this.ChangesOccured(null);
            }
            
        }

        /// <summary>
        /// Mirrors MoveUp but scans bottom to top, so a moved item is never revisited. A selected
        /// block at the bottom stays in place. For example, with [a,b,c] and a,b selected: b moves
        /// down to give [a,c,b], then a moves down to give [c,a,b].
        /// </summary>
        public void MoveDown()
        {
            int i;
            object temp;
            for (i = this.lbDisplayAttrs.Items.Count - 1; i > -1; i--)
            {
                if (!this.lbDisplayAttrs.SelectedIndices.Contains(i))
                    continue;

                if ((((this.lbDisplayAttrs.Items.Count - 1) <= i))
                    || this.lbDisplayAttrs.SelectedIndices.Contains(i + 1))
                    continue;

                temp = this.lbDisplayAttrs.Items[i];
                this.lbDisplayAttrs.Items.Remove(temp);
                this.lbDisplayAttrs.Items.Insert(i + 1, temp);
                this.lbDisplayAttrs.SetSelected(i + 1, true);

                if (null != this.ChangesOccured)
                    this.ChangesOccured(null);
            }
        }

        /// <summary>
        /// Checked means every condition must match, and unchecked means any one of them. This also
        /// fires when LoadSettings sets Checked to a different value.
        /// </summary>
        private void cbSatisfyConditions_CheckedChanged(object sender, EventArgs e)
        {
            this.objTypeSearchSetting.isNeedAnd = this.cbSatisfyConditions.Checked;

            if (null != this.ChangesOccured)
                this.ChangesOccured(null);
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRemoveQuery = new System.Windows.Forms.Button();
            this.btnEditQuery = new System.Windows.Forms.Button();
            this.cbSatisfyConditions = new System.Windows.Forms.CheckBox();
            this.dgvQueryData = new System.Windows.Forms.DataGridView();
            this.colAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCondition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddQueryAttr = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnRemoveAttr = new System.Windows.Forms.Button();
            this.btnEditAttr = new System.Windows.Forms.Button();
            this.btnAddDisAttr = new System.Windows.Forms.Button();
            this.lbDisplayAttrs = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueryData)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnRemoveQuery);
            this.groupBox1.Controls.Add(this.btnEditQuery);
            this.groupBox1.Controls.Add(this.cbSatisfyConditions);
            this.groupBox1.Controls.Add(this.dgvQueryData);
            this.groupBox1.Controls.Add(this.btnAddQueryAttr);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(476, 180);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "检索条件设定（满足所有的条件，若未激活单选框则指满足任一条件）";
            // 
            // btnRemoveQuery
            // 
            this.btnRemoveQuery.Location = new System.Drawing.Point(269, 19);
            this.btnRemoveQuery.Name = "btnRemoveQuery";
            this.btnRemoveQuery.Size = new System.Drawing.Size(124, 23);
            this.btnRemoveQuery.TabIndex = 4;
            this.btnRemoveQuery.Text = "&Remove Query Attributes";
            this.btnRemoveQuery.UseVisualStyleBackColor = true;
            this.btnRemoveQuery.Click += new System.EventHandler(this.btnRemoveQuery_Click);
            // 
            // btnEditQuery
            // 
            this.btnEditQuery.Location = new System.Drawing.Point(138, 19);
            this.btnEditQuery.Name = "btnEditQuery";
            this.btnEditQuery.Size = new System.Drawing.Size(125, 23);
            this.btnEditQuery.TabIndex = 3;
            this.btnEditQuery.Text = "&Edit Query Attributes";
            this.btnEditQuery.UseVisualStyleBackColor = true;
            this.btnEditQuery.Click += new System.EventHandler(this.btnEditQuery_Click);
            // 
            // cbSatisfyConditions
            // 
            this.cbSatisfyConditions.AutoSize = true;
            this.cbSatisfyConditions.Location = new System.Drawing.Point(6, 157);
            this.cbSatisfyConditions.Name = "cbSatisfyConditions";
            this.cbSatisfyConditions.Size = new System.Drawing.Size(172, 17);
            this.cbSatisfyConditions.TabIndex = 2;
            this.cbSatisfyConditions.Text = "Meet All Conditions (Check)/\r\nOne of Conditions (Uncheck)";
            this.cbSatisfyConditions.UseVisualStyleBackColor = true;
            this.cbSatisfyConditions.CheckedChanged += new System.EventHandler(this.cbSatisfyConditions_CheckedChanged);
            // 
            // dgvQueryData
            // 
            this.dgvQueryData.AllowUserToAddRows = false;
            this.dgvQueryData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvQueryData.BackgroundColor = System.Drawing.Color.White;
            this.dgvQueryData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQueryData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAttribute,
            this.colCondition});
            this.dgvQueryData.Location = new System.Drawing.Point(6, 48);
            this.dgvQueryData.Name = "dgvQueryData";
            this.dgvQueryData.ReadOnly = true;
            this.dgvQueryData.RowHeadersVisible = false;
            this.dgvQueryData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvQueryData.Size = new System.Drawing.Size(464, 103);
            this.dgvQueryData.TabIndex = 1;
            // 
            // colAttribute
            // 
            this.colAttribute.FillWeight = 111.9289F;
            this.colAttribute.HeaderText = "Attribute";
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.ReadOnly = true;
            // 
            // colCondition
            // 
            this.colCondition.FillWeight = 111.9289F;
            this.colCondition.HeaderText = "Conditions";
            this.colCondition.Name = "colCondition";
            this.colCondition.ReadOnly = true;
            // 
            // btnAddQueryAttr
            // 
            this.btnAddQueryAttr.Location = new System.Drawing.Point(6, 19);
            this.btnAddQueryAttr.Name = "btnAddQueryAttr";
            this.btnAddQueryAttr.Size = new System.Drawing.Size(126, 23);
            this.btnAddQueryAttr.TabIndex = 0;
            this.btnAddQueryAttr.Text = "&Add Query Attributes";
            this.btnAddQueryAttr.UseVisualStyleBackColor = true;
            this.btnAddQueryAttr.Click += new System.EventHandler(this.btnAddQueryAttr_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnMoveDown);
            this.groupBox2.Controls.Add(this.btnMoveUp);
            this.groupBox2.Controls.Add(this.btnRemoveAttr);
            this.groupBox2.Controls.Add(this.btnEditAttr);
            this.groupBox2.Controls.Add(this.btnAddDisAttr);
            this.groupBox2.Controls.Add(this.lbDisplayAttrs);
            this.groupBox2.Location = new System.Drawing.Point(3, 189);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(476, 188);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "显示的属性和次序设定";
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Location = new System.Drawing.Point(339, 135);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(131, 23);
            this.btnMoveDown.TabIndex = 5;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(339, 106);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(131, 23);
            this.btnMoveUp.TabIndex = 4;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnRemoveAttr
            // 
            this.btnRemoveAttr.Location = new System.Drawing.Point(339, 77);
            this.btnRemoveAttr.Name = "btnRemoveAttr";
            this.btnRemoveAttr.Size = new System.Drawing.Size(131, 23);
            this.btnRemoveAttr.TabIndex = 3;
            this.btnRemoveAttr.Text = "&Remove Display Attributes";
            this.btnRemoveAttr.UseVisualStyleBackColor = true;
            this.btnRemoveAttr.Click += new System.EventHandler(this.btnRemoveAttr_Click);
            // 
            // btnEditAttr
            // 
            this.btnEditAttr.Location = new System.Drawing.Point(339, 48);
            this.btnEditAttr.Name = "btnEditAttr";
            this.btnEditAttr.Size = new System.Drawing.Size(131, 23);
            this.btnEditAttr.TabIndex = 2;
            this.btnEditAttr.Text = "&Edit Display Attributes";
            this.btnEditAttr.UseVisualStyleBackColor = true;
            this.btnEditAttr.Click += new System.EventHandler(this.btnEditAttr_Click);
            // 
            // btnAddDisAttr
            // 
            this.btnAddDisAttr.Location = new System.Drawing.Point(339, 19);
            this.btnAddDisAttr.Name = "btnAddDisAttr";
            this.btnAddDisAttr.Size = new System.Drawing.Size(131, 23);
            this.btnAddDisAttr.TabIndex = 1;
            this.btnAddDisAttr.Text = "&Add Display Attributes";
            this.btnAddDisAttr.UseVisualStyleBackColor = true;
            this.btnAddDisAttr.Click += new System.EventHandler(this.btnAddDisAttr_Click);
            // 
            // lbDisplayAttrs
            // 
            this.lbDisplayAttrs.FormattingEnabled = true;
            this.lbDisplayAttrs.Location = new System.Drawing.Point(6, 19);
            this.lbDisplayAttrs.Name = "lbDisplayAttrs";
            this.lbDisplayAttrs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbDisplayAttrs.Size = new System.Drawing.Size(327, 160);
            this.lbDisplayAttrs.TabIndex = 0;
            // 
            // UCSearchSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCSearchSettings";
            this.Size = new System.Drawing.Size(482, 383);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueryData)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox1;
        private CheckBox cbSatisfyConditions;
        /// <summary>
        /// Read-only with full-row selection. Column 0 holds the attribute name and column 1 holds
        /// the joined modes that the edit handler parses.
        /// </summary>
        private DataGridView dgvQueryData;
        private Button btnAddQueryAttr;
        private GroupBox groupBox2;
        private Button btnMoveDown;
        private Button btnMoveUp;
        private Button btnRemoveAttr;
        private Button btnEditAttr;
        private Button btnAddDisAttr;
        /// <summary>
        /// Multi-extended selection lets the move and remove handlers act on several items at once.
        /// </summary>
        private ListBox lbDisplayAttrs;
        private Button btnRemoveQuery;
        private Button btnEditQuery;
        private DataGridViewTextBoxColumn colAttribute;
        private DataGridViewTextBoxColumn colCondition;
    }
}
