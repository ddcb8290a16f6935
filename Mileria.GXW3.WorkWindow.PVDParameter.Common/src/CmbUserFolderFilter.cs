/*
 * Combo box of folder filters for an editor that implements IPVDBaseEditorControl. Each entry is a
 * CComboItem with a folder name and an element ID. UpdateFolderCombo rebuilds the list with a
 * fixed all-folders entry at index 0 followed by the user folders under a function folder, and the
 * add, change, delete and rename methods keep it in step with the project. A selection change
 * makes the editor apply the matching folder filter unless the editor reports IsTerminateControl.
 * OnDropDown widens the list to fit the item text and records items too wide to fit, which
 * CmdDrawItem reports for a tool tip. Initialize must run before either step, since both use the
 * fields it sets.
 */
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// フィルタ変更可能のコンボボックス
    /// </summary>
    public class CmbUserFolderFilter : ComboBox
    {
        /// <summary>
        /// 編集画面
        /// </summary>
        protected IPVDBaseEditorControl m_BaseEditorCtrl;
        private IPVDBaseEditorControl BaseEditor;

        /// <summary>
        /// 開く時のフィルター名
        /// </summary>
        private int m_iFilterIndexOnDrowDown;
        /// <summary>
        /// 文字があふれて表示されるフィルタ名一覧
        /// </summary>
        private List<int> m_stTextOverArray;

        private const int SM_CXVSCROLL = 2;         // 垂直スクロールバーの幅

        /// <summary>
        /// システムの計測値または構成設定が格納される
        /// </summary>
        /// <param name="nIndex">取得またはクエリされるシステムの計測値または構成設定を指定します。</param>
        /// <returns>取得したシステムメッセージ</returns>
        [DllImport("User32.dll")]
        private static extern int GetSystemMetrics(int nIndex);

        /// <summary>
        /// ●コンボボックスの初期化処理
        /// </summary>
        /// <param name="BaseEditor">親コントロール</param>
        public void Initialize(IPVDBaseEditorControl BaseEditor)
        {
            // These two fields are used by drop-downs and selection changes, so Initialize has to
            // run before either can happen.
            this.m_BaseEditorCtrl = BaseEditor;    //ＢａｓｅＥｄｉｔｏｒのインスタンスを取得

            m_stTextOverArray = new List<int>();    // 配列を初期化
        }

        /// <summary>
        /// コンボボックスがドロップダウンした時に
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnDropDown(EventArgs e)
        {
            // The overflow list is rebuilt on each drop-down, so indexes recorded for earlier
            // contents do not linger.
            m_stTextOverArray.Clear();

            // The width starts at the combo width and grows with the text; an item at least twice
            // the combo width caps it at twice that width and is recorded as overflowing. With a
            // combo 100 wide, no scroll bar and items measuring 80, 150 and 230, the width goes
            // 100, 150, 200, and the third item is recorded.
            int iOldWidth = this.Width;
            int iNewWidth = this.Width;

            //項目数が多い場合、表示に縦スクロールバーが表示されるため、
            //スクロールバー分の幅を考慮しないと、テキストがはみ出てしまう
            int iScrollWidth = 0;

            //項目数が多い場合、表示に縦スクロールバーが表示されるため、
            //スクロールバー分の幅を考慮しないと、テキストがはみ出てしまう
            if (this.MaxDropDownItems < this.Items.Count)
            {
                iScrollWidth = GetSystemMetrics(SM_CXVSCROLL);
            }


            foreach (object item in this.Items)
            {
                // Every item has to be a CComboItem, since the cast throws for any other type.
                CComboItem compItem = (CComboItem)item;

                int iStrWidth = GetComboBoxPreferredWidth(compItem.stFilter.szFolderName);
                //iNotTextOverWidth = コンボボックス幅の2倍より小さい　かつ
                //                            iStrWidthの最大幅＋スクロールバーのサイズ　より小さい場合は　
                //                    iNewWidth = iStrWidthの最大幅を使う。（他のフォルダ幅をここから更新する）
                if (iStrWidth < iOldWidth * 2 && iNewWidth - iScrollWidth < iStrWidth)
                {
                    //・コンボボックスの幅（初期）==12
                    //・描画文字数＝9
                    //・コンボ幅*2＝24＜34は満たす。＝はみ出ない
                    iNewWidth = iStrWidth + iScrollWidth;
                }
                else if (iStrWidth >= iOldWidth * 2 )
                {
                    //描画文字幅 > コンボボックス幅×２以上の場合、
                    //はみ出るので、項目で別途ToolTipする
                    
                    
                     iNewWidth = iOldWidth * 2 ;
                   
                     // These indexes are what CmdDrawItem checks for the highlighted item while
                     // the list is open.
                     m_stTextOverArray.Add(this.Items.IndexOf(item));
                }
            }

            this.DropDownWidth = iNewWidth;

            base.OnDropDown(e);

            // The index is taken when the list opens, so OnDropDownClosed can tell whether another
            // entry was picked.
            m_iFilterIndexOnDrowDown = this.SelectedIndex;
        }

        /// <summary>
        /// コンボボックスのDropDown時の幅計算関数
        /// </summary>
        /// <param name="szStr">文字列</param>
        /// <returns>文字の長さ</returns>
        private int GetComboBoxPreferredWidth(string szStr)
        {
            int iRet = 0;
            using (Label TmpLabel = new Label())
            {
                TmpLabel.Font = this.Font;
                TmpLabel.Text = szStr;
                // A temporary Label with the combo's font measures the text, 7 pixels are added to
                // its PreferredWidth, and the using block disposes the Label.
                iRet = TmpLabel.PreferredWidth + 7;
            }
            return iRet;
        }

        /// <summary>
        /// コンボボックスの項目の描画
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// <param name="bShowToolTip">ツールチップを表示するかどうか</param>
        /// <param name="szFilterName">項目名</param>
        public void CmdDrawItem(object sender, DrawItemEventArgs e, ref bool bShowToolTip, ref string szFilterName)
        {
            // The background is drawn before the index check, so an out-of-range index such as -1
            // still gets its background and leaves both ref arguments unchanged.
            e.DrawBackground();

            if (Items.Count <= e.Index || 0 > e.Index)
            {
                return;
            }

            string szItemText = GetItemText(Items[e.Index]);
            using (SolidBrush TextBrush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(szItemText, e.Font, TextBrush, e.Bounds);
            }
            if ((DrawItemState.Selected == (e.State & DrawItemState.Selected)) && (true == DroppedDown)) //コンボボックスが開いている
            {
                // While the list is open, the highlighted item sets bShowToolTip from the indexes
                // recorded in OnDropDown and passes its text out; in any other state only
                // bShowToolTip is reset, and szFilterName keeps its value.
                bShowToolTip = m_stTextOverArray.Exists(p => p == e.Index); //お尻テキストがはみ出る項目有るので、ToolTipする。
                szFilterName = szItemText;
            }
            else
            {
                bShowToolTip = false;
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// コンボボックスがDropDownClosedした時に
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            // The filter step runs here only when the entry at close differs from the one recorded
            // at drop-down.
            if (this.m_iFilterIndexOnDrowDown != this.SelectedIndex) //開く前のインデックスと現在のインデックスが異なる
            {
                this._selectedIndexChangedProc();//コンボボックスが押された->フィルタリング処理
                return;
            }
            return;
        }

        /// <summary>
        /// コンボボックスのSelectedIndexChangedイベントハンドラ
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Each selection change, whether by the user or by code setting SelectedIndex, goes
            // through the filter step.
            this._selectedIndexChangedProc();
        }

        private void _selectedIndexChangedProc()
        {
            CComboItem item = ((CComboItem)this.Items[this.SelectedIndex]);

            IPVDBaseEditorControl BaseEditor = this.m_BaseEditorCtrl;
            if (BaseEditor.IsTerminateControl())
            {
                return;
            }
            // Index 0 is applied with the show-all flag; any other entry filters by its element
            // ID. Nothing is applied while IsTerminateControl returns true.
            BaseEditor.ApplyFolderFilter((0 == this.SelectedIndex) ? true : false, item.stFilter.llElementID);
        }

        /// <summary>
        /// フィルタ:追加
        /// </summary>
        /// <param name="lProjectElementID">プロジェクトエレメントID</param>
        public void AddFilter(ulong lProjectElementID)
        {
            IElement tmpPrjEleme = null;
            // ConvertElement fills tmpPrjEleme from the ID; its display name labels the new entry,
            // while the entry stores the ID given, not the converted element's ID.
            PVDCommonFunction.ConvertElement(lProjectElementID, true, ref tmpPrjEleme);

            ITreeViewData projectElement = tmpPrjEleme as ITreeViewData;
            ST_FILTERINFO stInfo;
            stInfo.szFolderName = projectElement.DispDataName;
            stInfo.llElementID = lProjectElementID;

            CComboItem item = new CComboItem(stInfo);
            // The entry is only appended; the selection and the applied filter stay as they were.
            this.Items.Add(item);
        }

        /// <summary>
        /// フィルタ:変更
        /// </summary>
        /// <param name="lProjectElementID">プロジェクトエレメントID</param>
        public void ChangeFilter(ulong lProjectElementID)
        {
            for (int index = 0; index < this.Items.Count; index++)
            {
                CComboItem item = (CComboItem)this.Items[index];
                // The first entry with the ID is selected; with no match, the selection and the
                // filter are unchanged.
                if (item.stFilter.llElementID == lProjectElementID)
                {
                    // Assigning SelectedIndex raises OnSelectedIndexChanged when the index
                    // differs, which applies the filter; the call below applies it as well, also
                    // when the entry was already selected.
                    this.SelectedIndex = index;
                    IPVDBaseEditorControl BaseEditor = this.m_BaseEditorCtrl;

                    if (BaseEditor.IsTerminateControl())
                    {
                        return;
                    }
                    BaseEditor.ApplyFolderFilter(IsShowAll(this.SelectedIndex), lProjectElementID);
                    return;
                }
            }
        }

        /// <summary>
        /// フィルタ:変更
        /// </summary>
        /// <param name="szFilter">フィルタ名</param>
        public void ChangeFilter(string szFilter)
        {
            for (int index = 0; index < this.Items.Count; index++)
            {
                CComboItem item = (CComboItem)this.Items[index];
                // CompareTo uses the current culture's rules; the first entry whose name compares
                // equal is selected, and its stored ID is applied.
                if (item.stFilter.szFolderName.CompareTo(szFilter) == 0)
                {
                    this.SelectedIndex = index;
                    IPVDBaseEditorControl BaseEditor = this.m_BaseEditorCtrl;

                    if (BaseEditor.IsTerminateControl())
                    {
                        return;
                    }
                    BaseEditor.ApplyFolderFilter(IsShowAll(this.SelectedIndex), item.stFilter.llElementID);
                    return;
                }
            }
        }

        /// <summary>
        /// フィルタ:削除
        /// </summary>
        /// <param name="lProjectElementID">プロジェクトエレメントID</param>
        public void DeleteFilter(ulong lProjectElementID)
        {
            //フィルタ一覧にユーザーフォルダ名がある場合は削除し、全フォルダにセットする
            //0番目は全フォルダ表示である。０番目を無視する。
            for (int index = 1; index < this.Items.Count; index++)
            {
                CComboItem item = (CComboItem)this.Items[index];
                if (item.stFilter.llElementID == lProjectElementID)
                {
                    int iOldIndex = this.SelectedIndex;

                    this.Items.RemoveAt(index);
                    // Deleting a folder that is not selected leaves the selection alone; deleting
                    // the selected one switches to the all-folders entry and applies it.
                    if (iOldIndex != index)
                    {//削除されているフォルダが無関係のユーザーフォルダの場合は、その置き換えしない。
                        break;
                    }
                    this.SelectedIndex = 0;

                    IPVDBaseEditorControl BaseEditor = this.m_BaseEditorCtrl;
                    // item is re-read from index 0, so the show-all filter is applied with the
                    // all-folders entry's ID.
                    item = (CComboItem)this.Items[0];
                    if (BaseEditor.IsTerminateControl())
                    {
                        return;
                    }
                    BaseEditor.ApplyFolderFilter(IsShowAll(this.SelectedIndex), item.stFilter.llElementID);
                    return;
                }
            }
        }

        /// <summary>
        /// フォルダフィルター名のリネーム
        /// </summary>
        /// <param name="lProjectElementID">プロジェクトエレメントID</param>
        public void RenameFolderFilter(ulong lProjectElementID)
        {
            for (int index = 1; index < Items.Count; index++)
            {
                CComboItem oneItem = (CComboItem)Items[index];
                if (oneItem.stFilter.llElementID == lProjectElementID)
                {
                    IElement tmpPrjEleme = null;
                    PVDCommonFunction.ConvertElement(lProjectElementID, true, ref tmpPrjEleme);


                    ITreeViewData projectElement = tmpPrjEleme as ITreeViewData;

                    int iOldIndex = this.SelectedIndex;

                    Items.RemoveAt(index);
                    // The filter info is copied out, renamed and written back into the item, which
                    // is then re-inserted at its old index so the list order stays the same.
                    ST_FILTERINFO stInfo = oneItem.stFilter;
                    stInfo.szFolderName = projectElement.DispDataName;
                    oneItem.stFilter = stInfo;
                    Items.Insert(index, oneItem);

                    // If the renamed folder was the selected one, it is selected again at the same
                    // index after the remove and insert.
                    if (iOldIndex != index)
                    {//見ているフォルダ以外のフォルダが更新された場合に、他の画面の固有情報をかえさない。
                        break;
                    }
                    this.SelectedIndex = iOldIndex;
                    return;
                }
            }
        }

        /// <summary>
        /// 編集中のフォルダ更新
        /// </summary>
        /// <param name="ulFuncFolderPrjID">機能フォルダプロジェクトエレメントID</param>
        /// <param name="bKeepIndex">true:選択状態を維持する false:しない</param>
        public void UpdateFolderCombo(ulong ulFuncFolderPrjID, bool bKeepIndex)
        {
            ulong ulCurrentPrjID = 0;

            // The selected ID is read before the list is cleared, so bKeepIndex can find the same
            // folder in the rebuilt list; it is reported as not selected when the list is empty or
            // the ID is 0.
            bool isSelected = this.GetSelectedFilterID(ref ulCurrentPrjID);//選択対象を取得

            using (EntityProvider enty = new EntityProvider()) //フォルダのコンボボックス ユーザーフォルダ再構築
            {
                Items.Clear();
                this.ResetText();
                string fixedFolderString = PVDStringResource.Instance.GetString(GXW3StringID.APPLIED_ALL);

                // The all-folders entry carries the function folder's ID; GetAllSelectedFilterId
                // returns that ID, and GetSelectedFilterID treats it like any other ID unless it
                // is 0.
                CComboItem item = new CComboItem(new ST_FILTERINFO(ulFuncFolderPrjID, fixedFolderString));
                Items.Add(item);

                IElement funcModeFolder = null;
                PVDCommonFunction.ConvertElement(ulFuncFolderPrjID, true, ref funcModeFolder);

                ITreeViewCategory funcelementfolder = enty.FindElement(funcModeFolder.ElemId) as ITreeViewCategory;
                
                // Children are visited in the folder's sort order; only those derived from the
                // user folder type become entries, each stored with the ID of the element that
                // ConvertElement returns for it with false.
                foreach (ulong childserID in funcelementfolder.GetSortIdList())
                {
                    IElement childElem = enty.FindElement(childserID);
                    if (false == enty.IsDerived(childElem.Type, ProjectInfo.TreeView.Types.UserFolder))
                    {
                        continue;
                    }
                    ITreeViewData projectElement = childElem as ITreeViewData;
                    IElement tmpPrjEleme = null;
                    PVDCommonFunction.ConvertElement(((IElement)projectElement).ElemId, false, ref tmpPrjEleme);

                    ulong ulParentId = tmpPrjEleme.ElemId;

                    item = new CComboItem(new ST_FILTERINFO(ulParentId, projectElement.DispDataName));
                    Items.Add(item);
                }
                int iUpdSelIndex = 0;//以前のユーザーフォルダが選択されているか

                // Without bKeepIndex, or when the old folder is no longer listed, the all-folders
                // entry is selected; setting SelectedIndex then applies the filter through
                // OnSelectedIndexChanged when the index changes.
                if (true == bKeepIndex)
                {
                    int iNewIndex;
                    if (true == isSelected && true == elementIDToIndex(ulCurrentPrjID, out iNewIndex))
                    {
                        iUpdSelIndex = iNewIndex;
                    }
                }
                this.SelectedIndex = iUpdSelIndex;
            }
        }

        /// <summary>
        /// 選択フィルタ
        /// </summary>
        /// <param name="prjElement">選択フィルタ</param>
        /// <returns>true:表示の際に、ソートする</returns>
        public bool IsNeedSortGridCol(IElement prjElement)
        {
            bool bRefreshFlag = false;

            // A change to a user folder needs sorting when that folder is the selected filter or
            // all folders are shown; any other element needs it only while all folders are shown.
            if (new EntityProvider().IsDerived(prjElement.Type, Project.Types.UserFolder))
            {
                if (((CComboItem)this.Items[this.SelectedIndex]).stFilter.llElementID == prjElement.ElemId ||
                    0 == this.SelectedIndex)
                {//フォルダ
                    bRefreshFlag = true;
                }
            }
            else
            {//親フォルダ
                if (0 == this.SelectedIndex) 
                {//親フォルダ起点
                    bRefreshFlag = true;
                }
            }
            return bRefreshFlag;
        }

        /// <summary>
        /// 選択してるフィルタIDの取得
        /// </summary>
        /// <param name="llPrjElementID">選択してるフィルタID</param>
        /// <returns>true:フィルタ有り</returns>
        public bool GetSelectedFilterID(ref ulong llPrjElementID)
        {
            bool isRet = false;
            if (0 < this.Items.Count)
            {
                // llPrjElementID is written even when it is 0, but only a nonzero ID returns true.
                CComboItem item = ((CComboItem)this.Items[this.SelectedIndex]);
                llPrjElementID = item.stFilter.llElementID;
                if (0 != llPrjElementID)
                {//0:全フォルダ
                    isRet = true;
                }
            }
            return isRet;
        }

        /// <summary>
        /// フィルター切り替え
        /// </summary>
        /// <param name="iIndex">INDEX</param>
        /// <returns>フィルター切り替え</returns>
        private bool IsShowAll(int iIndex)
        {
            //iIndex 0は「全フォルダ表示」または「全フォルダ」であるので、固定
            if (0 != iIndex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// elementIDから配列番号を検索する。見つからなかったらfalse
        /// </summary>
        /// <param name="ulPrjElemID">element</param>
        /// <param name="retIndex">該当indexを持っている</param>
        /// <returns>見つからなかったらfalse</returns>
        private bool elementIDToIndex(ulong ulPrjElemID, out int retIndex)
        {
            retIndex = -1;
            for (int iCnt = 0; iCnt < Items.Count; iCnt++)
            {
                // The first entry with the ID is taken; retIndex stays -1 when none matches.
                if (((CComboItem)Items[iCnt]).stFilter.llElementID == ulPrjElemID)
                {
                    retIndex = iCnt;
                    break;
                }
            }

            if (-1 != retIndex)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 選択の文字列取得
        /// </summary>
        /// <param name="szSelectName">選択の文字列</param>
        public void GetSelectedFilterName(ref string szSelectName)
        {
            // The selected entry is read directly, so a selection must exist.
            CComboItem SelectedItem = ((CComboItem)this.Items[this.SelectedIndex]);

            szSelectName = SelectedItem.stFilter.szFolderName;
        }

        /// <summary>
        /// 「全て」を選択の文字列取得
        /// </summary>
        /// <param name="llPrjElementID">「全て」を選択の文字列取得</param>
        public void GetAllSelectedFilterId(ref ulong llPrjElementID)
        {
            // Entry 0 is the all-folders entry, whose ID UpdateFolderCombo sets to the function
            // folder's ID.
            CComboItem write = ((CComboItem)this.Items[0]);
            llPrjElementID = write.stFilter.llElementID;
        }
    }
}
