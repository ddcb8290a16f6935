/*
 * Drives a virtual WinForms list view that shows parameter comparison rows and jumps from a chosen
 * row to its source. InitialUpdate wires events, adds the abstraction's column headers and
 * initializes it with the result. DrawListView then asks the comparer service for the detailed
 * comparison, turns up to 1024 ResultList records into cached list items and updates the status
 * label. Each item keeps its result value in Tag and a jump string in its first sub-item's Tag.
 * Jump and OnNextPage read these back, and JumpByIndex tells a null jump string from an empty one
 * when reporting why no jump happens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using StringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;
using Mileria.GXW3.Utility.Managed;

using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Action.Managed;
using Common = Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    public class MotionParameterDataControl<TPresentation, TAbstraction>
    : ListControl<ListPresentation, TAbstraction>, IBaseControl
    where TPresentation : ListPresentation, new()
    where TAbstraction : MotionParameterDataAbstraction, new()
    {
        private UInt64 SrcElementId;
        public override Image Icon
        {
            get
            {
                // Delegates to the abstraction, so the icon comes from whatever the abstraction
                // type provides.
                return _abstraction.Icon;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MotionParameterDataControl() { }

        /// <summary>
        /// 初期描画
        /// </summary>
        /// <param name="e"></param>
        /// <param name="colorFont"></param>
        public override void InitialUpdate(IBaseResult e, IColorFontInfo colorFont)
        {
            // Columns and event handlers are added before the first draw. The layout is suspended
            // so that filling the cache and resizing the columns lay out only once.
            InitialCreateControls(e);
            SrcElementId = e.SrcId;
            Initialize(null, null);
            _abstraction.Initialize(e);
            _abstraction.UpdateColorFont(colorFont);
            _presentation.ContextMenuStrip = FrameContextMenu;
            _presentation.ListView.LostFocus += OnLostFocus;
            _presentation.ListView.SuspendLayout();
            DrawListView();
            // Sizes each column to its header text rather than to the cell contents.
            _presentation.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            _presentation.ListView.ResumeLayout(false);
            _presentation.ListView.PerformLayout();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="e"></param>
        protected override void InitialCreateControls(IBaseResult e)
        {
            Initialize(null, null);
            _abstraction.Initialize(e);
            // Intended to be called once per presentation, because each call adds these handlers
            // and all five columns again.
            _presentation.NextPage += OnNextPage;
            _presentation.ListView.MouseUp += OnMouseUp;
            foreach (string header in _abstraction.GetColumnHeaders())
            {
                _presentation.ListView.Columns.Add(header);
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="e"></param>
        /// <param name="colorFont"></param>
        public override void Update(IBaseResult e, IColorFontInfo colorFont)
        {
            // The e argument is not read; the redraw uses the result the abstraction already
            // holds.
            _abstraction.UpdateColorFont(colorFont);
            _presentation.ListView.SuspendLayout();
            DrawListView();
            _presentation.ListView.ResumeLayout(false);
            _presentation.ListView.PerformLayout();
        }

        /// <summary>
        /// 比較結果詳細情報をリストに表示する
        /// </summary>
        protected override void DrawListView()
        {
            _presentation.ListView.Font = _abstraction.Font;
            var response = _abstraction.ResultElement;
            IComparer comparer;
            // Looks up the comparer registered under the result's key and recomputes the detail
            // for the result id on every draw.
            _sProvider.ProvideService<IComparer>(out comparer, response.ComparerKey);
            response.CompareResult = comparer.CompareDetail(response.Id);

            // The cache is rebuilt from scratch. VirtualListSize is set from its count at the end,
            // so the two stay in step.
            _presentation.ListView.ListViewItemCache.Clear();
            IListType comparisonResultList = _abstraction.ResultList;
            for (int i = 0; i < comparisonResultList.GetCount(); i++)
            {
                // Stops after CompareResultCountMax rows, counting every row including common
                // ones, so with 2000 records only indices 0 to 1023 appear.
                if (_abstraction.CompareResultCountMax <= i)
                {
                    break;
                }
                var info = _abstraction.ResultList.At(i);
                int resultValue = info["ParameterResult"].ToInt();

                // Cell order matches GetColumnHeaders: type, group, category, item and the
                // localized result text.
                ListViewItem diffListItem = new ListViewItem(new[]
                {
                    info["FuncKind"],
                    GetGroupName(info),
                    info["ParameterCategory"],
                    info["ParameterItem"],
                    _abstraction.GetResultText(resultValue)
                });
                diffListItem.UseItemStyleForSubItems = true;
                // Jump reads this raw result value back from the cache so it can skip ALL_COMMON
                // rows.
                diffListItem.Tag = resultValue;
                // JumpByIndex reads the jump string from here; a null value and an empty value
                // lead to different messages.
                diffListItem.SubItems[0].Tag = GetJumpString(info);
                // The item returned by DrawRowColor replaces the local one before caching.
                diffListItem = DrawRowColor(diffListItem);
                _presentation.ListView.ListViewItemCache.Add(diffListItem);
            }

            // The status text is computed after the list is built, from the full ResultList rather
            // than the capped cache.
            _abstraction.SetStatusText();
            _presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;
        }

        /// <summary>
        /// ジャンプ可能か判定
        /// </summary>
        /// <returns></returns>
        public override bool CanJump()
        {
            // Only a single selection can jump; no selection or several selected rows give false.
            if (_presentation.ListView.SelectedIndices.Count == 1)
            {
                int diffIndex = _presentation.ListView.SelectedIndices[0];
                var info = _abstraction.ResultList.At(diffIndex);

                // Rows whose result is ONLY_DEST or ALL_COMMON report false; any other value,
                // including UNKNOWN, reports true.
                int resultValue = info[_abstraction.ResultStatus].ToInt();

                if (resultValue == (int)ParameterResult.ONLY_DEST || resultValue == (int)ParameterResult.ALL_COMMON)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// ジャンプ処理
        /// </summary>
        public override void Jump()
        {
            // Zero or several selected rows show the single-row message and do nothing else.
            if (_presentation.ListView.SelectedIndices.Count != 1)
            {
                // メッセージボックスを表示する
                MessageBox.Show(_abstraction.GetString(StringID.IDS_MSG_ONLYSINGLEROW),
                                    _abstraction.GetCommonString(Common.StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information,
                                    MessageBoxDefaultButton.Button1);
                return;
            }

            int diffIndex = _presentation.ListView.SelectedIndices[0];
            // Reads the value DrawListView stored in the cached item's Tag. ALL_COMMON rows return
            // quietly, without a message.
            int resultValue = (int)_presentation.ListView.ListViewItemCache[diffIndex].Tag;
            if (resultValue == (int)ParameterResult.ALL_COMMON)
            {
                return;
            }
            JumpByIndex(diffIndex);
            return;
        }

        /// <summary>
        /// 次へ ボタンを押下
        /// </summary>
        public override void OnNextPage()
        {
            // Performs the same jump as the command, with the same selection checks.
            Jump();
        }

        protected override void OnMouseUp(object sender, MouseEventArgs e)
        {
        }

        protected override void OnLostFocus(object sender, EventArgs e)
        {
            // Hides the context menu when the list loses focus.
            _presentation.ContextMenuStrip.Hide();
        }

        /// <summary>
        /// ジャンプ情報文字列取得
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        protected virtual string GetJumpString(Dictionary<string, string> record)
        {
            // Three outcomes. DIFF, COMMON and ONLY_SRC rows whose ids resolve get a jump string.
            // ONLY_DEST and ALL_COMMON rows get an empty string. Any other result, a missing key
            // or an unresolved id gives null.
            string JumpInfo = null;
            try
            {
                int ItemResult = record[_abstraction.ResultStatus].ToInt();
                switch ((ParameterResult)ItemResult)
                {
                    case ParameterResult.DIFF:
                    case ParameterResult.COMMON:
                    case ParameterResult.ONLY_SRC:
                        UInt64 ElementID = 0;
                        UInt64 TreeElementID = 0;
                        // A failed parse leaves 0, and that 0 is passed to MakeJumpInfo as the id.
                        UInt64.TryParse(record[_abstraction.SrcElementID], out ElementID);
                        UInt64.TryParse(record[_abstraction.TreeElementID], out TreeElementID);
                        JumpInfo = _abstraction.MakeJumpInfo(ElementID, TreeElementID, record[_abstraction.RowNo].ToInt());
                        // An empty string from MakeJumpInfo means an id was not found. Turning it
                        // into null makes JumpByIndex show the cannot-jump message rather than the
                        // no-data one.
                        if (string.IsNullOrEmpty(JumpInfo))
                        {
                            JumpInfo = null;
                        }
                        break;
                    case ParameterResult.ONLY_DEST:
                    case ParameterResult.ALL_COMMON:
                        JumpInfo = string.Empty;
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception)
            {
                JumpInfo = null;
            }
            return JumpInfo;
        }

        /// <summary>
        /// ジャンプ実行
        /// </summary>
        /// <param name="index"></param>
        public void JumpByIndex(int index)
        {
            string szJumpInfo = (string)_presentation.ListView.Items[index].SubItems[0].Tag;
            if (String.IsNullOrEmpty(szJumpInfo))
            {
                string message;
                // Null (a row that cannot be resolved) gets the cannot-jump message; empty
                // (ONLY_DEST or ALL_COMMON) gets the no-data message.
                if (szJumpInfo == null)
                {
                    message = _abstraction.GetString(StringID.IDS_MSG_CANTJUMP);
                }
                else
                {
                    message = _abstraction.GetString(StringID.IDS_MSG_CANTJUMP_NODATA);
                }

                MessageBox.Show(message,
                                    _abstraction.GetCommonString(Common.StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information,
                                    MessageBoxDefaultButton.Button1);

                // Focus returns to the list once the message box closes.
                _presentation.ListView.Focus();
                return;
            }

            JumpOnJumpAction(szJumpInfo);
        }

        private void JumpOnJumpAction(string szJumpInfo)
        {
            try
            {
                // A new provider resolves the jump action for each jump.
                ServiceProvider serviceProvider = new ServiceProvider();
                IJumpAction jumpAction;
                serviceProvider.ProvideService<IJumpAction>(out jumpAction);//ジャンプ
                jumpAction.Jump(szJumpInfo);
            }
            catch (ActionApplicationException)
            {

            }
            catch (ActionSystemException)
            {

            }
        }

        /// <summary>
        /// グループ名取得
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        protected virtual string GetGroupName(Dictionary<string, string> record)
        {
            // Virtual so a derived control can fill the group column differently. A record without
            // a ParameterGroup key throws here.
            return record["ParameterGroup"];
        }

        /// <summary>
        /// 開放処理を行います
        /// </summary>
        /// <param name="disposing">Disposeメソッドから呼ばれた場合は<c>true</c></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
