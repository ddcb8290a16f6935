namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Impl
{
    partial class SpecifyDestinationDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMoveFrom = new System.Windows.Forms.Label();
            this.labelMoveFromFront = new System.Windows.Forms.Label();
            this.cmbMoveFromFront = new System.Windows.Forms.ComboBox();
            this.labelMoveFromEnd = new System.Windows.Forms.Label();
            this.cmbMoveFromEnd = new System.Windows.Forms.ComboBox();
            this.labelMoveTo = new System.Windows.Forms.Label();
            this.cmbMoveTo = new System.Windows.Forms.ComboBox();
            this.buttonMove = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMoveFrom
            // 
            this.labelMoveFrom.AutoSize = true;
            this.labelMoveFrom.Location = new System.Drawing.Point( 14, 10 );
            this.labelMoveFrom.Name = "labelMoveFrom";
            this.labelMoveFrom.Size = new System.Drawing.Size( 42, 14 );
            this.labelMoveFrom.TabIndex = 1;
            this.labelMoveFrom.Text = "XXXXX";
            // 
            // labelMoveFromFront
            // 
            this.labelMoveFromFront.AutoSize = true;
            this.labelMoveFromFront.Location = new System.Drawing.Point( 135, 10 );
            this.labelMoveFromFront.Name = "labelMoveFromFront";
            this.labelMoveFromFront.Size = new System.Drawing.Size( 42, 14 );
            this.labelMoveFromFront.TabIndex = 2;
            this.labelMoveFromFront.Text = "XXXXX";
            // 
            // cmbMoveFromFront
            // 
            this.cmbMoveFromFront.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoveFromFront.FormattingEnabled = true;
            this.cmbMoveFromFront.Location = new System.Drawing.Point( 196, 7 );
            this.cmbMoveFromFront.Name = "cmbMoveFromFront";
            this.cmbMoveFromFront.Size = new System.Drawing.Size( 140, 22 );
            this.cmbMoveFromFront.TabIndex = 3;
            this.cmbMoveFromFront.SelectedIndexChanged += new System.EventHandler( this.cmbMoveFromFront_SelectedIndexChanged );
            // 
            // labelMoveFromEnd
            // 
            this.labelMoveFromEnd.AutoSize = true;
            this.labelMoveFromEnd.Location = new System.Drawing.Point( 135, 41 );
            this.labelMoveFromEnd.Name = "labelMoveFromEnd";
            this.labelMoveFromEnd.Size = new System.Drawing.Size( 42, 14 );
            this.labelMoveFromEnd.TabIndex = 4;
            this.labelMoveFromEnd.Text = "XXXXX";
            // 
            // cmbMoveFromEnd
            // 
            this.cmbMoveFromEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoveFromEnd.FormattingEnabled = true;
            this.cmbMoveFromEnd.Location = new System.Drawing.Point( 196, 37 );
            this.cmbMoveFromEnd.Name = "cmbMoveFromEnd";
            this.cmbMoveFromEnd.Size = new System.Drawing.Size( 140, 22 );
            this.cmbMoveFromEnd.TabIndex = 5;
            this.cmbMoveFromEnd.SelectedIndexChanged += new System.EventHandler( this.cmbMoveFromEnd_SelectedIndexChanged );
            // 
            // labelMoveTo
            // 
            this.labelMoveTo.AutoSize = true;
            this.labelMoveTo.Location = new System.Drawing.Point( 14, 71 );
            this.labelMoveTo.Name = "labelMoveTo";
            this.labelMoveTo.Size = new System.Drawing.Size( 42, 14 );
            this.labelMoveTo.TabIndex = 6;
            this.labelMoveTo.Text = "XXXXX";
            // 
            // cmbMoveTo
            // 
            this.cmbMoveTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoveTo.FormattingEnabled = true;
            this.cmbMoveTo.Location = new System.Drawing.Point( 196, 68 );
            this.cmbMoveTo.Name = "cmbMoveTo";
            this.cmbMoveTo.Size = new System.Drawing.Size( 140, 22 );
            this.cmbMoveTo.TabIndex = 7;
            this.cmbMoveTo.SelectedIndexChanged += new System.EventHandler( this.cmbMoveTo_SelectedIndexChanged );
            // 
            // buttonMove
            // 
            this.buttonMove.Location = new System.Drawing.Point( 91, 113 );
            this.buttonMove.Name = "buttonMove";
            this.buttonMove.Padding = new System.Windows.Forms.Padding( 0, 1, 0, 0 );
            this.buttonMove.Size = new System.Drawing.Size( 105, 27 );
            this.buttonMove.TabIndex = 8;
            this.buttonMove.Text = "XXXXX";
            this.buttonMove.UseVisualStyleBackColor = true;
            this.buttonMove.Click += new System.EventHandler( this.buttonMove_Click );
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 203, 113 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Padding = new System.Windows.Forms.Padding( 0, 1, 0, 0 );
            this.buttonCancel.Size = new System.Drawing.Size( 105, 27 );
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "XXXXX";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SpecifyDestinationDlg
            // 
            this.AcceptButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 14F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 358, 154 );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonMove );
            this.Controls.Add( this.cmbMoveTo );
            this.Controls.Add( this.labelMoveTo );
            this.Controls.Add( this.cmbMoveFromEnd );
            this.Controls.Add( this.labelMoveFromEnd );
            this.Controls.Add( this.cmbMoveFromFront );
            this.Controls.Add( this.labelMoveFromFront );
            this.Controls.Add( this.labelMoveFrom );
            this.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecifyDestinationDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XXXXX";
            this.Load += new System.EventHandler( this.SpecifyDestinationDlg_Load );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 移動元プログラム
        /// </summary>
        private System.Windows.Forms.Label labelMoveFrom;

        /// <summary>
        /// 移動元プログラム 前 ラベル
        /// </summary>
        private System.Windows.Forms.Label labelMoveFromFront;

        /// <summary>
        /// 移動元プログラム 前 コンボボックス
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMoveFromFront;

        /// <summary>
        /// 移動元プログラム 後 ラベル
        /// </summary>
        private System.Windows.Forms.Label labelMoveFromEnd;

        /// <summary>
        /// 移動元プログラム 後 コンボボックス
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMoveFromEnd;

        /// <summary>
        /// 移動先プログラム ラベル
        /// </summary>
        private System.Windows.Forms.Label labelMoveTo;

        /// <summary>
        /// 移動先プログラム コンボボックス
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMoveTo;

        /// <summary>
        /// 移動先プログラム 決定ボタン
        /// </summary>
        private System.Windows.Forms.Button buttonMove;

        /// <summary>
        /// 移動先プログラム キャンセルボタン
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;
    }
}
