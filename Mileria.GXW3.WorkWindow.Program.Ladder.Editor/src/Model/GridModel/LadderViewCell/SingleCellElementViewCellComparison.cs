/*
 * Builds a display-only view cell for a single-argument element in the comparison view. It fills
 * only the operator, size, renderer key and empty label, comment and monitor fields. A private
 * DevinceNameStatus enum is declared inside the class and hides the ViewCell one there; the
 * constructor leaves that status at Normal with no linked variable. No adapter or POU id is held,
 * so no device or label lookups happen, and the register-device string comes from whatever
 * GetCellStringForSearch the class inherits.
 */
using System;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// 引数が一つのElementセル(差分検出Cell)表示クラス(INc, Dec...)
    /// </summary>
    public class SingleCellElementViewCellComparison : ElementViewCell, IMonitorViewCell
    {
        /// <summary>
        /// セルの Operator
        /// </summary>
        public string Operator
        {
            get;
            set;
        }
        /// <summary>
	    /// ラベル番号
	    /// </summary>
	    public string LabelName
        {
            get;
            set;
        }

        private string m_deviceName;

        /// <summary>
        /// ラベルから取得したデバイス番号への参照のオーナー
        /// </summary>
        private DevinceNameStatus m_deviceNameStatus;

        /// <summary>
        /// ラベルから取得したデバイス番号への参照の時に連動するVariable
        /// </summary>
        private Variable m_deviceNameVariable;

        /// <summary>
        /// 表示タイプ
        /// </summary>
        public Show_Device_Label_Type ShowType
        {
            get;
            set;
        }

        /// <summary>
        /// ラベル情報
        /// </summary>
        public LabelInfo LabelInfo
        {
            get;
            set;
        }

        /// <summary>
        /// デバイスおよびラベルのコメント
        /// </summary>
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// コメントのタイプ
        /// </summary>
        public uint CommentType
        {
            get;
            set;
        }

        public MonitorValue MonitorValue
        {
            get;
            set;
        }

        /// <summary>
        /// Always false, so only MonitorValue applies to this cell.
        /// </summary>
        public bool HasSubMonitorValue
        {
            get { return false; }
        }

        public MonitorValue MonitorValueSub
        {
            get;
            set;
        }

        /// <summary>
        /// Casts Element.Args[ArgNumber] to CircuitElementVariableArg, so it relies on that
        /// argument existing and being a variable argument.
        /// </summary>
        public Variable Variable
        {
            get { return ((CircuitElementVariableArg)Element.Args[ArgNumber]).Variable; }
        }

        /// <summary>
        /// デバイス番号の状態
        /// </summary>
        private enum DevinceNameStatus
        {
            /// <summary>
            /// ノーマル
            /// </summary>
            Normal,
            /// <summary>
            /// ラベルから取得
            /// </summary>
            FromLabel,
            /// <summary>
            /// バリアブルから参照
            /// </summary>
            Variable
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cell">画面情報に変換するセル</param>
        public SingleCellElementViewCellComparison(SingleCellElementCell cell)
            : base(((ElementCell)cell).Element, 0)
        {
            Dimension = cell.Dimension;
            base.RendererKey = RendererKeyConverter.ToRendererKey(((ElementCell)cell).Element.Operator);
            this.Operator = ((ElementCell)cell).Element.Operator.Text;
            LabelName = String.Empty;
            Comment = String.Empty;
            m_deviceNameStatus = DevinceNameStatus.Normal;
            m_deviceNameVariable = null;
            //@26 SF#037 差分表示 BlackBox上で差分表示を行うと例外エラーが発生し表示が消える。
            LabelInfo = null;
            MonitorValue = null;
            MonitorValueSub = null;
            // ShowType stays Device_Only because this class never classifies the argument as a
            // label or an undefined name.
            ShowType = Show_Device_Label_Type.Device_Only;

            if (((ElementCell)cell).Element.Args.Count == 0)
            {
                return;
            }
        }

        /// <summary>
        /// Returns the inherited search string unchanged as the register-device text.
        /// </summary>
        internal override string GetCellStringForRegisterDevice(PlatformAdapter platformAdapter)
        {
            return GetCellStringForSearch(platformAdapter);
        }

    }
}
