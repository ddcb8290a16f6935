/*
 * Holds the display rules for operation profile comparison results: localized column headers, the
 * map from result codes to messages, the status bar count, and the jump strings used when a row's
 * icon is clicked. Initialize must run before rows are drawn, because it installs the message map
 * that GetResultText reads along with the header list. A fixed limit of 1000 caps the status count
 * and is written into the count-over message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    /// <summary>
    /// 作動プロファイルデータ アブストラクション基底クラス。
    /// </summary>
    public class OperateProfileDataAbstraction : MotionParameterDataAbstraction
    {
        #region IPresentation メンバ(override)
        // 比較結果表示件数最大値取得（固定値）
        public Int32 CompareResultCountMax
        {
            // Fixed limit of 1000. SetStatusText never reports more than this, and the control
            // stops adding rows once the index passes 1000.
            get { return 1000; }
        }

        public override Image Icon
        {
            get
            {
                // The bitmap is built once from the OperateProfileDataIcon resource, which is
                // disposed after conversion.
                if (_icon == null)
                {
                    using (Icon icon = Properties.Resources.OperateProfileDataIcon)
                    {
                        _icon = icon.ToBitmap();
                    }
                }
                return _icon;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public OperateProfileDataAbstraction()
        {
            _stringTable = StringTable.CreateStringTable<OperateProfileDataAbstraction>(this);
        }

        // オーバーライド
        #region MotionParameterDataAbstraction メンバ(abstract)

        // ヘッダの表示内容設定
        public override List<string> GetColumnHeaders()
        {
            // Five localized titles in display order: parameter kind, parameter item, source
            // value, destination value and comparison result.
            return new List<String>(new String[] {  _stringTable.GetString(GXW3StringID.IDS_PARAM_KIND),      // 項目
                                                 _stringTable.GetString(GXW3StringID.IDS_PARAM_ITEM),      // パラメータ
                                                 _stringTable.GetString(GXW3StringID.IDS_PARAM_SRC),      // 比較元
                                                 _stringTable.GetString(GXW3StringID.IDS_PARAM_DEST),     // 比較先
                                                 _stringTable.GetString(GXW3StringID.IDS_COMPARE_RESULT)  // 比較結果
                                                 });
        }

        #endregion

        #region ListAbstraction メンバ(override)

        /// <summary>
        /// オーバーライドメソッド：初期化処理。
        /// ※比較処理で、メッセージを取って、初期化する必要があるため、オーバーライド設定
        /// </summary>
        /// <param name="e"></param>
        public override void Initialize(IBaseResult e)
        {
            ResultElement = e;

            //比較結果メッセージの設定
            Dictionary<String, String> resultMessageMap = new Dictionary<String, String>();
            // Keys are the result codes written as decimal text, which is exactly the key
            // GetResultText builds with result.ToString().
            resultMessageMap[((int)Entity.Managed.Base.Comparison.eResultMessage.Retention).ToString()] = GetString(GXW3StringID.IDS_KEEP);
            resultMessageMap[((int)Entity.Managed.Base.Comparison.eResultMessage.Deletion).ToString()] = GetString(GXW3StringID.IDS_REMOVE);
            resultMessageMap[((int)Entity.Managed.Base.Comparison.eResultMessage.Different).ToString()] = GetString(GXW3StringID.IDS_DIFFERENT);
            resultMessageMap[((int)Entity.Managed.Base.Comparison.eResultMessage.Addition).ToString()] = GetString(GXW3StringID.IDS_ADD);
            resultMessageMap[((int)Entity.Managed.Base.Comparison.eResultMessage.Number).ToString()] = GetString(GXW3StringID.IDS_NUMBER);

            // The all-common and count-over messages come from the shared common string table, not
            // from this class's own table.
            resultMessageMap[((int)Entity.Managed.Base.Comparison.eResultMessage.AllCommon).ToString()] = GetCommonString(Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_ALL_COMMON);
            // The count-over message has the limit, 1000, formatted into it.
            resultMessageMap[((int)Entity.Managed.Base.Comparison.eResultMessage.CountOver).ToString()] = String.Format(GetCommonString(Resource.Common.StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE_LIMIT_OVER), CompareResultCountMax);

            _ResultElement.ResultMessageMap = resultMessageMap;

            //リストのヘッダ設定
            List<Tuple<String, String>> list = new List<Tuple<String, String>>();
            // Each pair links a record field name to its localized column title. ParameterItem,
            // ParameterSrcItemValue, ParameterDestItemValue and ParameterResult are also the keys
            // the control reads when it draws rows.
            list.Add(new Tuple<String, String>("ParameterGroup", GetString(GXW3StringID.IDS_PARAM_KIND)));	// パラメータグループ
            list.Add(new Tuple<String, String>("ParameterItem", GetString(GXW3StringID.IDS_PARAM_ITEM)));		// パラメータ項目名
            list.Add(new Tuple<String, String>("ParameterSrcItemValue", GetString(GXW3StringID.IDS_PARAM_SRC)));    // パラメータ比較元
            list.Add(new Tuple<String, String>("ParameterDestItemValue", GetString(GXW3StringID.IDS_PARAM_DEST)));  // パラメータ比較先
            list.Add(new Tuple<String, String>("ParameterResult", GetString(GXW3StringID.IDS_COMPARE_RESULT)));  // 比較検索
            _ResultElement.HeaderList = list;
        }

        // 比較結果メッセージのステータスバーへ送信
        public override void SetStatusText()
        {
            Int32 hitNum = 0;

            // Counts every row whose result is neither an addition nor an all-common error. Every
            // other code, such as retention, deletion, different or count-over, is counted.
            for (Int32 i = 0; i < ResultList.GetCount(); i++)
            {
                if (((Int32)Entity.Managed.Base.Comparison.eResultMessage.Addition) != ResultList.At(i)["ParameterResult"].ToInt() &&    // 追加
				    ((Int32)Entity.Managed.Base.Comparison.eResultMessage.AllCommon) != ResultList.At(i)["ParameterResult"].ToInt() )    // 全比較共通エラー
                {
                    ++hitNum;
                }
            }

            String statusMessage = GetCommonString(Resource.Common.StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE);

            // The shown count is capped at the limit, so 1200 counted rows are reported as 1000.
            if (CompareResultCountMax < hitNum)
            {
                hitNum = CompareResultCountMax;
            }

            ResultElement.StatusLabel = String.Format(statusMessage, hitNum);
        }
        #endregion

        #region abstract MotionParameterAbstract メンバ
        // 比較結果内容追加（CompareMessageGrid表示に使用するため）
        public override String GetResultText(Int32 result)
        {
            // Stays empty if the result element does not implement IParameterResult, which sends
            // the lookup on to the base class.
            String strText = "";
            Entity.Managed.Base.Comparison.IParameterResult param = ResultElement as Entity.Managed.Base.Comparison.IParameterResult;

            if (null != param)
            {
                // The key is the decimal text of the code, matching how Initialize built the map.
                strText = param.ResultMessageMap[result.ToString()];
            }

            // An empty message, whether from a failed cast or an empty stored entry, falls back to
            // the base class text.
            if (0 == strText.Length)
            {
                strText = base.GetResultText(result);
            }

            return strText;
        }
        #endregion

        // 比較結果表示部のアイコンをクリックした時にジャンプする情報を設定する
        public String MakeJumpInfo(UInt64 ElementID, String szItemIds, String szSubInfo)
        {
            // Returns an empty string when the element is not found. For element 7, item IDs "4"
            // and sub info "2" it gives ID=7, a tab, then PI=ItemIds=4,GridCoord=2.
            String Info = "";

            using (Entity.Managed.EntityProvider proId = new Entity.Managed.EntityProvider())
            {
                if (null == proId.FindElement(ElementID))
                {
                    return Info;
                }
            }

            // ItemIDに複数あるので、文字列
            Info = "ID=" + ElementID.ToString()  + "\tPI=ItemIds=" + szItemIds +",GridCoord="+szSubInfo;

            return Info;
        }

        // 比較結果表示部のアイコンをクリックした時にジャンプする情報を設定する
        public String MakeJumpInfo(UInt64 ElementID, UInt64 ItemID)
        {
            // Uses the same existence check. For element 7 and item 5 the result is ID=7,
            // T=Reference, TO=0 and PropertyItemID=5 joined by tabs, or empty when the element is
            // missing.
            String Info = "";

            using (Entity.Managed.EntityProvider proId = new Entity.Managed.EntityProvider())
            {
                if (null == proId.FindElement(ElementID))
                {
                    return Info;
                }
            }

            Info = "ID=" + ElementID.ToString() + "\tT=Reference\tTO=0" + "\t" + "PropertyItemID=" + ItemID.ToString();

            return Info;
        }

        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
        }
    }
}
