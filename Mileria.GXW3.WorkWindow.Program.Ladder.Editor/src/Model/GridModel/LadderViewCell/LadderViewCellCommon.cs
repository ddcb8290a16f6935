using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// テキスト/スキッククラス
    /// </summary>
    public class LadderViewCellCommon
    {
        #region 定数定義
        /// <summary>
        /// EGオペレータ演算字
        /// </summary>
        internal const string EGOperatorString = "EG";

        /// <summary>
        /// MEオペレータ演算字
        /// </summary>
        internal const string MEOperatorString = "ME";

        /// <summary>
        /// INVオペレータ演算字
        /// </summary>
        internal const string INVOperatorString = "INV";

        /// <summary>
        /// 符号反転演算字
        /// </summary>
        internal const string TurnUpString = "K";

        /// <summary>
        /// ビットON状態
        /// </summary>
        internal const bool MonitorBitON = true;

        /// <summary>
        /// ビットOFF状態
        /// </summary>
        internal const bool MonitorBitOFF = false;

        /// <summary>
        /// ロジックラインCell描画パターン
        /// </summary>
        public enum ViewCellKey
        {
            /// <summary>
            /// LDセル
            /// </summary>
            LDCellKey,

            /// <summary>
            /// LDペアセル
            /// </summary>
            LDPCellKey,

            /// <summary>
            /// LDF
            /// </summary>
            LDFCellKey,

            /// <summary>
            /// LDIセル
            /// </summary>
            LDICellKey,

            /// <summary>
            /// LDIペアセル
            /// </summary>
            LDPICellKey,

            /// <summary>
            /// LDIF
            /// </summary>
            LDFICellKey,

            /// <summary>
            /// MEペアセル
            /// </summary>
            MEPCellKey,

            /// <summary>
            /// MEF
            /// </summary>
            MEFCellKey,

            /// <summary>
            /// INV
            /// </summary>
            INVCellKey,

            /// <summary>
            /// EGペアセル
            /// </summary>
            EGPCellKey,

            /// <summary>
            /// EGF
            /// </summary>
            EGFCellKey,

            /// <summary>
            /// 引数セル
            /// </summary>
            ArgumentCellKey,

            /// <summary>
            /// 空欄
            /// </summary>
            BlankCellKey,

            /// <summary>
            /// 命令セル
            /// </summary>
            CommandCellKey,

            /// <summary>
            /// DST
            /// </summary>
            DstCellKey,

            /// <summary>
            /// 機能ブロック
            /// </summary>
            FunctionBlockCellKey,

            /// <summary>
            /// 関数
            /// </summary>
            FunctionCellKey,

            /// <summary>
            /// END
            /// </summary>
            EndCellKey,

            /// <summary>
            /// FEND
            /// </summary>
            FEndCellKey,

            /// <summary>
            /// 有効行セル
            /// </summary>
            HiddenCellKey,

            /// <summary>
            /// 横線
            /// </summary>
            HLineCellKey,

            /// <summary>
            /// IST
            /// </summary>
            IstCellKey,

            /// <summary>
            /// NOTE
            /// </summary>
            NoteCellKey,

            /// <summary>
            /// 計装文
            /// </summary>
            PIStatementCellKey,

            /// <summary>
            /// アイコン
            /// </summary>
            IconCellKey,

            /// <summary>
            /// 折り返し
            /// </summary>
            FoldCellKey,

            /// <summary>
            /// 入力矢印
            /// </summary>
            PointerCellKey,

            /// <summary>
            /// ステップ番号
            /// </summary>
            StepNoCellKey,

            /// <summary>
            /// SRC
            /// </summary>
            SrcCellKey,

            /// <summary>
            /// 変数セル
            /// </summary>
            VariableCellKey,

            /// <summary>
            /// ステートメントセル
            /// </summary>
            StatementCellKey,

            /// <summary>
            /// コイルセル
            /// </summary>
            CoilCellKey,

            /// <summary>
            /// MCネストNo
            /// </summary>
            McNestNoKey,

            /// <summary>
            /// MC名
            /// </summary>
            McNameKey,

            /// <summary>
            /// 編集禁止
            /// </summary>
            DisableEditKey,

            /// <summary>
            /// Nullセル
            /// </summary>
            NullCellKey,
            // Keys the callers of another version name (appended).
            NoArgElement,
            NoArgElement_Not,
            NoArgElement_op,
            MC,
            MCR,
            MCEND,
            RSTCellKey,
            SETCellKey,
            ContactAVCellKey,
            ContactANVCellKey,
            ContactBVCellKey,
            ContactBNVCellKey,
            CoilOutCellKey,
            CoilNOutCellKey,
            SetOutCellKey,
            ResetOutCellKey,
        }
        #endregion

        #region 型定義
        /// <summary>
        /// ラベルの安全種別と表示色の対応用辞書
        /// </summary>
        internal static Dictionary<LabelMode, DeviceLabelSafetyType> SafetyTypeMappingDictionary = new Dictionary<LabelMode, DeviceLabelSafetyType>
        {
            {LabelMode.Normal, DeviceLabelSafetyType.Normal},
            {LabelMode.EnableSafety, DeviceLabelSafetyType.Normal},
            {LabelMode.EnableSafety_Safety, DeviceLabelSafetyType.Safety},
            {LabelMode.EnableSafety_SafetyCommon, DeviceLabelSafetyType.SafetyCommon},
        };
        #endregion
    }
}
