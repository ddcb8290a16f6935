/*
 * Builds the display data for an MC nest number cell from one circuit element argument. The
 * constructor sorts the argument's variable into one of five kinds: undefined, direct device,
 * numbered address, ST compound expression or label. It then fills label name, device name,
 * comment, comment type, display type and safety type through the platform adapter. For a label,
 * or a compound expression whose device comes from another variable, the constructor only records
 * where the device name comes from; the DeviceName getter fetches it on first read and caches it.
 * The search, data flow and registration strings all use the label name when present, else the
 * device name.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// MCレベルキー情報を扱う
    /// </summary>
    public class McNestNoViewCell : ViewCell, IMonitorViewCell
    {
        #region Variables
        /// <summary>
        /// Device名称
        /// </summary>
        private string m_deviceName;

        /// <summary>
        /// Device名称の状態
        /// </summary>
        private DevinceNameStatus m_deviceNameStatus;

        /// <summary>
        /// 有効なDevice名称の取得元
        /// </summary>
        private Variable m_deviceNameVariable;

        /// <summary>
        /// プラットフォームアダプタ
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter m_pad;

        /// <summary>
        /// POU標準ラベル
        /// </summary>
        private ulong m_pouId;

        /// <summary>
        /// 安全種別
        /// </summary>
        internal DeviceLabelSafetyType SafetyType;
        #endregion

        #region Properties
        /// <summary>
        /// Labelセル表示文字列
        /// </summary>
        public string LabelName { get; set; }

        /// <summary>
        /// Device/Labelセルの表示服飾
        /// </summary>
        public Show_Device_Label_Type ShowType { get; set; }

        /// <summary>
        /// Deviceセル表示文字列
        /// </summary>
        public string DeviceName
        {
            // The status works as a one-shot flag. The first read resolves a pending name through
            // the adapter, then the status becomes Normal, so later reads return the cached field
            // with no further lookup.
            get
            {
                // 名称表示状態が変わっていたら、新しい値を取得する
                switch (m_deviceNameStatus)
                {
                    // This status is only reached after the label branch of the constructor has
                    // set LabelInfo, so LabelInfo.Label is available here. The name is resolved
                    // within the POU held in m_pouId.
                    case DevinceNameStatus.FromLabel:
                        // ラベルから取得(Label変数であること)
                        m_deviceName = m_pad.GetLabelDeviceNameByLabelId(m_pouId, (LabelInfo.Label as DefinedLabel).Id);
                        m_deviceNameStatus = DevinceNameStatus.Normal;
                        break;

                    // This status is set only when a compound expression reports that its device
                    // name depends on another variable.
                    case DevinceNameStatus.Variable:
                        // 変数から取得
                        m_deviceName = m_pad.GetAssignedDevice(m_deviceNameVariable);
                        m_deviceNameStatus = DevinceNameStatus.Normal;
                        break;

                    default:
                        break;
                }

                return m_deviceName;
            }

            // Writing the name does not change the status, so while a lookup is still pending the
            // next read replaces any value set here.
            set { m_deviceName = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// CommentType
        /// </summary>
        public uint CommentType { get; set; }

        /// <summary>
        /// モニタ値
        /// </summary>
        public MonitorValue MonitorValue { get; set; }

        /// <summary>
        /// サブモニタ値有無フラグ
        /// </summary>
        public bool HasSubMonitorValue
        {
            // Always false. This cell carries one monitor value, and the constructor only resets
            // MonitorValueSub to null.
            get { return false; }
        }

        /// <summary>
        /// サブモニタ値
        /// </summary>
        public MonitorValue MonitorValueSub { get; set; }

        /// <summary>
        /// ラベル情報(Labelを参照する場合のみ有効な値がセットされており、それ以外の場合はnullが設定されている)
        /// </summary>
        public LabelInfo LabelInfo { get; set; }

        /// <summary>
        /// 現在設定されている変数情報
        /// </summary>
        public Variable Variable
        {
            // Always null, because this cell keeps no variable of its own.
            get { return null; }
        }
        #endregion

        #region methods
        /// <summary>
        /// mcネストNo.
        /// </summary>
        public McNestNoViewCell()
        {
            // Only the renderer key is set, so every name, comment and adapter field keeps its
            // default. DeviceName returns null because the status defaults to Normal and no lookup
            // runs.
            this.RendererKey = LadderViewCellCommon.ViewCellKey.McNestNoKey;
        }

        /// <summary>
        /// mcネストNo.
        /// </summary>
        /// <param name="circuitElementArg">M引数指定サークル要素</param>
        /// <param name="bodyId">ボディID</param>
        /// <param name="pad">PlatformAdapter</param>
        public McNestNoViewCell(CircuitElementArg circuitElementArg, ulong bodyId, PlatformAdapter pad)
        {
            RendererKey = LadderViewCellCommon.ViewCellKey.McNestNoKey;

            // プロパティの初期化
            m_pouId = ((IElement)pad.GetBodyElement(bodyId)).Parent.Id;
            // These defaults cover an argument that is not a variable argument, which leaves all
            // text empty. SafetyType stays None unless a branch below assigns it.
            LabelName = string.Empty;
            // Only the field is stored here. m_pad is still unassigned, which does not matter
            // because the getter calls the adapter only when the status is FromLabel or Variable.
            DeviceName = string.Empty;
            Comment = string.Empty;
            SafetyType = DeviceLabelSafetyType.None;

            // PlatformAdapter
            m_pad = pad;

            // DeviceName
            m_deviceNameStatus = DevinceNameStatus.Normal;
            m_deviceNameVariable = null;

            // MC
            if (circuitElementArg is CircuitElementVariableArg)
            {
                // An undefined variable is shown by its user string with the undefined-label
                // display type, and the else-if chain below is skipped.
                if (pad.HasUndefinedVariable((circuitElementArg as CircuitElementVariableArg).Variable))
                {
                    LabelName = pad.VariableToUserString((circuitElementArg as CircuitElementVariableArg).Variable, false);
                    ShowType = Show_Device_Label_Type.UndefinedLabel;
                    Comment = string.Empty;
                    SafetyType = DeviceLabelSafetyType.Normal;
                }
                // idxAssignの変数(※Device転用以外の直接Device)の場合
                else if ((circuitElementArg as CircuitElementVariableArg).Variable is Device)
                {
                    // A plain Device is the only kind that also fetches a device comment, looked
                    // up by its formatted name within this POU. Item1 is the comment text and
                    // Item2 the comment type.
                    AbstractDevice dev = (circuitElementArg as CircuitElementVariableArg).Variable as AbstractDevice;
                    string deviceName = pad.VariableToUserString(dev, false);
                    DeviceName = deviceName;

                    // Comment/CommentTypeを取得するため
                    Tuple<string, uint> comment = pad.GetDeviceComment(m_pouId, deviceName);
                    Comment = comment.Item1;
                    CommentType = comment.Item2;
                }
                // n番地 の場合
                else if ((circuitElementArg as CircuitElementVariableArg).Variable is AbstractDevice)
                {
                    // Other AbstractDevice kinds are tested after Device, so they show only their
                    // name with an empty comment, and ShowType is not assigned.
                    AbstractDevice dev = (circuitElementArg as CircuitElementVariableArg).Variable as AbstractDevice;
                    string devName = pad.VariableToUserString(dev, false);
                    DeviceName = devName;
                    Comment = string.Empty;
                }
                // ST式の場合
                else if ((circuitElementArg as CircuitElementVariableArg).Variable is CompoundVariable)
                {
                    // The shared analyzer returns every display field for the expression at once;
                    // only the device name may be deferred.
                    CompoundVariable cvar = (circuitElementArg as CircuitElementVariableArg).Variable as CompoundVariable;
                    CompoundVariableInfo cvInfo = GetCompoundVariableInfo(cvar, pad, bodyId);

                    // Device名
                    if (cvInfo.GetDeviceNameStatus() == CompoundVariableInfo.DeviceNameStatus.Variable)
                    {
                        // The source variable is kept, and the lookup is left to the DeviceName
                        // getter instead of being resolved now.
                        m_deviceNameVariable = cvInfo.GetDeviceNameVariable();
                        m_deviceNameStatus = DevinceNameStatus.Variable;
                    }
                    else
                    {
                        DeviceName = cvInfo.GetDeviceName();
                        m_deviceNameStatus = DevinceNameStatus.Normal;
                    }

                    // Label名
                    LabelName = cvInfo.GetLabelName();
                    Comment = cvInfo.GetComment();
                    CommentType = cvInfo.GetCommentType();
                    ShowType = cvInfo.GetDeviceLabelType();
                    LabelInfo = cvInfo.GetLabelInfo();
                    SafetyType = cvInfo.GetSafetyType();
                }
                // Labelの場合
                else if ((circuitElementArg as CircuitElementVariableArg).Variable is Label || (circuitElementArg as CircuitElementVariableArg).Variable is PseudoLabel)
                {
                    // Label and PseudoLabel are both handled as DefinedLabel so that the label id
                    // can drive the adapter lookups.
                    DefinedLabel lbl = (DefinedLabel)(circuitElementArg as CircuitElementVariableArg).Variable;

                    if (lbl != null)
                    {
                        try
                        {
                            // LabelInfo is assigned before the status becomes FromLabel because
                            // the DeviceName getter reads LabelInfo.Label.
                            this.LabelInfo = pad.GetLabelInfo(lbl.Id);
                            this.LabelName = pad.GetLabelNameByLabelId(m_pouId, lbl.Id);
                            m_deviceNameStatus = DevinceNameStatus.FromLabel;

                            // An adapter-wide setting picks the comment source: either the comment
                            // of the device assigned to the label, or the label's own comment with
                            // the label's scope as comment type.
                            if (pad.IsReferenceAssinedDeviceComment())
                            {
                                Tuple<string, uint> CommentInfo = pad.GetLabelCommentAssingedDevice(m_pouId, lbl.Id);
                                this.Comment = CommentInfo.Item1;
                                this.CommentType = CommentInfo.Item2;
                            }
                            else
                            {
                                // labelIDで検索しなおしているのは、参照順を考慮するためです。
                                this.Comment = pad.GetLabelComment(lbl.Id);
                                this.CommentType = pad.GetLabelScope(this.LabelInfo.DomainInfo.Type);
                            }

                            this.ShowType = Show_Device_Label_Type.Label;
                            // The label mode is mapped to a safety type, and any mode missing from
                            // the dictionary falls back to Normal. For example,
                            // EnableSafety_Safety gives Safety and EnableSafety gives Normal.
                            this.SafetyType = LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(LabelInfo.Mode) ? LadderViewCellCommon.SafetyTypeMappingDictionary[LabelInfo.Mode] : DeviceLabelSafetyType.Normal;
                        }
                        catch
                        {
                            // システムラベルエラー時(FL,インデックスレジスタ,KnG,KnHG,JnG,JnIG,jK,jKG等)
                            this.LabelInfo = null;
                            // Any exception in the label lookups leaves a label-style cell with
                            // empty text. Resetting the status to Normal stops the getter from
                            // reading LabelInfo, which is now null. DeviceName keeps the empty
                            // string set at the start.
                            this.LabelName = string.Empty;
                            m_deviceNameStatus = DevinceNameStatus.Normal;
                            this.Comment = string.Empty;
                            this.CommentType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel;
                            this.ShowType = Show_Device_Label_Type.Label;
                            this.SafetyType = DeviceLabelSafetyType.None;
                        }
                    }
                }
            }

            // Monitor values start empty for every kind of argument.
            MonitorValue = null;
            this.MonitorValueSub = null;
        }

        /// <summary>
        /// 検索に使われるセルの文字列
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプター</param>
        /// <returns></returns>
        internal override string GetCellStringForSearch(PlatformAdapter platformAdapter)
        {
            string ret = string.Empty;

            // DeviceName is read only when the label name is null or empty, and that read may run
            // the deferred adapter lookup. For example, a label cell returns its label name and a
            // direct device cell returns its device name.
            if (!string.IsNullOrEmpty(LabelName))
            {
                ret = LabelName;
            }
            else
            {
                ret = DeviceName;
            }
            return ret;
        }

        /// <summary>
        /// 検索に使われるセルの文字列リスト
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプター</param>
        /// <returns></returns>
        internal override List<string> GetCellStringForSearchList(PlatformAdapter platformAdapter)
        {
            // The search string is wrapped in a one-element list, which holds an empty string
            // rather than being empty when the cell has no names.
            return new List<string>() { this.GetCellStringForSearch(platformAdapter) };
        }

        /// <summary>
        /// データフロー解析に使われるセルの文字列リスト
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプター</param>
        /// <returns></returns>
        internal override List<string> GetCellStringForDataFlowAnalysis(PlatformAdapter platformAdapter)
        {
            // Data flow analysis uses the same single string as search.
            return new List<string>() { this.GetCellStringForSearch(platformAdapter) };
        }

        /// <summary>
        /// デバイス登録に使用する文字列
        /// </summary>
        /// <param name="platformAdapter"></param>
        /// <returns></returns>
        internal override string GetCellStringForRegisterDevice(PlatformAdapter platformAdapter)
        {
            // Device registration uses the same rule: label name if present, else device name.
            return this.GetCellStringForSearch(platformAdapter);
        }
        #endregion
    }
}
