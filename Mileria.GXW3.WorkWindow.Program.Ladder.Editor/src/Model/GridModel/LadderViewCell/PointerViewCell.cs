/*
 * Turns a pointer model cell into a view cell that shows a device, a label or an undefined name,
 * together with a comment, a comment type and a safety type. The three-argument constructor
 * classifies cell.Pointer.Variable and fills these fields through the PlatformAdapter. The
 * one-argument constructor sets only the model cell, the renderer key and the pointer. The device
 * name may be resolved later: m_deviceNameStatus records whether DeviceName must be fetched from
 * the label or from a linked variable on its first read, after which the value is stored and the
 * status drops to Normal. Search, register-device and device-comment strings all prefer the label
 * name and fall back to the device name.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// Pointer
    /// </summary>
    public class PointerViewCell : ViewCell
    {
        /// <summary>
        /// 変数
        /// </summary>
        public Pointer Pointer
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
                // FromLabel asks the adapter for the device assigned to the label in this POU, and
                // Variable asks for the device assigned to m_deviceNameVariable. Either way the
                // result is stored and the status is set to Normal, so later reads return the
                // stored string without another adapter call.
                switch (m_deviceNameStatus)
                {
                    case ViewCell.DevinceNameStatus.FromLabel:
                        // In the constructor's label branch, FromLabel survives only if
                        // LabelInfo.Mode was read without error, so LabelInfo is non-null when
                        // this line runs for that path.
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
            // The setter leaves m_deviceNameStatus unchanged, so a pending FromLabel or Variable
            // lookup overwrites the assigned value on the next read.
            set
            {
                m_deviceName = value;
            }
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
        /// ラベルのコメントまたは値
        /// </summary>
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// ラベルのコメントのタイプ
        /// </summary>
        public uint CommentType
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cell">画面情報に変換するセル</param>
        public PointerViewCell(PointerCell cell)
        {
            ModelCell = cell;
            base.RendererKey = LadderViewCellCommon.ViewCellKey.PointerCellKey;
            Pointer = cell.Pointer;


        }

        /// <summary>
        /// コンストラクタ(デバイスラベル情報時)
        /// </summary>
        /// <param name="cell">画面情報に変換するセル</param>
        /// <param name="bodyId">変数が割当てられているPOU ID</param>
        public PointerViewCell(PointerCell cell, UInt64 bodyId, PlatformAdapter pad)
        {
            ModelCell = cell;
            base.RendererKey = LadderViewCellCommon.ViewCellKey.PointerCellKey;
            LabelName = String.Empty;
            DeviceName = String.Empty;

            //DeviceLabelInfo:Variableが割当てられているPOUのIDではなく、論理回路のPOUのIDを取得するように修正
            Pointer = cell.Pointer;
            m_pouId = pad.GetBodyElement(bodyId).Parent.Id;
            Comment = string.Empty;
            ShowType = Show_Device_Label_Type.Device_Only;
            SafetyType = DeviceLabelSafetyType.None;
            this.LabelInfo = null;
            m_deviceNameStatus = ViewCell.DevinceNameStatus.Normal;
            m_deviceNameVariable = null;
            m_pad = pad;
            // The undefined check runs first, so an unresolved name shows as UndefinedLabel with
            // Normal safety even if its variable would match a later type test.
            if (pad.HasUndefinedVariable(cell.Pointer.Variable))
            {
                this.LabelName = pad.VariableToUserString(cell.Pointer.Variable, false);
                ShowType = Show_Device_Label_Type.UndefinedLabel;
                Comment = string.Empty;
                SafetyType = DeviceLabelSafetyType.Normal;
            }
            else if (cell.Pointer.Variable is Device)
            {
                Device device = (Device)cell.Pointer.Variable;

                string deviceString = pad.VariableToUserString(device, false);
                // The lookup is keyed by the POU id and the user-facing device string, and it
                // returns the comment text paired with its type code.
                Tuple<string, UInt32> tuple = pad.GetDeviceComment(m_pouId, deviceString);
                Comment = tuple.Item1;
                CommentType = tuple.Item2;
                DeviceName = deviceString;
            }
            else if (cell.Pointer.Variable is Label || cell.Pointer.Variable is PseudoLabel)
            {
                DefinedLabel label = (DefinedLabel)cell.Pointer.Variable;
                if (label != null)
                {
                    // Any failure while reading the label info, name, comment or scope falls to
                    // the catch, which clears the label data but keeps ShowType as Label.
                    try
                    {
                        this.LabelInfo = pad.GetLabelInfo(label.Id);
                        this.LabelName = pad.GetLabelNameByLabelId(m_pouId, label.Id);
                        m_deviceNameStatus = ViewCell.DevinceNameStatus.FromLabel;
                        // This setting chooses the comment source. When it is on, the cell uses
                        // the comment of the device assigned to the label in this POU, with that
                        // comment's own type code. When it is off, it uses the label's own
                        // comment, with a type taken from the label's scope.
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
                        // Label modes missing from the mapping fall back to Normal safety, while a
                        // mapped mode takes its mapped safety type.
                        this.SafetyType = LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(this.LabelInfo.Mode) ?
                            LadderViewCellCommon.SafetyTypeMappingDictionary[this.LabelInfo.Mode] : DeviceLabelSafetyType.Normal;
                    }
                    catch
                    {
                        this.LabelInfo = null;
                        this.LabelName = String.Empty;
                        m_deviceNameStatus = ViewCell.DevinceNameStatus.Normal;
                        this.Comment = string.Empty;
                        // On failure the comment type defaults to the local-label type and the
                        // status returns to Normal, so DeviceName will not try a label lookup
                        // through a null LabelInfo.
                        CommentType = ProjectInfo.Project.Types.LocalLabel;
                        this.ShowType = Show_Device_Label_Type.Label;
                        this.SafetyType = DeviceLabelSafetyType.None;
                    }
                }
            }
            else if (cell.Pointer.Variable is CompoundVariable)
            {
                CompoundVariable compoundVariable = cell.Pointer.Variable as CompoundVariable;
                CompoundVariableInfo cvi = GetCompoundVariableInfo(compoundVariable, pad, bodyId);

                // Compound variables hand classification to CompoundVariableInfo. If the device
                // name depends on another variable, it is resolved later, on the first read of
                // DeviceName; otherwise it is stored now.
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

            try
            {
                // Runs after classification with the final status, label info and linked variable;
                // any exception is swallowed so that construction still completes.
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
            // deferred lookup and store its result. For example, a device-only cell has an empty
            // LabelName, so it yields its device string.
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

        /// <summary>
        /// Device registration uses the same label-or-device choice as search.
        /// </summary>
        internal override string GetCellStringForRegisterDevice(PlatformAdapter platformAdapter)
        {
            return GetCellStringForSearch(platformAdapter);
        }

        internal override string GetCellStringForDeviceComment(PlatformAdapter platformAdapter)
        {
            return GetCellStringForSearch(platformAdapter);
        }

        /// <summary>
        /// Reads the adapter's cached values and leaves m_deviceName and m_deviceNameStatus
        /// untouched, so a later DeviceName read still performs the full lookup and stores its
        /// result.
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
    }
}
