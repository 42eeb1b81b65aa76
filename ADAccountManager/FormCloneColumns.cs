/*
 * A WinForms user control for picking an existing column, a new schema attribute to clone it to
 * (or change it to, when isClone is false), and a display name for the new column. The constructor
 * caches the full schema attribute list for the object type. RefreshColumns then fills the column
 * combo and offers only attributes not already used as columns. Choosing an attribute pre-fills
 * the display name. OK validates the three inputs, hides a hosting ToolStripDropDown if there is
 * one, and raises okClicked, after which the caller reads the three properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using GeneralLib.FormUtil;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
	public class FormCloneColumns : UserControl
	{
		/// <summary>
		/// Raised with this control only after all inputs pass validation, so the caller can safely
		/// read AttrDisplayName, CloningAttribute and NewAttribute.
		/// </summary>
		public OKClicked okClicked;

		private IContainer components;

		private Label lblCloningCol;

		private ComboBox cmbCloning;

		private Label lblNewCol;

		private ComboBox cmbNew;

		private Label lblDisplayName;

		private TextBox tbDisplayName;

		private Label lblInfo;

		private Button btnCancel;

		private Button btnOK;

		private ErrorProvider ep;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FormCloneColumns(Dictionary<string, string> columns, ObjectType objType, bool isClone)
		{
			this.InitializeComponent();
			// The full attribute list is kept in Tag so RefreshColumns can rebuild the choices
			// without reloading the schema; it must be set before RefreshColumns, which casts Tag
			// back to string[].
			this.cmbNew.Tag = ServiceHelpUtil.LoadSchemaAttributes(objType).ToArray();
			if (!isClone)
			{
				this.lblCloningCol.Text = "ColumnName of Changing Column";
				this.lblInfo.Text = "The column is changed to the new attribute; its values are kept.";
			}
			this.RefreshColumns(columns);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshColumns(Dictionary<string, string> columns)
		{
			this.cmbCloning.Items.Clear();
			this.cmbNew.DataSource = null;
			foreach (KeyValuePair<string, string> keyValuePair in columns)
			{
				ListItemExtender o = new ListItemExtender(keyValuePair.Value, keyValuePair.Key);
				this.cmbCloning.Items.Add(o);
			}
			List<string> list = (this.cmbNew.Tag as string[]).ToList<string>();
			// Except drops attributes already used as column keys and also removes duplicates; for
			// example, schema {cn, mail, sn} with column keys {mail} leaves {cn, sn}.
			list = list.Except(columns.Keys.ToList<string>()).ToList<string>();
			FormBase.LoadLdapAttributes(this.cmbNew, list, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmbNew_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cmbNew.SelectedItem != null)
			{
				string text = (this.cmbNew.SelectedItem as ListItemExtender).Text;
				if (text.Contains('('))
				{
					// Takes the text after the first '(' and drops the final character, assumed to
					// be ')': in "Email (mail)" the '(' is at index 6 and the length is 12, so
					// Substring(7, 4) gives "mail".
					text = text.Substring(text.IndexOf('(') + 1, text.Length - text.IndexOf('(') - 2);
				}
				this.tbDisplayName.Text = text;
			}
		}

		public string AttrDisplayName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.tbDisplayName.Text;
			}
		}

		public string CloningAttribute
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Throws if nothing is selected; btnOK_Click checks the selection before okClicked
				// is raised.
				ListItemExtender listItemExtender = this.cmbCloning.SelectedItem as ListItemExtender;
				return listItemExtender.Value.ToString();
			}
		}

		public string NewAttribute
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				ListItemExtender listItemExtender = this.cmbNew.SelectedItem as ListItemExtender;
				return listItemExtender.Value.ToString();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Checks run in order and stop at the first failure, which gets an error mark, so
			// okClicked never fires on incomplete input.
			if (string.IsNullOrEmpty(this.tbDisplayName.Text))
			{
				this.ep.SetError(this.tbDisplayName, "Display cannot be empty");
				return;
			}
			if (this.cmbNew.SelectedIndex == -1)
			{
				this.ep.SetError(this.cmbNew, "New attribute cannot be empty");
				return;
			}
			if (this.cmbCloning.SelectedIndex == -1)
			{
				this.ep.SetError(this.cmbCloning, "");
				return;
			}
			// The host dropdown is hidden before the callback runs.
			if (base.Parent is ToolStripDropDown)
			{
				(base.Parent as ToolStripDropDown).Hide();
			}
			if (this.okClicked != null)
			{
				this.okClicked(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel only closes the host dropdown; okClicked is not raised.
			if (base.Parent is ToolStripDropDown)
			{
				(base.Parent as ToolStripDropDown).Hide();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FormCloneColumns_Load(object sender, EventArgs e)
		{
			new FormBase().SetControlStyles(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmbCloning_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormCloneColumns));
			this.components = new Container();
			this.lblCloningCol = new Label();
			this.cmbCloning = new ComboBox();
			this.lblNewCol = new Label();
			this.cmbNew = new ComboBox();
			this.lblDisplayName = new Label();
			this.tbDisplayName = new TextBox();
			this.lblInfo = new Label();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.ep = new ErrorProvider(this.components);
			((ISupportInitialize)this.ep).BeginInit();
			base.SuspendLayout();
			this.lblCloningCol.AutoSize = true;
			this.lblCloningCol.Location = new Point(12, 18);
			this.lblCloningCol.Name = "lblCloningCol";
			this.lblCloningCol.Size = new Size(157, 13);
			this.lblCloningCol.TabIndex = 0;
			this.lblCloningCol.Text = "ColumnName of Cloning Column";
			this.cmbCloning.DropDownHeight = 100;
			this.cmbCloning.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCloning.FormattingEnabled = true;
			this.cmbCloning.IntegralHeight = false;
			this.cmbCloning.Location = new Point(200, 15);
			this.cmbCloning.Name = "cmbCloning";
			this.cmbCloning.Size = new Size(310, 21);
			this.cmbCloning.TabIndex = 1;
			this.cmbCloning.SelectedIndexChanged += this.cmbCloning_SelectedIndexChanged;
			this.lblNewCol.AutoSize = true;
			this.lblNewCol.Location = new Point(12, 45);
			this.lblNewCol.Name = "lblNewCol";
			this.lblNewCol.Size = new Size(115, 13);
			this.lblNewCol.TabIndex = 2;
			this.lblNewCol.Text = "ColumnName of New";
			this.cmbNew.DropDownHeight = 100;
			this.cmbNew.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbNew.FormattingEnabled = true;
			this.cmbNew.IntegralHeight = false;
			this.cmbNew.Location = new Point(200, 42);
			this.cmbNew.Name = "cmbNew";
			this.cmbNew.Size = new Size(310, 21);
			this.cmbNew.TabIndex = 3;
			this.cmbNew.SelectedIndexChanged += this.cmbNew_SelectedIndexChanged;
			this.lblDisplayName.AutoSize = true;
			this.lblDisplayName.Location = new Point(12, 72);
			this.lblDisplayName.Name = "lblDisplayName";
			this.lblDisplayName.Size = new Size(130, 13);
			this.lblDisplayName.TabIndex = 4;
			this.lblDisplayName.Text = "Display Name of New Col";
			this.tbDisplayName.Location = new Point(200, 69);
			this.tbDisplayName.Name = "tbDisplayName";
			this.tbDisplayName.Size = new Size(310, 20);
			this.tbDisplayName.TabIndex = 5;
			this.lblInfo.AutoSize = true;
			this.lblInfo.Font = new Font("Microsoft Sans Serif", 7.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			this.lblInfo.ForeColor = SystemColors.ControlDark;
			this.lblInfo.Location = new Point(12, 105);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new Size(472, 26);
			this.lblInfo.TabIndex = 6;
			this.lblInfo.Text = componentResourceManager.GetString("lblInfo.Text");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(435, 134);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += this.btnCancel_Click;
			this.btnOK.Location = new Point(354, 134);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += this.btnOK_Click;
			this.ep.ContainerControl = this;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.lblInfo);
			base.Controls.Add(this.tbDisplayName);
			base.Controls.Add(this.lblDisplayName);
			base.Controls.Add(this.cmbNew);
			base.Controls.Add(this.lblNewCol);
			base.Controls.Add(this.cmbCloning);
			base.Controls.Add(this.lblCloningCol);
			base.Name = "FormCloneColumns";
			base.Size = new Size(538, 164);
			base.Load += this.FormCloneColumns_Load;
			((ISupportInitialize)this.ep).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
