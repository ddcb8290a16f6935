/*
 * Implements text search and replace over ladder grid cells, keyed by each cell's runtime type.
 * The constructor fills three dispatch tables that map a cell type to a handler method.
 * SearchCell, ReplaceCell and ReplaceInstCell look up the cell's exact type in those tables and
 * call the matching handler. The per-cell search handlers step through a series of search targets
 * (name, comment, note, statement) recorded in the shared ResultInfo. They use its start index to
 * resume, call PostSearchReplace to name the next target, and call themselves again while nothing
 * has matched and the result is not yet flagged as not found. Direction decides the order of
 * targets: the downward paths run name first and the upward pointer path runs statement first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Lang;
using MilDomain = Mileria.GXW3.Domain.Managed.Mil;
using LadderDomain = Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    /// <summary>
    /// 検索エンジン クラスです
    /// </summary>
    public partial class LdSearchEngine : StringSearchEngine
    {
        /// <summary>
        /// コメントリファレンスデータコントローラーのIFです
        /// </summary>
        private IDeviceCommentReferDataController m_CmntRefController = null;
        #region キャッシュ

        /// <summary>
        /// バックエンド翻訳オプション
        /// </summary>
        private Mileria.GXW3.Utility.Managed.Translator.Lang.DeviceToBackEndInputStringTranslatorOption m_deviceToBackEndInputOption = null;

        #endregion

        #region デリゲート

        /// <summary>
        /// SearchCell デリゲートです
        /// </summary>
        /// <param name="searchString">検索ターゲット文字列</param>
        /// <param name="cellBase">検索ターゲットセル</param>
        /// <param name="result">検索結果情報</param>
        delegate void SearchCellCommand(string searchString, LadderCellBase cellBase, ref ResultInfo result);

        /// <summary>
        /// ReplaceCell デリゲートです
        /// </summary>
        /// <param name="oldString"></param>
        /// <param name="newString"></param>
        /// <param name="cellBase"></param>
        /// <param name="argGridLabel"></param>
        /// <param name="resultInfo"></param>
        delegate void ReplaceCellCommand(string oldString, string newString, LadderCellBase cellBase, Mileria.GXW3.Domain.Managed.Lang.Variable argGridLabel, ref ResultInfo resultInfo);

        /// <summary>
        /// ReplaceInstCell デリゲートです
        /// </summary>
        /// <param name="oldString"></param>
        /// <param name="newString"></param>
        /// <param name="cellBase"></param>
        /// <param name="resultInfo"></param>
        delegate void ReplaceInstCellCommand(string oldString, string newString, LadderCellBase cellBase, ref ResultInfo resultInfo);

        #endregion

        #region メンバ変数

        /// <summary>
        ///  SearchCommandDictionary
        /// </summary>
        private Dictionary<Type, SearchCellCommand> m_SearchCommandDictionary = null;

        /// <summary>
        /// ReplaceCommandDictionary
        /// </summary>
        private Dictionary<Type, ReplaceCellCommand> m_ReplaceCommandDictionary = null;

        /// <summary>
        /// ReplaceInstCommandDictionary
        /// </summary>
        private Dictionary<Type, ReplaceInstCellCommand> m_ReplaceInstCommandDictionary = null;

        /// <summary>
        /// ラダーブロックの拡張パラメータのデータベース
        /// </summary>
        private Dictionary<Id, LadderBlock> m_ladderBlock = new Dictionary<Id, LadderBlock>();

        /// <summary>
        /// ラダーブロックのIDの順番
        /// </summary>
        private SortedList<double, LadderBlock> m_ladderBlockPosIndex = new SortedList<double, LadderBlock>();

        /// <summary>
        /// セクション文リスト
        /// </summary>
        private List<string> m_sectionstatementList = new List<string>();

        /// <summary>
        /// MILコマンド情報リスト
        /// </summary>
        private Dictionary<Id, MilDomain.MilSequence> m_milCommandDictionary = new Dictionary<Id, MilDomain.MilSequence>();

        /// <summary>
        /// MIL位置情報リスト
        /// </summary>
        private Dictionary<Id, List<Tuple<LadderGridLocation, List<MilDomain.MilLocation>>>> m_milLocationDictionary
                                = new Dictionary<Id, List<Tuple<LadderGridLocation, List<MilDomain.MilLocation>>>>();

        /// <summary>
        /// 初期要素ID
        /// </summary>
        private ulong m_initElementId = 0;

        /// <summary>
        /// Script----GUI
        /// </summary>
        Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator m_sToG = null;

        /// <summary>
        /// ユーザー文字列-->回路要素
        /// </summary>
        Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.UserStringToCircuitElementTranslator m_usToce = null;

        /// <summary>
        /// GUI----Script
        /// </summary>
        Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator m_gToS = null;

        /// <summary>
        /// Created by its field initializer, so the instance exists before the constructor body
        /// runs and before Initialize is called.
        /// </summary>
        CircuitElementOperatorToUserStringTranslator m_CircuitElementOperatorToUserStringTranslator = new CircuitElementOperatorToUserStringTranslator();

        /// <summary>
        /// Also created by its field initializer, ahead of the constructor body, like the
        /// translator field above.
        /// </summary>
        EntityTranslatorContext m_TranslatorContext = new EntityTranslatorContext();

        /// <summary>
        /// M n->Gnであればtrue
        /// </summary>
        bool m_bIsM2GProject;

        #endregion

        #region 文字列検索オプション用変数

        /// <summary>
        /// ノートの最大文字数
        /// </summary>
        private const int m_NoteMaxLength = 64;

        /// <summary>
        /// ステートメントの最大文字数
        /// </summary>
        private const int m_StatementMaxLength = 5000;

        /// <summary>
        /// セクション文の最大文字数
        /// </summary>
        private const int m_SectionStatementMaxLength = 255;

        /// <summary>
        /// ISTタイトルの最大文字数
        /// </summary>
        private const int m_IstTitleMaxLength = 64;

        /// <summary>
        /// エラーメッセージ用文字列　予約語
        /// </summary>
        private string m_errMsg_Preserved_Word = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列　置き換え不可能
        /// </summary>
        private string m_errMsg_Replace_Impossibility = string.Empty;

        /// <summary>
        /// Error message text that starts as an empty string, like every other message field
        /// declared in this region.
        /// </summary>
        private string m_erroMsg_Same_Statement = string.Empty;

        private string m_erroMsg_Can_Not_Replace = string.Empty;
        
        private string m_erroMsg_Can_Not_Replace_Wrap = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列 ラベルの最大数を超えます。
        /// </summary>
        private string m_errMsg_Over_Max_Statement_In_Pou = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列 プロジェクト内で ラベルの最大数を超えます。
        /// </summary>
        private string m_errMsg_Over_Max_Statement_In_Project = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列 セクション文の名前で始まっていません。
        /// </summary>
        private string m_errMsg_None_SectionStatement_Name = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列 "\r\n" 文字列で終わっていません。
        /// </summary>
        private string m_errMsg_None_SectionStatement_in_CRLF = string.Empty;

        /// <summary>
        /// Error message text that starts empty; it is declared among the section statement message
        /// fields.
        /// </summary>
        private string m_erroMsg_SectionStatement_in_SFC = string.Empty;

        private string m_erroMsg_Device_Over = string.Empty;
        /// <summary>
        /// エラーメッセージ用文字列 命令が存在する
        /// </summary>
        private string m_errMsg_Include_Inst = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列 FBのI/O入力で ; == , を置換するとき
        /// </summary>
        private string m_errMsg_Inst_Input = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列 FBのI/O入力で + , - を," , ;, =を置き換える
        /// </summary>
        private string m_errMsg_Diff_Inst_Input = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列　ノート長さ制限エラー
        /// </summary>
        private string m_errMsg_Note_Length_Over = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列　ISTタイトル長さ制限エラー
        /// </summary>
        private string m_errMsg_IstTitle_Length_Over = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列　ステートメント長さ制限エラー
        /// </summary>
        private string m_errMsg_Statement_Length_Over = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列　セクション文長さ制限エラー
        /// </summary>
        private string m_errMsg_Section_Statement_Length_Over = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列　選択状況が不正
        /// </summary>
        private string m_errMsg_Search_Illegal_Selection = string.Empty;
        #endregion

        /// <summary>
        /// Holds element ids as ulong values; being a HashSet, it keeps each id only once, so
        /// adding an id already present leaves the set unchanged.
        /// </summary>
        HashSet<ulong> m_istReplacedElementSet = new HashSet<ulong>();

        /// <summary>
        /// エラーメッセージ用文字列　ファンクションブロック置き換え失敗
        /// </summary>
        private string m_errMsg_Replace_FBInstance = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列　FB Label置き換え失敗
        /// </summary>
        private string m_errMsg_Replace_FB_FUN_Label = string.Empty;

        /// <summary>
        /// エラーメッセージ用文字列　コメント文字列置き換え失敗
        /// </summary>
        private string m_errMsg_Replace_Comment = string.Empty;

        /// <summary>
        /// 区切り文字
        /// </summary>
        private readonly string[] m_delimter = { " ", "　", "\r", "\n", "\t"};

        /// <summary>
        /// セミコロン
        /// </summary>
        private readonly char Delimit_Semi_Colon = ';';

        /// <summary>
        /// タブ
        /// </summary>
        private readonly string Delimit_Tab = "\t";

        /// <summary>
        /// Indexer ゼロ・サフィックス・フォーマット
        /// </summary>
        private readonly string indexer_pos_format = "0000000000.00000000";

        /// <summary>
        /// Indexer ポジション・オプション
        /// </summary>
        private readonly string Pi = "PI=";

        /// <summary>
        /// Indexer ID・オプション
        /// </summary>
        private readonly string Id = "ID=";

        /// <summary>
        ///  Indexer 再作成カウンター値
        /// </summary>
        private const int Indexer_Remake_count = 70;

        ///<summary>
        /// ISTJump・オプション
        /// </summary>
        private readonly string ISTJump = ",ISTJump=";

        #region データベース管理変数

        /// <summary>
        ///  ラベルデータベース
        /// </summary>
        EntityLabelDatabase m_LabelDB = null;

        /// <summary>
        /// ファンクションブロック
        /// </summary>
        EntityFunctionBlockDatabase m_FbDB = null;

        /// <summary>
        /// ファンクション
        /// </summary>
        EntityFunctionDatabase m_FunDB = null;

        /// <summary>
        /// 内部文字列を表示文字列に翻訳
        /// </summary>
        VariableToUserStringTranslator m_VariableToUserStringTranslator = null;

        /// <summary>
        /// 表示文字列を内部文字列に翻訳
        /// </summary>
        UserStringToVariableTranslator m_UserStringToVariableTranslator = null;

        /// <summary>
        /// バックエンド翻訳
        /// </summary>
        VariableToBackEndInputStringTranslator m_backEndTranslator = null;

        /// <summary>
        /// OBJID
        /// </summary>
        private ulong m_PouId = 0;

        /// <summary>
        /// Starts null, like the two option fields below; any code that dereferences these three
        /// fields needs them assigned first.
        /// </summary>
        ILadderFrontEnd m_frontEnd = null;
        IOption m_LadderOption = null;
        LdOptionAccessor m_ldOptionAccessor = null;

        bool m_isCommentShow = false;

        /// <summary>
        /// チェックコントローラーのIFです
        /// </summary>
        ICheckerController m_CheckerController = null;

        /// <summary>
        /// プラットフォームアダプタ
        /// </summary>
        private Object m_platformAdapter;

        /// <summary>
        /// セクションステートメントの番号
        /// </summary>
        private int m_currentSectionStatementNumInProject;


        #endregion

        #region 初期化・破棄

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LdSearchEngine() : base()
        {
            // Sets the priority inherited from StringSearchEngine; every instance gets the same
            // fixed value.
            EnginePriority = 19;

            #region 検索デリゲート登録
            // Lookups in this table use the cell's exact runtime type, so a subclass of a listed
            // type gets no handler. The first seven keys all map to SearchBlankCell, which only
            // flags the result as not found, so those cells never yield a match.
            m_SearchCommandDictionary = new Dictionary<Type, SearchCellCommand>()
            {
                { typeof(LadderDomain.GridModel.LadderCell.BlankCell),  SearchBlankCell},
                { typeof(LadderDomain.GridModel.LadderCell.HLineCell), SearchBlankCell },
                { typeof(LadderDomain.GridModel.LadderCell.NopCell), SearchBlankCell },
                { typeof(LadderDomain.GridModel.LadderCell.SrcCell), SearchBlankCell },
                { typeof(LadderDomain.GridModel.LadderCell.DstCell), SearchBlankCell },
                { typeof(LadderDomain.GridModel.LadderCell.HiddenCell), SearchBlankCell },
                { typeof(LadderDomain.CircuitModel.PIStatement), SearchBlankCell },
                { typeof(LadderDomain.GridModel.LadderCell.StatementCell), SearchStatementCell },
                { typeof(LadderDomain.GridModel.LadderCell.PointerCell), SearchPointerCell },
                { typeof(LadderDomain.GridModel.LadderCell.VariableCell), SearchVariableCell },
                { typeof(LadderDomain.GridModel.LadderCell.FunctionBlockCell), SearchFbCell },
                { typeof(LadderDomain.GridModel.LadderCell.FunctionCell), SearchFunCell },
                { typeof(LadderDomain.GridModel.LadderCell.SingleCellElementCell), SearchSingleCell },
                { typeof(LadderDomain.GridModel.LadderCell.CommandCell), SearchCommandCell },
                { typeof(LadderDomain.GridModel.LadderCell.ArgumentCell), SearchArgumentCell },
                { typeof(LadderDomain.GridModel.LadderCell.EndCell), SearchEndCell },
                { typeof(LadderDomain.GridModel.LadderCell.IstCell ), SearchIstCell }
            };
            #endregion
            #region 置換デリゲート登録
            // The replace table uses the same seventeen keys as the search table. Blank-like cells
            // go to ReplaceBlankCell, and each text-bearing cell type gets its own replace
            // handler.
            m_ReplaceCommandDictionary = new Dictionary<Type, ReplaceCellCommand>()
            {
                { typeof(LadderDomain.GridModel.LadderCell.BlankCell),  ReplaceBlankCell},
                { typeof(LadderDomain.GridModel.LadderCell.HLineCell), ReplaceBlankCell },
                { typeof(LadderDomain.GridModel.LadderCell.NopCell), ReplaceBlankCell },
                { typeof(LadderDomain.GridModel.LadderCell.SrcCell), ReplaceBlankCell },
                { typeof(LadderDomain.GridModel.LadderCell.DstCell), ReplaceBlankCell },
                { typeof(LadderDomain.GridModel.LadderCell.HiddenCell), ReplaceBlankCell },
                { typeof(LadderDomain.CircuitModel.PIStatement), ReplaceBlankCell },
                { typeof(LadderDomain.GridModel.LadderCell.StatementCell), ReplaceStatementCell },
                { typeof(LadderDomain.GridModel.LadderCell.PointerCell), ReplacePointerCell },
                { typeof(LadderDomain.GridModel.LadderCell.VariableCell), ReplaceVariableCell },
                { typeof(LadderDomain.GridModel.LadderCell.FunctionBlockCell), ReplaceFBCell },
                { typeof(LadderDomain.GridModel.LadderCell.FunctionCell), ReplaceFUNCell },
                { typeof(LadderDomain.GridModel.LadderCell.SingleCellElementCell), ReplaceSingleCell },
                { typeof(LadderDomain.GridModel.LadderCell.CommandCell), ReplaceCommandCell },
                { typeof(LadderDomain.GridModel.LadderCell.ArgumentCell), ReplaceArgumentCell },
                { typeof(LadderDomain.GridModel.LadderCell.EndCell), ReplaceEndCell },
                { typeof(LadderDomain.GridModel.LadderCell.IstCell), ReplaceIstCell }
            };
            #endregion
            #region インスタンス置換デリゲート登録
            // Only single-cell elements and command cells have an instance-replace handler; for
            // any other cell type, ReplaceInstCell does nothing.
            m_ReplaceInstCommandDictionary = new Dictionary<Type, ReplaceInstCellCommand>()
            {
                { typeof(LadderDomain.GridModel.LadderCell.SingleCellElementCell), ReplaceInstSingleCell },
                { typeof(LadderDomain.GridModel.LadderCell.CommandCell), ReplaceInstCommandCell }
            };
            #endregion

            // The project-kind flag is computed once, here in the constructor, before Initialize
            // runs.
            m_bIsM2GProject = IsM2GProject();

            // Called last, after the three dispatch tables and the project flag are set, so
            // anything Initialize reads from them is already in place.
            this.Initialize();

        }

        #endregion

        #region 検索デリゲート

        /// <summary>
        /// セルを検索する
        /// </summary>
        /// <param name="searchString">検索対象文字列</param>
        /// <param name="cellBase">検索対象セル</param>
        /// <param name="result">検索結果</param>
        void SearchCell(string searchString, LadderCellBase cellBase, ref ResultInfo result)
        {
            // The catch block only rethrows with a bare throw, which keeps the original stack
            // trace, so a handler's exception reaches the caller unchanged.
            try
            {
                SearchCellCommand sCommand = null;
                // If the cell's exact type has no entry, no handler runs and resultInfo is left as
                // it was; in that case it is not flagged as not found.
                if (m_SearchCommandDictionary.TryGetValue(cellBase.GetType(), out sCommand))
                {
                    // resultInfo is passed by ref, so the handler's changes to the start index,
                    // target and not-found flag land in the caller's copy.
                    sCommand.Invoke(searchString, cellBase, ref result);
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region 置換デリゲート
        /// <summary>
        /// セルを置換する
        /// </summary>
        /// <param name="oldString">置換対象文字列</param>
        /// <param name="newString">置換文字列</param>
        /// <param name="cellBase">置換対象セル</param>
        /// <param name="argGridLabel">置換対象セルが引数セルの場合のみ利用</param>
        /// <param name="resultInfo">置換結果</param>
        void ReplaceCell(string oldString, string newString, LadderCellBase cellBase, Mileria.GXW3.Domain.Managed.Lang.Variable argGridLabel, ref ResultInfo resultInfo)
        {
            try
            {
                // エラーなら置換処理をしない
                if (resultInfo.IsNotFound())
                {
                    // A result already flagged as not found skips the lookup, so no replace
                    // handler runs for it.
                    return;
                }

                // Dispatches the same way as SearchCell. argGridLabel is passed through unchanged,
                // and per the method's own doc only the argument-cell handler uses it.
                ReplaceCellCommand sCommand = null;
                if (m_ReplaceCommandDictionary.TryGetValue(cellBase.GetType(), out sCommand))
                {
                    sCommand.Invoke(oldString, newString, cellBase, argGridLabel, ref resultInfo);
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region インスタンス置換デリゲート
        /// <summary>
        /// セルを置換する
        /// </summary>
        /// <param name="oldString">置換対象文字列</param>
        /// <param name="newString">置換文字列</param>
        /// <param name="cellBase">置換対象セル</param>
        /// <param name="resultInfo">置換結果</param>
        void ReplaceInstCell(string oldString, string newString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {
            // Unlike ReplaceCell, this path does not check the not-found flag before dispatching.
            try
            {
                ReplaceInstCellCommand sCommand = null;
                // Only the two types registered in m_ReplaceInstCommandDictionary match; every
                // other cell type falls through with resultInfo untouched.
                if (m_ReplaceInstCommandDictionary.TryGetValue(cellBase.GetType(), out sCommand))
                {
                    sCommand.Invoke(oldString, newString, cellBase, ref  resultInfo);
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region 検索

        /// <summary>
        /// 空白セルを検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="cellBase">検索セル</param>
        /// <param name="resultInfo">検索結果</param>
        void SearchBlankCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {
            // 見つからなかったとする
            resultInfo.SetNotFound(true);
        }

        /// <summary>
        /// ステートメントセルを検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="cellBase">検索セル</param>
        /// <param name="resultInfo">検索結果</param>
        void SearchStatementCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {
            // Minus one means no match. It stays at minus one when the statement is hidden,
            // comments are ignored, or the cell is not a StatementCell, which sends control to the
            // not-found branch.
            int nextIndex = -1;
            // Resuming from the stored start index lets repeated calls move on through the same
            // statement text instead of finding the first hit again.
            int startIndex = resultInfo.GetStartIndex();

            // All three conditions must hold before the text is searched at all; any one failing
            // counts as no match.
            if (IsStatementVisible() && !this.IgnoreComment && cellBase is StatementCell)
            {

                StatementCell cell = cellBase as StatementCell;
                string statement = cell.Text;
                // A return of minus one is treated as no match by the check that follows.
                nextIndex = GetNextSearchIndex(statement, searchString, startIndex, resultInfo);
            }

            // 見つからない場合
            if (-1 == nextIndex)
            {
                // The result is reset before the not-found flag is set, so the flag is the last
                // value written and is not lost to the reset.
                InitResultInfo(ref resultInfo);

                //見つからなかったとする
                resultInfo.SetNotFound(true);

                return;
            }

            // Storing the match position means the next call resumes its search from here.
            resultInfo.SetStartIndex(nextIndex);
        }

        /// <summary>
        /// ポインターセルを検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="cellBase">検索セル</param>
        /// <param name="resultInfo">検索結果</param>
        void SearchPointerCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {
            // The type check repeats what the dispatch table already ensures; a cell of any other
            // type leaves resultInfo unchanged.
            if (cellBase is LadderDomain.GridModel.LadderCell.PointerCell)
            {
                LadderDomain.GridModel.LadderCell.PointerCell cell = cellBase as LadderDomain.GridModel.LadderCell.PointerCell;
                // Any direction other than Up, including the default, takes the downward path.
                if (SearchDirections.Up != SearchDirection)
                {
                    this.SearchPointerCellForDown(searchString, cell, ref resultInfo);
                }
                else
                {
                    this.SearchPointerCellForUp(searchString, cell, ref resultInfo);
                }
            }
        }

        /// <summary>
        /// バリアブルセルを検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="cellBase">検索セル</param>
        /// <param name="resultInfo">検索結果</param>
        void SearchVariableCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {

            // Same shape as the pointer handler: a type guard, then a split by direction, with
            // every direction except Up searching downward.
            if (cellBase is LadderDomain.GridModel.LadderCell.VariableCell)
            {
                LadderDomain.GridModel.LadderCell.VariableCell cell = cellBase as LadderDomain.GridModel.LadderCell.VariableCell;
                if (SearchDirections.Up != SearchDirection)
                {
                    this.SearchVariableCellForDown(searchString, cell, ref resultInfo);
                }
                else
                {
                    this.SearchVariableCellForUp(searchString, cell, ref resultInfo);
                }
            }
        }

        /// <summary>
        /// シングルセルを検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="cellBase">検索セル</param>
        /// <param name="resultInfo">検索結果</param>
        void SearchSingleCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {

            // The type guard, then the split by direction, as in the handlers above.
            if (cellBase is LadderDomain.GridModel.LadderCell.SingleCellElementCell)
            {
                LadderDomain.GridModel.LadderCell.SingleCellElementCell cell = cellBase as LadderDomain.GridModel.LadderCell.SingleCellElementCell;
                if (SearchDirections.Up != SearchDirection)
                {
                    this.SearchSingleCellForDown(searchString, cell, ref resultInfo);
                }
                else
                {
                    this.SearchSingleCellForUp(searchString, cell, ref resultInfo);
                }
            }
        }

        /// <summary>
        /// コマンドセルを検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="cellBase">検索セル</param>
        /// <param name="resultInfo">検索結果</param>
        void SearchCommandCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {

            // Non-command cells are ignored. Up goes to the upward search and every other
            // direction goes downward.
            if (cellBase is LadderDomain.GridModel.LadderCell.CommandCell)
            {
                LadderDomain.GridModel.LadderCell.CommandCell cell = cellBase as LadderDomain.GridModel.LadderCell.CommandCell;
                if (SearchDirections.Up != SearchDirection)
                {
                    this.SearchCommandCellForDown(searchString, cell, ref resultInfo);
                }
                else
                {
                    this.SearchCommandCellForUp(searchString, cell, ref resultInfo);
                }
            }
        }

        /// <summary>
        /// 引数セルを検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="cellBase">検索セル</param>
        /// <param name="resultInfo">検索結果</param>
        void SearchArgumentCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {

            // Argument cells follow the same direction split. A cell of another type leaves
            // resultInfo untouched.
            if (cellBase is LadderDomain.GridModel.LadderCell.ArgumentCell)
            {
                LadderDomain.GridModel.LadderCell.ArgumentCell cell = cellBase as LadderDomain.GridModel.LadderCell.ArgumentCell;
                if (SearchDirections.Up != SearchDirection)
                {
                    this.SearchArgumentCellForDown(searchString, cell, ref resultInfo);
                }
                else
                {
                    this.SearchArgumentCellForUp(searchString, cell, ref resultInfo);
                }
            }
        }

        /// <summary>
        /// ポインターセルを下方向に検索をする
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="pointerCell">ポインターセル</param>
        /// <param name="resultInfo">検索結果</param>
        void SearchPointerCellForDown(string searchString, LadderDomain.GridModel.LadderCell.PointerCell pointerCell, ref ResultInfo resultInfo)
        {
            // The start index and target both come from resultInfo, so this call continues from
            // the position and target left by the previous call or recursion.
            int startIndex = resultInfo.GetStartIndex();
            string target = resultInfo.GetTarget();
            int nextIndex = -1;
            // A pointer cell with no pointer has nothing to search, so it is flagged as not found
            // at once, which also ends the recursion below.
            if (pointerCell.Pointer == null)
            {
                resultInfo.SetNotFound(true);
                return;
            }
            // The pointer's variable is translated to its display string once, and that string is
            // used for both the name search and the comment search.
            string sourceString = m_VariableToUserStringTranslator.Translate(pointerCell.Pointer.Variable, null);

            // The downward order is Name, then Comment, then Statement. Each branch searches its
            // target and passes the next target to PostSearchReplace; for example, a miss on Name
            // hands Comment on as the next target.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Name] == target)
            {
                nextIndex = this.GetNextSearchIndex(sourceString, searchString, startIndex, resultInfo);
                this.PostSearchReplace(ref resultInfo, nextIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Comment]);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Comment] == target)
            {
                // The comment search takes the translated display string rather than the raw
                // variable, the same input the name branch uses.
                nextIndex = this.SearchComment(sourceString, searchString, startIndex, resultInfo);
                this.PostSearchReplace(ref resultInfo, nextIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Statement]);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Statement] == target)
            {
                // The statement is searched only when statements are visible, comments are not
                // ignored, and a PIStatement exists; otherwise nextIndex stays at minus one.
                if (IsStatementVisible() && !this.IgnoreComment && pointerCell.Pointer.PIStatement != null)
                {
                    // The cast assumes the PIStatement is a Comment; if it is not, the cast throws
                    // InvalidCastException.
                    string statementString = ((Comment)pointerCell.Pointer.PIStatement).Text;
                    nextIndex = this.GetNextSearchIndex(statementString, searchString, startIndex, resultInfo);
                }
                // Statement is the last target on the downward path, so an empty string is passed
                // as the next target.
                this.PostSearchReplace(ref resultInfo, nextIndex, string.Empty);
            }

            // ポインターセルのオプションで見つからなかった場合は、ポインターセルの下方向検索で再検索をする
            if (-1 == nextIndex && !resultInfo.IsNotFound())
            {
                // Recursing with the same cell only moves forward if PostSearchReplace has changed
                // the target in resultInfo or flagged it as not found. For example, a miss on Name
                // sets Comment, and this call then searches the comment.
                SearchPointerCellForDown(searchString, pointerCell, ref resultInfo);
            }
        }

        /// <summary>
        /// ポインタセルの上方向で検索をする
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="pointerCell">ポインターセル</param>
        /// <param name="resultInfo">検索結果</param>
        void SearchPointerCellForUp(string searchString, LadderDomain.GridModel.LadderCell.PointerCell pointerCell, ref ResultInfo resultInfo)
        {
            // Takes the same inputs as the downward path; only the order in which targets are
            // visited differs.
            int startIndex = resultInfo.GetStartIndex();
            string target = resultInfo.GetTarget();
            int nextIndex = -1;
            if (pointerCell.Pointer == null)
            {
                // Without a pointer the upward search ends at once as not found, just as the
                // downward one does.
                resultInfo.SetNotFound(true);
                return;
            }
            // The translated string is needed only for the Comment and NameUp stages on this path.
            string sourceString = m_VariableToUserStringTranslator.Translate(pointerCell.Pointer.Variable
                                                                            , null);
            // A search arriving with the Name target is redirected to Statement, and resultInfo is
            // updated to match, so upward traversal always starts from the statement.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Name] == target)
            {
                target = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Statement];
                resultInfo.SetTarget(target);
            }

            // The upward order is Statement, then Comment, then NameUp, which is the reverse of
            // the downward path.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Statement] == target)
            {
                // The same visibility, ignore-comment and null checks as the downward statement
                // branch; if any fails, nextIndex stays at minus one and the comment stage
                // follows.
                if (IsStatementVisible() && !this.IgnoreComment && pointerCell.Pointer.PIStatement != null)
                {
                    string statementString = ((Comment)pointerCell.Pointer.PIStatement).Text;
                    nextIndex = this.GetNextSearchIndex(statementString, searchString, startIndex, resultInfo);
                }

                this.PostSearchReplace(ref resultInfo, nextIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Comment]);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Comment] == target)
            {
                // The comment stage hands over to NameUp, not Name, so the redirect to Statement
                // above does not fire again on the recursive call.
                nextIndex = this.SearchComment(sourceString, searchString, startIndex, resultInfo);
                this.PostSearchReplace(ref resultInfo, nextIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.NameUp]);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.NameUp] == target)
            {
                // The name is searched last when moving up, and an empty next target marks the end
                // of the sequence.
                nextIndex = this.GetNextSearchIndex(sourceString, searchString, startIndex, resultInfo);
                this.PostSearchReplace(ref resultInfo, nextIndex, string.Empty);
            }

            // 見つからなかった場合は、次のオプションで再検索をする
            if (-1 == nextIndex && !resultInfo.IsNotFound())
            {
                // Recursion goes on with the target that PostSearchReplace left in resultInfo,
                // until a match is found or the result is flagged as not found.
                SearchPointerCellForUp(searchString, pointerCell, ref resultInfo);
            }
        }

        /// <summary>
        /// バリアブルセルを下方法に検索をする
        /// </summary>
        /// <param name="searchString">検索ターゲット文字列</param>
        /// <param name="cellBase">検索ターゲットセル</param>
        /// <param name="resultInfo">検索結果情報</param>
        void SearchVariableCellForDown(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {
            // As in the pointer paths, the position and target come from the shared resultInfo, so
            // staged recursion picks up where the last stage stopped.
            int startIndex = resultInfo.GetStartIndex();
            string target = resultInfo.GetTarget();
            int nextIndex = -1;

            // Unlike the pointer paths, this method has no null check on the cell's content; the
            // type check is its only guard.
            if (cellBase is LadderDomain.GridModel.LadderCell.VariableCell)
            {
                LadderDomain.GridModel.LadderCell.VariableCell cell = cellBase as LadderDomain.GridModel.LadderCell.VariableCell;
                // 名前オプションのとき
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Name] == target)
                {
                    // The Name and Comment branches each translate the variable for themselves, so
                    // a stage that runs after a recursion translates it again.
                    string sourceString = m_VariableToUserStringTranslator.Translate(cell.Variable, null);
                    nextIndex = this.GetNextSearchIndex(sourceString, searchString, startIndex, resultInfo);
                    this.PostSearchReplace(ref resultInfo, nextIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Comment]);
                }
                else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Comment] == target)
                {
                    string sourceString = m_VariableToUserStringTranslator.Translate(cell.Variable, null);
                    nextIndex = this.SearchComment(sourceString, searchString, startIndex, resultInfo);
                    // After Comment, the downward variable path moves on to Note, where the
                    // pointer path moves on to Statement.
                    this.PostSearchReplace(ref resultInfo, nextIndex, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Note]);
                }
                else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.Note] == target)
                {
                    // The note is searched directly from cell.Note, without translation, and it is
                    // the final stage, so an empty next target follows.
                    nextIndex = this.SearchNote(cell.Note, searchString, startIndex, resultInfo);
                    this.PostSearchReplace(ref resultInfo, nextIndex, string.Empty);
                }

                // 見つからなかった場合は、次のオプションで再検索をする
                if (-1 == nextIndex && !resultInfo.IsNotFound())
                {
                    // Re-entry is guarded by the same test as the pointer paths: no match in the
                    // current stage and not yet flagged as not found.
                    SearchVariableCellForDown(searchString, cellBase, ref resultInfo);
                }
            }
        }
        #endregion
    }
}
