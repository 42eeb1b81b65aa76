/*
 * Declares the controls of one settings form as private fields of a partial class: a tab control
 * with tab pages, grouped radio-button choices, count and default text boxes, attribute combo and
 * list boxes, and a loaded flag. Disposing the form also disposes its component container before
 * the base form cleans up.
 */
namespace ADAccountManager
{
    using System.Windows.Forms;

    public partial class FormADMgmtSettings : FormBase
    {
        private GeneralLib.FormUtil.ASNTabControl tabControl1;
        private TabPage tpCreation;
        private TabPage tpUpdation;
        private GroupBox groupBox1;
        private Label lblCreateCount;
        private RadioButton rbCreateUnlimited;
        /// <summary>
        /// A TextBox only holds a string, so any count typed here must be parsed before it can be
        /// used as a number.
        /// </summary>
        private TextBox tbCreateCount;
        private RadioButton rbCreateCount;
        private GroupBox groupBox3;
        private RadioButton rbCreateCompWithout;
        private RadioButton rbCreateCompWith;
        private CheckBox cbPwdUser;
        private GroupBox groupBox2;
        private RadioButton rbCreateDelete;
        private RadioButton rbCreateContinueAttr;
        private RadioButton rbCreateExitAttr;
        private GroupBox groupBox5;
        private RadioButton rbUpdateContinue;
        private RadioButton rbUpdateExit;
        private GroupBox groupBox6;
        private Label lblUpdateCount;
        private RadioButton rbUpdateUnlimited;
        private TextBox tbUpdateCount;
        private RadioButton rbUpdateCount;
        private Button btnCancel;
        private Button btnSave;
        private CheckBox cbUpdateContainer;
        private CheckBox cbUpdateGroupMembers;
        private Panel pnlCreateCompOptions;
        private RadioButton rbCreateCompBoth;
        private RadioButton rbCreateCompGroup;
        private RadioButton rbCreateCompUserOnly;
        private GroupBox groupBox4;
        /// <summary>
        /// An ErrorProvider shows an error icon and message beside whichever control it is told to
        /// flag, without blocking input.
        /// </summary>
        private ErrorProvider ep;
        private GroupBox groupBox10;
        private GroupBox groupBox11;
        private RadioButton rbCreateResFinal;
        private RadioButton rbCreateResOnce;
        private GroupBox groupBox12;
        private TextBox tbCreateMacDef;
        private CheckBox cbCreateMacDef;
        private GroupBox groupBox7;
        private GroupBox groupBox9;
        private RadioButton rbUpdateResFinal;
        private RadioButton rbUpdateResOnce;
        private GroupBox groupBox8;
        private TextBox tbUpdateMacDef;
        private CheckBox cbUpdateMacDef;
        private RadioButton rbUpdateResADAlways;
        private RadioButton rbUpdateResEmptyAD;
        private RadioButton rbUpdateResAvailCol;
        private TabPage tbAttrUpdateSettings;
        private GroupBox groupBox14;
        private Button btnRemoveAttrMacro;
        private ListBox lbAttrsMacro;
        private Label label2;
        private Button btnAddAttrMacr;
        private ComboBox cmbAttrsMacro;
        private GroupBox groupBox13;
        private Button btnRemoveTableAttrEdit;
        private ListBox lbTableAttrEdit;
        private Label label1;
        private Button btnAddTableAttrEdit;
        private ComboBox cmbAttrsEdit;
        private ComboBox cmbObjTypesMacro;
        private Label label4;
        private ComboBox cmbObjTypesEdit;
        private Label label3;
        private Label label6;
        private Label label5;
        private Panel panel1;
        private Button btnGlobal;
        private TableLayoutPanel tlpMain;
        private SplitContainer splitContainer1;
        private Label label7;
        private Label lblResult;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel2;
        private RichTextBox richTextBox1;
        /// <summary>
        /// A bool field starts as false, so this reads false until some code sets it.
        /// </summary>
        private bool loaded;

        /// <summary>
        /// Runs from Dispose() with disposing true and from the finalizer with disposing false;
        /// managed objects such as the component container may only be touched in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container can be null when no component was registered with it, so this check
            // prevents a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in both cases so the base form can release its child controls and window
            // handle.
            base.Dispose(disposing);
        }
    }
}
