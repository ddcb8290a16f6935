/*
 * Builds the view cell for an Mc name operand from a circuit element argument, filling label name,
 * device name, comment, comment type, display type, label info and safety type according to
 * whether the variable is undefined, a device, an abstract device, a compound variable or a label.
 * Compound variables go through GetCompoundVariableInfo, and the CompoundVariableInfo it returns
 * is copied into the cell. The device name can be resolved lazily: the getter looks it up from the
 * label or from the assigned variable on first read, caches it and marks it Normal. The search,
 * register-device and data-flow strings all come from the label name, or from the device name when
 * there is no label name.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// Mc名View表示セル構築クラス。<br/>
    /// </summary>
    public class McNameViewCell : ViewCell, IMonitorViewCell
    {
        /// <summary>
        /// 変数セルの生成に必要なデータ。
        /// </summary>
        string m_deviceName;
        /// <summary>
        /// Decides whether m_deviceName is final (Normal) or still has to be looked up on first
        /// read (FromLabel or Variable).
        /// </summary>
        DevinceNameStatus m_deviceNameStatus;
        /// <summary>
        /// Used only when the status is Variable, as the input to GetAssignedDevice.
        /// </summary>
        Variable m_deviceNameVariable;
        /// <summary>
        /// The adapter and POU id are kept so that the DeviceName getter can do its lookup after
        /// the constructor has returned.
        /// </summary>
        PlatformAdapter m_pad;
        ulong m_pouId;

        #region CellInfo
        /// <summary>
        /// A plain field rather than a property; it is set from the label's Mode, from the compound
        /// result, or to a fixed fallback.
        /// </summary>
        internal DeviceLabelSafetyType SafetyType;
        /// <summary>
        /// ラベル名を取得、または設定します。
        /// </summary>
        public string LabelName { get; set; }

        /// <summary>
        /// ラベルを表示する方法を取得または設定します。
        /// </summary>
        public Show_Device_Label_Type ShowType { get; set; }

        /// <summary>
        /// デバイス名を取得、または設定します。
        /// </summary>
        public string DeviceName
        {
            get
            {
                // For example, a cell built from a label has status FromLabel, so its first read
                // calls GetLabelDeviceNameByLabelId and switches to Normal, and every later read
                // returns the cached string; a setter call does not change the status, so a value
                // set while lookup is pending is replaced on the next read.
                switch (m_deviceNameStatus)
                {
                    case DevinceNameStatus.FromLabel:
                        // This relies on LabelInfo having been set before the status became
                        // FromLabel.
                        var label = LabelInfo.Label as DefinedLabel;
                        m_deviceName = m_pad.GetLabelDeviceNameByLabelId(m_pouId, label.Id);
                        m_deviceNameStatus = DevinceNameStatus.Normal;
                        break;

                    case DevinceNameStatus.Variable:
                        m_deviceName = m_pad.GetAssignedDevice(m_deviceNameVariable);
                        m_deviceNameStatus = DevinceNameStatus.Normal;

                        break;

                    default:
                        break;
                }

                return m_deviceName;
            }
            set
            {
                m_deviceName = value;
            }
        }

        /// <summary>
        /// コメント名を取得、または設定します。
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// デバイスコメントの種別を取得、または設定します。
        /// </summary>
        public uint CommentType { get; set; }

        #endregion

        #region IMonitorViewCell メンバ

        /// <summary>
        /// モニタ値を取得または設定します。
        /// </summary>
        public MonitorValue MonitorValue { get; set; }

        /// <summary>
        /// サブモニタ値を持っているかどうか
        /// </summary>
        public bool HasSubMonitorValue
        {
            get
            {
                // This cell never reports a sub monitor value.
                return false;
            }
        }

        /// <summary>
        /// サブモニタ値を取得または設定します。
        /// </summary>
        public MonitorValue MonitorValueSub { get; set; }

        /// <summary>
        /// 変数を取得します。
        /// </summary>
        public Variable Variable
        {
            // The cell exposes no variable of its own.
            get { return null; }
        }

        /// <summary>
        /// ラベル情報を取得、または設定します。
        /// </summary>
        public LabelInfo LabelInfo { get; set; }

        #endregion

        /// <summary>
        /// Mc名の空のセルを生成するデフォルトコンストラクタです。
        /// </summary>
        public McNameViewCell()
            : base()
        {
            // The renderer key selects the Mc name renderer for this cell.
            this.RendererKey = LadderViewCellCommon.ViewCellKey.McNameKey;
        }

        /// <summary>
        /// 回路モデル変数要素から Mc名のビューセルを生成するコンストラクタです。
        /// </summary>
        /// <param name="circuitElementArg">回路モデル変数要素</param>
        /// <param name="bodyId">ボディID</param>
        /// <param name="pad">PlatformAdapter</param>
        public McNameViewCell(CircuitElementArg circuitElementArg, ulong bodyId, PlatformAdapter pad)
            : this()
        {
            // The POU is the parent of the body element; this id is needed by the comment lookups
            // below and by the lazy DeviceName getter.
            this.m_pouId = pad.GetBodyElement(bodyId).Parent.Id;

            #region 初期値設定
            this.LabelName = string.Empty;
            // The DeviceName setter ignores the status, so assigning it here before the status is
            // set is harmless.
            this.DeviceName = string.Empty;
            this.Comment = string.Empty;
            //デバイス表示のみに、、、
            this.ShowType = LadderViewCell.Show_Device_Label_Type.Device_Only;
            this.LabelInfo = null;
            this.SafetyType = DeviceLabelSafetyType.None;
            this.m_deviceNameStatus = DevinceNameStatus.Normal;
            this.m_deviceNameVariable = null;
            this.m_pad = pad;
            #endregion

            // 変数名キャスト
            var var = circuitElementArg as CircuitElementVariableArg;
            // An argument that is not a variable argument keeps all the defaults above.
            if (var != null)
            {
                // 未定義変数か確認
                if (pad.HasUndefinedVariable(var.Variable))
                {
                    this.LabelName = pad.VariableToUserString(var.Variable);
                    // An undefined variable shows its text as a label name with no comment, in the
                    // same way as the undefined branch of the compound analysis.
                    this.ShowType = Show_Device_Label_Type.UndefinedLabel;
                    this.Comment = string.Empty;
                    this.SafetyType = DeviceLabelSafetyType.Normal;
                }
                else if (var.Variable is Device) // デバイスか確認
                {
                    var dev = var.Variable as Device;
                    var devName = pad.VariableToUserString(dev);
                    this.DeviceName = devName;

                    //コメント取得
                    var deviceComment = pad.GetDeviceComment(this.m_pouId, devName);
                    this.Comment = deviceComment.Item1;
                    this.CommentType = deviceComment.Item2;
                }
                else if (var.Variable is AbstractDevice) //汎用デバイス
                {
                    var bitDev = var.Variable as AbstractDevice;
                    var devName = pad.VariableToUserString(bitDev);
                    this.DeviceName = devName;

                    // (USERS_1931)[オフラインPLCエディタ][HMIデバイスコメント参照設定]設定にAssingedDeviceが設定されている場合、汎用デバイスの場合はコメント表示しない。
                    this.Comment = string.Empty;
                }
                else if (var.Variable is CompoundVariable) // 複合変数
                {
                    var cv = var.Variable as CompoundVariable;
                    // The cell's own GetCompoundVariableInfo is used, and its result is copied
                    // field by field below.
                    var compoundVariableInfo = this.GetCompoundVariableInfo(cv, pad, bodyId);
                    if (compoundVariableInfo.GetDeviceNameStatus() == CompoundVariableInfo.DeviceNameStatus.Variable)
                    {
                        // The device name is not set now; the getter resolves it through
                        // GetAssignedDevice on first read.
                        this.m_deviceNameVariable = compoundVariableInfo.GetDeviceNameVariable();
                        this.m_deviceNameStatus = ViewCell.DevinceNameStatus.Variable;
                    }
                    else
                    {
                        // An Exist result already carries the final name, so it is stored directly
                        // with the Normal status.
                        this.DeviceName = compoundVariableInfo.GetDeviceName();
                        this.m_deviceNameStatus = ViewCell.DevinceNameStatus.Normal;
                    }
                    this.LabelName = compoundVariableInfo.GetLabelName();
                    this.Comment = compoundVariableInfo.GetComment();
                    this.CommentType = compoundVariableInfo.GetCommentType();
                    this.ShowType = compoundVariableInfo.GetDeviceLabelType();
                    this.LabelInfo = compoundVariableInfo.GetLabelInfo();
                    this.SafetyType = compoundVariableInfo.GetSafetyType();
                }
                else if (var.Variable is Label || var.Variable is PseudoLabel) //ラベル
                {
                    var definedLabel = (DefinedLabel)var.Variable;
                    if (definedLabel != null)
                    {
                        try
                        {
                            // Both lookups can throw for a deleted label, and the catch below
                            // handles that.
                            this.LabelInfo = pad.GetLabelInfo(definedLabel.Id);
                            this.LabelName = pad.GetLabelNameByLabelId(m_pouId, definedLabel.Id);

                            // (USERS_1931)[オフラインPLCエディタ][HMIデバイスコメント参照設定]
                            //ラベルが代入されているデバイスを参照するの場合はラベルのコメント情報ではなく、代入されているデバイスのコメント情報を取得する。
                            if (pad.IsReferenceAssinedDeviceComment())
                            {
                                // The comment and comment type come from the device the label is
                                // assigned to, not from the label.
                                var comment = pad.GetLabelCommentAssingedDevice(m_pouId, definedLabel.Id);
                                Comment = comment.Item1;
                                CommentType = comment.Item2;
                            }
                            else
                            {
                                Comment = pad.GetLabelComment(definedLabel.Id);
                                // The comment type is the label's domain scope.
                                CommentType = pad.GetLabelScope(LabelInfo.DomainInfo.Type);
                            }

                            // The device-name lookup is postponed to the getter, which reads
                            // LabelInfo.Label set above.
                            this.m_deviceNameStatus = DevinceNameStatus.FromLabel;
                            this.ShowType = Show_Device_Label_Type.Label;
                            this.SafetyType = LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(this.LabelInfo.Mode) ? LadderViewCellCommon.SafetyTypeMappingDictionary[this.LabelInfo.Mode] : DeviceLabelSafetyType.Normal;
                        }
                        catch //ラベルが削除された場合に情報取得不可のため、例外を吸収し、空状態のセルを作成
                        {
                            this.LabelInfo = null;
                            this.LabelName = string.Empty;
                            // The status is Normal, so the getter will not try to resolve through
                            // the null LabelInfo.
                            this.m_deviceNameStatus = DevinceNameStatus.Normal;
                            this.Comment = string.Empty;
                            this.CommentType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel;
                            this.ShowType = Show_Device_Label_Type.Label;
                            this.SafetyType = DeviceLabelSafetyType.None;
                        }
                    }
                }
            }

            // 各データ初期化設定
            this.MonitorValue = null;
            this.MonitorValueSub = null;
        }


        /// <summary>
        /// セルの内容を評価用の文字列で取得する。
        /// </summary>
        /// <param name="platformAdapter">アダプタ</param>
        /// <returns>評価用の文字列</returns>
        internal override string GetCellStringForSearch(PlatformAdapter platformAdapter)
        {
            string labelName = string.Empty;
            // Reading DeviceName here can trigger its lazy lookup when the label name is empty.
            if (string.IsNullOrEmpty(this.LabelName))
            {
                labelName = this.DeviceName;
            }
            else
            {
                labelName = this.LabelName;
            }
            return labelName;

        }

        /// <summary>
        /// デバイス(ラベル)登録画面用データを取得する。
        /// </summary>
        /// <param name="platformAdapter"> アダプタ </param>
        /// <returns> データ</returns>
        internal override string GetCellStringForRegisterDevice(PlatformAdapter platformAdapter)
        {
            // Registration uses exactly the same string as search.
            return GetCellStringForSearch(platformAdapter);
        }

        /// <summary>
        /// セルの内容を評価用の文字列のリストで取得する。
        /// </summary>
        /// <param name="platformAdapter">アダプタ</param>
        /// <returns>評価用の文字列のリスト</returns>
        internal override List<string> GetCellStringForSearchList(PlatformAdapter platformAdapter)
        {
            // A single-element list holding the search string.
            return new List<string>() { this.GetCellStringForSearch(platformAdapter) };
        }

        internal override List<string> GetCellStringForDataFlowAnalysis(PlatformAdapter platformAdapter)
        {
            // Data-flow analysis gets the same single search string as the search list.
            return new List<string>() { this.GetCellStringForSearch(platformAdapter) };
        }
    }
}
