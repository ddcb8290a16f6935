/*
 * ArgumentViewCell turns one argument of a ladder circuit element into the data a grid cell shows:
 * its label name, device name, comment, comment type, display type and safety type. The
 * four-argument constructor looks at the variable in that argument and fills these fields from the
 * PlatformAdapter, choosing a branch by the variable's kind. A device name that comes from a label
 * or from a compound variable is not looked up at once; the constructor records a status, and the
 * DeviceName getter resolves it on the first read. The search, analysis and registration overrides
 * all return the label name, or the device name when there is no label name.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Mileria.GXW3.Domain.Managed.Grid;
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
	using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
	using Mileria.GXW3.Entity.Managed.Framework;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
	using Mileria.GXW3.Domain.Managed.Lang;

    /// <summary>
    /// This class is derived from ElementViewCell.
    /// </summary>
    [Serializable]
    public class ArgumentViewCell : ElementViewCell, IMonitorViewCell
    {
        /// <summary>ラベル名を取得または設定します。 </summary>
        /// <value>ラベル名</value>
        public string LabelName { get; set; }

        /// <summary>デバイスのラベル情報の参照のタイプを取得または設定します。 </summary>
        /// <value>デバイスのラベル情報の参照のタイプ</value>
        public Show_Device_Label_Type ShowType { get; set; }

        /// <summary>Private field.</summary>
        private string m_deviceName;
        /// <summary>
        /// Tells the DeviceName getter whether m_deviceName is ready (Normal) or must first be
        /// fetched through the label (FromLabel) or through m_deviceNameVariable (Variable).
        /// </summary>
        private DevinceNameStatus m_deviceNameStatus;
        /// <summary>
        /// The variable whose assigned device supplies the name while the status is Variable.
        /// </summary>
        private Variable m_deviceNameVariable;
        /// <summary>
        /// The adapter is kept for the deferred device-name lookups, so those lookups only work on
        /// cells built by the four-argument constructor.
        /// </summary>
        private PlatformAdapter m_pad;
        /// <summary>
        /// Id of the parent of the body element, passed to every label and comment lookup that is
        /// scoped to the program unit.
        /// </summary>
        private ulong m_pouId;

        /// <summary>Safety type of the device or label.</summary>
        internal DeviceLabelSafetyType SafetyType;

        /// <summary>
        /// Get or set the device name. 
        /// 取得または設定デバイス名を取得または設定します。
        /// </summary>
        /// <value>device name pattern</value>
        public string DeviceName
        {
            get
            {
                // The first read after a deferred status fetches the name, stores it and switches
                // the status to Normal, so later reads return the stored field without calling the
                // adapter again.
                switch (m_deviceNameStatus)
                {
                    case DevinceNameStatus.FromLabel:
                        // FromLabel is only set after LabelInfo has been assigned, so
                        // LabelInfo.Label is available here.
                        m_deviceName = m_pad.GetLabelDeviceNameByLabelId(m_pouId, ((DefinedLabel)LabelInfo.Label).Id);
                        m_deviceNameStatus = DevinceNameStatus.Normal;
                        break;
                    case DevinceNameStatus.Variable:
                        m_deviceName = m_pad.GetAssignedDevice(m_deviceNameVariable);
                        m_deviceNameStatus = DevinceNameStatus.Normal;
                        break;
                }
                return m_deviceName;
            }
            set
            {
                // The setter does not reset the status, so a value set while the status is still
                // FromLabel or Variable is replaced on the next read.
                m_deviceName = value;
            }
        }

        /// <summary>
        /// Get or set the comment. 
        /// 取得または設定コメントを取得または設定します。
        /// </summary>
        /// <value>comment pattern</value>
        public string Comment { get; set; }

        /// <summary>
        /// Get or set the label informatino.
        /// ラベル情報を取得または設定します。
        /// </summary>
        /// <value>ラベル情報</value>
        public LabelInfo LabelInfo { get; set; }

        /// <summary>
        /// Get or set the type of label comment, only used in normal label and module label.
        /// ラベルコメントのタイプを取得または設定します、通常ラベルとモジュールラベルのみ使われる。
        /// </summary>
        /// <value>label comment type</value>
        public uint CommentType { get; set; }

        /// <summary>
        /// Get or set the offset.
        /// Offsetを取得または設定します。
        /// </summary>
        /// <value>offset</value>
        public int Offset { get; set; }

        /// <summary>
        /// Get or set the monitor value.
        /// モニタ値を取得または設定します。
        /// </summary>
        public MonitorValue MonitorValue { get; set; }

        /// <summary>
        /// A flag to show sub monitor value.
        /// サブモニタ値があるかどうかを示すフラグ
        /// </summary>
        /// <value>value</value>
        public bool HasSubMonitorValue
        {
            get
            {
                // There is no separate flag; the result is true exactly when MonitorValueSub has
                // been set.
                return MonitorValueSub != null;
            }
        }

        /// <summary>
        /// Get or set the sub monitor value.
        /// サブモニタ値を取得または設定します。
        /// </summary>
        public MonitorValue MonitorValueSub { get; set; }

        /// <summary>Get variable used in the argument.</summary>
        public Variable Variable
        {
            get
            {
                // ArgNumber is the argument index plus one, because both constructors pass offset
                // + 1 to the base. For example, offset 0 gives ArgNumber 1, and this reads
                // Args[0].
                return (Element.Args[ArgNumber - 1] as CircuitElementVariableArg).Variable;
            }
        }

        /// <summary>
        /// Operator's  result
        /// 演算結果
        /// </summary>
        ///<value>演算結果の違い。　差い検出する時はTrue、差異検出しない時はFalse[value]</value>
        public bool OperatorResult { get; set; }

        /// <summary>Initializes a new instance of the <see cref="ArgumentViewCell"/> class. 
        /// ArgumentViewCell クラスの新しいインスタンスを初期化する
        /// </summary>
        /// <param name="cell"> argument cell 　引数cell</param>
        public ArgumentViewCell(ArgumentCell cell)
            : base(cell.Element, cell.Offset + 1)
        {
            // This constructor fills only the grid placement and renderer data; names, comments
            // and the adapter are left unset.
            ModelCell = cell;
            Dimension = cell.Dimension;
            RendererKey = LadderViewCellCommon.ViewCellKey.ArgumentCellKey;
            Offset = cell.Offset;
        }
        
        /// <summary>Initializes a new instance of the <see cref="ArgumentViewCell"/> class. </summary>
        /// <param name="cell"> argument cell </param>
        public ArgumentViewCell(ArgumentCell cell, int offset, ulong bodyId, PlatformAdapter pad)
            : base(cell.Element, offset + 1)
        {
            // The base receives the offset parameter plus one, but the Offset property still
            // copies cell.Offset. ModelCell is not assigned here.
            Dimension = cell.Dimension;
            RendererKey = LadderViewCellCommon.ViewCellKey.ArgumentCellKey;
            Offset = cell.Offset;
            // The element found for bodyId is cast to IElement, and the id of its parent becomes
            // the scope for later label and comment lookups.
            m_pouId = (pad.GetBodyElement(bodyId) as IElement).Parent.Id;
            // Defaults are written first, so each branch below overwrites only what it knows. A
            // variable that matches no branch keeps empty names, Device_Only and safety type None.
            LabelName = string.Empty;
            DeviceName = string.Empty;
            Comment = string.Empty;
            CommentType = 0;
            LabelInfo = null;
            MonitorValue = null;
            MonitorValueSub = null;
            OperatorResult = false;
            ShowType = Show_Device_Label_Type.Device_Only;
            SafetyType = DeviceLabelSafetyType.None;
            m_deviceNameStatus = DevinceNameStatus.Normal;
            m_deviceNameVariable = null;
            m_pad = pad;
            // The undefined-variable check comes first, so an undefined variable never reaches the
            // kind-specific branches and is shown as an undefined label.
            if(pad.HasUndefinedVariable((cell.Element.Args[offset] as CircuitElementVariableArg).Variable))
            {
                LabelName = pad.VariableToUserString((cell.Element.Args[offset] as CircuitElementVariableArg).Variable, false);
                ShowType = Show_Device_Label_Type.UndefinedLabel;
                Comment = string.Empty;
                SafetyType = DeviceLabelSafetyType.Normal;
			}
            else if ((cell.Element.Args[offset] as CircuitElementVariableArg).Variable is Device)
            {
                // A Device gets its comment and comment type looked up by the same user string
                // that becomes its device name.
                AbstractDevice device = (AbstractDevice)((cell.Element.Args[offset] as CircuitElementVariableArg).Variable);
                string userString = pad.VariableToUserString(device, false);
                DeviceName = userString;
                Tuple<string, uint> commentInfomation = pad.GetDeviceComment(m_pouId, userString);
                Comment = commentInfomation.Item1;
                CommentType = commentInfomation.Item2;
            }
            else if ((cell.Element.Args[offset] as CircuitElementVariableArg).Variable is AbstractDevice)
            {
                // Device is tested first, so this branch only handles abstract devices that are
                // not Device; they get no comment lookup, and CommentType stays 0.
                AbstractDevice device = (AbstractDevice)((cell.Element.Args[offset] as CircuitElementVariableArg).Variable);
                string userString = pad.VariableToUserString(device, false);
                DeviceName = userString;
                Comment = string.Empty;
            }
            else if ((cell.Element.Args[offset] as CircuitElementVariableArg).Variable is CompoundVariable)
            {
                CompoundVariable cva = (cell.Element.Args[offset] as CircuitElementVariableArg).Variable as CompoundVariable;
                // A compound variable either gives its device name directly or names a variable
                // whose assigned device is resolved later by the DeviceName getter.
                CompoundVariableInfo compoundVarInfo = GetCompoundVariableInfo(cva, pad, bodyId);
                if (compoundVarInfo.GetDeviceNameStatus() == CompoundVariableInfo.DeviceNameStatus.Variable)
                {
                    m_deviceNameVariable = compoundVarInfo.GetDeviceNameVariable();
                    m_deviceNameStatus = DevinceNameStatus.Variable;
                }
                else
                {
                    DeviceName = compoundVarInfo.GetDeviceName();
                    m_deviceNameStatus = DevinceNameStatus.Normal;
                }
                LabelName = compoundVarInfo.GetLabelName();
                Comment = compoundVarInfo.GetComment();
                CommentType = compoundVarInfo.GetCommentType();
                ShowType = compoundVarInfo.GetDeviceLabelType();
                LabelInfo = compoundVarInfo.GetLabelInfo();
                SafetyType = compoundVarInfo.GetSafetyType();
            }
            else if ((cell.Element.Args[offset] as CircuitElementVariableArg).Variable is Label || (cell.Element.Args[offset] as CircuitElementVariableArg).Variable is PseudoLabel)
            {
                DefinedLabel dl = (DefinedLabel)((cell.Element.Args[offset] as CircuitElementVariableArg).Variable);
                if (dl != null)
                {
                    try
                    {
                        // LabelInfo is fetched first because the comment scope and the safety type
                        // below both read it; setting FromLabel defers the device name to a lookup
                        // by label id.
                        LabelInfo = pad.GetLabelInfo(dl.Id);
                        LabelName = pad.GetLabelNameByLabelId(m_pouId, dl.Id);
                        m_deviceNameStatus = DevinceNameStatus.FromLabel;
                        // The comment comes from a PlatformAdapter check: either the comment of
                        // the device assigned to the label, or the label's own comment with a
                        // scope taken from the label's domain type.
                        if (pad.IsReferenceAssinedDeviceComment())
                        {
                            Tuple<string, uint> assinedDeviceComment = pad.GetLabelCommentAssingedDevice(m_pouId, dl.Id);
                            Comment = assinedDeviceComment.Item1;
                            CommentType = assinedDeviceComment.Item2;
                        }
                        else
                        {
                            Comment = pad.GetLabelComment(dl.Id);
                            CommentType = pad.GetLabelScope(LabelInfo.DomainInfo.Type);
                        }
                        ShowType = Show_Device_Label_Type.Label;
                        // The label mode is mapped to a safety type; a mode that is not in the
                        // dictionary gives None.
                        SafetyType = LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(LabelInfo.Mode) ? LadderViewCellCommon.SafetyTypeMappingDictionary[LabelInfo.Mode] : DeviceLabelSafetyType.None;
                    }
                    catch
                    {
                        // On any failure the cell falls back to an empty label with the LocalLabel
                        // comment type, and the status returns to Normal so the getter never
                        // dereferences the cleared LabelInfo.
                        LabelInfo = null;
                        LabelName = string.Empty;
                        m_deviceNameStatus = DevinceNameStatus.Normal;
                        Comment = string.Empty;
                        CommentType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel;
                        ShowType = Show_Device_Label_Type.Label;
                        SafetyType = DeviceLabelSafetyType.None;
                    }
                }
            }

            // This runs after every branch, so it receives the final status, LabelInfo and device
            // variable; its exceptions are swallowed so that construction still completes.
            try
            {
                GetAssignedDeviceForConsumer(m_pouId, m_deviceNameStatus, LabelInfo, m_deviceNameVariable, m_pad);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Get cell information for search.
        /// 対象セル情報を取得する
        /// </summary>
        /// <param name="platformAdapter">Platform Adapter<br/>Platform Adapter</param>
        /// <returns>string<br/>文字列</returns>
        internal override string GetCellStringForSearch(PlatformAdapter platformAdapter)
        {
            // The label name is preferred. Only when it is null or empty is DeviceName read, and
            // that read can trigger the deferred lookup and switch the status to Normal.
            string strLabel = string.Empty;
            if (!string.IsNullOrEmpty(this.LabelName))
            {
                strLabel = this.LabelName;
            }
            else
            {
                strLabel = this.DeviceName;
            }

            return strLabel;
        }

        /// <summary>
        /// Get cell information for search.
        /// 対象セル情報を取得する
        /// </summary>
        /// <param name="platformAdapter">Platform Adapter<br/>Platform Adapter</param>
        /// <returns>List<string><br/>List<string></returns>
        internal override List<string> GetCellStringForSearchList(PlatformAdapter platformAdapter)
        {
            // Search, data-flow analysis, device registration and comment registration all use the
            // same single string, the label name or else the device name.
            return new List<string> { GetCellStringForSearch(platformAdapter) };
        }

        /// <summary>
        /// Get cell information for LD data analysis.
        /// LDデータ解析用対象セル情報を取得する
        /// </summary>
        /// <param name="platformAdapter">Platform Adapter<br/>Platform Adapter</param>
        /// <returns>List<string><br/>LD解析の入出力情報</returns>
        internal override List<string> GetCellStringForDataFlowAnalysis(PlatformAdapter platformAdapter)
        {
            return new List<string> { GetCellStringForSearch(platformAdapter) };
        }

        /// <summary>
        /// Get cell information for register device.
        /// デバイス登録用対象セル情報を取得する
        /// </summary>
        /// <param name="platformAdapter">Platform Adapter<br/>Platform Adapter</param>
        /// <returns>string<br/>文字列</returns>
        internal override string GetCellStringForRegisterDevice(PlatformAdapter platformAdapter)
        {
            return GetCellStringForSearch(platformAdapter);
        }

        /// <summary>
        /// Get cell information for register device comment.
        /// デバイスコメント登録用対象セル情報を取得する
        /// </summary>
        /// <param name="platformAdapter">Platform Adapter<br/>Platform Adapter</param>
        /// <returns>string<br/>文字列</returns>
        internal override string GetCellStringForDeviceComment(PlatformAdapter platformAdapter)
        {
            return GetCellStringForSearch(platformAdapter);
        }

        /// <summary>
        /// デバイス名を取得する(キャッシュ版)
        /// </summary>
        /// <returns>デバイス名</returns>
        public string GetDeviceNameFromCache()
        {
            // Unlike the DeviceName getter, this uses the adapter's cache lookups and never
            // updates m_deviceName or the status, so each call with a deferred status repeats the
            // cache lookup. Once the getter has run, the status is Normal and the stored field is
            // returned.
            string strDeviceName = m_deviceName;
            switch ( m_deviceNameStatus )
            {
                case DevinceNameStatus.FromLabel :
                    strDeviceName = m_pad.GetLabelDeviceNameByLabelIdFromCache(
                                                m_pouId, ((DefinedLabel)LabelInfo.Label).Id );

                    break;
                case DevinceNameStatus.Variable :
                    strDeviceName = m_pad.GetAssignedDeviceFromCache( m_deviceNameVariable );
                    break;
            }

            return strDeviceName;
        }
    }
}
