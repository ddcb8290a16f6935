/*
 * A progress dialog without a cancel action that adds a right-aligned "value / maximum" counter
 * below the inherited progress bar. Both update paths marshal to the UI thread with Invoke when
 * needed. They let the base form update first, then rewrite the label. Values are truncated to
 * integers and formatted with the invariant culture.
 */
using System.Globalization;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms {
    public class ProjectDataReadProgressForm : NoCancelProgressForm {
        public const string ProgressLabelFormat = "{0} / {1}";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label progressLabel;

        public ProjectDataReadProgressForm() : base() {
            this.InitializeComponent();
        }

        public override void SettingChange( ProgressSetting setting ) {
            if( setting == null ) {
                // A null setting is ignored entirely, so neither the base form nor the label
                // changes.
                return;
            }
            if( this.InvokeRequired ) {
                this.Invoke( new System.Action<ProgressSetting>( this.SettingChange ), setting );
            } else {
                base.SettingChange( setting );
                // Unlike ValueChanged, this path does not clamp, so a value above the maximum is
                // shown as-is; 12.9 displays as 12.
                this.progressLabel.Text = string.Format( CultureInfo.InvariantCulture, ProgressLabelFormat, (int)setting.Value, (int)setting.MaximumValue );
            }
        }

        protected override void ValueChanged( object sender, System.EventArgs e ) {
            if( this.InvokeRequired ) {
                this.Invoke( new System.Action<object, System.EventArgs>( this.ValueChanged ), sender, e );
            } else {
                base.ValueChanged( sender, e );
                double maximumValue = this.setting.MaximumValue;
                double value = this.setting.Value;
                // Clamping keeps the counter from exceeding the total, e.g. value 105 with maximum
                // 100 shows "100 / 100".
                if( value > maximumValue ) {
                    value = maximumValue;
                }
                this.progressLabel.Text = string.Format( CultureInfo.InvariantCulture, ProgressLabelFormat, (int)value, (int)maximumValue );
            }
        }

        protected override void Dispose( bool disposing ) {
            if( disposing && this.components != null ) {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Moves the inherited cancel button and progress bar, then brings each control to the
        /// front in turn, leaving progressLabel topmost.
        /// </summary>
        private void InitializeComponent() {
            this.progressLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.cancelButton.Location = new System.Drawing.Point( 280, 136 );
            this.progressBar1.Location = new System.Drawing.Point( 12, 84 );
            this.progressLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.progressLabel.Location = new System.Drawing.Point( 12, 110 );
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size( 343, 23 );
            this.progressLabel.TabIndex = 3;
            this.progressLabel.Text = "0 / 0";
            this.progressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ClientSize = new System.Drawing.Size( 367, 171 );
            this.Controls.Add( this.progressLabel );
            this.Name = "ProjectDataReadProgressForm";
            this.Controls.SetChildIndex( this.cancelButton, 0 );
            this.Controls.SetChildIndex( this.progressBar1, 0 );
            this.Controls.SetChildIndex( this.overview, 0 );
            this.Controls.SetChildIndex( this.progressLabel, 0 );
            this.ResumeLayout( false );
        }
    }
}
