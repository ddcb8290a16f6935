/*
 * Draws the operation profile comparison list. DrawListView reruns the detailed comparison through
 * the comparer found by the result's ComparerKey, then turns at most 1001 records into cached list
 * view items whose count sets the virtual list size. Each item keeps its result code in Tag, which
 * DrawRowColor reads, and a jump string in its first subitem's Tag. InitialUpdate must run first;
 * Update later refreshes colors and redraws without reinitializing.
 */
using System;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.User;

using System.Drawing;

using System.Collections;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    public class OperateProfileDataControl<TPresentation, TAbstraction> : MotionParameterDataControl<ListPresentation, OperateProfileDataAbstraction>
        where TPresentation : ListPresentation, new()
        where TAbstraction : OperateProfileDataAbstraction, new()
    {
        /// <summary>
        /// Set from the result's source ID in InitialUpdate. Inside GetJumpString, a local of the
        /// same name hides it.
        /// </summary>
        private UInt64 SrcElementId;

        public override Image Icon { get { return _abstraction.Icon; } }

        public OperateProfileDataControl() { }

        #region internal function

        // ジャンプ名の決定
        protected override String GetJumpString(System.Collections.Generic.Dictionary<String, String> record)
        {
            // Null means a jump could not be built or the status is not handled below, while
            // String.Empty marks rows that cannot jump.
            String szJump = null;

            try
            {
                Int32 szResult = record[_abstraction.ResultStatus].ToInt();
                switch (szResult)
                {
                    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.Retention:
				    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.Deletion:
                        UInt64 SrcElementId = 0;
                        String ItemId = "";
                        String SubInfo = "";

                        String SrcElementIdStr;
                        // TryGetValue keeps missing keys from throwing: a missing source element
                        // ID stays 0, and a missing item or node ID leaves null.
                        if(record.TryGetValue(_abstraction.SrcElementID, out SrcElementIdStr))
                        {
                            UInt64.TryParse(SrcElementIdStr, out SrcElementId);
                        }
                        record.TryGetValue(_abstraction.SrcItemID, out ItemId);
                        record.TryGetValue(_abstraction.SrcNodeID, out SubInfo);
                         
                        //　座標位置を持ってる場合は、座標情報
                        if (null != SubInfo)
                        {
                            // A node ID that is present means a grid coordinate, so the form
                            // taking item IDs plus coordinates is used. Otherwise the item ID is
                            // parsed, with null or non-numeric text giving 0.
                            szJump = _abstraction.MakeJumpInfo(SrcElementId, ItemId, SubInfo);
                        }
                        else
                        {
                            UInt64 ItemIdNum;
                            UInt64.TryParse(ItemId, out ItemIdNum);
                            szJump = _abstraction.MakeJumpInfo(SrcElementId, ItemIdNum);
                        }

                        if (String.IsNullOrEmpty(szJump))
                        {
                            szJump = null;
                        }
                        break;

				    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.Different:
                        // ジャンプ不可なので、空白を指定
                        szJump = String.Empty;
                        break;
                    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.Addition:
                    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.AllCommon:
                        // ジャンプ不可なので、空白を指定
                        szJump = String.Empty;
                        break;

                    case (Int32)Entity.Managed.Base.Comparison.eResultMessage.CountOver:
                        // 件数オーバー時は、ジャンプ不可なので、空白を指定
                        szJump = String.Empty;
                        break;
                }
            }
            catch (System.Exception )
            {
                // An exception, such as a record without the result status key, yields null.
                szJump = null;
	        }

            return szJump;
        }

        protected override void DrawListView()
        {
            Entity.Managed.Base.Comparison.IBaseResult result = _abstraction.ResultElement;

            // 比較処理コントローラーを作成、比較を実行する
            Controller.Comparison.Managed.Comparers.IComparer comparer;
            // The comparer is looked up and run again on every draw, including each Update, and
            // its output replaces result.CompareResult.
            _sProvider.ProvideService(out comparer, result.ComparerKey);
            result.CompareResult = comparer.CompareDetail(result.Id);

            _presentation.ListView.ListViewItemCache.Clear();

            // リストアイテム追加
            IListType resultList = _abstraction.ResultList;
            for (Int32 i = 0; i < resultList.GetCount(); i++)
            {
                // Stops once the index reaches 1001, so with 1500 records only indices 0 to 1000
                // are cached.
                if ((_abstraction.CompareResultCountMax + 1) <= i)
                {
                    break;
                }

                Dictionary<String, String> record = _abstraction.ResultList.At(i);
                Int32 result2 = record["ParameterResult"].ToInt();

                // All-common and count-over rows leave the first column blank, and other rows show
                // the result title there.
                String val1 = (Int32)Entity.Managed.Base.Comparison.eResultMessage.AllCommon == result2 || (Int32)Entity.Managed.Base.Comparison.eResultMessage.CountOver == result2 ? "" : result.Title;
                ListViewItem item = new ListViewItem(new String[]{ val1, 
                                    record["ParameterItem"],  
                                    record["ParameterSrcItemValue"],  
                                    record["ParameterDestItemValue"], 
                                    _abstraction.GetResultText(result2)});
                item.UseItemStyleForSubItems = true;
                // Tag must hold the boxed Int32 result code before DrawRowColor runs, because
                // DrawRowColor unboxes it.
                item.Tag = result2;
                item.SubItems[0].Tag = GetJumpString(record);
                item = this.DrawRowColor(item);

                _presentation.ListView.ListViewItemCache.Add(item);
            }

            // Updates the status bar after the rows are built; its count is capped separately at
            // 1000.
            _abstraction.SetStatusText();

            // Set after the cache is filled, so the virtual list size equals the number of cached
            // items.
            _presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;
        }
        #endregion

        public override void InitialUpdate(IBaseResult e, IColorFontInfo colorFont)
        {
            // Order matters here. Controls are created first, then the abstraction builds its
            // message map and headers, and colors and font are set before DrawListView needs them.
            InitialCreateControls(e);

            SrcElementId = e.SrcId;

            // Passes null to the base Initialize; the result element reaches the abstraction on a
            // later line instead.
            base.Initialize(null, null);

            _abstraction.Initialize(e);

            _abstraction.UpdateColorFont(colorFont);

            _presentation.ListView.Font = _abstraction.Font;

            _presentation.ContextMenuStrip = base.FrameContextMenu;
            _presentation.ListView.LostFocus += new EventHandler(OnLostFocus);
            _presentation.ListView.SuspendLayout();

            DrawListView();

            _presentation.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            _presentation.ListView.ResumeLayout(false);
            _presentation.ListView.PerformLayout();
        }
        public override void Update(IBaseResult e, IColorFontInfo colorFont)
        {
            //  フォント色取得
            _abstraction.UpdateColorFont(colorFont);

            // The redraw reuses the message map and headers built in InitialUpdate; only colors
            // and font are refreshed first.
            DrawListView();

            _presentation.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (ParentControl != null)
            {
                ParentControl.Update(e, colorFont);
            }
        }

        // リストの行色設定
        protected override System.Windows.Forms.ListViewItem DrawRowColor(System.Windows.Forms.ListViewItem item)
        {
            item = base.DrawRowColor(item);

            // Count-over rows drop any highlight the base applied and use the normal colors, and
            // every row then gets the abstraction's font.
            if ((int)item.Tag == (int)Entity.Managed.Base.Comparison.eResultMessage.CountOver)
            {
                item.BackColor = _abstraction.NormalBackColor;
                item.ForeColor = _abstraction.NormalTextColor;
            }

            item.Font = _abstraction.Font;
            return item;
        }

        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
        }
    }
}
