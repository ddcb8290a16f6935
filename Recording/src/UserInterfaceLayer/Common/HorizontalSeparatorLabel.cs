/*
 * Shows a caption followed by a one-pixel horizontal line that fills the remaining width, centered
 * vertically. The caption label is sized to its preferred text width and to the full control
 * height. ResizeSeparator then places the line just after the caption, inset by the line's own
 * margins. It reruns whenever the control is resized or the caption's text or font changes. The
 * control cannot receive focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Recording.UserInterfaceLayer.Common {
    public class HorizontalSeparatorLabel : UserControl {
        private System.ComponentModel.IContainer components;
        private Label content;
        private Label separator;

        /// <summary>
        /// UserControl hides its inherited Text from the designer, so these attributes expose it
        /// again and route it to the caption label.
        /// </summary>
        [System.ComponentModel.Browsable( true ), System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Always ), System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ), System.ComponentModel.Bindable( true )]
        public override string Text {
            get => content.Text;
            set => content.Text = value;
        }

        public HorizontalSeparatorLabel() {
            this.InitializeComponent();

            this.ResizeSeparator();

            this.TabStop = false;
            // Together with TabStop, clearing Selectable keeps keyboard and mouse focus from
            // landing on this purely decorative control.
            this.SetStyle( ControlStyles.Selectable, false );
        }

        public void ResizeSeparator() {
            // Full height lets the label's MiddleLeft alignment center the text on the same
            // midline as the separator.
            this.content.Height = this.ClientSize.Height;
            this.content.Width = this.content.PreferredWidth;
            Rectangle rectangle;
            rectangle = new Rectangle();
            // Example: a 150×13 control, caption width 40, and separator margins of 3 each side
            // give width 150−40−6=104, X=43, and Y=(13−1)/2=6.
            rectangle.Width = this.ClientSize.Width - this.content.Width - this.separator.Margin.Horizontal;
            rectangle.X = this.content.Width + this.separator.Margin.Left;
            rectangle.Height = this.separator.Height;
            rectangle.Y = ( this.ClientSize.Height - this.separator.Height ) / 2;
            Rectangle bounds = rectangle;
            this.separator.Bounds = bounds;
        }

        private void UserControl_SizeChanged( object sender, EventArgs e ) {
            this.ResizeSeparator();
        }

        private void Content_TextChanged( object sender, EventArgs e ) {
            this.ResizeSeparator();
        }

        private void Content_FontChanged( object sender, EventArgs e ) {
            this.ResizeSeparator();
        }

        protected override void Dispose( bool disposing ) {
            if( disposing && this.components != null ) {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.content = new Label();
            this.separator = new Label();
            this.SuspendLayout();
            this.content.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.content.Location = new Point( 0, 0 );
            this.content.Name = "content";
            this.content.Size = new Size( 0, 12 );
            this.content.TabIndex = 0;
            this.content.TextAlign = ContentAlignment.MiddleLeft;
            this.content.FontChanged += new EventHandler( this.Content_FontChanged );
            this.content.TextChanged += new EventHandler( this.Content_TextChanged );
            this.separator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.separator.BackColor = SystemColors.ControlText;
            this.separator.Location = new Point( 35, 6 );
            this.separator.Name = "separator";
            this.separator.Size = new Size( 112, 1 );
            this.separator.TabIndex = 1;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add( this.separator );
            this.Controls.Add( this.content );
            this.Name = "HorizontalSeparatorLabel";
            this.Size = new Size( 150, 13 );
            this.SizeChanged += new EventHandler( this.UserControl_SizeChanged );
            this.ResumeLayout( false );
        }
    }
}
