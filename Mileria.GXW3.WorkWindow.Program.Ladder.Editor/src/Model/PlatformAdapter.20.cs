/*
 * Builds the dynamic-label descriptor for a ladder operand by walking its variable expression
 * tree. GetDynamicLabelInfoEX dispatches on the expression's runtime type and fills an
 * STDYNAMIC_LABEL_INFOEX with data type, resolved name, instance nesting and up to three array
 * dimensions. Instance prefixes go through GetInstanceInfoForDynamicLabel, which appends nest
 * entries root first. Array operands pass through GetArrayLabelInfoForDynamicLabel and
 * GetDimensionsAndIndicesInfoForDynamicLabel down to GetIndicesInfoForDynamicLabel, which
 * describes each subscript. Helpers report through ref parameters and return false on shapes they
 * do not handle; label names resolve against m_labelReferenceDataCtrl in the POU of m_elementID,
 * or of m_monitoringBodyId when a monitoring instance name is set.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Mileria.GXW3.Controller.Monitor.Managed;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

    public partial class PlatformAdapter : IDisposable
    {
        #region ダイナミック対応内部メソッド

        /// <summary>
        /// ラベル/デバイス情報取得
        /// </summary>
        /// <param name="instance">変数(ラベルOR命令呼び出しのインスタンス名)</param>
        /// <param name="var">算出変数(ラベルN次元目の算出変数)</param>
        /// <param name="dynamicLabelInfo">ラベル/デバイス情報</param>
        /// <param name="bIsDynamicLabel">ダイナミック対応ラベルかどうか</param>
        /// <returns>処理結果</returns>
        public bool GetDynamicLabelInfoEX(Variable instance, Variable var, ref STDYNAMIC_LABEL_INFOEX dynamicLabelInfo, ref bool bIsDynamicLabel)
        {
            // bRet stays false unless a branch completes. Variable types other than the four
            // handled here return false, and dynamicLabelInfo may already be partly filled by
            // then.
            bool bRet = false;

            // Member of an instance: the Block chain is turned into nest entries first. The Member
            // is then resolved by recursing with the same instance, so its name and type land in
            // the same descriptor.
            if (var is InstanceMember)
            {
                InstanceMember tempMember = var as InstanceMember;

                // Starting at 1 lets GetInstanceInfoForDynamicLabel pass the counts 1 to 4, so at
                // most four InstanceMember levels in the Block chain are accepted before it fails.
                int instanceCount = 1;
                if (this.GetInstanceInfoForDynamicLabel(tempMember.Block, ref dynamicLabelInfo.stNestElement, ref bIsDynamicLabel, ref instanceCount))
                {
                    if (this.GetDynamicLabelInfoEX(instance, tempMember.Member, ref dynamicLabelInfo, ref bIsDynamicLabel))
                    {
                        // The recursion on the member may already have set lNest; it is set again
                        // so it equals the total number of collected entries. For example, a Block
                        // that is a DefinedLabel adds one entry and gives 1, while a Block that is
                        // an instance member over a label gives 2.
                        dynamicLabelInfo.lNest = dynamicLabelInfo.stNestElement.Count;
                        bRet = true;
                    }
                }
            }
            else if (var is ArrayMember)
            {
                // Array element: when the array itself sits on an instance, that chain is recorded
                // first and lNest is taken from it. A failure there returns false before any
                // dimension is read.
                ArrayMember tempArray = var as ArrayMember;
                if(tempArray.Array is InstanceMember)
                {
                    InstanceMember tempMember = tempArray.Array as InstanceMember;

                    int instanceCount = 1;
                    if (this.GetInstanceInfoForDynamicLabel(tempMember.Block, ref dynamicLabelInfo.stNestElement, ref bIsDynamicLabel, ref instanceCount))
                    {
                        dynamicLabelInfo.lNest = dynamicLabelInfo.stNestElement.Count;
                    }
                    else
                    {
                        return false;
                    }
                }
                // The three dimension slots of the descriptor itself are filled here. The name and
                // data type below are resolved only after all requested dimensions succeed.
                if (this.GetArrayLabelInfoForDynamicLabel(tempArray, ref dynamicLabelInfo.ulArrayCount1, ref dynamicLabelInfo.ulArrayCount2, ref dynamicLabelInfo.ulArrayCount3, ref dynamicLabelInfo.lArrayTop1, ref dynamicLabelInfo.lArrayTop2, ref dynamicLabelInfo.lArrayTop3, ref dynamicLabelInfo.stLabelElement1, ref dynamicLabelInfo.stLabelElement2, ref dynamicLabelInfo.stLabelElement3, ref bIsDynamicLabel))
                {
                    // The data type comes from the label info of the whole element expression,
                    // while the name is built from the nest string of instance.
                    if (tempArray.Array is DefinedLabel)
                    {
                        LabelInfo labelInfo = this.GetLabelInfo((Variable)tempArray);
                        if(labelInfo != null)
                        {
                            // For SYSTEM_STRUCT the converted type comes from the system structure
                            // type. If LabelType is not a SystemStructTypeInfo, ulDataType keeps
                            // whatever it held before.
                            if (VariableType.SYSTEM_STRUCT == labelInfo.VariableType)
                            {
                                if (labelInfo.LabelType is SystemStructTypeInfo)
                                {
                                    SystemStructTypeInfo lblTypeInfo = labelInfo.LabelType as SystemStructTypeInfo;
                                    dynamicLabelInfo.ulDataType = (uint)this.VariableTypeToEasysocketDefLabelType(lblTypeInfo.SystemStructType);
                                }
                            }
                            else
                            {
                                dynamicLabelInfo.ulDataType = (uint)this.VariableTypeToEasysocketDefLabelType(labelInfo.VariableType);
                            }

                            //モジュールテーブルチェックON用
                            UInt64 pouId = (this.GetHeaderId(m_elementID) as PouId).ElementId;
                            string altInstanceName = "";
                            // When a monitoring instance name is set, the POU id is taken from
                            // m_monitoringBodyId instead of m_elementID, so the lookup resolves in
                            // the monitored body.
                            if(!String.IsNullOrEmpty(m_monitoringInstanceName))
                            {
                                pouId = (this.GetHeaderId(m_monitoringBodyId) as PouId).ElementId;
                            }

                            // altInstanceName is rendered from instance, the full operand, not
                            // from var.
                            this.GetNestStringFromVariable(instance, ref altInstanceName);

                            // When IsFBPouLocalLabel holds for instance and monitoring is active,
                            // the monitoring name is parsed to a Variable and rendered as a nest
                            // string. It is then joined in front with a dot, so a lead of "FB1"
                            // and a name "x" give "FB1.x".
                            if (this.IsFBPouLocalLabel(instance))
                            {
                                if (!string.IsNullOrEmpty(m_monitoringInstanceName))
                                {
                                    string leadString = "";
                                    this.GetNestStringFromVariable(this.UserStringToVariable(m_monitoringInstanceName, VariableType.INVALID), ref leadString);

                                    altInstanceName = leadString + "." + altInstanceName;
                                }
                            }

                            // SeeAssignedDevice maps the qualified name in that POU to the stored
                            // name. If the result contains AutoAssingedLocalPrefix and
                            // GetPcParameterNo is non-zero, the number and m_localProgramtab are
                            // put in front. A zero number leaves the name unprefixed.
                            dynamicLabelInfo.szName = m_labelReferenceDataCtrl.SeeAssignedDevice(altInstanceName, pouId);
                            if (dynamicLabelInfo.szName.Contains(this.AutoAssingedLocalPrefix))
                            {
                                uint parameterNo = GetPcParameterNo(pouId);
                                if (parameterNo != 0)
                                {
                                    dynamicLabelInfo.szName = parameterNo.ToString() + this.m_localProgramtab + dynamicLabelInfo.szName;
                                }
                            }

                            // Success here depends on non-null label info; without it the already
                            // filled dimension data is returned with false.
                            bRet = true;
                        }
                    }
                    else if (tempArray.Array is InstanceMember)
                    {
                        // Array member of an instance: the same type and name resolution is done,
                        // but only when the instance's Member is a DefinedLabel; any other Member
                        // leaves bRet false.
                        InstanceMember tempArrayMember = tempArray.Array as InstanceMember;
                        if (tempArrayMember.Member is DefinedLabel)
                        {
                            // As in the defined-label branch, the type is taken from the whole
                            // array member expression.
                            LabelInfo labelInfo = this.GetLabelInfo((Variable)tempArray);
                            if (labelInfo != null)
                            {
                                if (VariableType.SYSTEM_STRUCT == labelInfo.VariableType)
                                {
                                    if (labelInfo.LabelType is SystemStructTypeInfo)
                                    {
                                        SystemStructTypeInfo lblTypeInfo = labelInfo.LabelType as SystemStructTypeInfo;
                                        dynamicLabelInfo.ulDataType = (uint)this.VariableTypeToEasysocketDefLabelType(lblTypeInfo.SystemStructType);
                                    }
                                }
                                else
                                {
                                    dynamicLabelInfo.ulDataType = (uint)this.VariableTypeToEasysocketDefLabelType(labelInfo.VariableType);
                                }

                                //モジュールテーブルチェックON用
                                string altInstanceName = "";
                                this.GetNestStringFromVariable(instance, ref altInstanceName);
                                UInt64 pouId = (this.GetHeaderId(m_elementID) as PouId).ElementId;
                                if (!string.IsNullOrEmpty(m_monitoringInstanceName))
                                {
                                    pouId = (this.GetHeaderId(m_monitoringBodyId) as PouId).ElementId;
                                }
                                // The qualification mirrors the branch above: the rendered
                                // monitoring instance plus a dot goes in front of the operand's
                                // nest string.
                                if (this.IsFBPouLocalLabel(instance))
                                {
                                    if (!string.IsNullOrEmpty(m_monitoringInstanceName))
                                    {
                                        string leadString = "";
                                        this.GetNestStringFromVariable(this.UserStringToVariable(m_monitoringInstanceName, VariableType.INVALID), ref leadString);

                                        altInstanceName = leadString + "." + altInstanceName;
                                    }
                                }

                                dynamicLabelInfo.szName = m_labelReferenceDataCtrl.SeeAssignedDevice(altInstanceName, pouId);
                                if (dynamicLabelInfo.szName.Contains(this.AutoAssingedLocalPrefix))
                                {
                                    uint parameterNo = GetPcParameterNo(pouId);
                                    if (parameterNo != 0)
                                    {
                                        dynamicLabelInfo.szName = parameterNo.ToString() + this.m_localProgramtab + dynamicLabelInfo.szName;
                                    }
                                }

                                bRet = true;
                            }
                        }
                    }
                }
            }
            else if (var is DefinedLabel)
            {
                // Plain label: GetDefineLabelInfoForDynamicLabel writes the data type and name
                // straight into the descriptor. Its array flag and top index are discarded here.
                // The final false argument differs from the subscript path, which passes true.
                // bIsDynamicLabel is not touched in this branch.
                DefinedLabel tempLabel = var as DefinedLabel;

                bool bIsArray = false;
                int lArrayTop = 0;
                if (this.GetDefineLabelInfoForDynamicLabel(instance, tempLabel, ref dynamicLabelInfo.ulDataType, ref dynamicLabelInfo.szName, ref bIsArray, ref lArrayTop, false))
                {
                    bRet = true;
                }
            }
            else if (var is ModifiedVariable)
            {
                ModifiedVariable tempVariable = var as ModifiedVariable;

                // Modified variables are passed whole to GetModifiendLabelInfoForDynamicLabel
                // together with the descriptor and the dynamic flag.
                if (this.GetModifiendLabelInfoForDynamicLabel(instance, tempVariable, ref dynamicLabelInfo, ref bIsDynamicLabel))
                {
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// ラベル/デバイス情報(インスタンスネスト数・全段変数ラベル情報)取得（再帰）
        /// </summary>
        /// <param name="var">算出変数(ラベルN次元目の算出変数)</param>
        /// <param name="stNestElement">ラベル/デバイス構造体情報(インスタンスネスト情報)</param>
        /// <param name="bIsDynamicLabel">ダイナミック対応ラベルかどうか</param>
        /// <param name="iInstanceCount">インスタンスネスト数</param>
        /// <returns>処理結果</returns>
        private bool GetInstanceInfoForDynamicLabel(Variable var, ref List<STDEVICESTRUCTURE_INFO> stNestElement, ref bool bIsDynamicLabel, ref int iInstanceCount)
        {
            // One entry is prepared per call with empty names in all three element slots. It is
            // appended only on success; for an instance or root-label level its dimension fields
            // stay at their defaults.
            STDEVICESTRUCTURE_INFO stInstanceInfo = new STDEVICESTRUCTURE_INFO();
            stInstanceInfo.stLabelElement1 = new STDEVICEELEMENT_INFO();
            stInstanceInfo.stLabelElement2 = new STDEVICEELEMENT_INFO();
            stInstanceInfo.stLabelElement3 = new STDEVICEELEMENT_INFO();
            stInstanceInfo.stLabelElement1.szName = "";
            stInstanceInfo.stLabelElement2.szName = "";
            stInstanceInfo.stLabelElement3.szName = "";
            bool bRet = false;

            // Instance level: the counter is checked and raised before descending into Block.
            // Entries are appended after the recursion returns, so the root label's entry comes
            // first and the outermost level's entry comes last.
            if (var is InstanceMember)
            {
                // iInstanceCount is shared by ref along the chain. With a start of 1, the fifth
                // InstanceMember level fails, and every level above it then fails too without
                // appending.
                if (5 > iInstanceCount)
                {
                    iInstanceCount++;
                    InstanceMember tempMember = var as InstanceMember;
                    if (this.GetInstanceInfoForDynamicLabel(tempMember.Block, ref stNestElement, ref bIsDynamicLabel, ref iInstanceCount))
                    {
                        stNestElement.Add(stInstanceInfo);

                        bRet = true;
                    }
                }
            }
            else if (var is ArrayMember)
            {
                // Array level: any instance chain under the array is recorded first, its result is
                // ignored and the counter is not raised for this level. This level's entry carries
                // the array dimensions and is appended only if they can be read.
                ArrayMember tempArray = var as ArrayMember;
                if (tempArray.Array is InstanceMember)
                {
                    InstanceMember tempMember = tempArray.Array as InstanceMember;
                    this.GetInstanceInfoForDynamicLabel(tempMember.Block, ref stNestElement, ref bIsDynamicLabel, ref iInstanceCount);
                }

                if (this.GetArrayLabelInfoForDynamicLabel(tempArray, ref stInstanceInfo.ulArrayCount1, ref stInstanceInfo.ulArrayCount2, ref stInstanceInfo.ulArrayCount3, ref stInstanceInfo.lArrayTop1, ref stInstanceInfo.lArrayTop2, ref stInstanceInfo.lArrayTop3, ref stInstanceInfo.stLabelElement1, ref stInstanceInfo.stLabelElement2, ref stInstanceInfo.stLabelElement3, ref bIsDynamicLabel))
                {
                    stNestElement.Add(stInstanceInfo);

                    bRet = true;
                }
            }
            else if (var is DefinedLabel)
            {
                // The root label ends the chain with an entry holding no dimension data. Any other
                // variable type, such as a device, returns false.
                stNestElement.Add(stInstanceInfo);

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// ラベル/デバイス情報(FB配列情報)取得（再帰）
        /// </summary>
        /// <param name="var">算出変数(ラベルN次元目の算出変数)</param>
        /// <param name="stInstanceInfo">ラベル/デバイス構造体情報(FB配列情報)</param>
        /// <param name="bIsDynamicLabel">ダイナミック対応ラベルかどうか</param>
        /// <returns>処理結果</returns>
        private bool GetFBInfoForDynamicLabel(Variable var, ref STDEVICESTRUCTURE_INFO stInstanceInfo, ref bool bIsDynamicLabel)
        {
            // Fills the dimension fields of a caller-supplied entry for an ArrayMember. A
            // DefinedLabel succeeds without changes, and other types return false. Unlike
            // GetInstanceInfoForDynamicLabel, it neither recurses into instances nor appends to a
            // list.
            bool bRet = false;

            if (var is ArrayMember)
            {
                ArrayMember tempArray = var as ArrayMember;
                if (this.GetArrayLabelInfoForDynamicLabel(tempArray, ref stInstanceInfo.ulArrayCount1, ref stInstanceInfo.ulArrayCount2, ref stInstanceInfo.ulArrayCount3, ref stInstanceInfo.lArrayTop1, ref stInstanceInfo.lArrayTop2, ref stInstanceInfo.lArrayTop3, ref stInstanceInfo.stLabelElement1, ref stInstanceInfo.stLabelElement2, ref stInstanceInfo.stLabelElement3, ref bIsDynamicLabel))
                {

                    bRet = true;
                }
            }
            else if (var is DefinedLabel)
            {

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 添え字ラベル情報取得（再帰）
        /// </summary>
        /// <param name="instance">変数(配列の算出変数全階層)</param>
        /// <param name="var">算出変数(配列添え字の算出変数)</param>
        /// <param name="lArrayTop">添え字(カウンタ側)</param>
        /// <param name="stLabelElement">添え字情報</param>
        /// <param name="bIsDynamicLabel">ダイナミック対応ラベルかどうか</param>
        /// <returns>処理結果</returns>
        private bool GetIndicesInfoForDynamicLabel(Variable instance, Variable var, ref int lArrayTop, ref STDEVICEELEMENT_INFO stLabelElement, ref bool bIsDynamicLabel)
        {
            // Describes one subscript expression in stLabelElement as a name and data type, and
            // sets whether it makes the label dynamic. instance is the whole subscript, used for
            // label lookups; var is the part being examined. No branch writes lArrayTop; the
            // caller sets it.
            bool bRet = false;

            if (var is InstanceMember)
            {
                // Subscript reached through instances: the counter starts at 0, so
                // CheckInstanceInfoForIndicesInfo accepts up to five InstanceMember levels over a
                // root label. The member is then described with the same instance.
                int iInstanceCount = 0;
                InstanceMember tempMember = var as InstanceMember;
                if (this.CheckInstanceInfoForIndicesInfo(tempMember.Block, ref iInstanceCount))
                {
                    if (this.GetIndicesInfoForDynamicLabel(instance, tempMember.Member, ref lArrayTop, ref stLabelElement, ref bIsDynamicLabel))
                    {
                        bRet = true;
                    }
                }
            }
            else if (var is ArrayMember)
            {
                // An array element used as a subscript is not supported and fails.
                bRet = false;
            }
            else if (var is DefinedLabel)
            {
                DefinedLabel tempDefLabel = var as DefinedLabel;

                bool bIsArray = false;
                int arrayTop = 0;
                // Passing true selects the subscript handling of the label. A non-array label
                // makes the subscript dynamic and an array label clears the flag. The flag is
                // assigned here, not combined; GetArrayLabelInfoForDynamicLabel ORs it into its
                // own flag.
                if (this.GetDefineLabelInfoForDynamicLabel(instance, tempDefLabel, ref stLabelElement.ulDataType, ref stLabelElement.szName, ref bIsArray, ref arrayTop, true))
                {
                    if (!bIsArray)
                    {
                        bIsDynamicLabel = true;
                    }
                    else
                    {
                        bIsDynamicLabel = false;
                    }
                    bRet = true;
                }
            }
            else if (var is AbstractDevice)
            {
                AbstractDevice tempDevice = var as AbstractDevice;
                // Direct device: the name is its user string and the type is looked up from that
                // name. A zero type leaves the flag unchanged. Devices for which IsMcMcrNestDevice
                // holds are forced to non-dynamic even when a type was found.
                if (tempDevice is Device)
                {
                    stLabelElement.szName = this.VariableToUserString(tempDevice, false);
                    stLabelElement.ulDataType = (uint)this.GetEasysocketDataType(this.GetDeviceDataType(stLabelElement.szName));
                    if (0u != stLabelElement.ulDataType)
                    {
                        bIsDynamicLabel = true;
                    }

                    if (this.IsMcMcrNestDevice(tempDevice))
                    {
                        bIsDynamicLabel = false;
                    }

                    // The local prefix is added only when the subscript is dynamic and the
                    // parameter number is non-zero; number 2 gives "2" + m_localProgramtab + name.
                    if (bIsDynamicLabel && this.IsLocalDevice(var))
                    {
                        uint parameterNo = GetPcParameterNo(m_elementID);
                        if (parameterNo != 0)
                        {
                            stLabelElement.szName = parameterNo.ToString() + this.m_localProgramtab + stLabelElement.szName;
                        }
                    }
                }
                else
                {
                    // Other abstract devices become a constant: AnalizeIndecie yields a number and
                    // the name is "K" followed by it, so 5 gives "K5", with data type 2. The
                    // dynamic flag is not changed.
                    long lArray = 0;
                    ArrayMemberCommon.AnalizeIndecie(tempDevice, out lArray);

                    stLabelElement.szName = "K" + lArray.ToString();
                    stLabelElement.ulDataType = 2u;
                }

                // Every AbstractDevice ends in success, even when no data type was found for it.
                bRet = true;
            }
            else if (var is BlockVariable)
            {
                // Block variable: handled like a device but without the McMcr check. The local
                // prefix depends on Block or Entry being local, whatever the dynamic flag.
                BlockVariable tempBlock = var as BlockVariable;
                stLabelElement.szName = this.VariableToUserString(tempBlock, false);
                stLabelElement.ulDataType = (uint)this.GetEasysocketDataType(this.GetDeviceDataType(stLabelElement.szName));
                if(0u != stLabelElement.ulDataType)
                {
                    bIsDynamicLabel = true;
                }

                if (this.IsLocalDevice(tempBlock.Block) || this.IsLocalDevice(tempBlock.Entry))
                {
                    uint parameterNo = GetPcParameterNo(m_elementID);
                    if (parameterNo != 0)
                    {
                        stLabelElement.szName = parameterNo.ToString() + this.m_localProgramtab + stLabelElement.szName;
                    }
                }

                bRet = true;
            }
            else if (var is ModifiedVariable)
            {
                ModifiedVariable tempModVar = var as ModifiedVariable;
                // Constant modifier: its Value picks the data type, 2 for 1 to 4 and 3 for 5 to 8.
                // Other values leave ulDataType unchanged.
                if (tempModVar.Modifier is KsConst)
                {
                    if (tempModVar.Base is DefinedLabel)
                    {
                        //間接デバイス(ラベル添え字ダイナミック対応)
                        LabelInfo labelInfo = this.GetLabelInfo(instance);
                        // Label info is fetched for the whole subscript and only gates this
                        // branch; the data type comes from the modifier value.
                        if(labelInfo != null)
                        {
                            KsConst tempDexData = tempModVar.Modifier as KsConst;
                            if ((1 <= tempDexData.Value) && (4 >= tempDexData.Value))
                            {
                                stLabelElement.ulDataType = 2u;
                            }
                            else if ((5 <= tempDexData.Value) && (8 >= tempDexData.Value))
                            {
                                stLabelElement.ulDataType = 3u;
                            }
                            //モジュールテーブルチェックON用
                            UInt64 pouId = (this.GetHeaderId(m_elementID) as PouId).ElementId;
                            string altInstanceName = "";
                            // The POU id is chosen as in the array-label branches:
                            // m_monitoringBodyId replaces m_elementID while a monitoring instance
                            // name is set.
                            if (!string.IsNullOrEmpty(m_monitoringInstanceName))
                            {
                                pouId = (this.GetHeaderId(m_monitoringBodyId) as PouId).ElementId;
                            }
                            this.GetNestStringFromVariable(instance, ref altInstanceName);

                            if (this.IsFBPouLocalLabel(instance))
                            {
                                if (!string.IsNullOrEmpty(m_monitoringInstanceName))
                                {
									// Here the raw m_monitoringInstanceName is used as the lead.
									// It is not converted through UserStringToVariable and
									// GetNestStringFromVariable as in GetDynamicLabelInfoEX.
									altInstanceName = m_monitoringInstanceName + "." + altInstanceName;
                                }
                            }

                            // The resolved name decides the format. With AutoAssingedLocalPrefix
                            // it becomes number + tab + "K" + value + "(" + name + ")", and only
                            // for a non-zero number; otherwise szName keeps its earlier value.
                            // With AutoAssingedChar it is wrapped as "K" + value + "(" + name +
                            // ")". Otherwise the value goes straight in front, so 4 and "D100"
                            // give "K4D100".
                            string tempName = m_labelReferenceDataCtrl.SeeAssignedDevice(altInstanceName, pouId);
                            if (tempName.Contains(this.AutoAssingedLocalPrefix))
                            {
                                uint parameterNo = GetPcParameterNo(pouId);
                                if (parameterNo != 0)
                                {
                                    stLabelElement.szName = parameterNo.ToString() + this.m_localProgramtab + "K" + tempDexData.Value.ToString() + "(" + tempName + ")";
                                }
                            }
                            else if (tempName.Contains(this.AutoAssingedChar))
                            {
                                    stLabelElement.szName = "K" + tempDexData.Value.ToString() + "(" + tempName + ")";
                            }
                            else
                            {
                                stLabelElement.szName = "K" + tempDexData.Value.ToString() + tempName;
                            }
                            // This branch marks the subscript dynamic whenever label info exists,
                            // whatever the resolved name looks like.
                            bIsDynamicLabel = true;

                            bRet = true;
                        }
                    }
                    else if ((tempModVar.Base is Device) ||
                            ((tempModVar.Base is ModifiedVariable) && ((tempModVar.Base as ModifiedVariable).Base is Device)) ||
                            ((tempModVar.Base is ModifiedVariable) && ((tempModVar.Base as ModifiedVariable).Base is BlockVariable) && (((tempModVar.Base as ModifiedVariable).Base as BlockVariable).Entry is Device)) ||
                             (tempModVar.Base is BlockVariable) && ((tempModVar.Base as BlockVariable).Entry is Device))
                    {
                        //間接デバイス(デバイス添え字ダイナミック対応)
                        string deviceName = this.VariableToUserString(tempModVar.Base, false);
                        // Accepted bases are a Device, a modified Device, a modified block
                        // variable whose Entry is a Device, or a block variable whose Entry is a
                        // Device. The name is "K", the value, then the base's user string, so 8
                        // with base "X0" gives "K8X0" and data type 3.
                        KsConst tempDexData = tempModVar.Modifier as KsConst;
                        if ((1 <= tempDexData.Value) && (4 >= tempDexData.Value))
                        {
                            stLabelElement.ulDataType = 2u;
                        }
                        else if ((5 <= tempDexData.Value) && (8 >= tempDexData.Value))
                        {
                            stLabelElement.ulDataType = 3u;
                        }

                        stLabelElement.szName = "K" + tempDexData.Value.ToString() + deviceName;

                        // The local check uses the whole modified variable, and the prefix is
                        // added only for a non-zero parameter number.
                        if (this.IsLocalDevice(var))
                        {
                            uint parameterNo = GetPcParameterNo(m_elementID);
                            if (parameterNo != 0)
                            {
                                stLabelElement.szName = parameterNo.ToString() + this.m_localProgramtab + stLabelElement.szName;
                            }
                        }

                        // This branch sets the flag unconditionally, unlike the device branch,
                        // which depends on a data type being found.
                        bIsDynamicLabel = true;

                        bRet = true;
                    }
                }
                else if (tempModVar.Modifier is AbstractDevice)
                {
                    // Device modifier on one of the same four base shapes: the whole modified
                    // expression is described like a plain device. This includes the type lookup,
                    // the McMcr check on var and the local prefix when dynamic.
                    if ((tempModVar.Base is Device) ||
                            ((tempModVar.Base is ModifiedVariable) && ((tempModVar.Base as ModifiedVariable).Base is Device)) ||
                            ((tempModVar.Base is ModifiedVariable) && ((tempModVar.Base as ModifiedVariable).Base is BlockVariable) && (((tempModVar.Base as ModifiedVariable).Base as BlockVariable).Entry is Device)) ||
                             (tempModVar.Base is BlockVariable) && ((tempModVar.Base as BlockVariable).Entry is Device))
                    {
                        //デバイス添え字デバイス
                        stLabelElement.szName = this.VariableToUserString(tempModVar, false);
                        stLabelElement.ulDataType = (uint)this.GetEasysocketDataType(this.GetDeviceDataType(stLabelElement.szName));
                        if (0u != stLabelElement.ulDataType)
                        {
                            bIsDynamicLabel = true;
                        }

                        if (this.IsMcMcrNestDevice(var))
                        {
                            bIsDynamicLabel = false;
                        }

                        if (bIsDynamicLabel && this.IsLocalDevice(var))
                        {
                            uint parameterNo = GetPcParameterNo(m_elementID);
                            if (parameterNo != 0)
                            {
                                stLabelElement.szName = parameterNo.ToString() + this.m_localProgramtab + stLabelElement.szName;
                            }
                        }

                        bRet = true;
                    }
                    else
                    {
                        // Any other base under a device modifier is reduced to a constant:
                        // AnalizeIndecie runs on Base, and the name is "K" plus its value with
                        // data type 2. The flag is left unchanged.
                        long lArray = 0;
                        ArrayMemberCommon.AnalizeIndecie(tempModVar.Base, out lArray);

                        stLabelElement.szName = "K" + lArray.ToString();
                        stLabelElement.ulDataType = 2u;

                        bRet = true;
                    }
                }
            }

            // Modifiers other than a constant or an abstract device, and constant modifiers on
            // unlisted bases, end here with false.
            return bRet;
        }

        /// <summary>
        /// ラベル/デバイス情報(インスタンスネスト数・全段変数ラベル情報)取得（再帰）
        /// </summary>
        /// <param name="var">算出変数(ラベルN次元目の算出変数)</param>
        /// <param name="iInstanceCount">インスタンスネスト数</param>
        /// <returns>処理結果</returns>
        private bool CheckInstanceInfoForIndicesInfo(Variable var, ref int iInstanceCount)
        {
            // Validates an instance chain inside a subscript without collecting data. Each
            // InstanceMember level needs a DefinedLabel Member, and the chain must end in a
            // DefinedLabel; an array or any other type fails. From a start of 0, five levels pass
            // and a sixth fails.
            bool bRet = false;

            if (var is InstanceMember)
            {
                if (5 > iInstanceCount)
                {
                    iInstanceCount++;
                    InstanceMember tempMember = var as InstanceMember;                    
                    if (tempMember.Member is DefinedLabel)
                    {
                        if(this.CheckInstanceInfoForIndicesInfo(tempMember.Block, ref iInstanceCount))
                        {
                            bRet = true;
                        }
                    }
                }
            }
            else if (var is ArrayMember)
            {
                bRet = false;
            }
            else if (var is DefinedLabel)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// ラベル/デバイス情報取得（配列ラベル）
        /// </summary>
        /// <param name="array">変数(アレイメンバ)</param>
        /// <param name="ulArrayCount1">要素数(1次元目)</param>
        /// <param name="ulArrayCount2">要素数(2次元目)</param>
        /// <param name="ulArrayCount3">要素数(3次元目)</param>
        /// <param name="lArrayTop1">添え字(1次元目カウンタ側)</param>
        /// <param name="lArrayTop2">添え字(2次元目カウンタ側)</param>
        /// <param name="lArrayTop3">添え字(3次元目カウンタ側)</param>
        /// <param name="stLabelElement1">添え字情報(1次元目)</param>
        /// <param name="stLabelElement2">添え字情報(2次元目)</param>
        /// <param name="stLabelElement3">添え字情報(3次元目)</param>
        /// <param name="bIsDynamicLabel">ダイナミック対応ラベルかどうか</param>
        /// <returns>処理結果</returns>
        private bool GetArrayLabelInfoForDynamicLabel(ArrayMember array, ref uint ulArrayCount1, ref uint ulArrayCount2, ref uint ulArrayCount3, ref int lArrayTop1, ref int lArrayTop2, ref int lArrayTop3, ref STDEVICEELEMENT_INFO stLabelElement1, ref STDEVICEELEMENT_INFO stLabelElement2, ref STDEVICEELEMENT_INFO stLabelElement3, ref bool bIsDynamicLabel)
        {
            // Reads up to three subscripts of an array element into the three dimension slots.
            // More than three subscripts return false with nothing filled.
            bool bRet = false;

            if (array.Indices.Length <= 3)
            {
                // The per-dimension flag starts false and is reset after each use, because
                // GetIndicesInfoForDynamicLabel may leave it unchanged. ORing it in means the
                // caller's flag, once raised by any subscript, stays raised.
                bool bLabelInstanceMemberDyname = false;
                if (array.Array is DefinedLabel)
                {
                    DefinedLabel tempLabel = array.Array as DefinedLabel;
                    // The dimensions come from the info of the array label itself, not of the
                    // element expression.
                    LabelInfo labelInfo = this.GetLabelInfo((Variable)tempLabel);
                    if (labelInfo != null)
                    {
                        bRet = this.GetDimensionsAndIndicesInfoForDynamicLabel(array, 0, labelInfo, ref ulArrayCount1, ref lArrayTop1, ref stLabelElement1, ref bLabelInstanceMemberDyname);
                        bIsDynamicLabel = (bIsDynamicLabel || bLabelInstanceMemberDyname);
                        bLabelInstanceMemberDyname = false;

                        // Dimension 2 is read only if dimension 1 succeeded and the label has more
                        // than one dimension; dimension 3 only for exactly three. A
                        // two-dimensional label with two subscripts fills slots 1 and 2. A label
                        // given fewer subscripts than dimensions fails at the first missing one.
                        if(bRet && (1 < labelInfo.LabelType.Dimensions.Length))
                        {
                            bRet = this.GetDimensionsAndIndicesInfoForDynamicLabel(array, 1, labelInfo, ref ulArrayCount2, ref lArrayTop2, ref stLabelElement2, ref bLabelInstanceMemberDyname);
                            bIsDynamicLabel = (bIsDynamicLabel || bLabelInstanceMemberDyname);
                            bLabelInstanceMemberDyname = false;

                            if(bRet && (3 == labelInfo.LabelType.Dimensions.Length))
                            {
                                bRet = this.GetDimensionsAndIndicesInfoForDynamicLabel(array, 2, labelInfo, ref ulArrayCount3, ref lArrayTop3, ref stLabelElement3, ref bLabelInstanceMemberDyname);
                                bIsDynamicLabel = (bIsDynamicLabel || bLabelInstanceMemberDyname);
                                bLabelInstanceMemberDyname = false;
                            }
                        }
                    }
                }
                else if (array.Array is InstanceMember)
                {
                    InstanceMember arrayMember = array.Array as InstanceMember;
                    // Array reached through an instance: allowed only when the instance's Member
                    // is a DefinedLabel, whose info supplies the dimensions. Any other array base
                    // leaves bRet false.
                    if (arrayMember.Member is DefinedLabel)
                    {
                        DefinedLabel tempLabel = arrayMember.Member as DefinedLabel;
                        LabelInfo labelInfo = this.GetLabelInfo((Variable)tempLabel);
                        if (labelInfo != null)
                        {
                            bRet = this.GetDimensionsAndIndicesInfoForDynamicLabel(array, 0, labelInfo, ref ulArrayCount1, ref lArrayTop1, ref stLabelElement1, ref bLabelInstanceMemberDyname);
                            bIsDynamicLabel = (bIsDynamicLabel || bLabelInstanceMemberDyname);
                            bLabelInstanceMemberDyname = false;

                            if (bRet && (1 < labelInfo.LabelType.Dimensions.Length))
                            {
                                bRet = this.GetDimensionsAndIndicesInfoForDynamicLabel(array, 1, labelInfo, ref ulArrayCount2, ref lArrayTop2, ref stLabelElement2, ref bLabelInstanceMemberDyname);
                                bIsDynamicLabel = (bIsDynamicLabel || bLabelInstanceMemberDyname);
                                bLabelInstanceMemberDyname = false;

                                if (bRet && (3 == labelInfo.LabelType.Dimensions.Length))
                                {
                                    bRet = this.GetDimensionsAndIndicesInfoForDynamicLabel(array, 2, labelInfo, ref ulArrayCount3, ref lArrayTop3, ref stLabelElement3, ref bLabelInstanceMemberDyname);
                                    bIsDynamicLabel = (bIsDynamicLabel || bLabelInstanceMemberDyname);
                                    bLabelInstanceMemberDyname = false;
                                }
                            }
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// ラベル/デバイス情報(ディメンジョン情報)取得（配列ラベル）
        /// </summary>
        /// <param name="array">変数(アレイメンバ)</param>
        /// <param name="index">配列添え字</param>
        /// <param name="info">ラベル情報</param>
        /// <param name="ulArrayCount">要素数</param>
        /// <param name="lArrayTop">添え字(配列に対するカウンタ側)</param>
        /// <param name="stLabelElement">添え字情報</param>
        /// <param name="bIsDynamicLabel">ダイナミック対応ラベルかどうか</param>
        /// <returns>処理結果</returns>
        private bool GetDimensionsAndIndicesInfoForDynamicLabel(ArrayMember array, int index, LabelInfo info, ref uint ulArrayCount, ref int lArrayTop, ref STDEVICEELEMENT_INFO stLabelElement, ref bool bIsDynamicLabel)
        {
            // Fills one dimension slot. The element count is taken from the dimension's Size
            // before the subscript is checked, so it is written even when the result is false.
            bool bRet = false;

            if(index < info.LabelType.Dimensions.Count())
            {
                ulArrayCount = (uint)info.LabelType.Dimensions[index].Size;
                // A missing subscript for this dimension fails. The subscript is passed as both
                // instance and var, so label lookups see the whole subscript expression.
                if(index < array.Indices.Length)
                {
                    if (this.GetIndicesInfoForDynamicLabel(array.Indices[index], array.Indices[index], ref lArrayTop, ref stLabelElement, ref bIsDynamicLabel))
                    {
                        // lArrayTop receives the dimension's MinIndex rather than a subscript
                        // value; Size 10 and MinIndex 1 give count 10 and top 1.
                        lArrayTop = (int)info.LabelType.Dimensions[index].MinIndex;
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        #endregion
    }
}
