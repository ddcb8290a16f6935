using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms {
    partial class PouSelectorForm {

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.m_gridControl = new DevExpress.XtraGrid.GridControl();
            this.PouDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_layoutView = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.m_image = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.m_repositoryItemPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.m_imageField = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.m_name = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.m_repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_nameField = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.m_title = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.m_titleField = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.m_layoutViewCard = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PouDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemPictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nameField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_titleField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutViewCard)).BeginInit();
            this.SuspendLayout();
            // 
            // m_gridControl
            // 
            this.m_gridControl.DataSource = this.PouDataBindingSource;
            this.m_gridControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_gridControl.Location = new System.Drawing.Point(0, 0);
            this.m_gridControl.MainView = this.m_layoutView;
            this.m_gridControl.Name = "m_gridControl";
            this.m_gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repositoryItemPictureEdit,
            this.m_repositoryItemTextEdit});
            this.m_gridControl.Size = new System.Drawing.Size(350, 260);
            this.m_gridControl.TabIndex = 0;
            this.m_gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_layoutView});
            this.m_gridControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // m_layoutView
            // 
            this.m_layoutView.Appearance.CardCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.m_layoutView.Appearance.CardCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(171)))), ((int)(((byte)(228)))));
            this.m_layoutView.Appearance.CardCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.m_layoutView.Appearance.CardCaption.ForeColor = System.Drawing.Color.Black;
            this.m_layoutView.Appearance.CardCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.m_layoutView.Appearance.CardCaption.Options.UseBackColor = true;
            this.m_layoutView.Appearance.CardCaption.Options.UseBorderColor = true;
            this.m_layoutView.Appearance.CardCaption.Options.UseForeColor = true;
            this.m_layoutView.Appearance.FieldCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            this.m_layoutView.Appearance.FieldCaption.ForeColor = System.Drawing.Color.Black;
            this.m_layoutView.Appearance.FieldCaption.Options.UseBackColor = true;
            this.m_layoutView.Appearance.FieldCaption.Options.UseForeColor = true;
            this.m_layoutView.Appearance.FieldValue.BackColor = System.Drawing.Color.White;
            this.m_layoutView.Appearance.FieldValue.ForeColor = System.Drawing.Color.Black;
            this.m_layoutView.Appearance.FieldValue.Options.UseBackColor = true;
            this.m_layoutView.Appearance.FieldValue.Options.UseForeColor = true;
            this.m_layoutView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.m_layoutView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(171)))), ((int)(((byte)(228)))));
            this.m_layoutView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.m_layoutView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.m_layoutView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.m_layoutView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.m_layoutView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.m_layoutView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.m_layoutView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(109)))), ((int)(((byte)(185)))));
            this.m_layoutView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.m_layoutView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.m_layoutView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.m_layoutView.Appearance.FocusedCardCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.m_layoutView.Appearance.FocusedCardCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.m_layoutView.Appearance.FocusedCardCaption.ForeColor = System.Drawing.Color.White;
            this.m_layoutView.Appearance.FocusedCardCaption.Options.UseBackColor = true;
            this.m_layoutView.Appearance.FocusedCardCaption.Options.UseBorderColor = true;
            this.m_layoutView.Appearance.FocusedCardCaption.Options.UseForeColor = true;
            this.m_layoutView.Appearance.HideSelectionCardCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(153)))), ((int)(((byte)(228)))));
            this.m_layoutView.Appearance.HideSelectionCardCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(153)))), ((int)(((byte)(228)))));
            this.m_layoutView.Appearance.HideSelectionCardCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(224)))), ((int)(((byte)(251)))));
            this.m_layoutView.Appearance.HideSelectionCardCaption.Options.UseBackColor = true;
            this.m_layoutView.Appearance.HideSelectionCardCaption.Options.UseBorderColor = true;
            this.m_layoutView.Appearance.HideSelectionCardCaption.Options.UseForeColor = true;
            this.m_layoutView.Appearance.SelectedCardCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(126)))), ((int)(((byte)(217)))));
            this.m_layoutView.Appearance.SelectedCardCaption.ForeColor = System.Drawing.Color.White;
            this.m_layoutView.Appearance.SelectedCardCaption.Options.UseBackColor = true;
            this.m_layoutView.Appearance.SelectedCardCaption.Options.UseForeColor = true;
            this.m_layoutView.Appearance.SeparatorLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(127)))), ((int)(((byte)(196)))));
            this.m_layoutView.Appearance.SeparatorLine.Options.UseBackColor = true;
            this.m_layoutView.Appearance.ViewBackground.BackColor = System.Drawing.Color.White;
            this.m_layoutView.Appearance.ViewBackground.Options.UseBackColor = true;
            this.m_layoutView.CardCaptionFormat = "{0}/{1}";
            this.m_layoutView.CardMinSize = new System.Drawing.Size(180, 160);
            this.m_layoutView.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.m_image,
            this.m_name,
            this.m_title});
            this.m_layoutView.GridControl = this.m_gridControl;
            this.m_layoutView.Name = "m_layoutView";
            this.m_layoutView.OptionsView.ShowCardCaption = false;
            this.m_layoutView.OptionsView.ShowCardExpandButton = false;
            this.m_layoutView.OptionsView.ShowCardLines = false;
            this.m_layoutView.OptionsView.ShowHeaderPanel = false;
            this.m_layoutView.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
            this.m_layoutView.PaintStyleName = "Office2003";
            this.m_layoutView.TemplateCard = this.m_layoutViewCard;
            this.m_layoutView.KeyDown += new KeyEventHandler(this.m_layoutView_KeyDown);
            // 
            // m_image
            // 
            this.m_image.ColumnEdit = this.m_repositoryItemPictureEdit;
            this.m_image.FieldName = "Image";
            this.m_image.LayoutViewField = this.m_imageField;
            this.m_image.Name = "m_image";
            this.m_image.OptionsColumn.AllowEdit = false;
            this.m_image.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_image.OptionsFilter.AllowFilter = false;
            // 
            // m_repositoryItemPictureEdit
            // 
            this.m_repositoryItemPictureEdit.Name = "m_repositoryItemPictureEdit";
            this.m_repositoryItemPictureEdit.ShowMenu = false;
            // 
            // m_imageField
            // 
            this.m_imageField.EditorPreferredWidth = 177;
            this.m_imageField.Location = new System.Drawing.Point(0, 26);
            this.m_imageField.Name = "m_imageField";
            this.m_imageField.Size = new System.Drawing.Size(201, 128);
            this.m_imageField.TextSize = new System.Drawing.Size(0, 0);
            this.m_imageField.TextToControlDistance = 0;
            this.m_imageField.TextVisible = false;
            // 
            // m_name
            // 
            this.m_name.AppearanceHeader.Font = new System.Drawing.Font(this.m_name.AppearanceHeader.Font.FontFamily, 9F);
            this.m_name.AppearanceHeader.Options.UseFont = true;
            this.m_name.Caption = "FBDef";
            this.m_name.ColumnEdit = this.m_repositoryItemTextEdit;
            this.m_name.FieldName = "Name";
            this.m_name.LayoutViewField = this.m_nameField;
            this.m_name.Name = "m_name";
            this.m_name.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_name.OptionsFilter.AllowFilter = false;
            // 
            // m_repositoryItemTextEdit
            // 
            this.m_repositoryItemTextEdit.AutoHeight = false;
            this.m_repositoryItemTextEdit.Name = "m_repositoryItemTextEdit";
            // 
            // m_nameField
            // 
            this.m_nameField.EditorPreferredWidth = 132;
            this.m_nameField.Location = new System.Drawing.Point(0, 0);
            this.m_nameField.Name = "m_nameField";
            this.m_nameField.Size = new System.Drawing.Size(201, 26);
            this.m_nameField.TextSize = new System.Drawing.Size(36, 14);
            this.m_nameField.TextToControlDistance = 5;
            // 
            // m_title
            // 
            this.m_title.Caption = "Title";
            this.m_title.ColumnEdit = this.m_repositoryItemTextEdit;
            this.m_title.FieldName = "Title";
            this.m_title.LayoutViewField = this.m_titleField;
            this.m_title.Name = "m_title";
            this.m_title.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_title.OptionsFilter.AllowFilter = false;
            // 
            // m_titleField
            // 
            this.m_titleField.EditorPreferredWidth = 132;
            this.m_titleField.Location = new System.Drawing.Point(0, 154);
            this.m_titleField.Name = "m_titleField";
            this.m_titleField.Size = new System.Drawing.Size(201, 26);
            this.m_titleField.TextSize = new System.Drawing.Size(36, 14);
            this.m_titleField.TextToControlDistance = 5;
            // 
            // m_layoutViewCard
            // 
            this.m_layoutViewCard.CustomizationFormText = "TemplateCard";
            this.m_layoutViewCard.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.m_layoutViewCard.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.m_imageField,
            this.m_nameField,
            this.m_titleField});
            this.m_layoutViewCard.Name = "m_layoutViewCard";
            this.m_layoutViewCard.OptionsItemText.TextToControlDistance = 5;
            this.m_layoutViewCard.Text = "TemplateCard";
            this.m_layoutViewCard.OptionsToolTip.EnableIconToolTip = true;
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(50, 220);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 23);
            this.m_okButton.TabIndex = 1;
            this.m_okButton.Text = "";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(232, 220);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_cancelButton.TabIndex = 2;
            this.m_cancelButton.Text = "";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // PouSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350,260);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_gridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Load += new System.EventHandler(this.OnLoad);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PouSelectorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PouDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemPictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nameField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_titleField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutViewCard)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected DevExpress.XtraGrid.GridControl m_gridControl;
        private System.Windows.Forms.BindingSource PouDataBindingSource;
        protected DevExpress.XtraGrid.Views.Layout.LayoutView m_layoutView;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn m_image;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit m_repositoryItemPictureEdit;
        protected DevExpress.XtraGrid.Columns.LayoutViewColumn m_name;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_repositoryItemTextEdit;
        protected DevExpress.XtraGrid.Columns.LayoutViewColumn m_title;
        protected System.Windows.Forms.Button m_okButton;
        protected System.Windows.Forms.Button m_cancelButton;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField m_imageField;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField m_nameField;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField m_titleField;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard m_layoutViewCard;
    }
}
