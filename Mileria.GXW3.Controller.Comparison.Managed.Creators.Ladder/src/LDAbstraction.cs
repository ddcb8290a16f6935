/*
 * Adapts a ladder comparison result (ILdResult) for the comparison list view: it supplies column
 * keys, header texts and widths, display colors, a difference count for the status label, CSV
 * export and editor jump strings. m_ldResult is set through ResultElement or Initialize, and every
 * member that reads it (ResultList, SrcCompiled, SetStatusText, ExportCsv) needs that to have
 * happened first. m_isStepVisible is fixed in the constructor from the project series. It decides
 * whether step columns appear in both GetColumnHeaders and Initialize, and which service
 * MakeJumpInfo asks for the editor position. Colors and font come from a shared cache that
 * UpdateColorFont refreshes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.ServiceBus.Managed;
using CommonStringID = Mileria.GXW3.Resource.Common.StringID;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder
{
    /// <summary>回路比較結果表示用インタフェース実装クラス</summary>
    public class LDAbstraction : Abstraction, IBaseAbstraction, IAbstraction
    {
        /// <summary>行列の幅</summary>
        public const int LineColumnWidth = 50;

        /// <summary>ステップ列の幅</summary>
        public const int StepColumnWidth = 100;

        /// <summary>テキスト列の幅</summary>
        public const int TextColumnWidth = 200;

        /// <summary>比較結果リスト</summary>
        protected readonly Dictionary<int, Tuple<int, Color>> m_listResultDictionary =
            new Dictionary<int, Tuple<int, Color>>()
            {
                { (int)CompareResult.Result, Tuple.Create((int)CommonStringID.IDS_COMMON_COMPARISON_EXECUTION_RESULT, Color.Black) },
                { (int)CompareResult.SrcLdNone, Tuple.Create((int)CommonStringID.IDS_COMMON_COMPARISON_SRC_PROGRAM_NOT_FOUND, Color.Red) },
                { (int)CompareResult.Unequal, Tuple.Create((int)CommonStringID.IDS_COMMON_COMPARISON_PROGRAM_UNMATCH, Color.Red) },
                { (int)CompareResult.SrcNotConvert, Tuple.Create((int)CommonStringID.IDS_COMMON_COMPARISON_SRC_NOT_CONVERT, Color.Red) },
                { (int)CompareResult.DestNotConvert, Tuple.Create((int)CommonStringID.IDS_COMMON_COMPARISON_DEST_NOT_CONVERT, Color.Red) },
            };

        /// <summary>
        /// Holds the font and the named colors. The color properties below index its ColorList by
        /// fixed keys, so a key absent from the dictionary makes that getter throw
        /// KeyNotFoundException. Values are read at call time, so they reflect the latest
        /// UpdateColorFont.
        /// </summary>
        private ColorFontCache m_colorFontCache = new ColorFontCache(8u);

        /// <summary>フォント 取得</summary>
        /// <returns>フォント</returns>
        public Font Font
        {
            get { return m_colorFontCache.Font; }
        }

        /// <summary>色リスト取得</summary>
        /// <returns>色リスト</returns>
        public Dictionary<string, Color> ColorList
        {
            get { return m_colorFontCache.ColorList; }
        }

        /// <summary>入力列（通常文字色）</summary>
        public Color NormalTextColor
        {
            get { return m_colorFontCache.ColorList["NormalText"]; }
        }

        /// <summary>入力列（通常背景色）</summary>
        public Color NormalBackColor
        {
            get { return m_colorFontCache.ColorList["NormalBack"]; }
        }

        /// <summary>入力列（差分あり文字色）</summary>
        public Color DiffTextColor
        {
            get { return m_colorFontCache.ColorList["DiffText"]; }
        }

        /// <summary>入力列（差分あり背景色）</summary>
        public Color DiffBackColor
        {
            get { return m_colorFontCache.ColorList["DiffBack"]; }
        }

        /// <summary>入力列（ソースのみ文字色）</summary>
        public Color OnlySrcTextColor
        {
            get { return m_colorFontCache.ColorList["DiffSrc"]; }
        }

        /// <summary>入力列（ソースのみ背景色）</summary>
        public Color OnlySrcBackColor
        {
            get { return m_colorFontCache.ColorList["SrcBack"]; }
        }

        /// <summary>入力列（デストのみ文字色）</summary>
        public Color OnlyDestTextColor
        {
            get { return m_colorFontCache.ColorList["DiffDes"]; }
        }

        /// <summary>入力列（デストのみ背景色）</summary>
        public Color OnlyDestBackColor
        {
            get { return m_colorFontCache.ColorList["DestBack"]; }
        }

        /// <summary>入力列（不明文字色）</summary>
        public Color UnknownTextColor { get { return Color.Black; } }

        /// <summary>入力列（不明背景色）</summary>
        public Color UnknownBackColor { get { return m_colorFontCache.ColorList["InvalidBack"]; } }

        /// <summary>No列のキー</summary>
        public string NumberKey { get { return LdResultKey.Number; } }

        /// <summary>Srcステップ列のキー</summary>
        public string SrcStepKey { get { return LdResultKey.SrcStep; } }

        /// <summary>Destステップ列のキー</summary>
        public string DestStepKey { get { return LdResultKey.DestStep; } }

        /// <summary>Srcテキスト列のキー</summary>
        public string SrcTextKey { get { return LdResultKey.SrcText; } }

        /// <summary>Destテキスト列のキー</summary>
        public string DestTextKey { get { return LdResultKey.DestText; } }

        /// <summary>
        /// 結果列キー
        /// </summary>
        public string ResultStatusKey { get { return LdResultKey.ResultStatus; } }

        /// <summary>
        /// ソース種別キー
        /// </summary>
        public string SrcTypeKey { get { return LdResultKey.SrcType; } }

        /// <summary>
        /// デスト種別キー
        /// </summary>
        public string DestTypeKey { get { return LdResultKey.DestType; } }

        /// <summary>
        /// Bitmap created on first access to Icon and then reused.
        /// </summary>
        private System.Drawing.Image m_icon;

        /// <summary>アイコン 取得</summary>
        /// <returns>アイコン</returns>
        public System.Drawing.Image Icon
        {
            get
            {
                // Only the first call converts the resource icon with ToBitmap. Later calls return
                // the same cached instance.
                if (null == m_icon)
                {
                    m_icon = Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder.Properties.Resources.LadderEditor.ToBitmap();
                    Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder.Properties.Resources.LadderEditor.Dispose();
                }
                return m_icon;
            }
        }

        /// <summary>比較結果リスト 取得</summary>
        /// <returns>比較結果リスト</returns>
        public IListType ResultList
        {
            // Delegates to the result element, so it throws NullReferenceException until
            // ResultElement holds an ILdResult.
            get { return m_ldResult.ResultList; }
        }

        /// <summary>比較時にSrcがコンパイルされていたか</summary>
        /// <returns>true:コンパイル済、false:未コンパイル</returns>
        public bool SrcCompiled
        {
            get { return m_ldResult.SrcCompiled; }
        }

        /// <summary>
        /// Assigned only by the ResultElement setter. Because that setter uses an "as" cast, any
        /// value that is not an ILdResult leaves this null.
        /// </summary>
        private ILdResult m_ldResult;

        /// <summary>比較結果リスト 取得</summary>
        /// <returns>比較結果リスト</returns>
        public Dictionary<int, Tuple<int, Color>> ListResultDictionary
        {
            get { return m_listResultDictionary; }
        }

        /// <summary>
        /// Computed once in the constructor and never changed afterwards. It shapes the column
        /// layout and the position lookup path.
        /// </summary>
        private bool m_isStepVisible;
        /// <summary>
        /// ステップ列の可視状態
        /// </summary>
        public bool IsStepVisible
        {
            get { return m_isStepVisible; }
        }

        /// <summary>
        /// Loaded in the constructor and used for every header, result message and status text.
        /// </summary>
        private StringTable m_stringTable;

        /// <summary>回路比較アブストラクション作成</summary>
        /// <remarks>文字列リソースをロードし、初期化処理を行う</remarks>
        public LDAbstraction()
            : base()
        {
            // 文字列リソースをロードする
            m_stringTable = StringTable.CreateStringTable<LDAbstraction>(this);

            // Step columns are hidden for M2G-series projects. IsM2GProject queries the entity
            // store, so the project must be loaded before this class is constructed.
            m_isStepVisible = !IsM2GProject();
        }

        /// <summary>色フォント情報を更新（User情報に変更があった時に発行される。）</summary>
        /// <param name="e">色フォント情報</param>
        /// <returns>true:更新した、false:更新していない</returns>
        internal bool UpdateColorFont(IColorFontInfo e)
        {
            // Returns the cache's own verdict on whether anything changed. Properties reading
            // colors or the font pick up new values on their next access.
            return m_colorFontCache.Update(e);
        }

        /// <summary>ステータス文字列を設定する</summary>
        public void SetStatusText()
        {
            ////////////////////////////////////////////////////////////
            //  差分あり件数を算出する
            ////////////////////////////////////////////////////////////
            int diffCount = 0;
            // Counts every row whose status, parsed from its string form with ToInt, is not
            // Common, so Difference, OnlySrc, OnlyDest and Unknown all count. For example, rows
            // Common, Difference, OnlySrc, Common, Unknown give 3. The count fills the common
            // status message format. A row without the result-status key throws from the
            // dictionary indexer.
            for (int iC = 0; iC < ResultList.GetCount(); iC++)
            {
                Dictionary<string, string> item = ResultList.At(iC);
                // 共通ではない場合
                if (((int)ResultStatus.Common) != item[ResultStatusKey].ToInt())
                {
                    diffCount++;
                }
            }

            ////////////////////////////////////////////////////////////
            // 件数をステータス表示に設定する
            ////////////////////////////////////////////////////////////
            // 文字列取得
            string tempMessage = m_stringTable.GetString((GXW3StringID)CommonStringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE);
            // ステータス表示に設定
            this.ResultElement.StatusLabel = String.Format(tempMessage, diffCount);
        }

        /// <summary>列ヘッダーリストを作成する</summary>
        public List<Tuple<string, int>> GetColumnHeaders()
        {
            // Builds the visible column layout in the order Line, Step, Source, Step, Dest. With
            // step columns the widths are 50, 100, 200, 100, 200 (650 in total); without them they
            // are 50, 200, 200. This list has no result column, unlike the header list built in
            // Initialize.
            List<Tuple<string, int>> lst = new List<Tuple<string, int>>();
            lst.Add(new Tuple<string, int>(m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_LINE), LineColumnWidth));
            if (m_isStepVisible)
            {
                // Both step columns use the same caption; only their position tells source from
                // destination.
                lst.Add(new Tuple<string, int>(m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_STEP), StepColumnWidth));
            }
            lst.Add(new Tuple<string, int>(m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_SRC), TextColumnWidth));
            if (m_isStepVisible)
            {
                lst.Add(new Tuple<string, int>(m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_STEP), StepColumnWidth));
            }
            lst.Add(new Tuple<string, int>(m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_DEST), TextColumnWidth));

            return lst;
        }

        /// <summary>比較結果をcsvファイルとして出力する</summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>オブジェクトが処理結果として成功したか失敗したかを表す値</returns>
        public bool ExportCsv(string path)
        {
            // The provider's return value is passed straight back. The direct cast to IElement
            // throws InvalidCastException if the result object does not implement it.
            using (EntityProvider provider = new EntityProvider())
            {
                return provider.SaveElement(path, (IElement)m_ldResult);
            }
        }

        /// <summary>文字列リソースを取得</summary>
        /// <param name="resId">リソースID</param>
        /// <returns>文字列リソース</returns>
        public string GetString(GXW3StringID resId)
        {
            // Looks up IDs local to this assembly (StringID).
            return m_stringTable.GetString(resId);
        }

        /// <summary>文字列リソースを取得</summary>
        /// <param name="resId">リソースID</param>
        /// <returns>文字列リソース</returns>
        public string GetCommonString(int resId)
        {
            // Casts a common resource ID to GXW3StringID so that common IDs (CommonStringID)
            // resolve through the same table.
            return m_stringTable.GetString((GXW3StringID)resId);
        }

        /// <summary>ジャンプ情報を生成する</summary>
        /// <param name="ldBodyId">回路ボディのEntity ID</param>
        /// <param name="stepNum">ステップNo.</param>
        /// <param name="srcType">比較ソース種別</param>
        /// <return>ジャンプ情報</return>
        public string MakeJumpInfo(UInt64 ldBodyId, int stepNum, int srcType)
        {
            // ボディのエンティティを取得
            IElement element = null;
            // The provider is disposed as soon as the body is found; only the returned element
            // reference is used afterwards.
            using (EntityProvider ent = new EntityProvider())
            {
                element = ent.FindElement(ldBodyId);
            }
            // ボディが見つからなければ以下の処理は飛ばす
            if (null == element)
            {
                // An unknown body ID yields null instead of a jump string.
                return null;
            }

            // ボディ情報を取得
            ILdBody ldBody = element as ILdBody;
            // POU情報を取得
            IPou pou = ldBody.Parent as IPou;

            // 編集画面の位置情報を取得する
            IStepInfoController stepInfoController = null;
            // Both position services are resolved through this provider. Which one is used depends
            // on m_isStepVisible.
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IStepInfoController>(out stepInfoController);
            string position = null;
            UInt64 bodyId = 0;
            // When step columns are hidden (M2G), the position and body ID come from the source
            // position service instead. If that service cannot be provided, position stays null
            // and the method returns null below.
            if (!m_isStepVisible)
            {
                //M2GだとSrcがURBの場合のみ実装フォルダにソースがあるため、
                //ソースの場所情報が取れないため、
                //やむなくこちらのIFから取得するように対応する
                ISourcePositionInfoController ipic = null;
                sp.ProvideService<ISourcePositionInfoController>(out ipic);
                if (null != ipic)
                {
                    ipic.GetEditorPosAndBodyId(pou.Id, ldBody.Id, (UInt32)stepNum, out bodyId, out position);
                    // The POU's position cache is cleared after every lookup, so each jump request
                    // queries afresh.
                    ipic.ClearAllCache(pou.Id);
                }
            }
            else
            {
                // The step number is translated to an editor position through the step info
                // service. The two ref arguments receive the position and body ID.
                stepInfoController.GetSourcePosFromStep(pou.Id, ldBody.Id, stepNum, ref position, ref bodyId, true);
            }
            // Covers both a failed lookup and a service that could not be provided.
            if (String.IsNullOrEmpty(position))
            {
                return null;
            }

            // 位置情報をカンマで区切る
            string[] arrPosition = position.Split(',');

            // 先頭の{}を除去
            arrPosition[0] = arrPosition[0].Replace("{", "");
            // The position is read as comma-separated block, column and row, with braces stripped
            // from the first field. For example, "{12},3,4" gives block "12", column "3" and row
            // "4". A position with fewer than three fields throws IndexOutOfRangeException when
            // indexed.
            arrPosition[0] = arrPosition[0].Replace("}", "");

            // 生成に必要な値を用意
            string strNote = "0";
            // Flags default to "0". Note sets Note=1, and PIStatement sets PIStatement=1.
            // Statement, FBStart and FUNStart keep both flags at 0 but reset column and row to 0,
            // so the jump lands on the start of the block. Any other type keeps the looked-up
            // column and row.
            string strStatement = "0";
            if ((int)SrcItemType.Note == srcType)
            {
                strNote = "1";
            }
            else if ((int)SrcItemType.PIStatement == srcType)
            {
                strStatement = "1";
            }
            else if (((int)SrcItemType.Statement == srcType) ||
                        ((int)SrcItemType.FBStart == srcType) ||
                       ((int)SrcItemType.FUNStart == srcType))
            {
                arrPosition[1] = "0";   // 列
                arrPosition[2] = "0";   // 行
            }
            // ジャンプ情報を生成
            string jumpInfo = "ID=" + ldBodyId.ToString();
            // The ID field uses the ldBodyId argument. For example, ldBodyId 7, position
            // "{12},3,4" and a Note source give
            // "ID=7\tPI=BlockID=12,Col=3,Row=4,Note=1,PIStatement=0,FromCompare=\tT=Reference".
            jumpInfo += "\tPI=BlockID=" + arrPosition[0] +
                            ",Col=" + arrPosition[1] +
                            ",Row=" + arrPosition[2] +
                            ",Note=" + strNote +
                            ",PIStatement=" + strStatement +
                            ",FromCompare=";

            // Fields are tab-separated, and the target type is always Reference.
            jumpInfo += "\tT=Reference";

            return jumpInfo;
        }

        /// <summary>ルート名取得</summary>
        /// <param name="ulId">ルート名を取得するEntity ID</param>
        public string GetRootName(UInt64 ulId)
        {
            // Returns null when no element has the given ID; otherwise returns the element's
            // RootName. The provider is disposed after either return.
            using (EntityProvider ent = new EntityProvider())
            {
                IElement element = ent.FindElement(ulId);
                if (null == element)
                {
                    return null;
                }
                return element.RootName;
            }
        }

        /// <summary>
        /// M2Gプロジェクトかをチェックする
        /// </summary>
        private bool IsM2GProject()
        {
            // Stays false when there is no "Project" root or the descendant search returns null.
            // Only the first Project-type descendant's series is checked.
            bool rtn = false;
            using (EntityProvider provider = new EntityProvider())
            {
                // ルートオブジェクトを取得
                IRoot root = provider.FindRoot("Project");
                if (null != root)
                {
                    // プロジェクトオブジェクトを取得
                    IElement[] elements = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                    if (null != elements)
                    {
                        IProject iProject = elements[0] as IProject;
                        if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == iProject.PCSeries)
                        {
                            rtn = true;
                        }
                    }
                }
            }
            return rtn;
        }

        #region IabstractionMethod

        /// <summary>比較結果エレメント</summary>
        /// <returns>比較結果エレメント</returns>
        public IBaseResult ResultElement
        {
            // The getter exposes the same object that the typed members read through m_ldResult.
            get { return m_ldResult; }
            // The "as" cast stores null for a value that is not an ILdResult, with no exception.
            set { m_ldResult = value as ILdResult; }
        }

        /// <summary>比較結果エレメント初期化処理</summary>
        /// <returns>比較結果エレメント</returns>
        public void Initialize(IBaseResult e)
        {
            // The result element must be assigned first, because the lines below write the message
            // map and header list onto m_ldResult.
            ResultElement = e;
            // Keys are the decimal strings of the ResultStatus values, matching how row status
            // values are stored as strings and parsed back with ToInt in SetStatusText. Each of
            // the five statuses gets its localized label.
            Dictionary<string, string> resultMessageMap = new Dictionary<string, string>();
            resultMessageMap[((int)ResultStatus.Difference).ToString()] = m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_RESULT_DIFF);
            resultMessageMap[((int)ResultStatus.OnlySrc).ToString()] = m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_RESULT_ONLY_SRC);
            resultMessageMap[((int)ResultStatus.OnlyDest).ToString()] = m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_RESULT_ONLY_DEST);
            resultMessageMap[((int)ResultStatus.Common).ToString()] = m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_RESULT_COMMON);
            resultMessageMap[((int)ResultStatus.Unknown).ToString()] = m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_RESULT_UNKNOWN);
            m_ldResult.ResultMessageMap = resultMessageMap;


            //create header.
            List<Tuple<string, string>> headerNameList = new List<Tuple<string, string>>();
            // Pairs each row key with its caption, using the same step-column condition as
            // GetColumnHeaders plus a trailing result column. This gives six entries when steps
            // are visible and four when they are hidden.
            headerNameList.Add(new Tuple<string, string>(NumberKey, m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_LINE)));
            if (m_isStepVisible)
            {
                headerNameList.Add(new Tuple<string, string>(SrcStepKey, m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_STEP)));
            }
            headerNameList.Add(new Tuple<string, string>(SrcTextKey, m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_SRC)));
            if (m_isStepVisible)
            {
                headerNameList.Add(new Tuple<string, string>(DestStepKey, m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_STEP)));
            }
            headerNameList.Add(new Tuple<string, string>(DestTextKey, m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_DEST)));
            headerNameList.Add(new Tuple<string, string>(ResultStatusKey, m_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_RESULT)));
            m_ldResult.HeaderList = headerNameList;
        }

        #endregion

    }
}
