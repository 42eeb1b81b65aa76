/*
 * Builds a tabbed attribute editor from a properties template and hands the edited values back to
 * its host. The constructor stores the template and mode and sets the title text and whether the
 * overwrite checkbox is visible. The Load handler then creates one tab per tab config, each
 * holding a single-column table of attribute controls chosen by property type. Save hides a
 * hosting ToolStripDropDown and invokes okClicked, whose handler can read the edits through
 * GetAttributesAsDic or GetAttributesAsTemplate. Both of those walk every tab's table and collect
 * only controls whose NeedUpdate returns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GeneralLib.FormUtil;
using CommonLibrary;

namespace ADAccountManager
{
    public class FormADProperties : UserControl
    {
        private IContainer components;
        private ASNTabControl tabControl1;
        private Button btnSave;
        private Button btnCancel;
        private CheckBox cbOverWrite;
        private Label lblTitle;
        private ADPropertiesTemplate template;

        /// <summary>
        /// Set once by the constructor and copied into every attribute control that LoadTemplate
        /// creates.
        /// </summary>
        private PropertyWindowMode propertyMode;
        /// <summary>
        /// Called with this control when Save is clicked; if it is null, Save only hides a dropdown
        /// host.
        /// </summary>
        public OKClicked okClicked;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            cbOverWrite = new CheckBox();
            btnCancel = new Button();
            btnSave = new Button();
            tabControl1 = new ASNTabControl();
            lblTitle = new Label();
            SuspendLayout();
            // 
            // cbOverWrite
            // 
            cbOverWrite.AutoSize = true;
            cbOverWrite.Location = new Point(12, 409);
            cbOverWrite.Name = "cbOverWrite";
            cbOverWrite.Size = new System.Drawing.Size(172, 17);
            cbOverWrite.TabIndex = 4;
            cbOverWrite.Text = "Overwrite Existing Attributes";
            cbOverWrite.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(488, 409);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnSave
            // 
            btnSave.Location = new Point(407, 409);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 2;
            btnSave.Text = "&Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // tabControl1
            // 
            tabControl1.DisplayStyle = TabStyle.VisualStudio;
            tabControl1.DisplayStyleProvider.BorderColor = SystemColors.ControlDark;
            tabControl1.DisplayStyleProvider.BorderColorHot = SystemColors.ControlDark;
            tabControl1.DisplayStyleProvider.BorderColorSelected = Color.FromArgb(132, 130, 132);
            tabControl1.DisplayStyleProvider.CloserColor = Color.DarkGray;
            tabControl1.DisplayStyleProvider.FocusTrack = false;
            tabControl1.DisplayStyleProvider.HotTrack = true;
            tabControl1.DisplayStyleProvider.ImageAlign = ContentAlignment.MiddleRight;
            tabControl1.DisplayStyleProvider.Opacity = 1F;
            tabControl1.DisplayStyleProvider.Overlap = 7;
            tabControl1.DisplayStyleProvider.Padding = new Point(14, 1);
            tabControl1.DisplayStyleProvider.ShowTabCloser = false;
            tabControl1.DisplayStyleProvider.TextColor = SystemColors.ControlText;
            tabControl1.DisplayStyleProvider.TextColorDisabled = SystemColors.ControlDark;
            tabControl1.DisplayStyleProvider.TextColorSelected = SystemColors.ControlText;
            tabControl1.HotTrack = true;
            tabControl1.Location = new Point(15, 27);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(548, 376);
            tabControl1.TabIndex = 1;
            // 
            // lblTitle
            // 
            lblTitle.AutoEllipsis = true;
            lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.Location = new Point(0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(575, 23);
            lblTitle.TabIndex = 5;
            lblTitle.Text = "Title";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblTitle.Paint += new System.Windows.Forms.PaintEventHandler(lblTitle_Paint);
            // 
            // FormADProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lblTitle);
            Controls.Add(cbOverWrite);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(tabControl1);
            Name = "FormADProperties";
            Size = new System.Drawing.Size(575, 436);
            Load += new EventHandler(FormADProperties_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        public FormADProperties(ADPropertiesTemplate template, PropertyWindowMode propertyMode)
        {
            InitializeComponent();
            this.template = template;
            this.propertyMode = propertyMode;
            // The checkbox is hidden only in SingleObjectView; Create, Modify, Preview and any
            // other mode show it.
            cbOverWrite.Visible = propertyMode != PropertyWindowMode.SingleObjectView;
            // A mode not listed here keeps the designer text "Title".
            switch (propertyMode)
            {
                case PropertyWindowMode.Create:
                    lblTitle.Text = "Create Object";
                    break;
                case PropertyWindowMode.Modify:
                    lblTitle.Text = "Modify Objects";
                    break;
                case PropertyWindowMode.Preview:
                    lblTitle.Text = "Preview Object Attributes";
                    break;
                case PropertyWindowMode.SingleObjectView:
                    lblTitle.Text = string.Format("Properties for {0}", template.Name);
                    break;
            }
        }

        private void LoadTemplate()
        {
            // Runs from the Load handler, not the constructor, so the tabs are built when the
            // control first loads.
            foreach (ADPropertiesTabConfig tabConfig in template.AdPropertyTabs)
            {
                TabPage page = new TabPage(tabConfig.Name);
                // Spaces are stripped from the config name, so "General Info" gives a page named
                // "GeneralInfo" and, below, a table named "TLPGeneralInfo".
                page.Name = tabConfig.Name.Replace(" ", string.Empty);
                page.BackColor = Color.White;
                tabControl1.TabPages.Add(page);
                TableLayoutPanel tlp = new TableLayoutPanel();
                tlp.Name = "TLP" + tabConfig.Name.Replace(" ", string.Empty);
                tlp.ColumnCount = 1;
                tlp.AutoScroll = true;
                // Right padding equal to the scroll bar width keeps the content clear of the
                // vertical scroll bar that AutoScroll can show.
                tlp.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
                // Counts every parameter, including types that LoadAttributeControl does not map
                // and that are skipped below.
                tlp.RowCount = tabConfig.AdPropertyParams.Count;
                tlp.BackColor = Color.Transparent;
                page.Controls.Add(tlp);
                tlp.CellPaint += new TableLayoutCellPaintEventHandler(tlp_CellPaint);
                tlp.Dock = System.Windows.Forms.DockStyle.Fill;
                // Advances only when a control is added, so skipped types leave no empty row: for
                // the types Text, an unmapped one, then Image, the controls fill rows 0 and 1.
                int rowIndex = 0;
                foreach (ADPropertyParameters param in tabConfig.AdPropertyParams)
                {
                    AttributeBase attributeControl = LoadAttributeControl(param.PropertyType);
                    if (attributeControl == null)
                        continue;
                    attributeControl.Dock = DockStyle.Fill;
                    // The mode is assigned and the control placed in its row before LoadAttribute
                    // runs, so LoadAttribute can rely on propertyMode being set.
                    attributeControl.propertyMode = propertyMode;
                    tlp.Controls.Add(attributeControl, 0, rowIndex);
                    attributeControl.LoadAttribute(param);
                    rowIndex++;
                }
            }
        }

        void tlp_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
        }

        /// <summary>
        /// Returns a new control for each mapped property type and null for any other, which
        /// LoadTemplate skips.
        /// </summary>
        private AttributeBase LoadAttributeControl(ADPropertyType type)
        {
            AttributeBase ab = null;
            switch (type)
            {
                case ADPropertyType.GroupType:
                    ab = new UCGroupType();
                    break;
                case ADPropertyType.Image:
                    ab = new UCImage();
                    break;
                case ADPropertyType.MultiValue:
                    ab = new UCMultiValue();
                    break;
                case ADPropertyType.MultiLine:
                    ab = new UCMultiText();
                    break;
                case ADPropertyType.Text:
                    ab = new UCText();
                    break;
                case ADPropertyType.ADUsers:
                    ab = new UCUsers();
                    break;
                case ADPropertyType.UserAccountControl:
                    ab = new UCUserAccountControl();
                    break;
                case ADPropertyType.DateTime:
                    ab = new UCDateTime();
                    break;
                case ADPropertyType.Dropdown:
                    ab = new UCDropDown();
                    break;
                case ADPropertyType.ProfileHomeFolder:
                    ab = new UCProfileHomeFolder();
                    break;
                case ADPropertyType.ADGroups:
                    ab = new UCGroups();
                    break;
                case ADPropertyType.ADUser:
                    ab = new UCUser();
                    break;
                default:
                    break;
            }
            return ab;
        }

        private void FormADProperties_Load(object sender, EventArgs e)
        {
            LoadTemplate();
            // Save stays disabled unless FormBase.IsLicensed is true.
            btnSave.Enabled = FormBase.IsLicensed;
            // Called after LoadTemplate, so the generated tabs and attribute controls are already
            // in the control tree.
            new FormBase().SetControlStyles(this);
        }

        /// <summary>
        /// Returns the checkbox state even in SingleObjectView, where the box is hidden and
        /// unchecked unless set elsewhere.
        /// </summary>
        public bool OverWriteExistingColumns
        {
            get
            {
                return cbOverWrite.Checked;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The dropdown host is hidden before the callback runs.
            if (this.Parent is ToolStripDropDown)
            {
                (this.Parent as ToolStripDropDown).Hide();
            }
            if (null == okClicked)
                return;
            okClicked(this);
        }

        /// <summary>
        /// Returns an empty dictionary when nothing has been edited or the tabs have not been built
        /// yet.
        /// </summary>
        public Dictionary<string, object> GetAttributesAsDic()
        {
            Dictionary<string, object> ld = new Dictionary<string, object>();
            foreach (TabPage page in tabControl1.TabPages)
            {
                foreach (Control hostControl in page.Controls)
                {
                    if (hostControl is TableLayoutPanel)
                    {
                        foreach (Control innerControl in hostControl.Controls)
                        {
                            if (innerControl is AttributeBase)
                            {
                                AttributeBase atReturn = (AttributeBase)innerControl;
                                // GetAttribute is called on every control, but its pair is kept
                                // only when NeedUpdate is true.
                                KeyValuePair<string, object> kvp = atReturn.GetAttribute();
                                if (atReturn.NeedUpdate())
                                {
                                    // The indexer is used rather than Add, so a repeated key does
                                    // not throw; the later tab or row overwrites the earlier
                                    // value.
                                    ld[kvp.Key] = kvp.Value;
                                }
                            }
                        }
                    }
                }
            }
            return ld;
        }

        /// <summary>
        /// Uses the same walk as GetAttributesAsDic, but calls GetAttributeAsTemp only for controls
        /// that need an update, and keeps repeated attributes as separate entries in page and row
        /// order.
        /// </summary>
        public List<ADPropertyParameters> GetAttributesAsTemplate()
        {
            List<ADPropertyParameters> lr = new List<ADPropertyParameters>();
            foreach (TabPage page in tabControl1.TabPages)
            {
                foreach (Control hostControl in page.Controls)
                {
                    if (hostControl is TableLayoutPanel)
                    {
                        foreach (Control innerControl in hostControl.Controls)
                        {
                            if (innerControl is AttributeBase)
                            {
                                AttributeBase atReturn = (AttributeBase)innerControl;
                                if (atReturn.NeedUpdate())
                                {
                                    ADPropertyParameters param = atReturn.GetAttributeAsTemp();
                                    lr.Add(param);
                                }
                            }
                        }
                    }
                }
            }
            return lr;
        }

        /// <summary>
        /// Only hides a dropdown host; okClicked is not called, so the edits are not read.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.Parent is ToolStripDropDown)
                (this.Parent as ToolStripDropDown).Hide();
        }

        private void lblTitle_Paint(object sender, PaintEventArgs e)
        {
            // Header painting is left to FormBase.PaintHeaderLabel.
            FormBase.PaintHeaderLabel(sender, e);
        }
    }
}
