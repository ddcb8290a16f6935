/*
 * A Windows Forms user control that puts a label and an owner-drawn folder-filter combo box
 * (CmbUserFolderFilter) at the top of an axis parameter editor. Initialize must run after
 * construction: it sets the label text, binds the combo to the base editor, and sets Created.
 * Every public method after that passes its call straight to the combo. The event handlers show
 * tooltips on hover and while items are drawn. They turn Enter into Tab, and on focus loss they
 * apply a newly chosen filter name, tracked in m_szCmbFilter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;


namespace Mileria.GXW3.WorkWindow.PVDParameter.Axis.Editor
{
    #region cEditAssistanceControl クラス

    /// <summary>
    /// 共通エディタの左上フォルダフィルター利用クラス
    /// </summary>
    public class AxisEditAssistanceControl : UserControl
    {
        #region フィールド

        protected System.Windows.Forms.Label LBLFolderFilter;
        protected CmbUserFolderFilter CmbFolderFilter;
        protected System.Windows.Forms.ToolTip FolderFilterToolTip;
        protected System.Windows.Forms.ToolTip SlectFilterToolTip;

        /// <summary>
        /// Name of the filter last applied by the lost-focus handler. It starts empty, so the first
        /// non-empty selection always counts as a change and is applied.
        /// </summary>
        private String m_szCmbFilter = "";

        private System.ComponentModel.IContainer components = null;

        #endregion フィールド

        #region 外部参照プロパティ

        /// <summary>作成済み情報</summary>
        public new bool Created { get; set; }
        #endregion 外部参照プロパティ

        #region メソッド

        /// <summary>コンストラクタ</summary>
        public AxisEditAssistanceControl()
        {
            InitializeComponent();
            // Created hides the base Control.Created with "new", so through this type it reports
            // only whether Initialize has run, not whether a window handle exists.
            this.Created = false;
        }

        #region 外部参照メソッド
        /// <summary>
        /// 初期化(対象画面と子画面の紐付け)
        /// </summary>
        /// <param name="BaseEditor"></param>
        /// <returns></returns>
        public bool Initialize(IPVDBaseEditorControl BaseEditor)
        {
            bool Ans = true;


            // 文字列反映
            this.LBLFolderFilter.Text = PVDStringResource.Instance.GetString(GXW3StringID.StrID_PVD_002);


            // フィルター初期化
            CmbFolderFilter.Initialize(BaseEditor);


            // 作成済みを設定する
            this.Created = true;

            return Ans;
        }
        /// <summary>
        /// 新規フォルダフィルター追加処理
        /// </summary>
        /// <param name="lProjectElementID"></param>
        public void AddFilter(ulong lProjectElementID)
        {
            CmbFolderFilter.AddFilter(lProjectElementID);
        }
        /// <summary>
        /// 機能フォルダフィルター更新処理
        /// </summary>
        /// <param name="lProjectElementID"></param>
        public void ChangeFilter(ulong lProjectElementID)
        {
            CmbFolderFilter.ChangeFilter(lProjectElementID);
        }
        /// <summary>
        /// 機能フォルダフィルター削除処理
        /// </summary>
        /// <param name="lProjectElementID"></param>
        public void DeleteFilter(ulong lProjectElementID)
        {
            CmbFolderFilter.DeleteFilter(lProjectElementID);
        }



        /// <summary>
        /// 軸パラメータフォルダフィルター名称更新時グリッドソートを行う処理
        /// </summary>
        /// <param name="lProjectElementID"></param>
        public void RenameFolderFilter(ulong lProjectElementID)
        {
            CmbFolderFilter.RenameFolderFilter(lProjectElementID);
        }

        /// <summary>
        /// 機能削除時に削除機能よりフィルターが選択されていたら、フォルダ文を初期化する
        /// </summary>
        /// <param name="ulFuncFolderPrjID"></param>
        /// <param name="bKeepIndex"></param>
        public void UpdateFolderCombo(ulong ulFuncFolderPrjID, bool bKeepIndex)
        {
            CmbFolderFilter.UpdateFolderCombo(ulFuncFolderPrjID, bKeepIndex);
        }



        /// <summary>
        /// グリッドのソートが必要かどうか調べる
        /// </summary>
        /// <param name="prjElement">機能エレメント</param>
        /// <returns>
        /// bool：必要かどうか
        /// true：フォルダ、または機能。
        ///       フィルターと違うフォルダか、フィルターと違う機能になった場合
        /// false：機能入出力、データソース、軸パラメータ、機能入出力で
        ///        フォルダ、または機能が変わらない場合
        /// </returns>
        public bool IsNeedSortGrid(IElement prjElement)
        {
            return CmbFolderFilter.IsNeedSortGridCol(prjElement);
        }


        /// <summary>
        /// フォルダフィルターでユーザーが選択しているフォルダのプロジェクトエレメントIDを取得
        /// </summary>
        /// <param name="llPrjElementID">プロジェクトエレメントID入力領域</param>
        /// <returns>true：取得成功true、false取得失敗</returns>
        public bool GetSelectedFilterID(ref ulong llPrjElementID)
        {
            // The selected ID is written into the ref argument. The return value only says whether
            // the combo could supply it.
            return CmbFolderFilter.GetSelectedFilterID(ref llPrjElementID);
        }
        /// <summary>
        /// フォルダフィルターで選択されているすべての機能プロジェクトエレメントIDを取得(全て選択の場合は、「0」設定）
        /// </summary>
        /// <param name="llPrjElementID">選択している機能プロジェクトエレメントID格納配列</param>
        public void GetAllSelectedFilterId(ref ulong llPrjElementID)
        {
            CmbFolderFilter.GetAllSelectedFilterId(ref llPrjElementID);
		}
        #endregion 外部参照メソッド

        #region グリッドイベント
        /// <summary>
        /// フォルダフィルターマウスホバー時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void CmbFolderFilterHover(object sender, System.EventArgs e)
        {
            String szFilterName = "";
            // The name comes back through the ref argument. If it stays empty, the tooltip is not
            // updated and whatever text it had before remains.
            CmbFolderFilter.GetSelectedFilterName(ref szFilterName);

            if ("" != szFilterName)
            {
                this.FolderFilterToolTip.SetToolTip(this.CmbFolderFilter, szFilterName);
            }
        }
        /// <summary>
        /// ドロップダウンメニュー描画処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DrawItemEventArgs</param>
        private void CmdDrawItem(object sender, DrawItemEventArgs e)
        {
            bool bDispTips = false;
            String szTips= "";
            // The combo draws the item itself and reports through the two ref arguments whether a
            // tooltip is wanted and what it should say.
            CmbFolderFilter.CmdDrawItem(sender, e, ref bDispTips, ref szTips);

            if (true == bDispTips)
            {
                // The tip is placed at the bottom-right corner of the item just drawn, in
                // coordinates relative to the combo.
                this.SlectFilterToolTip.Show(szTips, this.CmbFolderFilter, e.Bounds.Right, e.Bounds.Bottom);
            }
            else
            {
                // Hiding it whenever the drawn item needs no tip keeps an earlier item's tip from
                // staying on screen.
                this.SlectFilterToolTip.Hide(this.CmbFolderFilter);
            }
        }

        /// <summary>
        /// フォルダコンボボックスフォーカスロスト時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void CmbFolderFilterLostFocus(object sender, System.EventArgs e)
        {
            String szNewFolderFilter = "";
            CmbFolderFilter.GetSelectedFilterName(ref szNewFolderFilter);

            // CompareTo returns 0 for equal strings, so the filter is applied only when the name
            // changed. For example, with "A" stored, choosing "A" again does nothing, while
            // choosing "B" calls ChangeFilter("B") and stores "B". Note that this uses the
            // name-taking overload of ChangeFilter, not the ID one.
            if( ("" != szNewFolderFilter) && (0 != this.m_szCmbFilter.CompareTo(szNewFolderFilter)))
            { 
                CmbFolderFilter.ChangeFilter(szNewFolderFilter);
                this.m_szCmbFilter = szNewFolderFilter;
            }
        }
        /// <summary>
        /// フォルダフィルター変更時イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void CmbFolderFilterKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                // SendWait waits until the Tab keystroke is processed, so focus normally moves to
                // the next control and the lost-focus handler then applies the selection.
                SendKeys.SendWait("{TAB}");
            }
        }
        #endregion グリッドイベント

        #endregion メソッド

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the two tooltips, so disposing it releases them together with this
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The container is created before the tooltips because they register with it.
        /// OwnerDrawFixed is what makes the DrawItem handler run for each item. With IntegralHeight
        /// off, the dropdown height is not rounded to whole items, and it can show up to 29 of
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.LBLFolderFilter = new System.Windows.Forms.Label();
            this.CmbFolderFilter = new CmbUserFolderFilter();
            this.components = new System.ComponentModel.Container();
            this.FolderFilterToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SlectFilterToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // LBLFolderFilter
            // 
            this.LBLFolderFilter.AutoSize = true;
            this.LBLFolderFilter.Location = new System.Drawing.Point(16, 28);
            this.LBLFolderFilter.Name = "LBLFolderFilter";
            this.LBLFolderFilter.Size = new System.Drawing.Size(37, 12);
            this.LBLFolderFilter.TabIndex = 0;
            this.LBLFolderFilter.Text = "Folder";
            // 
            // CmbFolderFilter
            // 
            this.CmbFolderFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFolderFilter.FormattingEnabled = true;
            this.CmbFolderFilter.Location = new System.Drawing.Point(121, 25);
            this.CmbFolderFilter.Name = "CmbFolderFilter";
            this.CmbFolderFilter.Size = new System.Drawing.Size(121, 20);
            this.CmbFolderFilter.TabIndex = 1;
            this.CmbFolderFilter.MouseHover += new System.EventHandler(this.CmbFolderFilterHover);
            this.CmbFolderFilter.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CmdDrawItem);
            this.CmbFolderFilter.LostFocus += new System.EventHandler(this.CmbFolderFilterLostFocus);
            this.CmbFolderFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CmbFolderFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbFolderFilterKeyDown);
            this.CmbFolderFilter.MaxDropDownItems = 29;
            this.CmbFolderFilter.IntegralHeight = false;
            // 
            // AxisEditAssistanceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CmbFolderFilter);
            this.Controls.Add(this.LBLFolderFilter);
            this.Name = "AxisEditAssistanceControl";
            this.Size = new System.Drawing.Size(556, 51);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion コンポーネント デザイナで生成されたコード
    }

    #endregion cEditAssistanceControl クラス
}
