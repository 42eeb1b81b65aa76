// Shells of forms and controls that later steps build (each from its first-commit pieces or anew).
// They hold only what FormMain and UCMainConfig call, so that the main window and every tab open;
// whoever builds one of these classes removes its shell here.
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public class FormRegisteredLicenses : FormBase
    {
    }

    public class FormHelp : FormBase
    {
    }

    public class FormTrialInfo : FormBase
    {
        public FormTrialInfo(LicStatus licStatus, string licMessage)
        {
        }
    }

    public class UcWebService : FormBase
    {
        public UcWebService(int index)
        {
        }
    }

    public class AboutBox1 : FormBase
    {
        public AboutBox1()
        {
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Dock = DockStyle.Bottom;
            Label lblProduct = new Label();
            lblProduct.Dock = DockStyle.Fill;
            lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblProduct.Text = "AD Account Manager " + Application.ProductVersion;
            Controls.Add(lblProduct);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            CancelButton = btnOK;
            Text = "About";
        }
    }

    public class FormMailContent : FormBase
    {
        public FormMailContent(ObjectType objType)
        {
        }
    }

    public class UCPropertiesConfig : UserControl
    {
    }

    public class FormReportColumns : UserControl
    {
    }

    public class FormConfigCopyAttrs : FormBase
    {
        public FormConfigCopyAttrs(ObjectType objType)
        {
        }
    }
}
