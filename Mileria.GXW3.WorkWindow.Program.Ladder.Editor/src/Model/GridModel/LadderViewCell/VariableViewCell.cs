/*
 * Turns a domain variable cell into display data for the ladder grid. The three-argument
 * constructor sorts the cell's variable into one of five kinds: undefined, direct device, numbered
 * address, ST compound expression or label. It then fills names, comment, comment type, display
 * type and safety type through the platform adapter. A device name that comes from a label or from
 * another variable is resolved lazily in one of two ways. The DeviceName getter queries the
 * adapter once and caches the result, while GetDeviceNameFromCache reads the adapter's cache and
 * leaves the cell unchanged. After sorting, the constructor passes the pending name source to the
 * base class consumer lookup, and all the cell's text strings use the label name first, else the
 * device name.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.ST.StEditor;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// Viewセル(Model・Control間のデータ交換を担う)
    /// </summary>
    public class VariableViewCell : ViewCell, IMonitorViewCell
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
        /// 変数セル(Domain層)
        /// </summary>
        private VariableCell m_VariableCell;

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
            // The first read resolves a pending name through the adapter and caches it by
            // switching the status to Normal; later reads return the field directly.
            get
            {
                // 名称表示状態が変わっていたら、新しい値を取得する
                switch (m_deviceNameStatus)
                {
                    // This status is only reached after the label branch has set LabelInfo,
                    // because the catch below resets the status to Normal.
                    case DevinceNameStatus.FromLabel:
                        // ラベルから取得(Label変数であること)
                        m_deviceName = m_pad.GetLabelDeviceNameByLabelId(m_pouId, ((LabelInfo.Label as DefinedLabel).Id));
                        m_deviceNameStatus = DevinceNameStatus.Normal;
                        break;

                    // This status is pending only when a compound expression reported that its
                    // device name depends on another variable.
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

            // Setting the name leaves the status alone, so while a lookup is pending the next read
            // replaces the stored value.
            set { m_deviceName = value; }
        }

        /// <summary>
        /// Comment
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// CommentType
        /// </summary>
        public uint CommentType { get; set; }

        /// <summary>
        /// ラベル情報(Labelを参照する場合のみ有効な値がセットされており、それ以外の場合はnullが設定されている)
        /// </summary>
        public LabelInfo LabelInfo { get; set; }

        /// <summary>
        /// コメントノート情報(ブックマーク、ブレークポイント)
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note Note { get; set; }

        /// <summary>
        /// モニタ値
        /// </summary>
        public MonitorValue MonitorValue { get; set; }

        /// <summary>
        /// サブモニタ値有無フラグ
        /// </summary>
        public bool HasSubMonitorValue
        {
            // Always false. The constructor only resets the sub monitor value to null.
            get { return false; }
        }

        /// <summary>
        /// サブモニタ値
        /// </summary>
        public MonitorValue MonitorValueSub { get; set; }

        /// <summary>
        /// 現在設定されている変数情報
        /// </summary>
        public Variable Variable
        {
            // This property reads through the stored domain cell, so both constructors set
            // m_VariableCell.
            get { return m_VariableCell.Variable; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Defininitionで、レイアウトビューの見た目が決まるべき
        /// </summary>
        /// <param name="cell">ModelCell</param>
        public VariableViewCell(VariableCell cell)
        {
            // This short constructor sets only the model link and the renderer key. m_pad stays
            // null and the status stays Normal, so DeviceName returns null and no adapter call is
            // made.
            this.ModelCell = cell;
            m_VariableCell = cell;
            this.RendererKey = LadderViewCellCommon.ViewCellKey.VariableCellKey;
        }

        /// <summary>
        /// Defininitionで、レイアウトビューの見た目が決まるべき
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="bodyId"></param>
        /// <param name="pad"></param>
        public VariableViewCell(VariableCell cell, ulong bodyId, PlatformAdapter pad)
        {
            // Unlike the single-argument constructor, this one copies the cell's dimension and
            // does not set ModelCell.
            this.Dimension = cell.Dimension;

            this.RendererKey = LadderViewCellCommon.ViewCellKey.VariableCellKey;

            m_pouId = pad.GetBodyElement(bodyId).Parent.Id;

            // プロパティの初期化
            this.LabelName = string.Empty;
            // Only the field is stored here. The status still holds its default, Normal, so the
            // getter does not touch the m_pad that is still unassigned.
            this.DeviceName = string.Empty;
            this.Comment = string.Empty;
            this.MonitorValue = null;
            this.MonitorValueSub = null;

            // 内部用変数セルを保持
            m_VariableCell = cell;

            // DeviceName
            m_deviceNameStatus = DevinceNameStatus.Normal;
            m_deviceNameVariable = null;

            // PlatformAdapter
            m_pad = pad;

            // 自動にLabel表示、或いはDevice表示どちらかにする。
            this.ShowType = Show_Device_Label_Type.Device_Only;

            // SafetyType stays None only if none of the branches below sorts the variable into a
            // kind.
            this.SafetyType = DeviceLabelSafetyType.None;

            // This check stands apart from the if/else-if chain that follows. A variable that also
            // matches one of those branches therefore ends up with that branch's values for every
            // field the branch sets.
            if (pad.HasUndefinedVariable(cell.Variable))
            {
                this.LabelName = pad.VariableToUserString(cell.Variable, false);
                this.ShowType = Show_Device_Label_Type.UndefinedLabel;
                this.Comment = string.Empty;
                this.SafetyType = DeviceLabelSafetyType.Normal;
            }

            // idxAssignの変数(※Device転用以外の直接Device)の場合
            if (cell.Variable is Device)
            {
                // Only a plain Device fetches a device comment, looked up by its formatted name
                // within this POU. Item1 is the comment text and Item2 the comment type.
                string deviceName = pad.VariableToUserString(cell.Variable as AbstractDevice, false);
                this.DeviceName = deviceName;

                // Comment/CommentTypeを取得するため
                Tuple<string, uint> comment = pad.GetDeviceComment(m_pouId, deviceName);
                this.Comment = comment.Item1;
                this.CommentType = comment.Item2;
            }
            // n番地 の場合
            else if (cell.Variable is AbstractDevice)
            {
                // Other AbstractDevice kinds are tested after Device, so they show only the name,
                // with an empty comment and the Device_Only display type.
                string devName = pad.VariableToUserString(cell.Variable, false);
                this.DeviceName = devName;
                this.Comment = string.Empty;
            }
            // ST式の場合
            else if (cell.Variable is CompoundVariable)
            {
                // The base class analyzer returns every display field for the expression; only the
                // device name may be deferred.
                Common.CompoundVariableInfo cvInfo = GetCompoundVariableInfo(cell.Variable as CompoundVariable, pad, bodyId);

                // Device名
                if (cvInfo.GetDeviceNameStatus() == CompoundVariableInfo.DeviceNameStatus.Variable)
                {
                    // The variable that holds the device is kept, so the getter, or the consumer
                    // lookup at the end of the constructor, can resolve it later.
                    m_deviceNameVariable = cvInfo.GetDeviceNameVariable();
                    m_deviceNameStatus = DevinceNameStatus.Variable;
                }
                else
                {
                    this.DeviceName = cvInfo.GetDeviceName();
                    m_deviceNameStatus = DevinceNameStatus.Normal;
                }

                // Label名
                this.LabelName = cvInfo.GetLabelName();
                this.Comment = cvInfo.GetComment();
                this.CommentType = cvInfo.GetCommentType();
                this.ShowType = cvInfo.GetDeviceLabelType();
                this.LabelInfo = cvInfo.GetLabelInfo();
                this.SafetyType = cvInfo.GetSafetyType();
            }
            // Labelの場合
            else if (cell.Variable is Label || cell.Variable is PseudoLabel)
            {
                // Label and PseudoLabel are both treated as DefinedLabel so that the label id can
                // drive the lookups.
                DefinedLabel lbl = (DefinedLabel)cell.Variable;
                if (lbl != null)
                {
                    try
                    {
                        // LabelInfo is set before the status turns to FromLabel because both
                        // DeviceName readers dereference LabelInfo.Label.
                        this.LabelInfo = pad.GetLabelInfo(lbl.Id);
                        this.LabelName = pad.GetLabelNameByLabelId(m_pouId, lbl.Id);
                        m_deviceNameStatus = DevinceNameStatus.FromLabel;

                        // An adapter setting picks the comment: either the comment of the device
                        // assigned to the label, or the label's own comment with the label scope
                        // as comment type.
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
                        // Label modes missing from the dictionary fall back to Normal. For
                        // example, EnableSafety_SafetyCommon maps to SafetyCommon and EnableSafety
                        // maps to Normal.
                        this.SafetyType = LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(LabelInfo.Mode) ? LadderViewCellCommon.SafetyTypeMappingDictionary[LabelInfo.Mode] : DeviceLabelSafetyType.Normal;
                    }
                    catch (System.Exception)
                    {
                        // システムラベルエラー時(FL,インデックスレジスタ,KnG,KnHG,JnG,JnIG,jK,jKG等)
                        this.LabelInfo = null;
                        // Any failure in the label lookups leaves an empty label-style cell with
                        // comment type LocalLabel and safety type Normal.
                        this.LabelName = string.Empty;
                        // Status may already be FromLabel with LabelInfo now null, so it is reset
                        // to Normal before the name is cleared.
                        m_deviceNameStatus = DevinceNameStatus.Normal;
                        this.DeviceName = string.Empty;
                        this.Comment = string.Empty;
                        this.CommentType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel;
                        this.ShowType = Show_Device_Label_Type.Label;
                        this.SafetyType = DeviceLabelSafetyType.Normal;
                    }
                }
            }

            // The consumer lookup acts only for the FromLabel and Variable statuses. Any exception
            // it raises is swallowed, so construction completes with the fields already set above.
            try
            {
                // Consumerを取得
                GetAssignedDeviceForConsumer(m_pouId, m_deviceNameStatus, this.LabelInfo, m_deviceNameVariable, m_pad);
            }
            catch
            {
            }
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
            // its deferred lookup. A label cell returns its label name, while a plain device cell,
            // whose label name stays empty, returns its device name.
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
            // The result is a one-element list holding the search string, which is an empty string
            // when neither name is set.
            return new List<string>() { this.GetCellStringForSearch(platformAdapter) };
        }

        /// <summary>
        /// データフロー解析に使われるセルの文字列リスト
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプター</param>
        /// <returns></returns>
        internal override List<string> GetCellStringForDataFlowAnalysis(PlatformAdapter platformAdapter)
        {
            // Data flow analysis uses the same string as search.
            return new List<string>() { this.GetCellStringForSearch(platformAdapter) };
        }

        /// <summary>
        /// デバイス登録に使用する文字列
        /// </summary>
        /// <param name="platformAdapter"></param>
        /// <returns></returns>
        internal override string GetCellStringForRegisterDevice(PlatformAdapter platformAdapter)
        {
            // Device registration follows the same rule: label name first, else device name.
            return this.GetCellStringForSearch(platformAdapter);
        }

        /// <summary>
        /// デバイスコメント編集で使用する文字列
        /// </summary>
        /// <param name="platformAdapter"></param>
        /// <returns></returns>
        internal override string GetCellStringForDeviceComment(PlatformAdapter platformAdapter)
        {
            // Device comment editing also uses the label name first, else the device name.
            return this.GetCellStringForSearch(platformAdapter);
        }

        /// <summary>
        /// キャッシュからDevice名称を得る。
        /// </summary>
        /// <returns>Device名称</returns>
        public string GetDeviceNameFromCache()
        {
            // A Normal status returns the stored name. A pending status asks the adapter's cache
            // instead, and neither the field nor the status changes, so a later DeviceName read
            // still performs the full lookup.
            string ret = m_deviceName;
            switch (m_deviceNameStatus)
            {
                case DevinceNameStatus.FromLabel:
                    // ラベルから取得(Label変数であること)
                    ret = m_pad.GetLabelDeviceNameByLabelIdFromCache(m_pouId, (LabelInfo.Label as DefinedLabel).Id);
                    break;

                case DevinceNameStatus.Variable:
                    // 変数から取得
                    ret = m_pad.GetAssignedDeviceFromCache(m_deviceNameVariable);
                    break;
            }

            return ret;
        }
        #endregion
    }
}
