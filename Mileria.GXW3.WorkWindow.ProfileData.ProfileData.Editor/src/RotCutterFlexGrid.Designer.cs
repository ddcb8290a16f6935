namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    partial class RotCutterFlexGrid
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                FlexGrid.ValidateEdit -= FlexGrid_ValidateEdit;
                FlexGrid.AfterEdit -= FlexGrid_AfterEdit;
                FlexGrid.KeyPressEdit -= FlexGrid_KeyPressEdit;
                FlexGrid.AfterSelChange -= FlexGrid_AfterSelChange;
                FlexGrid.OwnerDrawCell -= FlexGrid_OwnerDraw;
                FlexGrid.KeyUp -= FlexGrid_KeyUp;
                FlexGrid.KeyDownEdit -= FlexGrid_KeyDownEdit;
                FlexGrid.BeforeEdit -= FlexGrid_BeforeEdit;

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.Controls.Add(this.FlexGrid);
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;

            // 
            // RotCutterFlexGrid
            // 
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RotCutterFlexGrid";
            this.Size = new System.Drawing.Size(1028, 842);
            this.ResumeLayout(false);

            FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            FlexGrid.ValidateEdit += FlexGrid_ValidateEdit;
            FlexGrid.AfterEdit += FlexGrid_AfterEdit;
            FlexGrid.KeyPressEdit += FlexGrid_KeyPressEdit;
            FlexGrid.AfterSelChange += FlexGrid_AfterSelChange;
            FlexGrid.OwnerDrawCell += FlexGrid_OwnerDraw;
            FlexGrid.KeyUp += FlexGrid_KeyUp;
            FlexGrid.KeyDownEdit += FlexGrid_KeyDownEdit;
            FlexGrid.BeforeEdit += FlexGrid_BeforeEdit;
            FlexGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_MouseEnterCell);
            FlexGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_MouseLeaveCell);

        }

        #endregion
    }
}
