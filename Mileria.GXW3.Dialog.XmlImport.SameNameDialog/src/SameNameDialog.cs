/*
 * Shows a localized prompt that names one object and lets the user pick Add, Replace or Skip, with
 * a check box to apply that choice to all objects. The constructor builds the controls and loads
 * texts through ChangeCulture. The caller then sets ObjectName, shows the form and reads
 * PressedButton and ApplyToAllObjects. Every button closes the form with DialogResult.OK, so the
 * choices are told apart only by the field each click handler sets.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.XmlImport.SameNameDialog
{
    public partial class SameNameDialog : Form
    {
        /// <summary>
        /// Add is the default value, so PressedButton reports Add if no button was clicked.
        /// </summary>
        public enum Buttons
        {
            Add,
            Replace,
            Skip
        };

        StringTable st;
        string objectName = string.Empty; 
        Buttons pressedButton;
        /// <summary>
        /// This is flipped on every CheckedChanged instead of being read from the box, so it
        /// matches the box only because both start false and unchecked.
        /// </summary>
        bool applyToAllObjects;

        public SameNameDialog()
        {
            InitializeComponent();
            ChangeCulture();
        }

        #region Properties
        public Buttons PressedButton
        {
            get { return this.pressedButton; }
        }

        public bool ApplyToAllObjects
        {
            get { return this.applyToAllObjects; }
        }

        public string ObjectName
        {
            // Relies on st, which the constructor sets via ChangeCulture, and passes the name as
            // the single format argument.
            set 
            { 
                this.objectName = value;
                this.infoText.Text = string.Format(st.GetString(StringID.IDS_DIALOG_SAME_NAME_INFO_TXT), objectName);
            }
        }
        #endregion
        
        #region protected method
        protected void ChangeCulture()
        {
            // This must come before every GetString call below and before ObjectName is set.
            this.st = StringTable.CreateStringTable(this);
            FontSizeAdjustment.ChangeFontInControl(this, this.st.GetFontName());

            this.Text = this.st.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            this.infoText.Text = string.Format(st.GetString(StringID.IDS_DIALOG_SAME_NAME_INFO_TXT), objectName);
            this.buttonAdd.Text = this.st.GetString(StringID.IDS_DIALOG_SAME_NAME_BUTTON_ADD_TXT);
            this.buttonReplace.Text = this.st.GetString(StringID.IDS_DIALOG_SAME_NAME_BUTTON_REPLACE_TXT);
            this.buttonSkip.Text = this.st.GetString(StringID.IDS_DIALOG_SAME_NAME_BUTTON_SKIP_TXT);
            this.applyCheckBox.Text = this.st.GetString(StringID.IDS_DIALOG_SAME_NAME_CHECKBOX_APPLY_TO_ALL);

            // These are set after the captions so each button can grow to fit its translated text.
            this.buttonAdd.AutoSize = true;
            this.buttonReplace.AutoSize = true;
            this.buttonSkip.AutoSize = true;
        }
        #endregion

        #region event handlers

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Enter also ends up here, because buttonAdd is the form's AcceptButton.
            this.pressedButton = Buttons.Add;
        }

        private void buttonReplace_Click(object sender, EventArgs e)
        {
            this.pressedButton = Buttons.Replace;
        }

        private void buttonSkip_Click(object sender, EventArgs e)
        {
            this.pressedButton = Buttons.Skip;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.applyToAllObjects = !this.applyToAllObjects;
        }
        #endregion
        
    }
}
