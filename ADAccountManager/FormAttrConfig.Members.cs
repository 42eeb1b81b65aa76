/*
 * Sets up the template editor for one object type: it keeps the type and creation flag, titles the
 * form, loads the matching template for the current domain, then populates it.
 */
using System.Drawing;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormAttrConfig
    {
        private Brush br;

        public FormAttrConfig(ObjectType objType, bool isCreation)
        {
            InitializeComponent();
            this.objType = objType;
            this.isCreation = isCreation;
            lblTitle.Text = string.Format("{0} {1}", objType, isCreation ? "Creation Template" : "Properties Template");
            template = ADPropertiesTemplate.Load(objType, isCreation, false, CurrentSettings.CurrentDomainName);
            PopulateTemplate();
        }
    }
}
