using System;
using System.Windows.Forms;

using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.Properties;
using Recording.UserInterfaceLayer.Common;

namespace Recording.UserInterfaceLayer.View.Setting.SavePath
{
    /// <summary>
    /// Save file path setting screen for simple mode.
    /// </summary>
    internal partial class SavePathSimpleControl : UserControl
    {
        /// <summary>
        /// Editing flag default value.
        /// </summary>
        private const bool EditedDefault = false;


        /// <summary>
        /// Save file path setting model.
        /// </summary>
        public SavePathSetting Model { get; private set; }
        /// <summary>
        /// Flag indicating whether it has been edited.
        /// </summary>
        public bool Edited { get; set; }


        /// <summary>
        /// Initialize an instance of <see cref="SavePathSimpleControl"/> class.
        /// </summary>
        /// <param name="model">Save file path setting model.</param>
        public SavePathSimpleControl(SavePathSetting model)
        {
            InitializeComponent();

            // The handlers dereference Model, so it must be set before any checkbox state changes.
            this.Model = model;
        }


        /// <summary>
        /// Load the display resource.
        /// </summary>
        public void LoadResources()
        {
            this.trigerDateCheckBox.Text = UIResources.UI_00170010;
            this.trigerTimeCheckBox.Text = UIResources.UI_00170011;
            this.pathExampleLabel.Text = UIResources.UI_00170012;
        }

        /// <summary>
        /// Refresh display.
        /// </summary>
        public void RefreshDisplay()
        {
            // Setting Checked raises CheckedChanged when the value differs, so the handlers below
            // run, write the same value back to the model and set Edited to true.
            this.trigerDateCheckBox.Checked = Model.SimpleData.IsDateEnabled;
            this.trigerTimeCheckBox.Checked = Model.SimpleData.IsTimeEnabled;

            this.pathExampleTextBox.Text = Model.Example;
        }


        #region EventHandler

        /// <summary>
        /// CheckedChanged event handler of <see cref="trigerDateCheckBox"/> control.
        /// </summary>
        /// <param name='sender'>Event source of check box.</param>
        /// <param name='e'>Event data.</param>
        private void DateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Any user toggle marks the setting as edited, even one that restores the earlier
            // value.
            this.Edited = true;

            // The model is updated before Example is read so the example path reflects the new
            // choice.
            Model.SimpleData.ChangeIsDateEnabled(this.trigerDateCheckBox.Checked);

            this.pathExampleTextBox.Text = Model.Example;
        }

        /// <summary>
        /// CheckedChanged event handler of <see cref="trigerTimeCheckBox"/> control.
        /// </summary>
        /// <param name='sender'>Event source of check box.</param>
        /// <param name='e'>Event data.</param>
        private void TimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.Edited = true;

            // The model is updated before Example is read so the example path reflects the new
            // choice.
            Model.SimpleData.ChangeIsTimeEnabled(this.trigerTimeCheckBox.Checked);

            this.pathExampleTextBox.Text = Model.Example;
        }

        #endregion EventHandler
    }
}
