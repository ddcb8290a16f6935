/*
 * Turns a tab-separated jump-info string naming an LD body, a ladder block and a grid cell into a
 * step display string for that cell. Convert parses the string and opens the body element, caching
 * it in static fields. It translates the block data into a grid model and maps the cell to a MIL
 * location through the ladder front end. The step count then comes from the step-info controller
 * or, for M2G-series projects, from the source-position controller. The body, block, grid, parent
 * POU and entity databases are reused while later calls name the same body and block.
 * FinalizeConvert closes the body and drops that cache.
 */
namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
    using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
    using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.ServiceBus.Managed;
    using IProject = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
    using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

    /// <summary>
    /// LD図記号視界表示変換クラス
    /// </summary>
    public class LdPositionConverter : IPositionConverter, IService, AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// 区切り文字列
        /// </summary>
        private readonly string Delimit_Tab = "\t";

        /// <summary>
        /// JumpInfo PI切出し用文字列
        /// </summary>
        private readonly string Jump_PI = "ID";

        /// <summary>
        /// ステップサイズ未取得
        /// </summary>
        private readonly int Non_StepSize = -1;

        /// <summary>
        /// ラベルデータベース
        /// </summary>
        private Utility.Managed.Storage.Base.EntityLabelDatabase m_labelDB;

        /// <summary>
        /// ファンクションブロックデータベース
        /// </summary>
        private Utility.Managed.Storage.Base.EntityFunctionBlockDatabase m_fbDB;

        /// <summary>
        /// ファンクションデータベース
        /// </summary>
        private Utility.Managed.Storage.Base.EntityFunctionDatabase m_funDB;

        /// <summary>
        /// 変換前回目印中の変換対象のLDボディID
        /// </summary>
        private ulong m_ldBodyId;

        /// <summary>
        /// ilib-fb.dllアダプタ化
        /// </summary>
        private object m_platformAdapter;

        /// <summary>
        /// FB・POUのバックアップしたIDリスト
        /// </summary>
        private IElement[] m_FbPouBackupList = new IElement[0];

        /// <summary>
        /// 視界表示用初期文字列
        /// </summary>
        private static string m_showStepString;

        /// <summary>
        /// 視界表示用非数文字列
        /// </summary>
        private static string m_showNonStepString;

        /// <summary>
        /// LDボディ要素
        /// </summary>
        private static ILdBody m_ildBody;

        /// <summary>
        /// 変換したLDボディID
        /// </summary>
        private static ulong m_bodyIdForCache;

        /// <summary>
        /// ステップ行情報取得コントローラ
        /// </summary>
        private IStepInfoController m_stepInfo;
        
        /// <summary>
        /// LD_FrontEndコントローラ
        /// </summary>
        private ILadderFrontEnd m_frontEnd;

        /// <summary>
        /// 前回目印中の変換対象のLD構成ブロックID
        /// </summary>
        private Id m_blockId;

        /// <summary>
        /// LDボディの親要素(POU)
        /// </summary>
        private IElement m_ldParent;

        /// <summary>
        /// 前回目印中のLDブロック
        /// </summary>
        private LadderBlock m_block;

        /// <summary>
        /// 前回目印中の変換対象のLD構成ブロック
        /// </summary>
        private LadderBlockGrid m_grid;

        /// <summary>
        /// ソース位置情報取得IF
        /// </summary>
        private ISourcePositionInfoController m_sourcePositionInfo;

        /// <summary>
        /// オブジェクトカウンタ
        /// </summary>
        private ulong m_counter;
        /// <summary>
        /// 最大カウンタ
        /// </summary>
        private readonly ulong Max_counter = 1600;

        /// <summary>
        /// XML翻訳コンテキスト
        /// </summary>
        private Utility.Managed.Translator.Lang.EntityTranslatorContext m_TranslatorContext = new Utility.Managed.Translator.Lang.EntityTranslatorContext();

        #region IVersionable メンバー

        /// <summary>
        /// インスタンスバージョン
        /// </summary>
        public Version InstanceVersion
        {
            // The three version properties return fields set with the parameterless Version
            // constructor and never changed in this class.
            get { return _instVersion; }
        }

        /// <summary>
        /// 最小アプリケーションバージョン
        /// </summary>
        public Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        /// <summary>
        /// 最大アプリケーションバージョン
        /// </summary>
        public Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }

        /// <summary>
        /// インスタンスバージョン
        /// </summary>
        protected Version _instVersion = new Version();

        /// <summary>
        /// 最小アプリケーションバージョン
        /// </summary>
        protected Version _minAppVersion = new Version();

        /// <summary>
        /// 最大アプリケーションバージョン
        /// </summary>
        protected Version _maxAppVersion = new Version();

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LdPositionConverter()
        {
            // The display strings are static, so only the first instance loads them from the
            // string table and later instances reuse them.
            if (null == m_showStepString)
            {
                // 文字列管理取得
                using (Resource.StringTable.Managed.StringTable stringTable = Resource.StringTable.Managed.StringTable.CreateStringTable<LdPositionConverter>(this))
                {
                    // The step text is a string.Format template; Convert fills it with the step
                    // count, or with "-" when a translated block yields no step.
                    m_showStepString = stringTable.GetString(StringID.IDS_SYMBOLPOS_LD_DISPLAY_POS);
                    m_showNonStepString = stringTable.GetString(StringID.IDS_SYMBOLPOS_LD_DISPLAY_NONSTEP);
                }
            }

            // ServiceBus
            ServiceProvider provider = new ServiceProvider();
            // Both services are kept in fields; Convert checks both for null before the step
            // lookup, and if either is missing the step count stays at -1.
            provider.ProvideService<IStepInfoController>(out m_stepInfo);

            // LD_FrontEndコントローラ
            provider.ProvideService<ILadderFrontEnd>(out m_frontEnd);
            // The source-position controller is fetched later, inside Convert, and only when the
            // project is M2G-series.
            m_sourcePositionInfo = null;
        }

        /// <summary>
        /// 変換終了処理
        /// </summary>
        public virtual void FinalizeConvert()
        {
            // ボディ要素破棄
            if (null != m_ildBody)
            {
                // ボディをクローズ
                m_ildBody.Close();
                // The body field is static, so closing it here ends the cached body for every
                // instance, not only this one.
                m_ildBody = null;
            }

            // Resetting the cached body ID makes the next Convert with a nonzero PI open its body
            // again instead of reusing a closed one.
            m_bodyIdForCache = 0;
            // 以下の変数を破棄する
            m_blockId = null;
            m_ldParent = null;
            m_block = null;
            m_grid = null;
        }
    
        /// <summary>
        /// 変換
        /// （視界表示の場合：パラメータ[Symbol=trigger,BodyID=48,ブロックID={56a28a96-9aa9-486a-a38a-131d44725078},Col=0,Row=1]
        /// 　戻りstring　   ："ステップ＝4／LD図記号番号1"）
        /// </summary>
        /// <param name="symbolPosition">変換して欲しいJumpInfoの文字列</param>
        /// <returns>"ステップ＝4／LD図記号番号1"のように変換した文字列</returns>
        public string Convert(string symbolPosition)
        {
            // ジャンプ文字列を、ジャンプ情報のディクショナリに格納する
            Dictionary<string, string> jumpDictionary = CreateJumpInfoDictionary(symbolPosition);

            // Every call counts, including ones that return early. The count resets only after it
            // passes Max_counter, so the 1601st call runs a generation-0 collection, waits for
            // finalizers and collects again. The finally block resets the count to 0 even if
            // collection throws.
            m_counter++;
            if (m_counter > Max_counter)
            {
                try
                {
                    // 第0世代を回収
                    System.GC.Collect(0);
                    // 回収処理完了まで待つ
                    System.GC.WaitForPendingFinalizers();
                    // 最早世代を回収
                    System.GC.Collect(0);
                }
                finally
                {
                    // カウンタクリア
                    m_counter = 0;
                }
            }

            // ブロックIDの取得(マネージド領域にラップした形式へ変換)
            Id fbBlockId = null;
            GridPos gridPos = null;
            // The block ID and cell position are read from the parsed dictionary; if either is
            // missing the method returns before touching any cached body or block state.
            Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.ToGridPos(jumpDictionary, out fbBlockId, out gridPos);
            if (fbBlockId == null || gridPos == null)
            {
                // ブロック情報が存在しないので、Finally内での処理も行わずに返却
                return string.Empty;
            }

            // PIを整数の形式に変換
            ulong pi = 0;
            // A missing ID key throws KeyNotFoundException here, outside the try block below; a
            // value that does not parse as ulong leaves pi at 0.
            ulong.TryParse(jumpDictionary[Jump_PI], out pi);

            // ステップ数を-1に初期化する
            int stepSize = Non_StepSize;

            // キャッシュの問題があるので、事前にRelease量産初版と同じくDB変換しておく
            if (m_bodyIdForCache != pi)
            {
                // LDボディ要素を入れ直す
                if (null != m_ildBody)
                {
                    // An exception while closing the old body is ignored, so switching to another
                    // body still goes ahead.
                    try
                    {
                        // ボディをクローズ
                        m_ildBody.Close();
                    }
                    catch (Exception)
                    {
                    }
                }

                // 渡されたボディ要素取得。取得できなければ戻る。
                m_bodyIdForCache = 0;
                // GetLdBodyElement returns null when the PI does not resolve to an LD body
                // element.
                m_ildBody = this.GetLdBodyElement(pi);
                // Returning here leaves m_bodyIdForCache cleared while m_ildBody is null, so
                // the next call retries the lookup.
                if (null == m_ildBody)
                {
                    return string.Empty;
                }

                // ボディをオープン
                try
                {
                    // If opening fails, the body is closed and dropped and m_bodyIdForCache stays
                    // 0, so the next call for this PI tries the lookup and open again.
                    m_ildBody.Open(false);
                }
                catch (Exception)
                {
                    m_ildBody.Close();
                    m_ildBody = null;

                    return string.Empty;
                }

                // 前回配置ブロックIDクリア
                m_blockId = null;
                // A new body makes the remembered block and POU parent stale, so both are looked
                // up again further down.
                m_ldParent = null;
            }

            // Everything from here runs in a try whose catch returns an empty string. An exception
            // skips every assignment to m_bodyIdForCache, so the next call for the same PI reopens
            // the body.
            try
            {
                // LD構成ブロック取得
                if (false == fbBlockId.Equals(m_blockId))
                {
                    // ブロックの取得
                    m_block = m_ildBody.GetLadderBlock(fbBlockId);
                }

                // For an untranslated block the grid and step lookup are skipped: stepSize stays
                // -1 and the method falls through to return m_showNonStepString.
                if (m_block.Translated)
                {
                    if (false == fbBlockId.Equals(m_blockId))
                    {
                        // エンティティ系データベース初期化
                        InitEntityDataBase(pi, ref m_labelDB, ref m_fbDB, ref m_funDB);

                        // XMLデータ -> グリッドモデル変換
                        Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator translator = new Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(m_labelDB, m_fbDB, m_funDB, m_TranslatorContext);

                        // The grid and its block ID are remembered together, so a later call
                        // naming the same block reuses this grid without translating the block
                        // data again.
                        m_grid = translator.Translate(fbBlockId, m_block.Data, "Project");
                        m_blockId = fbBlockId;

                        using (EntityProvider provider = new EntityProvider())
                        {
                            // SequenceEqual compares the current FB/POU elements, in order, with
                            // the list saved on the last translation. On any difference the list
                            // is replaced and the platform adapter is cleared, so the next
                            // GetMilPosByGridModel call receives null through its ref argument
                            // instead of the old adapter.
                            IElement[] FbPouElementList = provider.FindRoot("Project").FindDescendants(Types.FbPou);

                            // 前回のFB・POUのIDリストと一致してないかを確認する
                            if (!FbPouElementList.SequenceEqual(m_FbPouBackupList))
                            {
                                // FB・POU再利用 未参加時の総当たり負荷対策(未参加コンパイルで変更されてたら再取得)
                                m_FbPouBackupList = FbPouElementList;

                                // アダプタクリア
                                m_platformAdapter = null;
                            }
                        }
                    }

                    // IST座標ペア情報判定
                    if (Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.CheckIstJumpInfo(jumpDictionary)
                        && (m_grid is CircuitBlockGrid))
                    {
                        // グリッド内のISTセル位置一覧を取得
                        IEnumerable<GridPos> nonIstPosList = ( m_grid as CircuitBlockGrid).FlatGrid.Cells
                        .Where(cell => cell.Value is IstCell)
                        .Select(cell => cell.Key);

                        // IST Cellが存在しない場合
                        if (0 >= nonIstPosList.Count())
                        {
                            // When an IST jump targets a circuit grid that holds no IST cell, the
                            // body is still marked as cached before returning empty. Otherwise the
                            // else branch moves the target one column right of the first IST cell
                            // found, e.g. an IST cell at Col 2, Row 5 gives Col 3, Row 5.
                            m_bodyIdForCache = pi;
                            // 空白を返却
                            return string.Empty;
                        }
                        else
                        {
                            // 先頭のGridposをもつ2つ目のCellのからステップ数を求めるために、GridposをセットしなおしてJumpInfoをセットしなおす
                            gridPos = new GridPos(nonIstPosList.First().Col + 1, nonIstPosList.First().Row);
                        }
                    }


                    #region Cell総当たりの場合の負荷対策
                    // IsM2GProject opens an entity provider and searches the project tree on every
                    // call that reaches this point. The source-position controller is fetched once
                    // and then kept in its field.
                    bool m2gFlag = false;
                    if (IsM2GProject())
                    {
                        m2gFlag = true;
                        // 総当たり判定
                        if (null == m_sourcePositionInfo)
                        {
                            // ソース位置情報取得IFを取得
                            new ServiceProvider().ProvideService<ISourcePositionInfoController>(out m_sourcePositionInfo);
                        }
                    }
                    #endregion
                    if (null != m_stepInfo && null != m_frontEnd)
                    {
                        // ステップ数調査に必要
                        List<Tuple<LadderGridLocation, List<Domain.Managed.Mil.MilLocation>>> locations =
                            m_frontEnd.GetMilPosByGridModel(pi, m_grid, new List<LadderGridLocation> { new LadderGridLocation(gridPos) }, ref m_platformAdapter, true);
                            
                        // One cell was requested, so only the first MIL location of the first grid
                        // location is used. If the front end returns no location, stepSize stays
                        // -1.
                        if (null != locations && 0 < locations.Count && null != locations[0].Item2 && 0 < locations[0].Item2.Count)
                        {
                            // 単一グリッド文字列と判断して最初のMILIDのみ取得
                            int milID = locations[0].Item2[0].Number;

                            // ボディIDが異なる場合は、親情報を取得
                            if (m_bodyIdForCache != pi || null == m_ldParent)
                            {
                                // 親情報をPOUのレベルまで取得
                                m_ldParent = m_ildBody;

                                // The parent is resolved only when the body changed or no parent
                                // is known. The loop follows Parent links from the body upward
                                // until it reaches an IPou. If none is found, m_ldParent ends up
                                // null, and reading its Id below throws, which the catch turns
                                // into an empty string.
                                do
                                {
                                    // ロジック/リンク式要素の親を取得
                                    m_ldParent = m_ldParent.Parent;
                                }
                                while (null != m_ldParent && !(m_ldParent is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou));
                            } 
                            // FunctionCompositeGrid型の取得のトライ
                            FunctionCompositeGrid functiongrid = m_grid as FunctionCompositeGrid;
                            // For a generic FUN-file function grid the step is the starting offset
                            // of the whole block, not the offset of the MIL ID found above.
                            if (functiongrid != null && functiongrid.Function.FunctionDef.IsGenericFunFile())
                            {
                                if (m2gFlag && null != m_sourcePositionInfo)   // 総当たり時は、API使用の流れ
                                {
                                    // 指定ブロックデータのステップ数取得
                                    uint milOffset = 0;
                                    // On the M2G route the offset comes back as a uint and is cast
                                    // to int, and the controller's cache for this POU is cleared
                                    // after every single lookup.
                                    m_sourcePositionInfo.GetBlockMilOffset(m_ldParent.Id, pi, (GuidId)fbBlockId, out milOffset);
                                    stepSize = (int)milOffset;
                                    m_sourcePositionInfo.ClearAllCache(m_ldParent.Id);
                                }
                                else
                                {
                                    // Other projects ask the step-info controller, which writes
                                    // stepSize by reference and can leave it at -1.
                                    m_stepInfo.GetStartBlockStepSize(m_ldParent.Id, pi, (GuidId)fbBlockId, ref stepSize);
                                }
                            }
                            else
                            {
                                if (m2gFlag && null != m_sourcePositionInfo)   // 総当たり時は、API使用の流れ
                                {
                                    // 指定ブロックデータのステップ数取得
                                    uint milOffset = 0;
                                    // Same M2G pattern as the block case, but the offset is looked
                                    // up for the specific MIL ID within the block.
                                    m_sourcePositionInfo.GetMilOffset(m_ldParent.Id, pi, (GuidId)fbBlockId, (uint)milID, out milOffset);
                                    stepSize = (int)milOffset;
                                    m_sourcePositionInfo.ClearAllCache(m_ldParent.Id);

                                }
                                else
                                {
                                    // ステップ数を調査する(エンティティから検索する)
                                    m_stepInfo.GetMilStepSize(m_ldParent.Id, pi, (GuidId)fbBlockId, milID, ref stepSize);
                                }
                                
                            }
                        }
                    }
                    // A translated block with no step found shows the step template filled with
                    // "-", not the separate non-step text.
                    if (Non_StepSize == stepSize)
                    {
                        m_bodyIdForCache = pi;
                        return string.Format(m_showStepString, "-");
                    }
                }

                // This point is reached with a found step count or with an untranslated block;
                // either way the body and block are recorded as current.
                m_bodyIdForCache = pi;

                // 前回配置ブロックIDに記憶する
                m_blockId = fbBlockId;

                // ステップ数取得に失敗したらステップ数を付加しない
                if (Non_StepSize != stepSize)
                {
                    // For example, a stepSize of 4 formats m_showStepString with 4 in its
                    // placeholder.
                    return string.Format(m_showStepString, stepSize);
                }

                // Only an untranslated block gets here, because a translated block with no step
                // already returned above.
                return m_showNonStepString;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// エンティティ系のデータベース初期化する
        /// </summary>
        /// <param name="ldBodyId">ボディID</param>
        /// <param name="labelDb">シンボルDB</param>
        /// <param name="fbDb">FB・POU式DB</param>
        /// <param name="funDB">FUN式DB</param>
        private void InitEntityDataBase(ulong ldBodyId, ref Utility.Managed.Storage.Base.EntityLabelDatabase labelDb, ref Utility.Managed.Storage.Base.EntityFunctionBlockDatabase fbDb, ref Utility.Managed.Storage.Base.EntityFunctionDatabase funDB)
        {
            // 変換前回目印中の変換対象のボディID
            if (m_ldBodyId != ldBodyId)
            {
                // アダプタファクトリーを生成する。
                Utility.Managed.Storage.Base.EntityAdapterFactory adapterFactory = new Utility.Managed.Storage.Base.EntityAdapterFactory();
                // The three databases are rebuilt only when the body ID differs from the one used
                // last time. The adapter factory derives the header ID from the body ID. The new
                // objects are written through the ref parameters into the caller's fields.
                Id headerId = adapterFactory.GetHeaderId(ldBodyId);

                // ラベルデータベースを生成する
                labelDb = new Utility.Managed.Storage.Base.EntityLabelDatabase(headerId, adapterFactory, "Project");

                // ファンクションブロックデータベース
                fbDb = new Utility.Managed.Storage.Base.EntityFunctionBlockDatabase(adapterFactory, "Project");

                // ファンクションデータベースを生成する
                funDB = new Utility.Managed.Storage.Base.EntityFunctionDatabase(adapterFactory, "Project");

                // The body ID is recorded last, so an exception while building the databases
                // leaves it unchanged and the next call builds them again.
                m_ldBodyId = ldBodyId;
            }
        }

        /// <summary>
        /// JumpInfo文字列を変換してキーが記号名 値が対応する構成ブロック要素になったディクショナリを作成する
        /// </summary>
        /// <param name="jumpInfo">変換して欲しいJump情報</param>
        /// <returns>ジャンプ情報のディクショナリ</returns>
        private Dictionary<string, string> CreateJumpInfoDictionary(string jumpInfo)
        {
            // The input is split on tabs, and each segment is split at its first '=': "Col=0"
            // gives key "Col" and value "0", while "A=b=c" gives key "A" and value "b=c". A
            // segment without '=' (an empty input included) makes Substring throw, and a repeated
            // key makes Add throw. Both exceptions leave Convert, because this runs before its try
            // block.
            Dictionary<string, string> jumpInfoDictionary = new Dictionary<string, string>();

            string equal = "=";

            // jumpinfoからディクショナリを作る。
            foreach (string keyValue in jumpInfo.Split(Delimit_Tab.ToCharArray()))
            {
                // 等号の位置を取得する
                int pos = keyValue.IndexOf(equal);

                // その位置から、キーと値を抽出する
                string key = keyValue.Substring(0, pos);

                string value = keyValue.Substring(pos + 1, keyValue.Length - pos - 1);

                // ディクショナリに登録する
                jumpInfoDictionary.Add(key, value);
            }

            return jumpInfoDictionary;
        }

        /// <summary>
        /// LDボディ要素を取得する
        /// </summary>
        /// <param name="targetId">変換対象のボディID</param>
        /// <returns>変換対象のLDボディ要素</returns>
        private ILdBody GetLdBodyElement(ulong targetId)
        {
            // The result stays null when the ID finds no element or finds one that is not an
            // ILdBody; Convert treats null as nothing to show.
            ILdBody ldBodyElement = null;

            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindElement(targetId);
                if (element is ILdBody)
                {
                    ldBodyElement = (element as ILdBody);
                }

                return ldBodyElement;
            }
            
        }

        /// <summary>
        /// M2GProjectであるかを判定する
        /// </summary>
        /// <returns>M2G系列ならtrue</returns>
        private bool IsM2GProject()
        {
            // False when the "Project" root is not found; otherwise only the first Project element
            // under it is checked for the M2G series.
            bool result = false;
            using (EntityProvider provider = new EntityProvider())
            {
                // Projectの下位要素をすべて取得し、
                // プロジェクトエンティティがM2G系列か判断する
                IRoot root = provider.FindRoot("Project");
                if (null != root)
                {
                    IElement[] projectElementList = root.FindDescendants(Types.Project);
                    if (null != projectElementList)
                    {
                        IProject project = (IProject)projectElementList[0];
                        if (PcSeries.M2GSeries == project.PCSeries)
                        {
                            result = true;
                        }
                    }
                    
                }
            }
            return result;
        }
    }
}
