/*
 * Abstract base for the editor's display cells. It extends LadderCellBase with a renderer key that
 * picks a drawing pattern, connection and row flags, and a link back to the domain cell. Its
 * virtual string providers return empty results, and subclasses such as the variable and MC nest
 * number cells override them to feed search, data flow analysis, device registration and device
 * comment editing. It also defines the three-state device name status that lets subclasses defer
 * name lookups until first read. A helper passes that same pending source to the adapter's
 * consumer lookup.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// Viewセル(Model・Control間のデータ交換を担う)
    /// </summary>
    public abstract class ViewCell : LadderCellBase
    {
        #region Properties
        /// <summary>
        /// ModelCell：Domain層にあるセルの情報を保持するプロパティ
        /// ロジックを伴わない、値が設定されたクラス
        /// </summary>
        public LadderCellBase ModelCell { get; set; }

        /// <summary>
        /// 描画パターン判別キー
        /// </summary>
        public LadderViewCellCommon.ViewCellKey RendererKey { get; protected set; }

        /// <summary>
        /// 硬２点で左上と接続
        /// </summary>
        public bool IsConnectedToLeftTop { get; set; }

        /// <summary>
        /// 硬線２点で左下と接続
        /// </summary>
        public bool IsConnectedToLeftBottom { get; set; }

        ///<summary>
        /// Edit禁止かどうか
        ///</summary>
        public bool IsUnEditable { get; set; }

        /// <summary>
        /// 翻訳済みかどうか
        /// </summary>
        public bool IsTranslated { get; set; }
       
        /// <summary>
        /// 折り返し行（構造化プログラムの際はlineNo.1のvrのFold/UnFold)
        /// </summary>
        public bool IsFolding { get; set; }

        /// <summary>
        /// OESで扱うMCRの場合。
        /// True:MCRエリア内
        /// False:MCRエリア外（通常エリア）
        /// である点に注意。MCNの名称エリアだの関数右下だのがTrueになるようなやつではない。
        /// </summary>
        public bool IsMCRRow { get; set; }

        /// <summary>
        /// 一時NOPステップフラグ
        /// </summary>
        public bool IsNopTemporary { get; set; }

        /// <summary>
        /// 破損フラグ
        /// </summary>
        public bool IsBroken { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// コンパウンド変数情報を取得する
        /// </summary>
        /// <param name="variable">コンパウンド変数</param>
        /// <param name="pad">プラットフォームアダプタクラスのインスタンス</param>
        /// <param name="bodyId">BodyのId</param>
        /// <returns></returns>
        internal Common.CompoundVariableInfo GetCompoundVariableInfo(CompoundVariable variable,Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter pad, ulong bodyId)
        {
            // Delegates to the shared analyzer so that every subclass reads compound expressions
            // the same way.
            return Common.CompoundVariableinfoAnalyzer.GetCompoundVariableInfo(variable, pad, bodyId);
        }

        /// <summary>
        /// 検索に使われるセルの文字列
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプター</param>
        /// <returns></returns>
        internal virtual string GetCellStringForSearch(PlatformAdapter platformAdapter)
        {
            // The default is an empty string, so a cell with no name text contributes nothing;
            // subclasses override this to expose their names.
            return string.Empty;
        }

        /// <summary>
        /// 検索に使われるセルの文字列リスト
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプター</param>
        /// <returns></returns>
        internal virtual List<string> GetCellStringForSearchList(PlatformAdapter platformAdapter)
        {
            // The default is an empty list, not a list holding an empty string, for cells without
            // searchable text.
            return new List<string>();
        }

        /// <summary>
        /// データフロー解析に使われるセルの文字列リスト
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプター</param>
        /// <returns></returns>
        internal virtual List<string> GetCellStringForDataFlowAnalysis(PlatformAdapter platformAdapter)
        {
            return new List<string>();
        }

        /// <summary>
        /// デバイス登録に使用する文字列
        /// </summary>
        /// <param name="platformAdapter"></param>
        /// <returns></returns>
        internal virtual string GetCellStringForRegisterDevice(PlatformAdapter platformAdapter)
        {
            return string.Empty;
        }

        /// <summary>
        /// デバイスコメント編集で使用する文字列
        /// </summary>
        /// <param name="platformAdapter"></param>
        /// <returns></returns>
        internal virtual string GetCellStringForDeviceComment(PlatformAdapter platformAdapter)
        {
            return string.Empty;
        }

        /// <summary>
        /// 名称入力用のコレクション取得メソッド
        /// </summary>
        /// <param name="pouId">POUのID</param>
        /// <param name="status">名称の状態</param>
        /// <param name="labelinfo">ラベルインフォ</param>
        /// <param name="deviceNameVariable">Variable</param>
        /// <param name="adapter">PlatformAdapter</param>
        protected void GetAssignedDeviceForConsumer(ulong pouId, DevinceNameStatus status, LabelInfo labelinfo, Variable deviceNameVariable, PlatformAdapter adapter)
        {
            // Dispatches on where the device name would come from: a label passes the label info,
            // a variable passes the variable, and Normal makes no adapter call.
            switch (status)
            {
                // ラベルから取得(Labelまたは無名変数であっても参照のあるもの)
                case ViewCell.DevinceNameStatus.FromLabel:
                    // For FromLabel, labelinfo is expected to be non-null. The variable cell
                    // reaches this status only after it has assigned LabelInfo.
                    adapter.GetAssingndDevForConsumer(pouId, labelinfo);
                    break;

                // 変数から取得
                case ViewCell.DevinceNameStatus.Variable:
                    // For the Variable status, the variable recorded during compound expression
                    // analysis is passed.
                    adapter.GetAssingndDevForConsumer(deviceNameVariable);
                    break;
                default:
                    // Normal means the name is already held in the cell, so nothing is requested.
                    return;
            }
        }
        #endregion

        #region DevinceNameStatus
        /// <summary>
        /// Device名称取得状態Enum
        /// </summary>
        protected enum DevinceNameStatus
        {
            /// <summary>通常</summary>
            Normal,     
            /// <summary>ラベルから取得</summary>
            FromLabel,  
            /// <summary>変数から取得</summary>
            Variable    
        }
        #endregion
    }
}
