/*
 * Turns a single-argument element cell into a view cell that shows the operator and its argument
 * as a device, a label or an undefined name, with a comment, a comment type, a safety type and
 * monitor slots. The three-argument constructor inspects the first argument's variable and fills
 * these fields through the PlatformAdapter. The one-argument constructor fills only the model
 * cell, size, renderer key and operator. DeviceName may be resolved on its first read from the
 * label or from a linked variable, as recorded in m_deviceNameStatus, and is stored afterwards;
 * GetDeviceNameFromCache reads the adapter's cache without that side effect. Search, data-flow,
 * register-device and device-comment strings all take the label name if present, otherwise the
 * device name.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// 引数が一つのElementセル表示クラス(Init, Down...)
    /// </summary>
    public class SingleCellElementViewCell : ElementViewCell, IMonitorViewCell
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
       
        /// <summary>
        /// Backing store for DeviceName; it holds the resolved device string once
        /// m_deviceNameStatus is Normal.
        /// </summary>
        private string m_deviceName;

        /// <summary>
        /// ラベルから取得したデバイス番号への参照のオーナー
        /// </summary>
        private ViewCell.DevinceNameStatus m_deviceNameStatus;

        /// <summary>
        /// ラベルから取得したデバイス番号への参照の時に連動するVariable
        /// </summary>
        private Variable m_deviceNameVariable;

        /// <summary>
        /// Adapter kept by the three-argument constructor for the deferred lookups in DeviceName
        /// and GetDeviceNameFromCache; the one-argument constructor never sets it.
        /// </summary>
        private PlatformAdapter m_pad;

            /// <summary>
        /// 呼出し元のProgram、FBのID
        /// </summary>
        private UInt64 m_pouId;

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
        /// 安全タイプ
        /// </summary>
        internal DeviceLabelSafetyType SafetyType;

        /// <summary>
        /// デバイス番号
        /// </summary>
        public string DeviceName
        {
            get
            {
                // FromLabel fetches the device assigned to the label in this POU, and Variable
                // fetches the device assigned to the linked variable. Both store the result and
                // reset the status to Normal, so only the first read calls the adapter.
                switch (m_deviceNameStatus)
                {
                    case ViewCell.DevinceNameStatus.FromLabel:
                        // FromLabel is left set only when the constructor read LabelInfo.Mode
                        // without error, which means LabelInfo is non-null here on that path.
                        m_deviceName = m_pad.GetLabelDeviceNameByLabelId(m_pouId, LabelInfo.Label.Id);
                        m_deviceNameStatus = ViewCell.DevinceNameStatus.Normal;
                        break;
                    case ViewCell.DevinceNameStatus.Variable:
                        m_deviceName = m_pad.GetAssignedDevice(m_deviceNameVariable);
                        m_deviceNameStatus = ViewCell.DevinceNameStatus.Normal;
                        break;
                    default:
                        break;
                }
                return m_deviceName;
            }
            // Assigning does not clear a pending FromLabel or Variable status, so the next read
            // replaces the assigned value with the looked-up one.
            set
            {
                m_deviceName = value;
            }
        }

        /// <summary>
        /// ラベル、デバイスのコメントまたは値
        /// </summary>
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// ラベル、デバイスのコメントのタイプ
        /// </summary>
        public uint CommentType
        {
            get;
            set;
        }

        /// <summary>
        /// Monitor value for the argument, null after the three-argument constructor.
        /// HasSubMonitorValue always returns false for this cell.
        /// </summary>
        public MonitorValue MonitorValue
        {
            get;
            set;
        }

        public bool HasSubMonitorValue
        {
            get { return false; }
        }

        public MonitorValue MonitorValueSub
        {
            get;
            set;
        }

        public Variable Variable
        {
            // Casts Element.Args[ArgNumber] to CircuitElementVariableArg, so it relies on that
            // argument existing and being a variable argument.
            get { return ((CircuitElementVariableArg)Element.Args[ArgNumber]).Variable; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cell">画面情報に変換するセル</param>
        public SingleCellElementViewCell(SingleCellElementCell cell)
            : base(((ElementCell)cell).Element, 0)
        {
            // Short form for callers that need no device or label details: the adapter, POU id,
            // label, comment and safety fields are left unset.
            ModelCell = cell;
            Dimension = cell.Dimension;
            base.RendererKey = RendererKeyConverter.ToRendererKey(((ElementCell)cell).Element.Operator);
            this.Operator = ((ElementCell)cell).Element.Operator.Text;
        }

        /// <summary>
        /// コンストラクタ、デバイスラベル情報処理時
        /// </summary>
        /// <param name="cell">画面情報に変換するセル</param>
        public SingleCellElementViewCell(SingleCellElementCell cell, UInt64 bodyId, PlatformAdapter pad)
            : base(((ElementCell)cell).Element, 0)
        {
            Dimension = cell.Dimension;
            base.RendererKey = RendererKeyConverter.ToRendererKey(((ElementCell)cell).Element.Operator);
            //DeviceLabelInfo:Variableが割当てられているPOUのIDではなく、論理回路のPOUのIDを取得するように修正
            m_pouId = pad.GetBodyElement(bodyId).Parent.Id;
            this.Operator = ((ElementCell)cell).Element.Operator.Text;
            // These defaults describe a device-only cell with no label, comment, monitor value or
            // safety mode. They are the final state when the element has no arguments.
            LabelName = String.Empty;
            DeviceName = String.Empty;
            Comment = String.Empty;
            m_deviceNameStatus = ViewCell.DevinceNameStatus.Normal;
            m_deviceNameVariable = null;
            LabelInfo = null;
            MonitorValue = null;
            MonitorValueSub = null;
            m_pad = pad;
            ShowType = Show_Device_Label_Type.Device_Only;
            SafetyType = DeviceLabelSafetyType.None;

            // An element with no arguments leaves here, before Args[0] is read and before
            // GetAssignedDeviceForConsumer runs.
            if (((ElementCell)cell).Element.Args.Count == 0)
            {
                return;
            }
            // The undefined check comes first, so an unresolved name shows as UndefinedLabel with
            // Normal safety, whatever its variable type.
            if (pad.HasUndefinedVariable(((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable))
            {
                this.LabelName = pad.VariableToUserString(((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable, false);
                ShowType = Show_Device_Label_Type.UndefinedLabel;
                Comment = string.Empty;
                SafetyType = DeviceLabelSafetyType.Normal;
            }
            else if (((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable is Device)
            {
                // Two strings are built from the device: the ignore-display form keys the comment
                // lookup, and the user form becomes DeviceName.
                AbstractDevice device = (AbstractDevice)((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable;
                string deviceString = pad.VariableToIgnoreDisplayString(device);
                //文字列(*A10)をデバイスかうの取得処理に渡せないため、文字列を再取得しています。
                //VariableToUserStringだと、LD_Offline側で再度、Variableの生成を行うため、正確な情報が取れない
                this.DeviceName = pad.VariableToUserString(device, false);
                Tuple<string, UInt32> tuple = pad.GetDeviceComment(m_pouId, deviceString);
                Comment = tuple.Item1;
                CommentType = tuple.Item2;
            }
            else if (((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable is AbstractDevice)
            {
                // Reached only for abstract devices that are not Device, since Device matched
                // above. These get a display name but no comment lookup, so Comment stays empty
                // and CommentType keeps its default.
                AbstractDevice device = (AbstractDevice)((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable;

                string deviceString = pad.VariableToUserString(device, false);
                this.DeviceName = deviceString;
                Comment = string.Empty;
            }
            else if (((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable is CompoundVariable)
            {
                CompoundVariable compoundVariable = ((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable as CompoundVariable;
                CompoundVariableInfo cvi = GetCompoundVariableInfo(compoundVariable, pad, bodyId);

                // When the compound variable's device depends on another variable, the name is
                // resolved later, on the first read of DeviceName; otherwise it is stored now.
                if (cvi.GetDeviceNameStatus() == CompoundVariableInfo.DeviceNameStatus.Variable)
                {
                    m_deviceNameVariable = cvi.GetDeviceNameVariable();
                    m_deviceNameStatus = ViewCell.DevinceNameStatus.Variable;
                }
                else
                {
                    this.DeviceName = cvi.GetDeviceName();
                    m_deviceNameStatus = ViewCell.DevinceNameStatus.Normal;
                }
                this.LabelName = cvi.GetLabelName();
                this.Comment = cvi.GetComment();
                this.CommentType = cvi.GetCommentType();
                this.ShowType = cvi.GetDeviceLabelType();
                this.LabelInfo = cvi.GetLabelInfo();
                this.SafetyType = cvi.GetSafetyType();
            }
            else if (((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable is Label || ((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable is PseudoLabel)
            {
                // Label and PseudoLabel are checked after the compound case. Here the label name
                // comes from LabelInfo.Name, not from the POU-scoped name lookup that
                // PointerViewCell uses.
                DefinedLabel label = (DefinedLabel)((CircuitElementVariableArg)((ElementCell)cell).Element.Args[0]).Variable;
                if (label != null)
                {
                    try
                    {
                        this.LabelInfo = pad.GetLabelInfo(label.Id);
                        // If GetLabelInfo returns null, this line throws, and the catch below
                        // clears the label fields.
                        this.LabelName = LabelInfo.Name;
                        m_deviceNameStatus = ViewCell.DevinceNameStatus.FromLabel;
                        // With the setting on, the cell uses the comment of the label's assigned
                        // device in this POU and that comment's type code; with it off, it uses
                        // the label's own comment and the label's scope as the type.
                        if (pad.IsReferenceAssinedDeviceComment())
                        {
                            Tuple<string, UInt32> tuple = pad.GetLabelCommentAssingedDevice(m_pouId, label.Id);
                            this.Comment = tuple.Item1;
                            this.CommentType = tuple.Item2;
                        }
                        else
                        {
                            this.Comment = pad.GetLabelComment(label.Id);
                            this.CommentType = pad.GetLabelScope(this.LabelInfo.DomainInfo.Type);
                        }

                        this.ShowType = Show_Device_Label_Type.Label;
                        // A label mode without a mapping entry falls back to Normal safety.
                        this.SafetyType = LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(this.LabelInfo.Mode) ?
                            LadderViewCellCommon.SafetyTypeMappingDictionary[this.LabelInfo.Mode] : DeviceLabelSafetyType.Normal;
                    }
                    catch
                    {
                        this.LabelInfo = null;
                        this.LabelName = String.Empty;
                        // Resetting the status to Normal keeps DeviceName from dereferencing the
                        // null LabelInfo later, while ShowType stays Label.
                        m_deviceNameStatus = ViewCell.DevinceNameStatus.Normal;
                        this.Comment = string.Empty;
                        CommentType = ProjectInfo.Project.Types.LocalLabel;

                        this.ShowType = Show_Device_Label_Type.Label;
                        this.SafetyType = DeviceLabelSafetyType.None;
                    }
                }
            }

            try
            {
                // Runs with the final status, label info and linked variable; exceptions are
                // swallowed so that construction still completes.
                GetAssignedDeviceForConsumer(m_pouId, m_deviceNameStatus, LabelInfo, m_deviceNameVariable, m_pad);
            }
            catch
            {
                //ダイアログが表示されて、落ちる！！！
            }
        }

        /// <summary>
        /// セルが保持する文字列を検索用に返します
        /// </summary>
        /// <returns>検索用セル文字列</returns>
        internal override string GetCellStringForSearch(PlatformAdapter platformAdapter)
        {
            string s = string.Empty;
            // A non-empty label name wins. Otherwise DeviceName is read, which may run the
            // deferred lookup and store its result.
            if (!string.IsNullOrEmpty(LabelName))
            {
                s = LabelName;
            }
            else
            {
                s = DeviceName;
            }
            return s;
        }

        internal override System.Collections.Generic.List<string> GetCellStringForSearchList(PlatformAdapter platformAdapter)
        {
            return new System.Collections.Generic.List<string>()
            {
                GetCellStringForSearch(platformAdapter)
            };
        }

        internal override System.Collections.Generic.List<string> GetCellStringForDataFlowAnalysis(PlatformAdapter platformAdapter)
        {
            return new System.Collections.Generic.List<string>()
            {
                GetCellStringForSearch(platformAdapter)
            };
        }

        internal override string GetCellStringForRegisterDevice(PlatformAdapter platformAdapter)
        {
            return GetCellStringForSearch(platformAdapter);
        }

        /// <summary>
        /// Reads the adapter's cached values without touching m_deviceName or m_deviceNameStatus,
        /// so a later DeviceName read still performs the full lookup.
        /// </summary>
        public string GetDeviceNameFromCache()
        {
            string deviceName = m_deviceName;
            switch (m_deviceNameStatus)
            {
                case ViewCell.DevinceNameStatus.FromLabel:
                    deviceName = m_pad.GetLabelDeviceNameByLabelIdFromCache(m_pouId, LabelInfo.Label.Id);
                    break;
                case ViewCell.DevinceNameStatus.Variable:
                    deviceName = m_pad.GetAssignedDeviceFromCache(m_deviceNameVariable);
                    break;
                default:
                    break;
            }
            return deviceName;
        }

        /// <summary>
        /// Device-comment text uses the same label-or-device choice as search.
        /// </summary>
        internal override string GetCellStringForDeviceComment(PlatformAdapter platformAdapter)
        {
            return GetCellStringForSearch(platformAdapter);
        }

    }
}
