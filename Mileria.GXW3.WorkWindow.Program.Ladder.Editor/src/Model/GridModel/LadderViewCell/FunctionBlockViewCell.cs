/*
 * Builds the display model for one function block cell of the ladder grid: its definition name,
 * the input and output arguments, the public variables with their initial values, and how the
 * instance is shown. The constructor that takes only the cell fills these from the definition's
 * own strings. The constructor that also takes a body id and a PlatformAdapter resolves each
 * argument and public variable into label information through the adapter. It then classifies the
 * instance as a defined label, an array member or an undefined label, and picks its safety type.
 * When the cell is translated, it also asks the adapter about devices for the instance and each
 * argument. The search and data-flow helpers all reduce the cell to its instance name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// ViewCellクラスincludes functionblock
    /// </summary>
    public class FunctionBlockViewCell : PouViewCell
    {
        /// <summary>
        /// Safety device/label type
        /// </summary>
        internal DeviceLabelSafetyType SafetyType;

        /// <summary>
        /// Instance Name
        /// </summary>
        public string InstanceName
        {
            get;
            set;
        }
        
        /// <summary>ラベル情報</summary>
        public LabelInfo LabelInfo
        {
            get;
            set;
        }

        /// <summary>インスタンスタイプ</summary>
        public uint InstanceType
        {
            get;
            set;
        }

        /// <summary>
        /// Only the adapter-based constructor sets this, to Label or UndefinedLabel; the cell-only
        /// constructor leaves the enum default.
        /// </summary>
        public Show_Device_Label_Type ShowType 
        {
            get;
            set;
        }

        /// <summary>
        /// PublicVar
        /// </summary>
        public List<PublicVarDisplayInfo> PublicVars
        {
            get;
            set;
        }
        

        /// <summary>
        /// Pairs a public variable's name with the initial value shown for it; the cell-only
        /// constructor always stores an empty value here.
        /// </summary>
        public class PublicVarDisplayInfo
        {
            public PublicVarDisplayInfo(string labelName, string value)
            {
                this.LabelName = labelName;
                this.Value = value;
            }

            /// <summary>
            /// LabelName
            /// </summary>
            public string LabelName
            {
                get;
                set;
            }

            /// <summary>
            /// value
            /// </summary>
            public string Value
            {
                get;
                set;
            }
        }


  
        /// <summary>
        /// ArrayComment
        /// </summary>
        public string ArrayComment
        {
            get;
            set;
        }
        /// <summary>
        /// InputMonValue
        /// </summary>
        public List<MonitorValue> InputMonValueList { get; set; }
        /// <summary>
        /// OutputMonValue
        /// </summary>
        public List<MonitorValue> OutputMonValueList { get; set; }
        /// <summary>
        /// PublicVarMonValue
        /// </summary>
        public List<MonitorValue> PublicVarsMonValueList { get; set; }




        /// <summary>
        /// CircuitのViewCell
        /// </summary>
        /// <param name="cell"></param>
        public FunctionBlockViewCell(FunctionBlockCell cell)
            : base((PouCell)cell)
        {
            // The renderer key picks how the grid draws this cell; every FunctionBlockViewCell
            // uses the function block key.
            this.RendererKey = LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey;
            this.Dimension = cell.Dimension;

            this.DataName = cell.FunctionBlock.FunctionBlockDef.DataName;
            this.UnmatchOnProject = cell.FunctionBlock.BDefined;
            // No adapter is involved here, so each argument shows its variable type and its
            // ToString text, with an empty comment.
            this.InputVars = cell.FunctionBlock.FunctionBlockDef.Ins.Select(e => new ArgDisplayInfo(e.VariableType.ToString(), e.ToString(), string.Empty)).ToList();
            this.OutputVars = cell.FunctionBlock.FunctionBlockDef.Outs.Select(e => new ArgDisplayInfo(e.VariableType.ToString(), e.ToString(), string.Empty)).ToList();
            this.PublicVars = cell.FunctionBlock.FunctionBlockDef.Publics.Select(e => new PublicVarDisplayInfo(e.ToString(), string.Empty)).ToList();
        }

        /// <summary>
        /// CircuitのViewCell
        /// </summary>
        /// <param name="cell"></param>
        public FunctionBlockViewCell(FunctionBlockCell cell, UInt64 bodyId, PlatformAdapter pad)
            : base((PouCell)cell, pad)
        {
            this.RendererKey = LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey;
            this.Dimension = cell.Dimension;

            // Stays 0 unless the instance resolves to a defined label whose LabelId is a LabelId;
            // the same id is passed with every device query further down.
            ulong id = 0;
            UInt64 instanceBodyId = pad.GetBodyElement(bodyId).Parent.Id;

            this.DataName = cell.FunctionBlock.FunctionBlockDef.DataName;
            this.UnmatchOnProject = cell.FunctionBlock.BDefined;
            this.InputVars = cell.FunctionBlock.FunctionBlockDef.Ins.Select(e =>
            {
                // Labels are resolved through the adapter for type, name and comment; any other
                // argument is cast to UndefinedLabel and shown with the UNDEFINED type and no
                // comment.
                if (e is Label)
                {
                    LabelInfo l = pad.GetLabelInfo(e);
                    return new ArgDisplayInfo(l.VariableType.ToString(), l.Name, l.Comment);
                }
                else
                {
                    return new ArgDisplayInfo(VariableType.UNDEFINED.ToString(), (e as UndefinedLabel).Name, string.Empty);
                }
            }).ToList();
            // Outputs follow exactly the same rule as inputs.
            this.OutputVars = cell.FunctionBlock.FunctionBlockDef.Outs.Select(e =>
            {
                if (e is Label)
                {
                    LabelInfo l = pad.GetLabelInfo(e);
                    return new ArgDisplayInfo(l.VariableType.ToString(), l.Name, l.Comment);
                }
                else
                {
                    return new ArgDisplayInfo(VariableType.UNDEFINED.ToString(), (e as UndefinedLabel).Name, string.Empty);
                }
            }).ToList();


            // When the definition has no public variables the list stays empty, the adapter is not
            // queried, and the loop below never looks for overrides.
            List<Tuple<LabelId, string>> instanceInitialValueList = new List<Tuple<LabelId, string>>();
            if( 0 < cell.FunctionBlock.FunctionBlockDef.Publics.Count )
            {
                //現在のインスタンスに設定された初期値を取得
                instanceInitialValueList = pad.GetInitialValueFromDeviceAssignInfo(cell.Instance);
            }

            this.PublicVars = cell.FunctionBlock.FunctionBlockDef.Publics.Select( e =>
            {
                LabelInfo l = pad.GetLabelInfo(e);

                string initValue = l.InitValue;

                // With no instance values, each public variable keeps the InitValue from its own
                // label information.
                if(0  < instanceInitialValueList.Count)
                {
                    //条件を満たせばインスタンスの初期値を上書きするが、継承関係がないインスタンスの初期値も上書かれてしまう問題を修正
                    LabelId labelId = l.LabelId as LabelId;

                    //インスタンス初期値リストからパブリック変数のIDと一致したものを検出させる
                    Tuple<LabelId, string> instance = instanceInitialValueList.Find( e2 =>
                        {
                            return e2.Item1.Equals( labelId );
                        } ); 

                    if( instance != null)
                    {
                        initValue = instance.Item2;
                    }
                }

                return new PublicVarDisplayInfo(l.Name, initValue);
            }).ToList();

            try
            {

                // Three cases follow: a defined label, an array member (only when IsM2GCPU is
                // true), and everything else, which is treated as an undefined label.
                if (cell.FunctionBlock.Instance is Label)
                {
                    this.LabelInfo = pad.GetLabelInfo(((DefinedLabel)(cell.FunctionBlock.Instance as Label)).Id);
                    // A label mode missing from the mapping dictionary falls back to Normal
                    // safety.
                    SafetyType = LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(this.LabelInfo.Mode) ? LadderViewCellCommon.SafetyTypeMappingDictionary[this.LabelInfo.Mode] : DeviceLabelSafetyType.Normal;
                    this.InstanceName = this.LabelInfo.Name;
                    this.InstanceType = pad.GetLabelScope(this.LabelInfo.DomainInfo.Type);
                    this.ShowType = Show_Device_Label_Type.Label;
                }
                else if (cell.FunctionBlock.Instance is ArrayMember && pad.IsM2GCPU)
                {
                    this.LabelInfo = pad.GetLabelInfo(cell.FunctionBlock.Instance);
                    // The name comes from the adapter's user string for the whole instance
                    // expression, not from the label's own name.
                    this.InstanceName = pad.VariableToUserString(cell.FunctionBlock.Instance, false);

                    // Both conditions must hold for the array member to be shown as a label;
                    // otherwise it is shown as undefined, with Normal safety and no instance type
                    // or array comment.
                    if (!pad.HasUndefinedVariable(cell.FunctionBlock.Instance) && this.LabelInfo != null)
                    {
                        SafetyType = LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(this.LabelInfo.Mode) ? LadderViewCellCommon.SafetyTypeMappingDictionary[this.LabelInfo.Mode] : DeviceLabelSafetyType.Normal;
                        this.InstanceType = pad.GetLabelScope(this.LabelInfo.DomainInfo.Type);
                        this.ShowType = Show_Device_Label_Type.Label;

                        // The array comment is fetched only when the label id really is a LabelId,
                        // so ArrayComment otherwise stays null.
                        if (this.LabelInfo.LabelId as LabelId != null)
                        {
                            //ArrayCommentの取得が重い処理だったので、別メソッドに切りだし
                            this.ArrayComment = pad.GetlabelCommnetForFB(this.LabelInfo.LabelId as LabelId, cell.FunctionBlock.Instance);
                        }

                    }
                    else
                    {
                        SafetyType = DeviceLabelSafetyType.Normal;
                        this.ShowType = Show_Device_Label_Type.UndefinedLabel;
                    }

                }
                else
                {
                    // LabelInfo is cleared here, so the id check below cannot pass and id stays 0.
                    this.LabelInfo = null;
                    this.InstanceName = (cell.FunctionBlock.Instance as UndefinedLabel).Name;
                    SafetyType = DeviceLabelSafetyType.Normal;
                    this.ShowType = Show_Device_Label_Type.UndefinedLabel;
                }

                // The element id is taken only for a fully defined instance that has a LabelId.
                if( (!pad.HasUndefinedVariable(cell.FunctionBlock.Instance)) && ((this.LabelInfo != null) && (this.LabelInfo.LabelId as LabelId != null)))
                {
                    id = (this.LabelInfo.LabelId as LabelId).ElementId;
                }
            }
            catch (System.Exception)
            {
                // Any exception during the instance lookup falls back to an unnamed local label
                // with Normal safety; ShowType keeps whatever value was set before the failure.
                this.LabelInfo = null;
                SafetyType = DeviceLabelSafetyType.Normal;
                this.InstanceName = "";
                this.InstanceType = Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel;
            }


            this.Title = cell.FunctionBlock.FunctionBlockDef.Title;
            
            //未定義セルが含まれている場合、コンパイル翻訳処理は行わない。(プロパティへのアクセスを禁止しているため)
            if( IsTranslated )
            {
                //消費側のアドレスを更新
                try
                {
                    // The instance is queried first, then each argument as "instance.argument";
                    // for example, instance "FB1" with input "IN" gives "FB1.IN". Return values
                    // are not kept, and any exception stops the remaining queries without failing
                    // construction.
                    pad.GetAssingndDevForConsumer(this.InstanceName, id);

                    //入力
                    foreach( ArgDisplayInfo inVar in this.InputVars )
                    {
                        pad.GetAssingndDevForConsumer( this.InstanceName + "." + inVar.LabelName, id);
                    }

                    //出力
                    foreach( ArgDisplayInfo outVar in this.OutputVars )
                    {
                        pad.GetAssingndDevForConsumer(this.InstanceName + "." + outVar.LabelName, id);
                    }
                }
                catch
                {
                }
            }

            //モニタ時に使用するインスタンスの初期化
            this.InputMonValueList = null;
            this.OutputMonValueList = null;
            this.PublicVarsMonValueList = null;
        }

        /// <summary>
        /// GetCellStringForRegisterDevice
        /// </summary>
        /// <param name="platformAdapter"></param>
        /// <returns></returns>
        internal override string GetCellStringForRegisterDevice(PlatformAdapter platformAdapter)
        {
            // The string used to register a device is the same as the search string.
            return this.GetCellStringForSearch(platformAdapter);
        }
        /// <summary>
        /// GetCellStringForSearch
        /// </summary>
        /// <param name="platformAdapter"></param>
        /// <returns></returns>
        internal override string GetCellStringForSearch(PlatformAdapter platformAdapter)
        {
            // Never returns null: a null or empty InstanceName gives an empty string.
            string rtnString = string.Empty;
            if (!string.IsNullOrEmpty(InstanceName))
            {
                rtnString = InstanceName;
            }
            return rtnString;
        }
        internal override List<string> GetCellStringForSearchList(PlatformAdapter platformAdapter)
        {
            // Always a one-element list, whose single element may be an empty string.
            return new List<string>() { this.GetCellStringForSearch(platformAdapter) };
        }

        internal override List<string> GetCellStringForDataFlowAnalysis(PlatformAdapter platformAdapter)
        {
            // Data-flow analysis sees the same single instance name as search.
            return new List<string>() { this.GetCellStringForSearch(platformAdapter) };
        }

    }
}
