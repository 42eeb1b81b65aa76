/*
 * Edits an image attribute kept as raw bytes. pbImage.Tag holds the bytes that GetAttribute
 * returns, while pbImage.Image only displays them. LoadAttribute takes the bytes from the
 * attribute value, and the browse button, enabled while the edit box is checked, replaces them
 * with the contents of a chosen file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;
using System.Drawing;
using System.IO;

namespace ADAccountManager
{
    public partial class UCImage : AttributeBase
    {
        public UCImage()
        {
            InitializeComponent();
        }

        private void cbEdit_CheckedChanged(object sender, EventArgs e)
        {
            btnBrowse.Enabled = cbEdit.Checked;
        }

        public override void LoadAttribute(ADPropertyParameters attr)
        {
            cbEdit.Visible = attr.Editable;
            lblAttribute.Text = attr.DisplayName;
            // The as-cast leaves Tag null when the value is not a byte array, and in that case the
            // displayed image is left unchanged.
            pbImage.Tag = attr.Value as byte[];
            if (attr.Value is byte[])
                pbImage.Image = Image.FromStream(new MemoryStream((byte[])attr.Value));
            AttrPar = attr;
        }

        public override KeyValuePair<string, object> GetAttribute()
        {
            return new KeyValuePair<string, object>(NeedUpdate() ? AttrPar.LdapName : string.Empty, pbImage.Tag);
        }

        public override ADPropertyParameters GetAttributeAsTemp()
        {
            AttrPar.Value = GetAttribute().Value;
            return AttrPar;
        }

        public override bool NeedUpdate()
        {
            return cbEdit.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Images (*.jpg;*.png;*.bmp)|*.jpg;*.png;*.bmp";
            if (DialogResult.OK != dlg.ShowDialog())
                return;
            // Tag must be set first because the next line decodes the preview from it; the stored
            // value is the file's bytes exactly as read.
            pbImage.Tag = File.ReadAllBytes(dlg.FileName);
            pbImage.Image = Image.FromStream(new MemoryStream((byte[])pbImage.Tag));
        }
    }
}
