/*
 * Converts a ladder compound variable (an undefined one, a block variable, an instance member, an
 * array member or a modified variable) into a CompoundVariableInfo record. That record holds the
 * label name, device name, display and edit comments, comment type, display type, label info and
 * safety type that a view cell shows. GetCompoundVariableInfo picks a branch by the variable's
 * runtime type. Instance and array members are walked through the three private Parse methods,
 * which call one another recursively and all write into the same info object, so the order of
 * calls decides which comment and comment type remain. After the branch, any variable that is not
 * a device is marked for later device-name resolution, and the label's data and the project's
 * label option decide whether a separate display comment and edit comment are fetched.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common
{
    /// <summary>
    /// 複合変数情報
    /// </summary>
    class CompoundVariableInfo
    {
        /// <summary>
        /// Tells a consumer how to get the device name: Exist means m_deviceName already holds it,
        /// Variable means it must be derived from m_deviceNameVariable (McNameViewCell maps this to
        /// its own Variable status and resolves it through GetAssignedDevice).
        /// </summary>
        internal enum DeviceNameStatus
        {
            Exist,
            Variable
        }

        /// <summary>
        /// In this file, m_deviceNameVariable is non-null only alongside the Variable status; every
        /// Exist assignment passes null.
        /// </summary>
        private DeviceNameStatus m_deviceNameStatus;
        private Variable m_deviceNameVariable;

        private string m_labelName;
        private string m_deviceName;
        private string m_comment;
        /// <summary>
        /// Holds either a constant from Project.Types such as LocalDeviceComment or LocalLabel, or
        /// the value returned by GetDeviceComment or GetLabelScope.
        /// </summary>
        private uint m_commentType;
        private GridModel.LadderViewCell.Show_Device_Label_Type m_deviceLabelType;
        private Mileria.GXW3.Domain.Managed.Lang.LabelInfo m_labelInfo;
        private GridModel.LadderViewCell.DeviceLabelSafetyType m_safetyType;
        /// <summary>
        /// Kept apart from m_comment; it is filled only at the end of GetCompoundVariableInfo,
        /// either from GetEditComment or as a copy of the comment.
        /// </summary>
        private string m_editComment;

        internal string GetLabelName()
        {
            return m_labelName;
        }

        internal void SetLabelName(string labelName)
        {
            m_labelName = labelName;
        }

        internal string GetDeviceName()
        {
            return m_deviceName;
        }

        internal void SetDeviceName(string deviceName)
        {
            m_deviceName = deviceName;
        }

        internal string GetComment()
        {
            return m_comment;
        }

        internal void SetComment( string comment )
        {
            m_comment = comment;
        }

        internal uint GetCommentType()
        {
            return m_commentType;
        }

        internal void SetCommentType(uint commentType)
        {
            m_commentType = commentType;
        }

        internal GridModel.LadderViewCell.Show_Device_Label_Type GetDeviceLabelType()
        {
            return m_deviceLabelType;
        }

        internal void SetDeviceLabelType( GridModel.LadderViewCell.Show_Device_Label_Type deviceLabelType )
        {
            m_deviceLabelType = deviceLabelType;
        }

        internal LabelInfo GetLabelInfo()
        {
            return m_labelInfo;
        }

        internal void SetLabelInfo( LabelInfo labelInfo )
        {
            m_labelInfo = labelInfo;
        }

        internal GridModel.LadderViewCell.DeviceLabelSafetyType GetSafetyType()
        {
            return m_safetyType;
        }

        internal void SetSafetyType( GridModel.LadderViewCell.DeviceLabelSafetyType safetyType )
        {
            m_safetyType = safetyType;
        }

        /// <summary>
        /// Status and variable are always set together, so a caller cannot change one without the
        /// other.
        /// </summary>
        internal void SetDevinceNameStatus(DeviceNameStatus deviceNameStatus, Variable deviceNameVariable)
        {
            m_deviceNameStatus = deviceNameStatus;
            m_deviceNameVariable = deviceNameVariable;
        }

        internal DeviceNameStatus GetDeviceNameStatus()
        {
            return m_deviceNameStatus;
        }

        internal Variable GetDeviceNameVariable()
        {
            return m_deviceNameVariable;
        }

        internal string GetEditComment()
        {
            return m_editComment;
        }

        internal void SetEditComment(string editComment)
        {
            m_editComment = editComment;
        }

        /// <summary>
        /// These defaults are what a caller sees for any field that no branch writes; for example,
        /// the block-variable branch never sets a safety type, so that result keeps None.
        /// </summary>
        internal CompoundVariableInfo()
        {
            m_deviceNameStatus = CompoundVariableInfo.DeviceNameStatus.Exist;
            m_deviceNameVariable = null;
            m_labelName = string.Empty;
            m_deviceName = string.Empty;
            m_comment = string.Empty;
            m_commentType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalDeviceComment;
            m_deviceLabelType = GridModel.LadderViewCell.Show_Device_Label_Type.Device_Only;
            m_labelInfo = null;
            m_safetyType = GridModel.LadderViewCell.DeviceLabelSafetyType.None;
            m_editComment = string.Empty;
        }
    }

    /// <summary>
    /// 複合変数情報解析クラス
    /// </summary>
    class CompoundVariableinfoAnalyzer
    {
        /// <summary>
        /// 複合変数情報を取得する
        /// </summary>
        /// <param name="variable">複合変数</param>
        /// <param name="pad">プラットフォームアダプタ</param>
        /// <param name="bodyId">ボディID</param>
        /// <returns>複合変数情報</returns>
        internal static CompoundVariableInfo GetCompoundVariableInfo(CompoundVariable variable, PlatformAdapter pad, ulong bodyId)
        {
            // Declared outside the try so the catch path can still return the object; it is null
            // only if the constructor itself throws.
            CompoundVariableInfo compoundVariableInfo = null;
            try
            {
                compoundVariableInfo = new CompoundVariableInfo();

                // The POU that owns the body; every comment and assigned-device lookup below is
                // scoped to it.
                ulong pouId = pad.GetParentPouId( bodyId );

                // 未定義チェック
                if (pad.HasUndefinedVariable(variable))
                {
                    // An undefined variable shows its whole text as a label name with an empty
                    // device name, displayed as UndefinedLabel with Normal safety.
                    compoundVariableInfo.SetLabelName(pad.VariableToUserString(variable));
                    compoundVariableInfo.SetDeviceName(string.Empty);
                    compoundVariableInfo.SetDevinceNameStatus(CompoundVariableInfo.DeviceNameStatus.Exist, null);
                    compoundVariableInfo.SetComment(string.Empty);
                    compoundVariableInfo.SetCommentType(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalDeviceComment);
                    compoundVariableInfo.SetDeviceLabelType(GridModel.LadderViewCell.Show_Device_Label_Type.UndefinedLabel);
                    compoundVariableInfo.SetLabelInfo(null);
                    compoundVariableInfo.SetSafetyType(GridModel.LadderViewCell.DeviceLabelSafetyType.Normal);
                }
                // ブロック変数の場合
                else if (variable is BlockVariable)
                {
                    compoundVariableInfo.SetLabelName(string.Empty);
                    // The same user string is both the shown device name and the key for the
                    // comment lookup.
                    var devName = pad.VariableToUserString(variable);
                    compoundVariableInfo.SetDeviceName(devName);
                    compoundVariableInfo.SetDevinceNameStatus(CompoundVariableInfo.DeviceNameStatus.Exist, null);
                    //コメント取得
                    var deviceComment = pad.GetDeviceComment(pouId, devName);
                    compoundVariableInfo.SetComment(deviceComment.Item1);
                    compoundVariableInfo.SetCommentType(deviceComment.Item2);
                    compoundVariableInfo.SetDeviceLabelType(GridModel.LadderViewCell.Show_Device_Label_Type.Device_Only);
                    compoundVariableInfo.SetLabelInfo(null);
                }
                // インスタンスメンバーの場合
                else if (variable is InstanceMember)
                {
                    // The full text of the member expression becomes the label name, and the Parse
                    // methods later compare it against the assigned device.
                    compoundVariableInfo.SetLabelName(pad.VariableToUserString(variable));
                    compoundVariableInfo.SetDeviceLabelType(GridModel.LadderViewCell.Show_Device_Label_Type.Label);
                    // Order matters: the block parse sets safety and comment type from the outer
                    // label, then the member parse sets device name, comment and label info and
                    // may overwrite the comment type, so label info ends up describing the member
                    // while safety describes the block.
                    ParseInstanceBlockToCompoundVariableInfo(variable as InstanceMember, compoundVariableInfo, pad, pouId);
                    ParseInstanceMemberToCompoundVariableInfo(variable as InstanceMember, compoundVariableInfo, pad, pouId);
                }
                // 配列メンバーの場合
                else if (variable is ArrayMember)
                {
                    compoundVariableInfo.SetLabelName(pad.VariableToUserString(variable));
                    compoundVariableInfo.SetDeviceLabelType(GridModel.LadderViewCell.Show_Device_Label_Type.Label);
                    // The array parse fills device name, comment, comment type, label info and
                    // safety from the array's label when the array is a label.
                    ParseArrayToCompoundVariableInfo(variable as ArrayMember, compoundVariableInfo, pad, pouId);
                }
                // 変更された変数の場合
                else if (variable is ModifiedVariable)
                {
                    // Base is the variable being modified; its type, not that of the outer
                    // expression, chooses the sub-branch.
                    var debaseVariable = (variable as ModifiedVariable).Base;

                    // デバイスの場合
                    if (debaseVariable is AbstractDevice)
                    {
                        compoundVariableInfo.SetLabelName(string.Empty);
                        // As in the block branch, except the name string is the whole modified
                        // expression, so the comment is looked up under that text.
                        var devName = pad.VariableToUserString(variable);
                        compoundVariableInfo.SetDeviceName(devName);
                        compoundVariableInfo.SetDevinceNameStatus(CompoundVariableInfo.DeviceNameStatus.Exist, null);
                        //コメント取得
                        var deviceComment = pad.GetDeviceComment(pouId, devName);
                        compoundVariableInfo.SetComment(deviceComment.Item1);
                        compoundVariableInfo.SetCommentType(deviceComment.Item2);
                        compoundVariableInfo.SetDeviceLabelType(GridModel.LadderViewCell.Show_Device_Label_Type.Device_Only);
                        compoundVariableInfo.SetLabelInfo(null);
                    }
                    // ラベルの場合
                    else if (debaseVariable is DefinedLabel)
                    {
                        compoundVariableInfo.SetLabelName(pad.VariableToUserString(variable));
                        // The label name shows the modified text, while label info, device name
                        // and comment come from the base label's id.
                        var labelInfo = pad.GetLabelInfo((debaseVariable as DefinedLabel).Id);
                        compoundVariableInfo.SetDeviceName(labelInfo.DeviceName);
                        compoundVariableInfo.SetDevinceNameStatus(CompoundVariableInfo.DeviceNameStatus.Exist, null);

                        // (USERS_1931)[オフラインPLCエディタ][HMIデバイスコメント参照設定]設定によりインスタンスメンバーのラベルかを判断し、 取得するコメントを制御する
                        if (pad.IsReferenceAssinedDeviceComment())
                        {
                            var assingedDevice = pad.GetAssingedDeviceForGlobalLabel(pouId, compoundVariableInfo.GetLabelName());
                            //グローバルラベルの場合のみ代入情報を取得する
                            if (compoundVariableInfo.GetLabelName() != assingedDevice)
                            {
                                // For a global label, the comment and its type come from the
                                // assigned device instead of from the label.
                                var deviceComment = pad.GetDeviceComment(pouId, assingedDevice);
                                compoundVariableInfo.SetComment(deviceComment.Item1);
                                compoundVariableInfo.SetCommentType(deviceComment.Item2);
                            }
                            else //ローカルラベル
                            {
                                compoundVariableInfo.SetComment(labelInfo.Comment);
                                compoundVariableInfo.SetCommentType(pad.GetLabelScope(labelInfo.DomainInfo.Type));
                            }
                        }
                        else
                        {
                            compoundVariableInfo.SetComment(labelInfo.Comment);
                            compoundVariableInfo.SetCommentType(pad.GetLabelScope(labelInfo.DomainInfo.Type));
                        }
                        compoundVariableInfo.SetDeviceLabelType(GridModel.LadderViewCell.Show_Device_Label_Type.Label);
                        compoundVariableInfo.SetLabelInfo(labelInfo);
                        // The label's Mode is mapped through SafetyTypeMappingDictionary; any mode
                        // not in the dictionary gives Normal.
                        compoundVariableInfo.SetSafetyType(GridModel.LadderViewCell.LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(labelInfo.Mode) ? GridModel.LadderViewCell.LadderViewCellCommon.SafetyTypeMappingDictionary[labelInfo.Mode] : GridModel.LadderViewCell.DeviceLabelSafetyType.Normal);
                    }
                    // 複合変数の場合
                    else if (debaseVariable is CompoundVariable)
                    {
                        // Recursion replaces the object built so far: the base is analysed
                        // completely, including its own non-device marking and edit comment, and
                        // the result is then adjusted for the outer modified text.
                        compoundVariableInfo = GetCompoundVariableInfo(debaseVariable as CompoundVariable, pad, bodyId);
                        // An empty label name stays empty so that a device-only result stays
                        // device-only; otherwise the modified text replaces the inner label name.
                        if ( !string.IsNullOrEmpty(compoundVariableInfo.GetLabelName()))
                        {
                            compoundVariableInfo.SetLabelName(pad.VariableToUserString(variable));
                        }
                        // The device name is rewritten to the modified text only when the inner
                        // result resolves by variable or already has a non-empty name; an Exist
                        // result with an empty name stays empty.
                        if(CompoundVariableInfo.DeviceNameStatus.Variable == compoundVariableInfo.GetDeviceNameStatus() ||
                        (CompoundVariableInfo.DeviceNameStatus.Exist == compoundVariableInfo.GetDeviceNameStatus() && !string.IsNullOrEmpty(compoundVariableInfo.GetDeviceName())))
                        {
                            
                            compoundVariableInfo.SetDeviceName(pad.VariableToUserString(variable));
                            if (CompoundVariableInfo.DeviceNameStatus.Exist == compoundVariableInfo.GetDeviceNameStatus())
                            {
                                //コメント取得
                                var deviceComment = pad.GetDeviceComment(pouId, compoundVariableInfo.GetDeviceName());
                                compoundVariableInfo.SetComment(deviceComment.Item1);
                                compoundVariableInfo.SetCommentType(deviceComment.Item2);
                            }

                            // Now that the name is a literal string, the status goes back to
                            // Exist, although the non-device check after the branches can still
                            // switch it to Variable.
                            compoundVariableInfo.SetDevinceNameStatus(CompoundVariableInfo.DeviceNameStatus.Exist, null);
                        }

                        // (USERS_1931)[オフラインPLCエディタ][HMIデバイスコメント参照設定]設定によりインスタンスメンバーのラベルかを判断し、 取得するコメントを制御する
                        if (pad.IsReferenceAssinedDeviceComment())
                        {
                            var assigned = pad.GetAssingedDeviceForGlobalLabel(pouId, compoundVariableInfo.GetLabelName());
                            //グローバルラベルの場合のみ代入情報を取得する
                            if (compoundVariableInfo.GetLabelName() != assigned)
                            {
                                var deviceComment = pad.GetDeviceComment(pouId, assigned);
                                compoundVariableInfo.SetComment(deviceComment.Item1);
                                compoundVariableInfo.SetCommentType(deviceComment.Item2);
                            }
                        }
                    }
                }

                // This runs after every branch: whatever pad.IsDevice rejects gets the Variable
                // status with the variable itself, so a consumer such as McNameViewCell resolves
                // the device name from the variable instead of using any name set above.
                if (!(pad.IsDevice(variable)))
                {
                    compoundVariableInfo.SetDevinceNameStatus(CompoundVariableInfo.DeviceNameStatus.Variable, variable);
                }

                // The provider is disposed as soon as the label element and the label option have
                // been read.
                using (var provider = new EntityProvider())
                {
                    string dspComment = null;
                    string editComment = null;

                    ILabelBase labelBase = null;
                    if (compoundVariableInfo.GetLabelInfo() != null)
                    {
                        // The label element is looked up only when a branch stored label info; the
                        // LabelId cast supplies the ElementId used for the lookup.
                        labelBase = provider.FindElement((compoundVariableInfo.GetLabelInfo().LabelId as LabelId).ElementId) as ILabelBase;
                    }

                    var element = provider.FindRoot("Project");
                    // The first LabelOption found under the project root supplies the hierarchical
                    // display setting that is tested below.
                    var option = element.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.LabelOption) as ILabelOption;
                    var labelDisplayHierarchicalViewForm_Value = option.LabelDisplayHierarchicalViewFormValue;
                    //データ型がDisplayComment型かつ、設定が変数名.プロパティ名以外の場合は変数名.プロパティの情報を取得する
                    if ((labelBase != null && labelBase.HasElementwiseData()) || labelDisplayHierarchicalViewForm_Value != 0)
                    {
                        // A null display comment leaves the comment from the branch in place.
                        dspComment = pad.GetDspComment(pouId, variable, compoundVariableInfo.GetLabelName());
                        if (dspComment != null)
                        {
                            compoundVariableInfo.SetComment(dspComment);
                        }

                        // When no edit comment exists, the edit comment falls back to the current
                        // comment, which may be the display comment just set.
                        editComment = pad.GetEditComment(variable);
                        if (editComment == null)
                        {
                            editComment = compoundVariableInfo.GetComment();
                        }
                        compoundVariableInfo.SetEditComment(editComment);
                    }
                    else
                    {
                        // Without elementwise data and with the option at zero, the edit comment
                        // is simply a copy of the comment.
                        compoundVariableInfo.SetEditComment(compoundVariableInfo.GetComment());
                    }
                }
            }
            catch
            {
                // 例外の場合は生成済みのCompoundVariableInfoの値を返す
            }
            return compoundVariableInfo;
        }
        
        /// <summary>
        /// インスタンスブロック情報を複合変数情報を解析する。
        /// </summary>
        /// <param name="instanceMember">インスタンスメンバー</param>
        /// <param name="info">解析実施する複合引数情報</param>
        /// <param name="pad">プラットフォームアダプタ</param>
        /// <param name="pouId">POU ID</param>
        private static void ParseInstanceBlockToCompoundVariableInfo( InstanceMember instanceMember, CompoundVariableInfo info, PlatformAdapter pad, ulong pouId)
        {
            // インスタンスブロックがラベルの場合
            if (instanceMember.Block is DefinedLabel)
            {
               
                // Declared outside the try; if GetLabelInfo throws, the catch sets fallback values
                // instead of reading labelInfo.
                Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelInfo = null;
                try
                {
                    labelInfo = pad.GetLabelInfo((instanceMember.Block as DefinedLabel).Id);
                    // Safety comes from the block label's Mode through the mapping dictionary, and
                    // the comment type comes from the label's domain scope.
                    info.SetSafetyType(GridModel.LadderViewCell.LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(labelInfo.Mode) ?
                        GridModel.LadderViewCell.LadderViewCellCommon.SafetyTypeMappingDictionary[labelInfo.Mode] : GridModel.LadderViewCell.DeviceLabelSafetyType.Normal);
                    info.SetCommentType(pad.GetLabelScope(labelInfo.DomainInfo.Type));
                }
                catch
                {
                    // When the block label cannot be read, safety falls back to Normal and the
                    // comment type falls back to LocalLabel.
                    info.SetSafetyType(GridModel.LadderViewCell.DeviceLabelSafetyType.Normal);
                    info.SetCommentType(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);
                }
            }
            // インスタンスブロックが配列メンバーの場合
            else if (instanceMember.Block is ArrayMember)
            {
                // An array block fills device name, comment and label info as well; the member
                // parse that follows can overwrite them when the member is a label.
                ParseArrayToCompoundVariableInfo(instanceMember.Block as ArrayMember, info, pad, pouId);
            }
            // インスタンスブロックがインスタンスメンバーの場合
            else if (instanceMember.Block is InstanceMember)
            {
                // Recursion moves to the innermost block; a block that is none of these three
                // types leaves info unchanged.
                ParseInstanceBlockToCompoundVariableInfo(instanceMember.Block as InstanceMember, info, pad, pouId);
            }
        }
        
        /// <summary>
        /// インスタンスメンバー情報を複合変数情報を解析する。
        /// </summary>
        /// <param name="instanceMember">インスタンスメンバー</param>
        /// <param name="info">解析実施する複合引数情報</param>
        /// <param name="pad">プラットフォームアダプタ</param>
        /// <param name="pouId">POU ID</param>
        private static void ParseInstanceMemberToCompoundVariableInfo(InstanceMember instanceMember, CompoundVariableInfo info, PlatformAdapter pad, ulong pouId)
        {
            // インスタンスメンバーがラベルの場合
            if (instanceMember.Member is DefinedLabel)
            {
                // Not wrapped in a try, so an exception here ends GetCompoundVariableInfo's try
                // and returns info as filled so far.
                var labelInfo = pad.GetLabelInfo((instanceMember.Member as DefinedLabel).Id);
                info.SetDeviceName(labelInfo.DeviceName);
                info.SetDevinceNameStatus(CompoundVariableInfo.DeviceNameStatus.Exist,null);

                // (USERS_1931)[オフラインPLCエディタ][HMIデバイスコメント参照設定]設定によりインスタンスメンバーのラベルかを判断し、 取得するコメントを制御する
                if (pad.IsReferenceAssinedDeviceComment())
                {
                    // info's label name is the full expression text set by the caller, not just
                    // the member's own name.
                    var assingedDevice = pad.GetAssingedDeviceForGlobalLabel(pouId, info.GetLabelName());
                    //グローバルラベルの場合のみ代入情報を取得する
                    if (info.GetLabelName() != assingedDevice)
                    {
                        var deviceComment = pad.GetDeviceComment(pouId, assingedDevice);
                        info.SetComment(deviceComment.Item1);
                        info.SetCommentType(deviceComment.Item2);
                    }
                    else //ローカルラベル
                    {
                        // For a local label, only the comment is set; the comment type stays as
                        // the block parse set it.
                        info.SetComment(labelInfo.Comment);
                    }
                }
                else
                {
                    info.SetComment(labelInfo.Comment);
                }
                // The stored label info describes the member label, not the instance block.
                info.SetLabelInfo(labelInfo);
            }
            // インスタンスメンバーがさらにインスタンスメンバーの場合
            else if (instanceMember.Member is InstanceMember)
            {
                // Recursion moves to the innermost member, so it is that member's label that
                // supplies the device name and comment.
                ParseInstanceMemberToCompoundVariableInfo(instanceMember.Member as InstanceMember, info, pad, pouId);
            }
            // インスタンスメンバーが配列メンバーの場合
            else if (instanceMember.Member is ArrayMember)
            {
                ParseArrayToCompoundVariableInfo(instanceMember.Member as ArrayMember, info, pad, pouId);
            }
        }

        /// <summary>
        /// 配列メンバー情報を複合引数情報を解析する。
        /// </summary>
        /// <param name="arrayMember">配列メンバー</param>
        /// <param name="info">解析実施する複合引数情報</param>
        /// <param name="pad">プラットフォームアダプタ</param>
        /// <param name="pouId">POU ID</param>
        private static void ParseArrayToCompoundVariableInfo( ArrayMember arrayMember, CompoundVariableInfo info, PlatformAdapter pad, ulong pouId)
        {
            // インスタンス配列の配列がラベルの場合
            if (arrayMember.Array is DefinedLabel)
            {
                var labelInfo = pad.GetLabelInfo( (arrayMember.Array as DefinedLabel).Id);
                info.SetDeviceName(labelInfo.DeviceName);
                info.SetDevinceNameStatus(CompoundVariableInfo.DeviceNameStatus.Exist, null);

                // (USERS_1931)[オフラインPLCエディタ][HMIデバイスコメント参照設定]設定によりインスタンスメンバーのラベルかを判断し、 取得するコメントを制御する
                if (pad.IsReferenceAssinedDeviceComment())
                {
                    // The label name compared here is the whole expression text set by the caller.
                    var assingedDevice = pad.GetAssingedDeviceForGlobalLabel(pouId, info.GetLabelName());
                    //グローバルラベルの場合のみ代入情報を取得する
                    if (info.GetLabelName() != assingedDevice)
                    {
                        var deviceComment = pad.GetDeviceComment(pouId, assingedDevice);
                        info.SetComment(deviceComment.Item1);
                        info.SetCommentType(deviceComment.Item2);

                    }
                    else //ローカルラベル
                    {
                        info.SetComment(labelInfo.Comment);
                        // Unlike the instance-member path, the array path also sets the comment
                        // type from the label's scope.
                        info.SetCommentType(pad.GetLabelScope(labelInfo.DomainInfo.Type));
                    }
                }
                else
                {
                    info.SetComment(labelInfo.Comment);
                    info.SetCommentType(pad.GetLabelScope(labelInfo.DomainInfo.Type));
                }
                info.SetLabelInfo(labelInfo);
                // Safety is taken from the array label's Mode; a mode missing from the dictionary
                // gives Normal.
                info.SetSafetyType(GridModel.LadderViewCell.LadderViewCellCommon.SafetyTypeMappingDictionary.ContainsKey(labelInfo.Mode) ?
                    GridModel.LadderViewCell.LadderViewCellCommon.SafetyTypeMappingDictionary[labelInfo.Mode] : GridModel.LadderViewCell.DeviceLabelSafetyType.Normal);
            }
            // インスタンスメンバー配列の配列がインスタンスメンバーの場合
            else if (arrayMember.Array is InstanceMember)
            {
                // The same block-then-member order as the top-level instance-member branch, so the
                // member's values override the block's where they overlap.
                ParseInstanceBlockToCompoundVariableInfo(arrayMember.Array as InstanceMember, info, pad, pouId);
                ParseInstanceMemberToCompoundVariableInfo(arrayMember.Array as InstanceMember, info, pad, pouId);
            }
        }
    }
}
