/*
 * Abstract WinForms user-control base for editors of a single attribute: subclasses load it from
 * ADPropertyParameters, return it as a name/value pair or as parameters, and report whether an
 * update is needed.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace ADAccountManager
{
    using CommonLibrary;

    public abstract class AttributeBase : UserControl
    {
        /// <summary>
        /// Protected so subclasses can share it; nothing in this base class assigns it.
        /// </summary>
        protected ADPropertyParameters AttrPar;

        /// <summary>
        /// Starts as SingleObjectView; as a public field, any caller can change it.
        /// </summary>
        public PropertyWindowMode propertyMode = PropertyWindowMode.SingleObjectView;
        public abstract void LoadAttribute(ADPropertyParameters attr);
        public abstract KeyValuePair<string, object> GetAttribute();
        public abstract ADPropertyParameters GetAttributeAsTemp();
        public abstract bool NeedUpdate();
        
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // AttributeBase
            // 
            Name = "AttributeBase";
            ResumeLayout(false);
        }
    }
}
