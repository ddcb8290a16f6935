/*
 * Adapts one parameter comparison result for the list frame. It holds the result as an
 * IParameterResult, exposes the record key names stored on it, and supplies localized column
 * headers and result texts. Initialize must run once the result is known, because it writes the
 * result-text map and the header list onto that result. The key getters and SetStatusText read the
 * stored result. The controller calls SetStatusText after drawing rows, and builds jump strings
 * through MakeJumpInfo or MakeJumpInfoForIntelli; each of these first checks that the element
 * still exists.
 */
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Parameter
{
    public class ParameterAbstraction : ListAbstraction
    {
        /// <summary>
        /// Bitmap made from the embedded icon on the first read of Icon and reused afterwards.
        /// </summary>
        private Image _icon;

        /// <summary>
        /// Stored result. It is null until ResultElement is set, and also null when the value set
        /// is not an IParameterResult.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.Comparison.IParameterResult _ResultElement;

        /// <summary>
        /// パラメータ比較検索結果フレームアビストラクション
        /// </summary>
        public ParameterAbstraction()
            : base()
        {
            // String table bound to this instance; GetColumnHeaders and GetCommonString read it
            // directly.
            _stringTable = StringTable.CreateStringTable<ParameterAbstraction>(this);
        }

        /// <summary>
        /// 最大検索結果件数の取得
        /// </summary>
        public int CompareResultCountMax { get { return 1000; } }


        /// <summary>
        /// 比較結果要素の取得と設定
        /// </summary>
        /// <remarks>
        /// 比較結果要素を設定する時に、抽象化前の要素を実際のPOCO型へダウンキャストを実施する
        /// </remarks>
        public override Mileria.GXW3.Entity.Managed.Base.Comparison.IBaseResult ResultElement
        {
            get
            {
                return _ResultElement;
            }
            set
            {
                // Callers must pass an IParameterResult: any other result becomes null here, and
                // the key getters below and Initialize then dereference null.
                _ResultElement = value as Mileria.GXW3.Entity.Managed.Base.Comparison.IParameterResult;
            }
        }

        /// <summary>
        /// 比較結果のアイコンの取得
        /// </summary>
        public Image Icon 
        {
            get
            {
                // The bitmap is built only once, so later reads return the same Image instance.
                if (_icon == null)
                {
                    _icon = Properties.Resources.ParameterIcon.ToBitmap();
                    Properties.Resources.ParameterIcon.Dispose();
                }
                return _icon;
            }
        }

        /// <summary>
        /// 比較結果要素のパラメータカテゴリ名文字列キーの取得
        /// </summary>
        public string CategoryName { get { return _ResultElement.CategoryNameKey; } }

        /// <summary>
        /// 比較結果要素のパラメータグループ名文字列キーの取得
        /// </summary>
        public string GroupName { get { return _ResultElement.GroupNameKey; } }

        /// <summary>
        /// 比較結果要素のパラメータ項目名文字列キーの取得
        /// </summary>
        public string ItemName { get { return _ResultElement.ItemNameKey; } }

        /// <summary>
        /// 比較結果要素の結果文字列キーの取得
        /// </summary>
        public string ResultStatus { get { return _ResultElement.ResultStatusKey; } }

        /// <summary>
        /// 比較結果要素のパラメータ項目要素フォルダIDキーの取得
        /// </summary>
        public string SrcElementID { get { return _ResultElement.SrcElementIDKey; } }

        /// <summary>
        /// 比較結果要素のパラメータ項目要素子要素IDキーの取得
        /// </summary>
        public string SrcChildElementID { get { return _ResultElement.SrcChildElementIDKey; } }

        /// <summary>
        /// 比較結果要素のパラメータ項目要素ノードIDキーの取得
        /// </summary>
        public string SrcNodeID { get { return _ResultElement.SrcNodeIDKey; } }

        /// <summary>
        /// 比較結果要素のパラメータ項目要素項目IDキーの取得
        /// </summary>
        public string SrcItemID { get { return _ResultElement.SrcItemIDKey; } }

        /// <summary>
        /// 比較結果要素のパラメータ項目要素パーツラベルIDキーの取得
        /// </summary>
        public string SrcPartLabel { get { return _ResultElement.SrcPartLabelKey; } }

        /// <summary>
        /// 比較結果要素のパラメータ項目要素ラベルIDキーの取得
        /// </summary>
        public string SrcLabel { get { return _ResultElement.SrcLabelKey; } }

        /// <summary>
        /// 比較結果要素の配列X目要素ラベルIDキーの取得
        /// </summary>
        public string SrcDataArrayIndexX { get { return _ResultElement.SrcDataArrayIndexXKey; } }

        
        /// <summary>
        /// 比較結果のヘッダ項目IDの一覧を取得
        /// </summary>
        /// <returns>比較結果のヘッダ項目名の一覧</returns>
        public override List<string> GetColumnHeaders()
        {
            // Returns four headers in group, category, item, result order. DrawListView fills each
            // row's cells in this same order, and Initialize pairs the same IDs with record keys.
            return new List<string>
            {
                _stringTable.GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_GRPUP),
                _stringTable.GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_CATEGORY),
                _stringTable.GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_ITEM),
                _stringTable.GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_RESULT)
            };
        }

        /// <summary>
        /// 比較結果アイコン名の結果テキストマップを初期化する
        /// </summary>
        /// <param name="e">比較結果</param>
        public override void Initialize(Mileria.GXW3.Entity.Managed.Base.Comparison.IBaseResult e)
        {
            // Setting through the property performs the cast, so the map and the header list below
            // are written to the IParameterResult view of e.
            ResultElement = e;

            // Each key is an ICompareResult value converted to its integer text, and each value is
            // the localized text for that result.
            var srcMessage = new Dictionary<string, string>();
            srcMessage[((int)ICompareResult.DIFF).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_DIFF);
            srcMessage[((int)ICompareResult.ONLY_SRC).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_ONLY_SRC);
            srcMessage[((int)ICompareResult.ONLY_DEST).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_ONLY_DEST);
            srcMessage[((int)ICompareResult.COMMON).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_COMMON);
            srcMessage[((int)ICompareResult.UNKNOWN).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_UNKNOWN);
            srcMessage[((int)ICompareResult.ALL_COMMON).ToString()] = GetString(StringID.IDS_COMPARISON_LIST_RESULT_ALL_COMMON);
            // Replaces any earlier map, so calling Initialize again rebuilds the map instead of
            // adding to it.
            _ResultElement.ResultMessageMap = srcMessage;

            // Each tuple pairs a record key name read from the result with its localized column
            // header, in the same order as GetColumnHeaders.
            var headmpColumn = new List<System.Tuple<string, string>>();
            headmpColumn.Add(new System.Tuple<string, string>(GroupName, GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_GRPUP)));
            headmpColumn.Add(new System.Tuple<string, string>(CategoryName, GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_CATEGORY)));
            headmpColumn.Add(new System.Tuple<string, string>(ItemName, GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_ITEM)));
            headmpColumn.Add(new System.Tuple<string, string>(ResultStatus, GetString(StringID.IDS_COMPARISON_PARAM_COLUMN_RESULT)));
            _ResultElement.HeaderList = headmpColumn;
        }

        /// <summary>
        /// 文字列テーブルから文字列を取得する
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>文字列</returns>
        private string GetString(int id)
        {
            // Casts the integer to GXW3StringID and looks it up through the inherited GetString
            // overload, so integer IDs from the common table can be used here.
            return GetString((GXW3StringID)id);
        }

        /// <summary>
        /// ステータスメッセージを設定する
        /// </summary>
        public override void SetStatusText()
        {
            int iShowResultCount = 0;

            // Counts only rows whose result is neither COMMON nor ALL_COMMON; for example, 3 DIFF,
            // 1 ONLY_SRC and 5 COMMON rows give 4.
            for (int i = 0; i < ResultList.GetCount(); i++)
            {
                if ((((int)Entity.Managed.Base.Comparison.ParameterResult.COMMON) != ResultList.At(i)["ParameterResult"].ToInt()) &&
                    (((int)Entity.Managed.Base.Comparison.ParameterResult.ALL_COMMON) != ResultList.At(i)["ParameterResult"].ToInt()))
                {
                    iShowResultCount++;
                }
            }

            string format = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE);
            // The test is strictly greater than the cap: 1000 rows keep the normal format, while
            // 1001 switch to the limit-over format and report 1000.
            if (CompareResultCountMax < iShowResultCount)
            {
                format = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE_LIMIT_OVER);
                iShowResultCount = CompareResultCountMax;
            }

            // The possibly clamped count is passed as the single format argument.
            ResultElement.StatusLabel = string.Format(format, iShowResultCount);
        }

        /// <summary>
        /// 比較結果をCSVへ出力する
        /// </summary>
        /// <param name="path">CSVファイルのパス</param>
        public override bool ExportCsv(string path)
        {
            // The provider is disposed after SaveElement returns, and its boolean result is
            // returned unchanged.
            using (var provider = new Entity.Managed.EntityProvider())
            {
                return provider.SaveElement(path, _ResultElement);
            }

        }

        /// <summary>
        /// 文字列テーブルから文字列取得処理
        /// </summary>
        /// <param name="resId">文字列ID</param>
        /// <returns>文字列</returns>
        public string GetCommonString(int resId)
        {
            // Unlike the private GetString, this reads the string table created in the constructor
            // directly.
            return _stringTable.GetString((GXW3StringID)resId);
        }

        #region ジャンプ用文字列生成処理
        /// <summary>
        /// ジャンプ用文字列生成処理
        /// </summary>
        /// <param name="ElementID">比較結果要素のフォルダID</param>
        /// <param name="ChildElementID">比較結果要素の子要素ID</param>
        /// <param name="NodeID">比較結果要素のノードID</param>
        /// <param name="ItemID">比較結果要素の項目ID</param>
        /// <returns>ジャンプ文字列</returns>
        public string MakeJumpInfo(ulong ElementID, ulong ChildElementID, int NodeID, int ItemID)
        {
            // An empty string is the failure result; GetJumpString turns it into null, which later
            // selects the cannot-jump message.
            string outString = "";

            // 比較処理に渡す要素IDのノード・子要素の存在チェック
            Entity.Managed.EntityProvider epElement = new Entity.Managed.EntityProvider();
            // The element, and the child element when one is given, must exist in the entity
            // provider; otherwise no jump string is produced.
            if (epElement.FindElement(ElementID) == null)
            {
                return outString;
            }
            // A child ID of 0 means there is no child element, so its lookup is skipped.
            if (ChildElementID != 0 && epElement.FindElement(ChildElementID) == null)
            {
                return outString;
            }

            // Example: ElementID 5, ChildElementID 0, NodeID 2 and ItemID 7 give "ID=5", a tab,
            // "PI=ChildElementID=0,NodeID=2,SubInfo=0,SubInfo2=0,ItemID=7", a tab, then
            // "T=Reference".
            outString = "ID=" + ElementID.ToString() + "\t" + "PI=" + "ChildElementID=" + ChildElementID.ToString() + ",NodeID=" + NodeID.ToString() + ",SubInfo=0,SubInfo2=0,ItemID=" + ItemID.ToString()
                + "\t" + "T=" + "Reference";

            return outString;
        }

        /// <summary>
        /// INTELLIGENT型用ジャンプ用文字列生成処理
        /// </summary>
        /// <param name="ElementID">比較結果要素のフォルダID</param>
        /// <param name="PartLabel">パーツラベル</param>
        /// <param name="Label">パラメータ項目名ラベル</param>
        /// <param name="DataArrayIndexX">配列X目要素ラベル</param>
        /// <returns>ジャンプ文字列</returns>
        public string MakeJumpInfoForIntelli(ulong ElementID, string PartLabel, string Label, ulong DataArrayIndexX)
        {
            string outString = "";

            // 比較処理に渡す要素IDのノード・子要素の存在チェック
            using (Entity.Managed.EntityProvider epElement = new Entity.Managed.EntityProvider())
            {
                // Only the element is checked here, and the provider is disposed before the string
                // is built.
                if (epElement.FindElement(ElementID) == null)
                {
                    return outString;
                }
            }
            // Example: ElementID 5, PartLabel "P", Label "L" and DataArrayIndexX 3 give "ID=5", a
            // tab, then "PI=Path=P.L,CellPosX=3"; no T= field is appended.
            outString = "ID=" + ElementID.ToString() + "\t" + "PI=" + "Path=" + PartLabel + "." + Label + ",CellPosX=" + DataArrayIndexX.ToString();

            return outString;
        }
        #endregion
    }
}
