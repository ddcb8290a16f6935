/*
 * Shows comparison result rows, held as string dictionaries in the abstraction's ResultList, in a
 * virtual ListView whose items live in ListViewItemCache, and colours each row by its status. Each
 * cache item carries its 1-based row number in SubItems[0].Tag, and every lookup from a selection
 * subtracts one to reach the ResultList index. The user drills into a row through OnNextPage.
 * OnNextPage first calls CanNextPageTransition, which checks hardware support, source info and
 * security locks. It then jumps, opens a detail page, or runs a detailed comparison in place and
 * writes the new status back through Update. OnSimpleVerifyProject and OnUpdateVerifyResult walk
 * the same list to write result lines to a stream or to apply a new compare result, and forward
 * the command to child windows through sender.SendCommand when needed. Every redraw zeroes
 * VirtualListSize, clears the cache, rebuilds it with DrawListView and then sets the size to the
 * new count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.Pou;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.SfcSummary;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    /// <summary>
    /// Represents the summary control class
    /// </summary>
    public class SummaryControl<TAbstraction> : ListControl<ListPresentation, TAbstraction>
         where TAbstraction : SummaryAbstraction, new()
    {
        #region Overried Properties

        /// <summary>
        /// Gets the icon image.
        /// </summary>
        public override Image Icon { get { return ((SummaryAbstraction)_abstraction).Icon; } }

        /// <summary>
        /// Initializes a new instance of the SummaryControl class.
        /// </summary>
        public SummaryControl()
            : base()
        {
            return;
        }

        #endregion
        #region Methods

        /// <summary>
        /// get result text
        /// </summary>
        /// <param name="record">data recored</param>
        /// <param name="iStatus">result status</param>
        /// <returns>result text</returns>
        private string GetResultText(Dictionary<string, string> record, int iStatus)
        {
            // The abstraction's text for the status is the default result, and it is replaced only
            // when the status is ResultValidity and the row's type is found in the array built
            // below.
            string result = _abstraction.GetResultText(iStatus);
            // The array starts empty, so for a source whose root is "Project" nothing can match
            // and the ResultValidity text stays.
            uint[] types = new uint[0];

            if (Status.ResultValidity == iStatus)
            {
                // Read only for ResultValidity rows; the key is used as spelled, and a record
                // without it makes the dictionary indexer throw KeyNotFoundException.
                string strType = (string)record["ResultElelemtType"];
                string srcElementid = (string)record["SrcElementId"];
                // For a source element whose root name is anything other than "Project", the two
                // motion result types become eligible for the substitute text.
                if ("Project" != ((SummaryAbstraction)_abstraction).GetRootName(IntegerExtension.ToULong(srcElementid)))
                {
                    // Grows the array by two and copies the old entries; since it is empty here,
                    // the result is exactly {ISimpleMotionResult.Type, IMotionUnitResult.Type}.
                    uint[] newTypes = new uint[types.Length + 2];
                    Array.Copy(types, newTypes, types.Length);
                    newTypes[types.Length] = Entity.Managed.Base.Comparison.ISimpleMotionResult.Type;
                    newTypes[types.Length + 1] = Entity.Managed.Base.Comparison.IMotionUnitResult.Type;

                    types = newTypes;
                }
                // Array.IndexOf returns -1 when the parsed type is absent, so only a row whose
                // ResultElelemtType equals one of the two motion types gets the substitute text.
                if (0 <= Array.IndexOf(types, IntegerExtension.ToUInt(strType)))
                {
                    // Only the text changes to that of status 13; the caller still stores the
                    // original iStatus in ResultStatus, so the row keeps ResultValidity as its
                    // status while showing the status-13 text.
                    result = _abstraction.GetResultText(13);
                }
            }

            return result;
        }

        /// <summary>
        /// get remark text
        /// </summary>
        /// <param name="record">data recored</param>
        /// <param name="iStatus">result status</param>
        /// <returns>remark text</returns>
        private string GetRemarkText(Dictionary<string, string> record, int iStatus)
        {
            // Follows exactly the same selection as GetResultText but for the remark column;
            // JumpSimpleMotionUnit calls both for the same row, so their conditions must stay in
            // step or text and remark will disagree.
            string result = ((SummaryAbstraction)_abstraction).GetRemarkText(iStatus);
            uint[] types = new uint[0];

            if (Status.ResultValidity == iStatus)
            {
                string strType = (string)record["ResultElelemtType"];
                string srcElementid = (string)record["SrcElementId"];
                if ("Project" != ((SummaryAbstraction)_abstraction).GetRootName(IntegerExtension.ToULong(srcElementid)))
                {
                    uint[] newTypes = new uint[types.Length + 2];
                    Array.Copy(types, newTypes, types.Length);
                    newTypes[types.Length] = Entity.Managed.Base.Comparison.ISimpleMotionResult.Type;
                    newTypes[types.Length + 1] = Entity.Managed.Base.Comparison.IMotionUnitResult.Type;

                    types = newTypes;
                }
                if (0 <= Array.IndexOf(types, IntegerExtension.ToUInt(strType)))
                {
                    result = ((SummaryAbstraction)_abstraction).GetRemarkText(13);
                }
            }

            return result;
        }

        /// <summary>
        /// コメント情報以外比較実施
        /// </summary>
        int CompareSimpleForSummaryPair(Dictionary<string, string> record, ComparisonProgressDiag progress)
        {
            // Resolves a comparer from the row's ComparerKey through _sProvider and runs
            // CompareSimple on the source and destination ids, returning the new status code.
            IComparer comparer = null;
            bool success = false;
            string comparerKey = record["ComparerKey"];


            // An empty or null key skips the lookup, leaving success false so the fallback below
            // is used.
            if (false == string.IsNullOrEmpty(comparerKey))
            {
                //比較Comparerインスタンス作成
                success = _sProvider.ProvideService<IComparer>(out comparer, comparerKey);
            }

            if (false == success || null == comparer)
            {
                // Without a comparer the status comes only from the language check in
                // GetDetailResult.
                return GetDetailResult(record);
            }

            // Comparers that support progress get a stop-check delegate bound to the dialog's
            // CheckStopStatus while they run, so they can poll for cancellation.
            SupportComparisonProgress support = comparer as SupportComparisonProgress;
            if (support != null)
            {
                support.SetFuncCheckStopStatus(new CheckProgressStopStatus(progress.CheckStopStatus));
            }

            int iStatus = 0;
            // When the record carries DetailSettingElementId, that id is passed as the third
            // argument; otherwise the FindResultRelation member is passed in its place.
            if (record.ContainsKey("DetailSettingElementId"))
            {
                iStatus = comparer.CompareSimple(IntegerExtension.ToULong(record["SrcElementId"]), IntegerExtension.ToULong(record["DestElementId"]), IntegerExtension.ToULong(record["DetailSettingElementId"]));
            }
            else
            {
                iStatus = comparer.CompareSimple(IntegerExtension.ToULong(record["SrcElementId"]), IntegerExtension.ToULong(record["DestElementId"]), FindResultRelation);
            }

            if (support != null)
            {
                // The delegate is reset after the comparison so the comparer stops referring to
                // this dialog.
                support.SetFuncCheckStopStatus(null);
            }

            return iStatus;
        }

        /// <summary>
        /// 比較後のステータス取得
        /// </summary>
        protected virtual int GetDetailResult(Dictionary<string, string> record)
        {
            // p35x/p37x/q37xが混在しているかチェック
            int iStatus = Status.Same;
            // Returns Same unless the abstraction reports DifferentLanguages for the source and
            // destination pair; being virtual, subclasses can add further checks on the record.
            if (Status.DifferentLanguages == ((SummaryAbstraction)_abstraction).CompaireLanguageType(
                IntegerExtension.ToULong(record["SrcElementId"]),
                IntegerExtension.ToULong(record["DestElementId"])))
            {
                iStatus = Status.DifferentLanguages;
            }
            return iStatus;
        }

        /// <summary>
        /// Update comparison result to the specified base result
        /// </summary>
        /// <param name="element">Comparison result element</param>
        public override void Update(IBaseResult element, IColorFontInfo colorFont)
        {
            // Finds the row matching the element's result id, source id and destination id,
            // rewrites or removes it according to CompareResult, then rebuilds the whole ListView.
            IListType list = _abstraction.ResultList;
            // 追加にも対応可

            List<Tuple<string, ulong>> result = new List<Tuple<string, ulong>>() {
                Tuple.Create("ResultElementId", ((IElement)element).Id),
                Tuple.Create("SrcElementId", element.SrcId),
                Tuple.Create("DestElementId", element.DestId)
            };

            // The index from FindResultElementId is passed straight to RemoveAt and SetItem
            // without any adjustment.
            int index = list.FindResultElementId(result); //1からのはず
            int status = element.CompareResult;

            // Rows that compare Same are dropped from the list, so every later row shifts up by
            // one, and their displayed numbers are renumbered on the redraw.
            if (status == Status.Same)
            {
                list.RemoveAt(index);
            }
            else if (status == Status.SingleOnlyInProject2)//p2のみ
            {
                // When only project 2 has the data, the source side is blanked: id "0" and an
                // empty name.
                list.SetItem(index, "SrcElementId", "0");
                list.SetItem(index, "SrcDataName", string.Empty);
                list.SetItem(index, "ResultStatus", status.ToString());
                list.SetItem(index, "ResultStatusText", ((SummaryAbstraction)_abstraction).GetResultText(status));
                list.SetItem(index, "RemarkText", ((SummaryAbstraction)_abstraction).GetRemarkText(status));
            }
            else if (status == Status.SingleOnlyInProject1)//p1のみ
            {
                // Mirror of the branch above: when only project 1 has the data, the destination id
                // becomes "0" and its name is emptied.
                list.SetItem(index, "DestElementId", "0");
                list.SetItem(index, "DstDataName", string.Empty);
                list.SetItem(index, "ResultStatus", status.ToString());
                list.SetItem(index, "ResultStatusText", ((SummaryAbstraction)_abstraction).GetResultText(status));
                list.SetItem(index, "RemarkText", ((SummaryAbstraction)_abstraction).GetRemarkText(status));
            }
            else if (status == 0 ||
                status == 3 ||
                status == Status.BlockStartDataSameCompCountsSame ||
                status == Status.ResultValidity ||
                status == 14 ||
                status == Status.Different ||
                status == Status.Equal ||
                status == Status.Unknown ||
                status == Status.SettingsOnlyOneSide ||
                status == Status.ComparisonTargetError ||
                status == Status.CannotCompare)
            {
                // For these statuses only the status, its text and its remark change; a status
                // matched by no branch leaves the row untouched, although the list is still
                // redrawn.
                list.SetItem(index, "ResultStatus", status.ToString());
                list.SetItem(index, "ResultStatusText", ((SummaryAbstraction)_abstraction).GetResultText(status));
                list.SetItem(index, "RemarkText", ((SummaryAbstraction)_abstraction).GetRemarkText(status));
            }
            else if (status == Status.MvSameNormalMode ||
                     status == Status.MvDiffNormalMode ||
                     status == Status.MvSameExpansionMode ||
                     status == Status.MvDiffExpansionMode ||
                     status == Status.MvSameNormalModeRt ||
                     status == Status.MvDiffNormalModeRt ||
                     status == Status.MvSameExpansionModeRt ||
                     status == Status.MvDiffExpansionModeRt)  //モーションモードの場合のみ未知をエラーにしない
            {
                // Motion-mode statuses get the same three updates as the general branch.
                list.SetItem(index, "ResultStatus", status.ToString());
                list.SetItem(index, "ResultStatusText", ((SummaryAbstraction)_abstraction).GetResultText(status));
                list.SetItem(index, "RemarkText", ((SummaryAbstraction)_abstraction).GetRemarkText(status));
            }
            else if (status == Status.ProfileAbsolute ||           //絶対位置設定
                     status == Status.ProfileRelativeOrigin ||     //相対位置原点設定
                     status == Status.ProfileRelativeCurrent ||    //相対位置現在位置設定
                     status == Status.ProfileRelativeOldCurrent)   //相対位置旧現在位置設定
            {
                // Profile position statuses likewise update only the status, its text and its
                // remark.
                list.SetItem(index, "ResultStatus", status.ToString());
                list.SetItem(index, "ResultStatusText", ((SummaryAbstraction)_abstraction).GetResultText(status));
                list.SetItem(index, "RemarkText", ((SummaryAbstraction)_abstraction).GetRemarkText(status));
            }


            // 表示を整えるのに情報が足りない
            if (colorFont != null)
            {
                // The colours are pushed to the abstraction before the redraw so DrawRowColor
                // picks up the new values.
                _abstraction.UpdateColorFont(colorFont);
            }

            // disable rendering of virtual items
            _presentation.ListView.SuspendLayout();
            // The size is zeroed before the cache is cleared so the virtual ListView does not
            // request items from an empty cache during the rebuild.
            _presentation.ListView.VirtualListSize = 0;
            _presentation.ListView.ListViewItemCache.Clear();
            _presentation.ListView.Update();

            // DrawListView refills the cache and resets VirtualListSize to the new count.
            this.DrawListView();

            _presentation.ListView.Update();
            // enable rendering of virtual items
            _presentation.ListView.ResumeLayout(false);
            // Layout is forced explicitly because ResumeLayout was called with false.
            _presentation.ListView.PerformLayout();
        }

        #endregion

        #region Overried Methods

        /// <summary>
        /// Appends one item per ResultList row to ListViewItemCache without clearing it first, so
        /// callers must clear the cache beforehand, as Update and JumpSimpleMotionUnit do.
        /// </summary>
        protected override void DrawListView()
        {
            _presentation.ListView.Font = _abstraction.Font;

            IListType list = _abstraction.ResultList;
            for (int i = 0; i < list.GetCount(); ++i)
            {
                Dictionary<string, string> record = list.At(i);

                // Six columns are built: the displayed number, type, source name, destination
                // name, result text and remark; the row at i = 0 shows "1".
                ListViewItem item = new ListViewItem(
                    new string[] { (i + 1).ToString(),
                                   record["TypeString"],
                                   record["SrcDataName"],
                                   record["DstDataName"],
                                   record["ResultStatusText"],
                                   record["RemarkText"]
                    }
                );

                item.UseItemStyleForSubItems = true;
                // The parsed status goes into item.Tag and SubItems[4].Tag; DrawRowColor,
                // FindNextDiff and FindPrevDiff cast item.Tag to int, so it must be set before
                // DrawRowColor runs.
                int status = IntegerExtension.ToInt(record["ResultStatus"]);
                item.Tag = status;
                // CanJump, Jump and OnNextPage read this 1-based number back and subtract one to
                // reach the ResultList index.
                item.SubItems[0].Tag = (i + 1); // the order need to save
                item.SubItems[4].Tag = status;
                item = DrawRowColor(item);
                _presentation.ListView.ListViewItemCache.Add(item);
            }

            // The status text is refreshed after the loop, once every row has been added.
            _abstraction.SetStatusText();
            // VirtualListSize is set last, once the cache holds every row, so the two counts
            // match.
            _presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;

            return;
        }

        public override bool CanJump()
        {
            // Jumping is allowed only for exactly one selected row; no selection or several rows
            // returns false.
            if (1 == _presentation.ListView.SelectedIndices.Count)
            {
                int index = _presentation.ListView.SelectedIndices[0];
                // Example: selected cache index 4 with tag 5 gives no = 4, which is
                // ResultList.At(4).
                int no = (int)_presentation.ListView.ListViewItemCache[index].SubItems[0].Tag - 1;
                Dictionary<string, string> record = _abstraction.ResultList.At(no);
                int status = IntegerExtension.ToInt(record["ResultStatus"]);
                ulong srcElementId = IntegerExtension.ToULong(record["SrcElementId"]);
                // The decision itself belongs to the abstraction and depends on the source element
                // id and the row status.
                if (((SummaryAbstraction)_abstraction).CanJump(srcElementId, status))
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        public override void Jump()
        {
            // Rechecking CanJump guarantees a single valid selection before SelectedIndices[0] is
            // read.
            if (false == CanJump())
            {
                return;
            }
            int index = _presentation.ListView.SelectedIndices[0];
            int no = (int)_presentation.ListView.ListViewItemCache[index].SubItems[0].Tag - 1;

            Dictionary<string, string> record = _abstraction.ResultList.At(no);
            // The ResultList index is passed along so the recomputed status can be written back to
            // that same row.
            JumpSimpleMotionUnit(record, no);
            return;
        }

        private void JumpSimpleMotionUnit(Dictionary<string, string> record, int no)
        {
            // disable main-window
            Cursor preCursor = Cursor.Current;
            // The wait cursor stays until the comparison, the redraw and the jump finish, and the
            // earlier cursor is restored at the end.
            Cursor.Current = Cursors.WaitCursor;

            // The dialog is created here only so its CheckStopStatus can be handed to the
            // comparer.
            ComparisonProgressDiag progressDiag = new ComparisonProgressDiag();

            // The pair is compared again before the jump, so the row shows a fresh status rather
            // than the stored one.
            int iStatus = CompareSimpleForSummaryPair(record, progressDiag);

            IListType list = _abstraction.ResultList;
            // Text and remark come from the record and iStatus, where GetResultText and
            // GetRemarkText may substitute the status-13 wording; ResultStatus itself stores
            // iStatus unchanged.
            list.SetItem(no, "ResultStatusText", GetResultText(record, iStatus));
            list.SetItem(no, "RemarkText", GetRemarkText(record, iStatus));
            list.SetItem(no, "ResultStatus", iStatus.ToString());

            // 表示リスト再作成
            _presentation.ListView.SuspendLayout();
            // Same rebuild sequence as in Update, so the row just edited is redrawn with its new
            // text and colour.
            _presentation.ListView.VirtualListSize = 0;
            _presentation.ListView.ListViewItemCache.Clear();
            _presentation.ListView.Update();

            DrawListView();

            _presentation.ListView.Update();
            _presentation.ListView.ResumeLayout(false);
            _presentation.ListView.PerformLayout();

                string jumpString = "";

                ulong toId = IntegerExtension.ToULong(record["DestElementId"]);
                ulong fromId = IntegerExtension.ToULong(record["SrcElementId"]);
                // Builds tab-separated key=value pairs; for example, source 10, destination 20 and
                // traceability id 5 give
                // "ID=10\tDestElementId=20\tResultElementId=5\tT=Reference".
                jumpString = "ID=" + fromId.ToString() + "\tDestElementId=" + toId.ToString()
                   + "\tResultElementId=" + ((IElement)_abstraction.ResultElement).TraceabilityId.ToString() + "\tT=Reference";

                IJumpAction jump = null;
                // The jump action comes from a new ServiceProvider rather than from _sProvider,
                // and the returned value is used without a check.
                new ServiceProvider().ProvideService<IJumpAction>(out jump);
                jump.Jump(jumpString);


            // restore cursor
            Cursor.Current = preCursor;
        }

        /// <summary>
        /// How to draw row color
        /// </summary>
        /// <param name="item" type="ListViewItem">
        /// <para>ListViewItem</para>
        /// </param>
        /// <returns type="ListViewItem">
        /// <para>ListViewItem</para>
        /// </returns>
        protected override ListViewItem DrawRowColor(ListViewItem item)
        {
            // The base colours are applied first, and only the statuses listed below override
            // them.
            item = base.DrawRowColor(item);

            // Equal and the matching or same-mode statuses use the normal colours. Different,
            // ComparisonTargetError, CannotCompare and the differing motion statuses use the diff
            // colours. Unknown and SettingsOnlyOneSide use the unknown colours.
            switch ((int)item.Tag)
            {
                case Status.Equal:
                    item.BackColor = _abstraction.NormalBackColor;
                    item.ForeColor = _abstraction.NormalTextColor;
                    break;
                case Status.Different:
                    item.BackColor = _abstraction.DiffBackColor;
                    item.ForeColor = _abstraction.DiffTextColor;
                    break;
                case Status.Unknown:
                    item.BackColor = _abstraction.UnknownBackColor;
                    item.ForeColor = _abstraction.UnknownTextColor;
                    break;
                case Status.SettingsOnlyOneSide:
                    item.BackColor = _abstraction.UnknownBackColor;
                    item.ForeColor = _abstraction.UnknownTextColor;
                    break;
                case Status.ComparisonTargetError:
                    item.BackColor = _abstraction.DiffBackColor;
                    item.ForeColor = _abstraction.DiffTextColor;
                    break;
                //計測用ファイルが存在しないなどで判定できないとき
                case Status.CannotCompare:
                    item.BackColor = _abstraction.DiffBackColor;
                    item.ForeColor = _abstraction.DiffTextColor;
                    break;
                case Status.MvSameNormalMode:      //通常モード間(同一)、通常リアルタイムモード間(同一)
                    item.BackColor = _abstraction.NormalBackColor;
                    item.ForeColor = _abstraction.NormalTextColor;
                    break;
                case Status.MvDiffNormalMode:      //通常モード間(異なる)、通常リアルタイムモード間(異なる)
                    item.BackColor = _abstraction.DiffBackColor;
                    item.ForeColor = _abstraction.DiffTextColor;
                    break;
                case Status.MvSameExpansionMode:   //E/Sモード間(同一)、E/Sリアルタイムモード間(同一)
                    item.BackColor = _abstraction.NormalBackColor;
                    item.ForeColor = _abstraction.NormalTextColor;
                    break;
                case Status.MvDiffExpansionMode:   //E/Sモード間(異なる)、E/Sリアルタイムモード間(異なる)
                    item.BackColor = _abstraction.DiffBackColor;
                    item.ForeColor = _abstraction.DiffTextColor;
                    break;
                // モードのみ
                case Status.MvSameNormalModeRt:      //通常モード間(同一)、通常リアルタイムモード間(異なる)
                    item.BackColor = _abstraction.NormalBackColor;
                    item.ForeColor = _abstraction.NormalTextColor;
                    break;
                case Status.MvDiffNormalModeRt:      //通常モード間(異なる)、通常リアルタイムモード間(同一)
                    item.BackColor = _abstraction.DiffBackColor;
                    item.ForeColor = _abstraction.DiffTextColor;
                    break;
                case Status.MvSameExpansionModeRt:   //E/Sモード間(同一)、E/Sリアルタイムモード間(同一)
                    item.BackColor = _abstraction.NormalBackColor;
                    item.ForeColor = _abstraction.NormalTextColor;
                    break;
                case Status.MvDiffExpansionModeRt:   //E/Sモード間(異なる)、E/Sリアルタイムモード間(異なる)
                    item.BackColor = _abstraction.DiffBackColor;
                    item.ForeColor = _abstraction.DiffTextColor;
                    break;
                case Status.BlockStartDataSameCompCountsSame: // 詳細比較処理で一致した場合
                    item.BackColor = _abstraction.NormalBackColor;
                    item.ForeColor = _abstraction.NormalTextColor;
                    break;

                // Status 8, DifferentLanguages, ResultValidity, 13, 14, 16 and any status not
                // listed keep the base colours unchanged.
                case 8:
                    break;
                case Status.DifferentLanguages: //言語混在
                    break;
                case Status.ResultValidity:
                    break;
                case 13:
                    break;
                case 14:
                    break;
                case 16:
                    break;

            }

            return item;
        }

        public override void OnNextPage()
        {
            // The visible flag gates every message box here and chooses between jumping and
            // building a hidden result element; it is false when this runs without the window
            // shown.
            bool visible = _abstraction.ResultElement.Visible;
            // Exactly one row must be selected; otherwise the method returns, showing a message
            // only when visible.
            if (1 != _presentation.ListView.SelectedIndices.Count)
            {
                //比較結果ではない通常のページからの呼び出しではエラー表示しない
                if (visible)
                {
                    MessageBox.Show(_abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_MSG_ONLYSINGLEROW), _abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return;
            }

            foreach (int index in _presentation.ListView.SelectedIndices)
            {
                // Items without a row number in SubItems[0].Tag are skipped.
                if (null != _presentation.ListView.ListViewItemCache[index].SubItems[0].Tag)
                {
                    int order = (int)_presentation.ListView.ListViewItemCache[index].SubItems[0].Tag - 1;

                    // CanNextPageTransition may itself show messages and try to unlock a block
                    // password before answering.
                    if (CanNextPageTransition(order))
                    {
                        int status = IntegerExtension.ToInt(_abstraction.ResultList.At(order)["ResultStatus"]);
                        // Only the statuses listed here go on to the jump or detail handling; any
                        // other status reaches continue and the row is skipped.
                        switch (status)
                        {
                            case 0:
                            case 3:
                            case Status.Equal:
                            case Status.Different:
                            case Status.ComparisonTargetError:
                            case Status.CannotCompare:
                            case Status.ResultValidity:
                            case 14:
                            case Status.BlockStartDataSameCompCountsSame:
                            case Status.MvSameNormalMode:
                            case Status.MvDiffNormalMode:
                            case Status.MvSameExpansionMode:
                            case Status.MvDiffExpansionMode:
                            case Status.MvSameNormalModeRt:
                            case Status.MvDiffNormalModeRt:
                            case Status.MvSameExpansionModeRt:
                            case Status.MvDiffExpansionModeRt:
                            case Status.ProfileAbsolute:
                            case Status.ProfileRelativeOrigin:
                            case Status.ProfileRelativeCurrent:
                            case Status.ProfileRelativeOldCurrent:
                                break;
                            default:         // 既存ベースのステータスの場合
                                continue;
                        }

                        // A visible summary jumps when the row allows it; otherwise, or whenever
                        // hidden, a detail result element is prepared.
                        if (CanJump() && visible)
                        {
                            this.Jump();
                            return;
                        }
                        else
                        {
                            // Any page already opened for this row is closed and its result
                            // element removed before a new one is created.
                            this.DeletePageNo(order);

                            // System data rows stop here, with an informational message only when
                            // visible.
                            if (((SummaryAbstraction)_abstraction).IsProcessSystemData(order))
                            {
                                if (visible)
                                {
                                    MessageBox.Show(_abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_OPEN_SYSTEM_DATA), _abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                                return;
                            }

                            // A null element means no detail window can be built; a message
                            // appears only if the abstraction asks for one and the summary is
                            // visible.
                            IBaseResult resultElement = _abstraction.CreateResultElement(order);

                            if (null == resultElement)
                            {
                                if (((SummaryAbstraction)_abstraction).IsShowMsgNotSupportDetailedVerification(order) && visible)
                                {
                                    MessageBox.Show(_abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_OPEN_WORKWINDOW_NOTSUPPORT), _abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                // A hidden detail element inherits the report folder and both
                                // labels from the summary's own result element.
                                resultElement.Visible = visible;
                                if (false == visible)
                                {
                                    resultElement.ReportFolderPath = _abstraction.ResultElement.ReportFolderPath;
                                    resultElement.SrcLabel = _abstraction.ResultElement.SrcLabel;
                                    resultElement.DestLabel = _abstraction.ResultElement.DestLabel;
                                }

                                // Device comment rows are not opened as a page; the detailed
                                // comparison runs in place instead.
                                if (((SummaryAbstraction)_abstraction).IsDeviceCommentData(order))
                                {
                                    IComparer comparer;
                                    // The comparer is looked up by the new element's ComparerKey,
                                    // and the lookup's return value is not checked before use.
                                    _sProvider.ProvideService<IComparer>(out comparer, resultElement.ComparerKey);

                                    if (resultElement.Visible)
                                    {
                                        using (new WaitCursor())
                                        {
                                            comparer.CompareDetail(((IElement)resultElement).Id);

                                            // When visible, the summary row is updated from the
                                            // element's new CompareResult and the status label is
                                            // refreshed, all under a wait cursor.
                                            this.Update(resultElement, null);

                                            UpdateStatusLabel(_abstraction.ResultElement);
                                        }
                                    }
                                    else
                                    {
                                        // Hidden: only the comparison runs, and the summary list
                                        // is left as it is.
                                        comparer.CompareDetail(((IElement)resultElement).Id);
                                    }
                                    return;
                                }
                                else
                                {
                                    // Every other row opens its detail page with this control
                                    // passed as the last argument.
                                    OpenPage(resultElement, true, this);
                                }
                            }
                        }
                    }
                }
            }
        }

        public virtual void DeletePageNo(int no)
        {
            // Acts only when the abstraction still holds a summary result element for the row: its
            // page is deleted and then the element is removed from the abstraction.
            IBaseResult tmpResult = ((SummaryAbstraction)_abstraction).GetSummaryResultElement(no);
            if (null != tmpResult)
            {
                DeletePage(tmpResult);

                ((SummaryAbstraction)_abstraction).RemoveResultElement(no);
            }
        }

        public virtual bool CanNextPageTransition(int no)
        {
            // Checks run in this order: hardware support, source info, control creator lookup and
            // security lock. The first failing check shows its message and returns false.
            IControlCreator creator;
            IHWInfoProvider hwInfoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);

            //デバイスコメント一覧はRM2-Uでは開かない
            if (false == hwInfoProvider.CanOpenDetailedListVerification(GetPcType()) && ((SummaryAbstraction)_abstraction).IsDetailedListVerificationTarget(no))
            {
                // Shown when the hardware info provider says the current PC type from GetPcType
                // cannot open detailed list verification and this row is such a target.
                MessageBox.Show(_abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_OPEN_WORKWINDOW_NOTSUPPORT_RM2), _abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            //比較元情報が無い場合
            if (VerifyType.NoSourceInfo == _abstraction.ResultElement.VerifyType)
            {
                // Without source information no detail window opens, whatever the row.
                MessageBox.Show(_abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_OPEN_WORKWINDOW_NOSOURCEINFO), _abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            string creatorKey = _abstraction.ResultList.At(no)["ControlCreatorKey"];
            // If no control creator is registered for the key, the transition is allowed without
            // any lock check.
            if (false == _sProvider.ProvideService<IControlCreator>(out creator, creatorKey))
            {
                return true;
            }

            // Only creators that implement ISecurityControlService are checked for locks.
            ISecurityControlService service = creator as ISecurityControlService;
            if (null != service)
            {
                ulong srcId = IntegerExtension.ToULong(_abstraction.ResultList.At(no)["SrcElementId"]);
                ulong dstId = IntegerExtension.ToULong(_abstraction.ResultList.At(no)["DestElementId"]);

                // Either flag set counts as locked; after UnlockBlockPassword the state is fetched
                // again, and the row is refused only if a flag is still set.
                Tuple<bool, bool> lockFlag = service.GetSecurityLockState(srcId, dstId, _abstraction.ResultElement.VerifyType);
                if (lockFlag.Item1 || lockFlag.Item2)
                {
                    // ロックされている場合はブロックパスワード解錠処理実施
                    service.UnlockBlockPassword(srcId, dstId);
                    // 再取得する
                    lockFlag = service.GetSecurityLockState(srcId, dstId, _abstraction.ResultElement.VerifyType);
                    if (lockFlag.Item1 || lockFlag.Item2)
                    {
                        // ブロックパスワード有効時はブロックパスワード機能無効メッセージを表示しない場合あり
                        bool blockPasswordMessageVisible = false;
                        // The message switch is read from the Common option of the first
                        // OptionFolder under the "Project" root, and it stays false when no such
                        // option exists.
                        EntityProvider entityProvider = new EntityProvider();
                        if (null != entityProvider)
                        {
                            IElement[] options = ((IElement)entityProvider.FindRoot("Project")).FindDescendants(Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);
                            if (null != options && 0 != options.Length)
                            {
                                IOption common = options[0].FindChild("Common") as IOption;
                                if (null != common)
                                {
                                    // The option value is cast directly to bool.
                                    blockPasswordMessageVisible = (bool)common["MessagePasswordProtectedVisible"];
                                }
                            }
                        }

                        // ブロックパスワードが解錠処理をキャンセルした状態
                        // 表示しない場合もあり
                        if (blockPasswordMessageVisible)
                        {
                            MessageBox.Show(_abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_OPEN_WORKWINDOW_DENY)
                                          , _abstraction.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME)
                                          , MessageBoxButtons.OK
                                          , MessageBoxIcon.Information);
                        }
                        // A row that remains locked is refused whether or not the message was
                        // shown.
                        return false;
                    }
                }
            }

            return true;
        }

        protected override int FindNextDiff()
        {
            // Returns -1 when more than one row is selected or no matching row follows the
            // selection.
            int nResult = -1;

            int selectCount = _presentation.ListView.SelectedIndices.Count;
            if (1 < selectCount)
            {
                return nResult;
            }

            // A row matches when Status.Summalize followed by Status.ToCategory maps its item.Tag
            // status to category 0.
            Predicate<ListViewItem> match = (ListViewItem p) => 0 == Status.ToCategory(Status.Summalize((int)p.Tag));
            if (selectCount == 0)
            {
                // With nothing selected, the search starts at the first row.
                nResult = _presentation.ListView.ListViewItemCache.FindIndex(match);
            }
            else
            {
                // The search starts after the selection. For example, selecting the last of 4 rows
                // gives start 4, which equals Count, so FindIndex returns -1; a start beyond Count
                // returns early.
                int nStartIndex = _presentation.ListView.SelectedIndices[0] + 1;
                if (_presentation.ListView.ListViewItemCache.Count < nStartIndex)
                {
                    return nResult;
                }
                nResult = _presentation.ListView.ListViewItemCache.FindIndex(nStartIndex, match);
            }

            return nResult;
        }

        protected override int FindPrevDiff()
        {
            int nResult = -1;

            int selectCount = _presentation.ListView.SelectedIndices.Count;
            if (1 < selectCount)
            {
                return nResult;
            }

            Predicate<ListViewItem> match = (ListViewItem p) => 0 == Status.ToCategory(Status.Summalize((int)p.Tag));
            if (selectCount == 0)
            {
                // With nothing selected, the search runs forward from the first row, giving the
                // same result as FindNextDiff.
                nResult = _presentation.ListView.ListViewItemCache.FindIndex(match);
            }
            else
            {
                // The search starts one row above the selection; selecting row 0 gives -1, so it
                // returns at once.
                int nStartIndex = _presentation.ListView.SelectedIndices[0] - 1;
                if (0 > nStartIndex)
                {
                    return nResult;
                }
                // FindLastIndex searches backward from the start index down to row 0.
                nResult = _presentation.ListView.ListViewItemCache.FindLastIndex(nStartIndex, match);
            }

            return nResult;
        }

        public bool OnSimpleVerifyProject(IControl sender, ulong elemId, StreamWriter writer)
        {
            // Writes one line per row as <data type="..." name="...">text</data>, with the name
            // taken from the destination when the source name is empty. Rows of category 0 that
            // compare with a lower-level comparer are opened and compared first.
            bool nErrResult = false;
            try
            {
                IListType list = _abstraction.ResultList;
                for (int i = 0; i < list.GetCount(); ++i)
                {
                    StringBuilder buffer = new StringBuilder();

                    Dictionary<string, string> record = list.At(i);
                    buffer.Append("    <data type=\"" + record["TypeString"] + "\"");

                    if (string.IsNullOrEmpty(record["SrcDataName"]))
                    {
                        buffer.Append(" name=\"" + record["DstDataName"] + "\"");
                    }
                    else
                    {
                        buffer.Append(" name=\"" + record["SrcDataName"] + "\"");
                    }

                    // Any row whose category is not 0 is written at once with its XML result text.
                    if (0 != Status.ToCategory(IntegerExtension.ToInt(record["ResultStatus"])))
                    {
                        buffer.Append(">" +
                            ((SummaryAbstraction)_abstraction).GetXmlResultText(Status.ToCategory(IntegerExtension.ToInt(record["ResultStatus"]))) +
                             "</data>");

                        writer.WriteLine(buffer.ToString());
                    }
                    else if (false == string.IsNullOrEmpty(record["SrcDataName"]) &&
                             false == string.IsNullOrEmpty(record["DstDataName"]))
                    {
                        // Reached only when both names are present and the category is 0; a
                        // category-0 row with either name empty writes no line at all.
                        string comparerKey = record["ComparerKey"];

                        // POU and SFC summary rows are handed to their own detail window, which
                        // writes its rows itself.
                        bool pouTargetFlag = (comparerKey == "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Pou.IPouComparer" ||
                                              comparerKey == "Mileria.GXW3.Controller.Comparison.Managed.Comparers.SfcSummary.ISfcSummaryDataComparer");

                        // 下位比較結果参照のみ処理属性
                        bool ladderTargetFlag = (comparerKey == "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Ladder.ILDDataComparer" ||
                                                 comparerKey == "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram.IStDataComparer" ||
                                                 comparerKey == "Mileria.GXW3.Controller.Comparison.Managed.Comparers.SFC.ISFCDataComparer" ||
                                                 comparerKey == "Mileria.GXW3.Controller.Comparison.Managed.Comparers.FBD.IFBDDataComparer" ||
                                                 comparerKey == "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Label.ILabelDataComparer" ||
                                                 comparerKey == "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Device.Comment.IDeviceCommentDataComparer" ||
                                                 pouTargetFlag);

                        // 含まないものは対象外
                        if (false == ladderTargetFlag)
                        {
                            // Comparer keys outside this set are written directly without opening
                            // anything.
                            buffer.Append(">" +
                                ((SummaryAbstraction)_abstraction).GetXmlResultText(Status.ToCategory(IntegerExtension.ToInt(record["ResultStatus"]))) +
                                 "</data>");

                            writer.WriteLine(buffer.ToString());
                        }
                        else
                        {
                            // プロジェクト比較一覧の任意の行を選択
                            _presentation.ListView.SelectedIndices.Clear();
                            // Selecting just this row lets OnNextPage act on it, creating and
                            // comparing its detail result.
                            _presentation.ListView.SelectedIndices.Add(i);

                            // 下位画面を開き、詳細比較を行う
                            this.OnNextPage();

                            if (pouTargetFlag)
                            {
                                // 下位画面に同じ処理を行わせる
                                ulong pouResultElementId = IntegerExtension.ToULong(list.At(i)["ResultElementId"]);
                                // The child window gets the same command with the same writer, so
                                // its lines land in the same output and no line is written here
                                // for this row.
                                sender.SendCommand(new Command("OnSimpleVerifyProject", this, pouResultElementId, writer));
                            }
                            else
                            {
                                // The record is read again because OnNextPage may have changed the
                                // row's status.
                                record = list.At(i);
                                ulong resultElementId = IntegerExtension.ToULong(record["ResultElementId"]);
                                using (EntityProvider entityProvider = new EntityProvider())
                                {
                                    IBaseResult resultElement = (IBaseResult)entityProvider.FindElement(resultElementId);
                                    // A report path that exists adds a report attribute; otherwise
                                    // the line reads Error and the error flag is set.
                                    if (File.Exists(resultElement.ReportFolderPath))
                                    {
                                        buffer.Append(" report=\"" + resultElement.ReportFolderPath + "\"");
                                        buffer.Append(">" +
                                            ((SummaryAbstraction)_abstraction).GetXmlResultText(Status.ToCategory(IntegerExtension.ToInt(record["ResultStatus"]))) +
                                             "</data>");
                                    }
                                    else
                                    {
                                        buffer.Append(">Error</data>");
                                        nErrResult = true;
                                    }
                                }

                                writer.WriteLine(buffer.ToString());
                            }
                        }
                    }
                }
            }
            catch
            {
                //例外を起こしても抜ける
                return false;
            }

            // The error flag is checked outside the try block, so the plain Exception reaches the
            // caller after every line has been written.
            if (true == nErrResult)
            {
                //例外起こして終了する
                throw new System.Exception();
            }

            return true;
        }

        public bool OnUpdateVerifyResult(IControl sender, ulong elemId, ulong srcElementId, ulong dstElementId, int compareResult)
        {
            // Looks for the row with matching source and destination ids and category 0 or 768,
            // applies compareResult to it, and otherwise asks child windows to do the same.
            bool ret = false;
            try
            {
                IListType list = _abstraction.ResultList;
                for (int i = 0; i < list.GetCount(); ++i)
                {
                    StringBuilder buffer = new StringBuilder();

                    Dictionary<string, string> record = list.At(i);
                    if (IntegerExtension.ToULong(record["SrcElementId"]) == srcElementId && IntegerExtension.ToULong(record["DestElementId"]) == dstElementId)
                    {
                        // A row with matching ids but another category is skipped and the search
                        // goes on.
                        if (0 == Status.ToCategory(IntegerExtension.ToInt(record["ResultStatus"])) ||
                            (768 == Status.ToCategory(IntegerExtension.ToInt(record["ResultStatus"]))))
                        {
                            //自動補正で一致状態となることを見越し一致した場合でも状態考慮し更新
                            if (IntegerExtension.ToInt(record["ResultStatus"]) != compareResult)
                            {
                                // If the stored status differs, the element's CompareResult is set
                                // and passed to Update, which may remove the row when the result
                                // is Same.
                                IBaseResult element = _abstraction.GetResultElement(i);
                                if (null != element)
                                {
                                    element.CompareResult = compareResult;
                                    this.Update(element, null);
                                    UpdateNotify(_abstraction.ResultElement);
                                    UpdateStatusLabel(_abstraction.ResultElement);
                                }
                            }

                            // A found row returns true even when its status was already equal and
                            // nothing changed.
                            ret = true;
                            break;
                        }
                    }
                }
                // If no row here matched, each row that has a summary result element forwards the
                // command to its window, stopping at the first that returns true.
                if (false == ret)
                {
                    for (int i = 0; i < list.GetCount() && false == ret; ++i)
                    {
                        IBaseResult element = ((SummaryAbstraction)_abstraction).GetSummaryResultElement(i);
                        if (null != element)
                        {
                            ulong createWindowId = IntegerExtension.ToULong(list.At(i)["ResultElementId"]);
                            ret = (bool)sender.SendCommand(
                                new Command("OnUpdateVerifyResult", this, createWindowId, srcElementId, dstElementId, compareResult)
                                );
                        }
                    }
                }
            }
            catch
            {
                // Any exception during the search or the forwarding makes the method return false.
                return false;
            }

            return ret;
        }

        protected virtual void ClearCache()
        {


        }

        #endregion

        /// <summary>
        /// The CPU type of the open project (0 when no project is open).
        /// </summary>
        protected int GetPcType()
        {
            // CanNextPageTransition passes this value to the hardware check; only the first
            // Project descendant found under the "Project" root is used.
            IElement[] projects = ((IElement)new EntityProvider().FindRoot("Project")).FindDescendants(Entity.Managed.Base.ProjectInfo.Project.Types.Project);
            Entity.Managed.Base.ProjectInfo.Project.IProject project = (null != projects && 0 != projects.Length) ? projects[0] as Entity.Managed.Base.ProjectInfo.Project.IProject : null;
            return (null != project) ? project.PCType : 0;
        }
    }
}
