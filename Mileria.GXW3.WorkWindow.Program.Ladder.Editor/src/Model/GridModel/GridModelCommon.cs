/*
 * Gathers shared definitions for the ladder grid model: string constants for the MC, MCR and OUTH
 * operators, bit-flag block kinds with IsStatement, enums for direction, OR insertion and updates,
 * small row and position holders, and two column layouts. PointerGridGeometry fixes four leading
 * columns (icon, fold, pointer and step number) that come before the model columns.
 * FlatGridGeometry takes a total column count and splits what is left after those four columns and
 * the two POU columns into input and output argument ranges. AddRowCountInfo adds up the extra
 * rows for MC operators, PI statements and notes.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>特殊な演算を含むボックスクラスの基底クラス</summary>
    /// <remarks>全般、LD専用の定義が含まれる。MOD.No.LHA01-DES</remarks>
    public partial class GridModelCommon
    {
        #region 定数定義
        /// <summary>POU列数</summary>
        internal const int PouColSize = 2;

        /// <summary>デフォルトカラムサイズ</summary>
        internal const int DefaultColSize = 1;

        /// <summary>MC演算子文字列</summary>
        internal const string MCOperatorString = "MC";

        /// <summary>MCR演算子文字列</summary>
        internal const string MCROperatorString = "MCR";

        /// <summary>OUTH演算子文字列</summary>
        internal const string OUTHOperatorString = "OUTH";
        #endregion

        /// <summary>文ブロックの種別判定</summary>
        /// <param name="blockType">ブロック種別</param>
        /// <returns>文の場合はtrue、そうでない場合はfalseを返す</returns>
        public static bool IsStatement(BlockType blockType)
        {
            // Compares for equality, not by flag bits, so only the exact STATEMENT or
            // SEC_STATEMENT value gives true; a combined value such as STATEMENT | SEC_STATEMENT
            // (6) gives false.
            return (BlockType.STATEMENT == blockType || BlockType.SEC_STATEMENT == blockType);
        }

        #region ブロック種別 BlockType

        /// <summary>ブロック種別(演算子単位)</summary>
        /// <remarks>FD.No.LHA-8A-3270</remarks>
        public enum BlockType
        {
            /// <summary>回路演算子</summary>
            CIRCUIT = 1 << 0,

            /// <summary>文演算子</summary>
            STATEMENT = 1 << 1,

            /// <summary>セカンダリスコープ演算子</summary>
            SEC_STATEMENT = 1 << 2,

            /// <summary>NOP演算子</summary>
            NOP = 1 << 3,

            /// <summary>FB演算子</summary>
            FB = 1 << 4,

            /// <summary>END演算子</summary>
            END = 1 << 5,

            /// <summary>ファンクション演算子</summary>
            FUN = 1 << 6,

            /// <summary>すべて</summary>
            ALL = CIRCUIT | STATEMENT | SEC_STATEMENT | NOP | FB | END | FUN,

            /// <summary>No block type: what the storage reports for a block it gives no kind</summary>
            EMPTY = 0,

            /// <summary>Every kind but NOP</summary>
            WITHOUT_NOP = ALL & ~NOP,

            /// <summary>The blocks a NOP is put back before when a function's rows are deleted: every kind but NOP</summary>
            FUNCTIONxDELETExVIEW = WITHOUT_NOP,

            /// <summary>The blocks a temporary NOP range is walked over by (the NOP temporary dialog's next block): every kind but statements and NOPs</summary>
            Nop_Temporary = CIRCUIT | SEC_STATEMENT | FB | END | FUN,

            /// <summary>FBD block (another version's kind, named by the statement/note dialog's check; this version's storage gives no block this kind)</summary>
            FBD = 1 << 7,
        }
        #endregion ブロック種別 BlockType

        /// <summary>方向</summary>
        public enum Direction : byte
        {
            /// <summary>上</summary>
            UP = 1,

            /// <summary>下</summary>
            DOWN = 2,
        }

        #region 自動に付与される演算子の種別

        /// <summary>自動に付与される演算子の種別</summary>
        /// <remarks>FD.No.LHA-8A-3270</remarks>
        public enum InsertORtoPOU
        {
            /// <summary>何もしない</summary>
            Off = 0,

            /// <summary>ORボックスを回路の終わりに追加</summary>
            Add = 1,

            /// <summary>ORボックスを回路の始まりに挿入</summary>
            Insert = 2,

            /// <summary>enum用、最終定義</summary>
            EndEnum,
        }
        #endregion 自動に付与される演算子の種別

        #region GridInfo
        /// <summary>
        /// Pairs a block id with top and bottom row numbers; nothing here checks Top against
        /// Bottom.
        /// </summary>
        public class BlockGridRowInfo
        {
            public Id BlockID { get; set; }

            public int Top { get; set; }

            public int Bottom { get; set; }
        }

        /// <summary>
        /// Pairs a block id with its row count.
        /// </summary>
        public class BlockRowInfo
        {
            /// <summary>ブロックID</summary>
            public Id BlockID { get; set; }

            /// <summary>行数</summary>
            public int RowCount { get; set; }
        }

        /// <summary>モデル列</summary>
        public class GridInfo
        {
            /// <summary>
            /// Stores the given top row and row count as they are, with no range check.
            /// </summary>
            internal GridInfo(int topRow, int rowCount)
            {
                this.TopRow = topRow;
                this.RowCount = rowCount;
            }

            /// <summary>表示行</summary>
            internal int TopRow { get; set; }

            /// <summary>行数</summary>
            internal int RowCount { get; set; }
        }
        #endregion

        /// <summary>
        /// Fixed layout of the leading columns: ModelColSize 1 plus AddColSize 3 gives ColSize 4,
        /// and each column index is one past the one before it.
        /// </summary>
        public class PointerGridGeometry
        {
            /// <summary>カラム数</summary>
            public static int ColSize { get { return PointerGridGeometry.ModelColSize + PointerGridGeometry.AddColSize; } }

            /// <summary>モデルカラム数</summary>
            public static int ModelColSize { get { return 1; } }

            /// <summary>付加カラム数</summary>
            public static int AddColSize { get { return 3; } }

            /// <summary>
            /// The icon column is 0; the fold, pointer and step-number columns follow at 1, 2 and
            /// 3.
            /// </summary>
            public static int IconCol { get { return 0; } }

            public static int FoldCol { get { return PointerGridGeometry.IconCol + 1; } }

            public static int PointerCol { get { return PointerGridGeometry.FoldCol + 1; } }

            public static int StepNoCol { get { return PointerGridGeometry.PointerCol + 1; } }

            /// <summary>
            /// True only for view columns 0 through 3 (IconCol to StepNoCol); negative columns and
            /// columns 4 and up give false.
            /// </summary>
            public static bool IsInPointerGridGeometry(int viewCol)
            {
                if (PointerGridGeometry.IconCol <= viewCol && PointerGridGeometry.StepNoCol >= viewCol)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>実寸グリッドにおける、演算子カラム情報を管理する</summary>
        internal class FlatGridGeometry
        {
            /// <summary>
            /// Takes the full view column count, which includes the four pointer columns and the
            /// two POU columns.
            /// </summary>
            public FlatGridGeometry(int viewColsLength)
            {
                this.ColSize = viewColsLength;
            }

            /// <summary>カラム数</summary>
            public int ColSize { get; set; }

            public int PointerColSize { get { return PointerGridGeometry.ColSize; } }

            public int PouColSize { get { return GridModelCommon.PouColSize; } }

            /// <summary>
            /// The columns left after the pointer and POU columns are halved, rounding down; for
            /// ColSize 20 that is (20 - 4 - 2) / 2 = 7.
            /// </summary>
            public int PouArgColSize { get { return (this.ColSize - this.PointerColSize - this.PouColSize) / 2; } }

            /// <summary>
            /// Input arguments start right after the pointer columns, at 4, and for ColSize 20 they
            /// end at 4 + 7 - 1 = 10.
            /// </summary>
            public int PouInArgStartCol { get { return this.PointerColSize; } }

            public int PouInArgEndCol { get { return (this.PouInArgStartCol + this.PouArgColSize) - 1; } }

            /// <summary>
            /// Output arguments start past the inputs and the two POU columns: for ColSize 20, 4 +
            /// 7 + 2 = 13.
            /// </summary>
            public int PouOutArgStartCol { get { return (this.PouInArgStartCol + this.PouArgColSize) + GridModelCommon.PouColSize; } }

            /// <summary>
            /// Output arguments run to the last column, so an odd remainder gives the spare column
            /// to the output side: ColSize 21 gives 7 input columns (4 to 10) but 8 output columns
            /// (13 to 20).
            /// </summary>
            public int PouOutArgEndCol { get { return this.ColSize - 1; } }
        }

        #region 更新種別
        /// <summary>モデル表示更新の種類</summary>
        /// <remarks>MOD.No.LHA01-Editor 2012年6月6日 10:49</remarks>
        /// <remarks>FD.No.LHA-7010</remarks>
        public enum UpdateModelType
        {
            /// <summary>一括</summary>
            ALL = 1,

            /// <summary>単数</summary>
            SINGLE,

            /// <summary>複数</summary>
            MULTI
        }

        /// <summary>更新種別</summary>
        /// <remarks>FD.No.LHA-2010-0119</remarks>
        public enum UpdateType
        {
            /// <summary>挿入</summary>
            INSERT,

            /// <summary>更新</summary>
            UPDATE,

            /// <summary>削除</summary>
            DELETE,

            /// <summary>取消</summary>
            UNDO,

            /// <summary>やり直し</summary>
            REDO,
        }
        #endregion 更新種別

        #region 行数追加情報

        /// <summary>Add行数情報</summary>
        public class AddRowCountInfo
        {
            /// <summary>コンストラクタ</summary>
            internal AddRowCountInfo()
            {
                // All three counts start at zero, so GetAddRowCount reports 0 until one of them is
                // set.
                this.MCRowCount = 0;
                this.PIStatementRowCount = 0;
                this.NoteRowCount = 0;
            }


            /// <summary>
            /// Rows added for MC operators; this count is internal and is left out of
            /// GetAddRowCountwithoutMC.
            /// </summary>
            internal int MCRowCount { get; set; }

            /// <summary>Add行数</summary>
            public int PIStatementRowCount { get; set; }

            /// <summary>Add行数</summary>
            public int NoteRowCount { get; set; }


            /// <summary>モデル行数にて追加する行数の取得</summary>
            public int GetAddRowCount()
            {
                //Addした行数合計
                return this.MCRowCount + this.PIStatementRowCount + this.NoteRowCount;
            }

            /// <summary>モデル行数にて追加する行数の取得(MC演算子の行数は除く)</summary>
            public int GetAddRowCountwithoutMC()
            {
                //Addした行数合計
                return this.PIStatementRowCount + this.NoteRowCount;
            }
        }
        #endregion 行数追加情報


    }
}
