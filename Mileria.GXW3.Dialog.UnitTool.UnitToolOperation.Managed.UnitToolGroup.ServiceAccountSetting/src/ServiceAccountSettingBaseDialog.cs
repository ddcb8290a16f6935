/*
 * Base WinForms dialog for the service account screens: Initialize creates a
 * ServiceAccountSettingCabHandler and shows its unit selection, while derived dialogs reach
 * strings through GetResourceName and the handler through m_handler.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting
{
    /// <summary>
    /// サービスアカウント管理機能 基底ダイアログクラス
    /// </summary>
    public class ServiceAccountSettingBaseDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// アプリケーション名
        /// </summary>
        protected String AppName;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ServiceAccountSettingBaseDialog()
        {

            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ServiceAccountSettingBaseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "ServiceAccountSettingBaseDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>初期化結果。</returns>
        public virtual Boolean Initialize()
        {
            // A new handler is made on each call, replacing any earlier one held in m_handler.
            m_handler = new ServiceAccountSettingCabHandler();

            // ユニット選択ダイアログを表示
            if (!m_handler.ShowUnitSelectDlg())
            {
                // This is the only failure path, and it comes straight from ShowUnitSelectDlg.
                return false;
            }
            // 成功
            return true;
        }

        /// <summary>
        /// 基底クラスのOnInitDolog関数
        /// </summary>
        protected void OnInitDialog()
        {
            // Repeats the CenterParent set in InitializeComponent, and the fixed border stops the
            // user from resizing the dialog.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        }


        /// <summary>
        /// ResourceManagerを使い、String Tableの文字列を取ります。
        /// </summary>
        /// <param name="stringID">取得する文字列ID（実は文字列番号と言う）</param>
        /// <returns>取得した文字列。</returns>
        protected String GetResourceName(GXW3StringID stringID)
        {
            // m_stringTable is not assigned in this class, so a derived dialog has to set it
            // before any string is looked up.
            return m_stringTable.GetString(stringID);
        }

        /// <summary>
        /// CAB容器のハンドラ
        /// </summary>
        protected ServiceAccountSettingCabHandler m_handler;

        /// <summary>
        /// 「メッセージ表示を抑止する」をチェックした場合、表示抑止フラグを変更する。
        /// ユニットを変更した場合、抑止フラグをリセットする。
        /// </summary>
        protected Boolean m_ShowMessageFlag = true;

        /// <summary>
        /// 文字列テーブル
        /// </summary>
        protected StringTable m_stringTable;
    }
}
