/*
 * Supplies the data side of a parameter comparison list: it holds the comparison result element,
 * exposes the record key names that element carries, builds localized column headers, the
 * result-text map and header pairs, and produces the status label, jump strings and CSV export.
 * The control must call Initialize with the result element before anything else, because every key
 * property reads through that element. After drawing, the control calls SetStatusText, and for
 * each row it reaches MakeJumpInfo through its jump-string builder. The 1024-row cap defined here
 * is shared by the control's drawing loop and the status count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed;

using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Common = Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    public class MotionParameterDataAbstraction : ListAbstraction
    {
        /// <summary>
        /// Released and set to null by Dispose when disposing is true.
        /// </summary>
        protected Image _icon;
        /// <summary>
        /// Makes Dispose run its body once; later calls return at once.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Set only through ResultElement. Every key property below reads through it, so they throw
        /// until it holds an IParameterResult.
        /// </summary>
        protected IParameterResult _ResultElement;

        /// <summary>
        /// Cap on shown rows: the control stops adding list items at index 1024, and SetStatusText
        /// clamps its count to this value.
        /// </summary>
        public int CompareResultCountMax { get { return 1024; } }

        public virtual Image Icon
        {
            get;
        }

        /// <summary>
        /// Each of these properties returns a key name taken from the result element, not a row
        /// value. The control uses them to index the per-row dictionaries of ResultList, as in
        /// record[SrcElementID].
        /// </summary>
        public string CategoryName
        {
            get
            {
                return _ResultElement.CategoryNameKey;
            }
        }
        public string GroupName
        {
            get
            {
                return _ResultElement.GroupNameKey;
            }
        }
        public string ItemName
        {
            get
            {
                return _ResultElement.ItemNameKey;
            }
        }
        public string ResultStatus
        {
            get
            {
                return _ResultElement.ResultStatusKey;
            }
        }
        public string SrcElementID
        {
            get
            {
                return _ResultElement.SrcElementIDKey;
            }
        }
        public string TreeElementID
        {
            get
            {
                return _ResultElement.TreeViewIDKey;
            }
        }
        public string RowNo
        {
            get
            {
                return _ResultElement.RowNoKey;
            }
        }
        public string SrcChildElementID
        {
            get
            {
                return _ResultElement.SrcChildElementIDKey;
            }
        }
        public string SrcNodeID
        {
            get
            {
                return _ResultElement.SrcNodeIDKey;
            }
        }

        public string SrcItemID
        {
            get
            {
                return _ResultElement.SrcItemIDKey;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MotionParameterDataAbstraction()
        {
            // The headers, result texts and status label all read from this table.
            _stringTable = StringTable.CreateStringTable<MotionParameterDataAbstraction>(this);
        }

        /// <summary>
        /// The as cast stores null for a result that is not an IParameterResult, which makes the
        /// key properties and Initialize fail later.
        /// </summary>
        public override
        IBaseResult ResultElement
        {
            get { return _ResultElement; }
            set { _ResultElement = value as IParameterResult; }
        }

        /// <summary>
        /// 比較リストのヘッダ
        /// </summary>
        /// <returns></returns>
        public override List<string> GetColumnHeaders()
        {
            // Five headers, in the order the control fills each row's cells: type, group,
            // category, item and result text.
            return new List<string>(new[] { _stringTable.GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_TYPE),
                                                    _stringTable.GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_GRPUP),
                                                    _stringTable.GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_CATEGORY),
                                                    _stringTable.GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_ITEM),
                                                    _stringTable.GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_RESULT) });
        }

        /// <summary>
        /// 比較結果のヘッダ情報
        /// </summary>
        /// <param name="e"></param>
        public override void Initialize(IBaseResult e)
        {
            // Must come first: the map and header list below are written onto the element this
            // assignment stores.
            ResultElement = e;
            // Keys are the integer value of each ParameterResult written as decimal text, and each
            // maps to its localized result text.
            Dictionary<string, string> responseMessageMap = new Dictionary<string, string>();
            responseMessageMap[((int)ParameterResult.DIFF).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_DIFF);
            responseMessageMap[((int)ParameterResult.ONLY_SRC).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_ONLY_SRC);
            responseMessageMap[((int)ParameterResult.ONLY_DEST).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_ONLY_DEST);
            responseMessageMap[((int)ParameterResult.COMMON).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_COMMON);
            responseMessageMap[((int)ParameterResult.UNKNOWN).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_UNKNOWN);
            responseMessageMap[((int)ParameterResult.ALL_COMMON).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_ALL_COMMON);
            _ResultElement.ResultMessageMap = responseMessageMap;

            // Each pair holds a record key name from the result element and its localized column
            // label. The type column has no pair here.
            List<Tuple<string, string>> infoTuple = new List<Tuple<string, string>>();
            infoTuple.Add(new Tuple<string, string>(GroupName, GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_GRPUP)));
            infoTuple.Add(new Tuple<string, string>(CategoryName, GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_CATEGORY)));
            infoTuple.Add(new Tuple<string, string>(ItemName, GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_ITEM)));
            infoTuple.Add(new Tuple<string, string>(ResultStatus, GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_RESULT)));
            _ResultElement.HeaderList = infoTuple;
        }

        /// <summary>
        /// 文言取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string GetString(int id)
        {
            // Casts the id and hands it to the GXW3StringID overload.
            return GetString((GXW3StringID)id);
        }

        /// <summary>
        /// スクロールヘッダの文言更新
        /// </summary>
        public override void SetStatusText()
        {
            int DiffCount = 0;
            string strScrollLabel;

            for (int i = 0; i < ResultList.GetCount(); i++)
            {
                // Counts every row whose ParameterResult is neither COMMON nor ALL_COMMON, over
                // the whole list and not only the rows shown.
                if ((ParameterResult)ResultList.At(i)["ParameterResult"].ToInt() != ParameterResult.COMMON && (ParameterResult)ResultList.At(i)["ParameterResult"].ToInt() != ParameterResult.ALL_COMMON)
                {
                    DiffCount++;
                }
            }
            // Default status format, replaced below when the count exceeds the cap.
            strScrollLabel = GetString(Common.StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE);
            // Above the cap the limit-over message is used and the count is clamped. For example,
            // 1500 differing rows give that message formatted with 1024, while exactly 1024 keeps
            // the normal message.
            if (CompareResultCountMax < DiffCount)
            {
                strScrollLabel = GetString(Common.StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE_LIMIT_OVER);
                DiffCount = CompareResultCountMax;
            }

            // The chosen format string receives the count as its first argument.
            ResultElement.StatusLabel = string.Format(strScrollLabel, DiffCount);
        }


        /// <summary>
        /// CSV保存
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool ExportCsv(string path)
        {
            // The provider is created for this call only and disposed when SaveElement returns;
            // its bool result is passed through unchanged.
            using (EntityProvider entity = new EntityProvider())
            {
                return entity.SaveElement(path, _ResultElement);
            }
        }

        /// <summary>
        /// 共通の文言ID
        /// </summary>
        /// <param name="resId"></param>
        /// <returns></returns>
        public string GetCommonString(int resId)
        {
            // The control uses this for its message box titles.
            return _stringTable.GetString((GXW3StringID)resId);
        }

        /// <summary>
        /// ジャンプ情報文字列取得
        /// </summary>
        /// <param name="ElementID"></param>
        /// <param name="TreeElementID"></param>
        /// <param name="RowNo"></param>
        /// <returns></returns>
        public string MakeJumpInfo(UInt64 ElementID, UInt64 TreeElementID, int RowNo)
        {
            // An empty string means one of the ids was not found, and the control turns that into
            // its cannot-jump case.
            string JumpInfo = "";
            // Both ids are checked inside one provider, which is disposed before the string is
            // built.
            using (EntityProvider entity = new EntityProvider())
            {
                // 要素ID、ツリー要素IDを検索
                if (entity.FindElement(ElementID) == null ||
                    entity.FindElement(TreeElementID) == null)
                {
                    return JumpInfo;
                }
            }

            // Row numbers -1 and -2 give fixed strings that carry no ids. Any other row number
            // builds a full string: ElementID 5, TreeElementID 7 and RowNo 3 give ID=5, a tab,
            // PI=ID=7,RowNo=3, a tab, then T=Reference.
            if (RowNo == -1)
            {
                JumpInfo = "\tPI=ResultOnly=Right";
            }
            else if (RowNo == -2)
            {
                JumpInfo = "\tPI=ResultOnly=Left";
            }
            else
            {
                JumpInfo = @"ID=" + ElementID.ToString() + "\tPI=ID=" + TreeElementID.ToString() + @",RowNo=" + RowNo.ToString() + "\tT=Reference";
            }

            return JumpInfo;
        }

        /// <summary>
        /// 開放処理を行います
        /// </summary>
        /// <param name="disposing">Disposeメソッドから呼ばれた場合は<c>true</c></param>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            // The icon is released only on the Dispose path, not when disposing is false.
            if (disposing)
            {
                if (_icon != null)
                {
                    _icon.Dispose();
                    _icon = null;
                }
            }

            // Base cleanup runs even when disposing is false, and the flag is set only after it.
            base.Dispose(disposing);

            _disposed = true;
        }
    }
}
