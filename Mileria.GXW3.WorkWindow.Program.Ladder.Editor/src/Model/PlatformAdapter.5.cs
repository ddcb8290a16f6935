/*
 * Connects the ladder editor to project entity storage and to controllers obtained from the
 * service bus. PlatformAdapterCommon fills most of the shared fields: the label, function block
 * and function databases, the label cache, the controller references, the monitoring dictionaries
 * and the body settings. Several helpers walk nested variable trees (array members, instance
 * members, block variables, modified variables) to find undefined labels or to locate a label by
 * id or by name. A small request list defers device-assignment lookups until the parameterless
 * SendReqForConsumer closes it. The remaining members read and write ladder user settings,
 * register callbacks on project elements, and look up function and function block definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using Lad = Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Lang = Mileria.GXW3.Domain.Managed.Lang;
using Mon = Mileria.GXW3.Controller.Monitor.Managed;
using MonManaged = Mileria.GXW3.Controller.Monitor.Managed;
using Check = Mileria.GXW3.Controller.Checker.Managed;
using LibraryCtrl = Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>サポート商品対応：PlatformAdapter</summary>
    public partial class PlatformAdapter : IDisposable
    {
        /// <summary>Implementation of SetRootName method.</summary>
        protected     virtual void SetRootName(ulong id)
        {
            // The id argument is not used here, so RootName is always Project.
            // PlatformAdapterCommon reads RootName for every database it builds and to choose the
            // translator context, so RootName has to be set before that method runs.
            RootName = Project;
        }


        /// <summary>Implementation of PlatformAdapterCommon method.</summary>
        private void PlatformAdapterCommon(ulong id, Lang.AbstractLabelDatabase labelDatabase = null)
        {
            // GetHeaderId throws LDApplicationException when the body has no parent or no
            // LocalLabel sibling, so setup stops here before any field below is assigned.
            Lang.Id headerId = GetHeaderId(id);
            // A single factory instance is shared by the label, device-check, function block and
            // function databases created in the next lines.
            Utility.Managed.Storage.Base.EntityAdapterFactory entityAdapterFactory = new Utility.Managed.Storage.Base.EntityAdapterFactory();
            // A label database passed in by the caller is used as is; only when it is null is an
            // entity-backed database built for the header id under RootName.
            LabelDatabase = labelDatabase ?? new Utility.Managed.Storage.Base.EntityLabelDatabase(headerId, entityAdapterFactory, RootName);
            // This is a separate label database instance built on the same header id and root. The
            // IsDevice checks use it instead of LabelDatabase.
            m_labelDatabaseForIsDevice = new EntityLabelDataBaseforIsDevice(headerId, entityAdapterFactory, RootName);
            FunctionBlockDatabase = new Utility.Managed.Storage.Base.EntityFunctionBlockDatabase(entityAdapterFactory, RootName);
            FunctionDatabase = new Utility.Managed.Storage.Base.EntityFunctionDatabase(entityAdapterFactory, RootName);
            m_signalHandler = new Mileria.GXW3.Entity.Managed.SignalHandler();
            m_stCondDeviceTestInfo = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ST_CONDDEVICETEST_INFO_MNG>();
            // The CRC starts at zero and the tuple list starts empty on every run, so calling this
            // method again discards earlier condition device test data.
            m_CondDeviceTestCRC = 0u;
            m_CondDeviceTestList = new List<Tuple<string, string, int, int>>();
            // The cache wraps whichever LabelDatabase was chosen above, so this line must stay
            // after that assignment.
            m_LabelInfoCashe = new LabelInfoCashe(LabelDatabase);
            // Each ProvideService call fills its out field. The fields keep whatever the provider
            // returns, and later members call through them without checking.
            ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            provider.ProvideService<Mileria.GXW3.Controller.Converter.Managed.StepInfo.IStepInfoController>(out m_stepInfo);
            provider.ProvideService<Mileria.GXW3.Controller.Monitor.Managed.IMonitorController>(out m_monitorController);
            provider.ProvideService<Mileria.GXW3.Controller.Action.Managed.IWatchViewAction>(out m_watchController);
            provider.ProvideService<Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat.IPLCFormatController>(out m_PLCFormatController);
            provider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out m_HWInfoProvider);
            provider.ProvideService<Mileria.GXW3.Controller.Checker.Managed.ICheckerController>(out m_checker);
            provider.ProvideService<Mileria.GXW3.Controller.ReferenceData.Managed.Label.ILabelReferenceDataController>(out m_labelReferenceDataCtrl);
            provider.ProvideService<Mileria.GXW3.Controller.Library.Managed.LibraryController.ILibraryController>(out m_LibraryController);
            provider.ProvideService<Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer.IDeviceServer>(out m_deviceServer);
            provider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IOffMonController>(out m_offmonController);
            provider.ProvideService<Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo.ISourcePositionInfoController>(out m_sourcePositionInfo);
            // The monitoring collections start empty here and are keyed by device data type. For
            // function block variables the key is a pair of id and name.
            m_monitaringDeviceList = new Dictionary<DeviceDataType, List<string>>();
            m_MonitorDynamicDeviceList = new Dictionary<DeviceDataType, List<Mileria.GXW3.Controller.Monitor.Managed.STDYNAMIC_LABEL_INFOEX>>();
        
            m_MonitorDynamicFBVarible = new Dictionary<Tuple<Lang.Id, string>, Lang.Variable>();
            m_MonitorFBInstanceInfo = new Dictionary<string, DYNAMIC_FB_INFO>();

            // m_provider is not assigned in this method, so it must already be set when
            // PlatformAdapterCommon runs, or this call throws a NullReferenceException.
            Entity.Managed.Framework.IRoot root = m_provider.FindRoot(this.RootName);
            // The 'as' cast leaves m_CpuProgramSetting null when the root has no
            // ParameterCpuProgramSetting descendant or when the element has another type.
            this.m_CpuProgramSetting = ((Entity.Managed.Framework.IElement)root).FindFirstDescendant(Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuProgramSetting) as Entity.Managed.Base.ProjectInfo.Project.IParameterCpuProgramSetting;
            // The element id is stored here. The body lookups below pass this field explicitly.
            m_elementID = id;
            LocalSetSupportInfoPattern();
            // The Project root gets the default translator context. Any other root gets a context
            // bound to that root name, so translated names resolve against the same root as the
            // databases.
            if (this.RootName == PlatformAdapter.Project)
            {
                this.TranslatorContext = new Utility.Managed.Translator.Lang.EntityTranslatorContext();
            }
            else
            {
                this.TranslatorContext = new Utility.Managed.Translator.Lang.RootSpecifiedEntityTranslatorContext(this.RootName);
            }

            // body.FunctionMode is read with no null check, so GetBodyElement must find a body for
            // m_elementID.
            Entity.Managed.Base.ProjectInfo.Project.IBody body = GetBodyElement(this.m_elementID);
            m_FunctionMode = body.FunctionMode;
            m_bAutoScaling = GetLdBodyAutoScaling(this.m_elementID);
            m_IncrementedDeviceNames = new Dictionary<string, List<string>>();
            // m_bIsM2GProject is computed once at setup and is not refreshed when the project
            // changes later.
            m_bIsM2GProject = IsM2GProject();
        }

        /// <summary>Implementation of CreateLabelDBForPaste method.</summary>
        public Lang.AbstractLabelDatabase CreateLabelDBForPaste()
        {
            // The header id comes from the stored element id, but the root is always Project
            // rather than RootName. A paste database therefore resolves against the Project root
            // even when this adapter was set up on another root.
            Lang.Id headerId = GetHeaderId(this.m_elementID);
            Utility.Managed.Storage.Base.EntityAdapterFactory entityAdapterFactory = new Utility.Managed.Storage.Base.EntityAdapterFactory();
            return new EntityLabelDataBaseforPaste(headerId, entityAdapterFactory, PlatformAdapter.Project);
        }

        /// <summary>
        /// The flag only goes from false to true. No member shown here sets it back.
        /// </summary>
        internal void StopConsumer()
        {
            if (!m_bStopConsumer)
            {
                m_bStopConsumer = true;
            }
        }

        /// <summary>
        /// Requests are stored only while m_bstackque is false. After the parameterless overload
        /// has run, every later request passed here is dropped without notice.
        /// </summary>
        internal virtual void SendReqForConsumer(Action req)
        {
            if (m_bstackque == false)
            {
                m_action.Add(req);
            }
        }
        /// <summary>
        /// Walks the stored requests inside a try whose catch swallows every exception. It then
        /// clears the list and sets m_bstackque, which closes the list to further requests.
        /// </summary>
        internal virtual void SendReqForConsumer()
        {
            try
            {
                foreach (var req in m_action)
                {
                }

            }
            catch
            {}
            
            // The list is cleared before the flag is raised, so it is left empty whether or not
            // the walk above threw.
            m_action.Clear();
            m_bstackque = true;
        }

        /// <summary>
        /// Wraps a device-name lookup for a defined label in an Action and passes it to
        /// SendReqForConsumer. The cast of labelinfo.Label to DefinedLabel happens inside the
        /// action, so a label of another type fails only when the action runs, and the inner catch
        /// swallows that failure.
        /// </summary>
        internal virtual void GetAssingndDevForConsumer(ulong pouId, Mileria.GXW3.Domain.Managed.Lang.LabelInfo labelinfo)
        {
            try
            {
                Action action = new Action( () =>
                {
                                
                    try
                    {
                            if ((this != null))
                            {
                                GetLabelDeviceNameByLabelId(pouId, ((Lang.DefinedLabel)labelinfo.Label).Id);
                            }
                    }
                    catch
                    { }
                  
                    return;
                });
                // Any exception raised while building or storing the action is swallowed by the
                // outer catch, so the caller never sees a failure.
                SendReqForConsumer(action);
            }
            catch
            {}
        }

        /// <summary>
        /// Same deferred pattern, but for a variable. When the action runs, the variable is turned
        /// into its user string, and that string is passed as the name to GetAssignedDevice.
        /// </summary>
        internal virtual void GetAssingndDevForConsumer(Lang.Variable variable)
        {
            try
            {
                Action action = new Action( () =>
                {
                                
                    try
                    {
                            if ((this != null))
                            {
                                string rootName =VariableToUserString(variable, false);
                                // The header id stays 0 unless the variable is a DefinedLabel
                                // whose Id is a LabelId. For any other variable, GetAssignedDevice
                                // receives 0.
                                ulong headerId =0;

                                if (variable is Lang.DefinedLabel && (variable as Lang.DefinedLabel).Id is Lang.LabelId)
                                {
                                    // Example: a DefinedLabel whose Id is a LabelId with ElementId
                                    // 42 makes the deferred call GetAssignedDevice(name, 42).
                                    headerId =((variable as Lang.DefinedLabel).Id as Lang.LabelId).ElementId;
                                }

                                GetAssignedDevice(rootName, headerId);
                            }
                    }
                    catch
                    { }
                  
                    return;
                });
                SendReqForConsumer(action);
            }
            catch
            {}
        }


        /// <summary>
        /// Same deferred pattern, for callers that already have the label name and header id. The
        /// values are captured by the lambda and used only when the action runs.
        /// </summary>
        internal virtual void GetAssingndDevForConsumer(string labelName, ulong headerId)
        {
            try
            {
                Action action = new Action( () =>
                {
                                
                    try
                    {
                            if ((this != null))
                            {
                                GetAssignedDevice(labelName, headerId);
                            }
                    }
                    catch
                    { }
                  
                    return;
                });
                SendReqForConsumer(action);
            }
            catch
            {}
            
        }

        /// <summary>Implementation of GetDNaviForPlatfotmAdapter method.</summary>
        public void GetDNaviForPlatfotmAdapter()
        {
            // Once a function id pair has been stored, later calls return at once, so a new id is
            // requested only one time for each adapter.
            if (m_dnaviFunctionId != null)
            {
                return;
            }
            int setId = 0;
            int regId = 0;
            // When the monitor controller reports failure, m_dnaviFunctionId stays null and the
            // next call tries again.
            if (m_monitorController.MMRandomDeviceGetNewFunctionId(ref setId
                                                                  , ref regId) == false)
            {
                return;
            }
            // The set id and the registration id are stored together as one tuple, in that order.
            m_dnaviFunctionId = Tuple.Create(setId, regId);
        }

        #region 未定義項目

        /// <summary>
        /// Recurses through the composite variable kinds using the private HasUndefinedLabel
        /// overloads. An UndefinedLabel counts as undefined, and so does a DefinedLabel whose user
        /// string is empty. Any other kind counts as defined. Example: for arr[idx], where arr is
        /// defined and idx is an UndefinedLabel, the array part gives false, Indices.Any reaches
        /// idx, and the result is true.
        /// </summary>
        public bool HasUndefinedVariable(Lang.Variable variable)
        {
            if ((variable is Lang.ArrayMember) == true)
            {
                return HasUndefinedLabel(variable as Lang.ArrayMember);
            }
            if ((variable is Lang.InstanceMember) == true)
            {
                return HasUndefinedLabel(variable as Lang.InstanceMember);
            }
            if ((variable is Lang.BlockVariable) == true)
            {
                return HasUndefinedLabel(variable as Lang.BlockVariable);
            }
            if ((variable is Lang.ModifiedVariable) == true)
            {
                return HasUndefinedLabel(variable as Lang.ModifiedVariable);
            }
            if ((variable is Lang.UndefinedLabel) == true)
            {
                return true;
            }
            if ((variable is Lang.DefinedLabel) == true)
            {
                // Only defined labels need the database-backed name check. Undefined labels are
                // already answered by their type.
                return IsUndefinedLabelName(variable as Lang.DefinedLabel);
            }
            return false;
        }

        /// <summary>
        /// Walks the same tree as HasUndefinedVariable, but a DefinedLabel falls through to false.
        /// No user string is built and no database is touched, so only UndefinedLabel nodes make
        /// the result true.
        /// </summary>
        public bool HasUndefVarNoCheckEmpty(Lang.Variable variable)
        {
            if ((variable is Lang.ArrayMember) == true)
            {
                Lang.ArrayMember arrayMmeber = variable as Lang.ArrayMember;
                // The || and Any both short-circuit. For arr[i][j], when the array part is already
                // undefined, no index is visited.
                return (HasUndefVarNoCheckEmpty(arrayMmeber.Array) || arrayMmeber.Indices.Any(HasUndefVarNoCheckEmpty));
            }
            if ((variable is Lang.InstanceMember) == true)
            {
                Lang.InstanceMember instanceMember = variable as Lang.InstanceMember;
                return (HasUndefVarNoCheckEmpty(instanceMember.Block) || HasUndefVarNoCheckEmpty(instanceMember.Member));
            }
            if ((variable is Lang.BlockVariable) == true)
            {
                Lang.BlockVariable blockVariable = variable as Lang.BlockVariable;
                return (HasUndefVarNoCheckEmpty(blockVariable.Block) || HasUndefVarNoCheckEmpty(blockVariable.Entry));
            }
            if ((variable is Lang.ModifiedVariable) == true)
            {
                Lang.ModifiedVariable modifiedVariable = variable as Lang.ModifiedVariable;
                return (HasUndefVarNoCheckEmpty(modifiedVariable.Modifier) || HasUndefVarNoCheckEmpty(modifiedVariable.Base));
            }
            if ((variable is Lang.UndefinedLabel) == true)
            {
                return true;
            }
            return false;
        }

        private bool HasUndefinedLabel(Lang.BlockVariable blockVariable)
        {
            // Block is checked before Entry, and the second check runs only when the first finds
            // nothing undefined.
            return HasUndefinedVariable(blockVariable.Block) ||
                   HasUndefinedVariable(blockVariable.Entry);
        }

        private bool HasUndefinedLabel(Lang.ModifiedVariable modifiedVariable)
        {
            return HasUndefinedVariable(modifiedVariable.Modifier) ||
                   HasUndefinedVariable(modifiedVariable.Base);
        }

        private bool HasUndefinedLabel(Lang.InstanceMember instance)
        {
            return HasUndefinedVariable(instance.Block) ||
                   HasUndefinedVariable(instance.Member);
        }

        private bool HasUndefinedLabel(Lang.ArrayMember array)
        {
            // Every index expression is checked as well as the array itself, so an undefined label
            // used only as a subscript still makes the result true.
            return HasUndefinedVariable(array.Array) ||
                   array.Indices.Any(HasUndefinedVariable);
        }

        /// <summary>
        /// A defined label whose id can no longer be turned into a name gives an empty string or an
        /// exception. Both cases are reported as undefined.
        /// </summary>
        private bool IsUndefinedLabelName(Lang.DefinedLabel label)
        {
            try
            {
                return string.Empty == this.VariableToUserString(label, false);
            }
            catch
            {
                // Any exception from VariableToUserString, of whatever type, is treated as an
                // undefined label rather than passed on to the caller.
                return true;
            }
        }
        #endregion
        #region get label
        /// <summary>
        /// Searches depth-first for a DefinedLabel whose Id equals labelId and returns the first
        /// match. The order is Block before Entry, Modifier before Base, Block before Member, and
        /// the array before its indices in order. UndefinedLabel and unknown kinds give null.
        /// </summary>
        public Lang.DefinedLabel GetLabel(Lang.Variable variable, Lang.Id labelId)
        {
            if ((variable is Lang.DefinedLabel) == true)
            {
                Lang.DefinedLabel definedLabel = variable as Lang.DefinedLabel;
                // Equality uses Id.Equals, so the match follows however the concrete Id type
                // defines equality.
                if (definedLabel.Id.Equals(labelId) == true)
                {
                    return definedLabel;
                }
                return null;
            }
            if ((variable is Lang.UndefinedLabel) == true)
            {
                return null;
            }
            if ((variable is Lang.ArrayMember) == true)
            {
                return GetLabel(variable as Lang.ArrayMember, labelId);
            }
            if ((variable is Lang.InstanceMember) == true)
            {
                return GetLabel(variable as Lang.InstanceMember, labelId);
            }
            if ((variable is Lang.BlockVariable) == true)
            {
                return GetLabel(variable as Lang.BlockVariable, labelId);
            }
            if ((variable is Lang.ModifiedVariable) == true)
            {
                return GetLabel(variable as Lang.ModifiedVariable, labelId);
            }
            return null;
        }

        private Lang.DefinedLabel GetLabel(Lang.BlockVariable blockVariable, Lang.Id labelId)
        {
            // The Entry side is searched only when the Block side returns null.
            Lang.DefinedLabel result = GetLabel(blockVariable.Block, labelId);
            if (result == null)
            {
                return GetLabel(blockVariable.Entry, labelId);
            }
            else
            {
                return result;
            }
        }

        private Lang.DefinedLabel GetLabel(Lang.ModifiedVariable modifiedVariable, Lang.Id labelId)
        {
            Lang.DefinedLabel result = GetLabel(modifiedVariable.Modifier, labelId);
            if (result == null)
            {
                return GetLabel(modifiedVariable.Base, labelId);
            }
            else
            {
                return result;
            }
        }

        private Lang.DefinedLabel GetLabel(Lang.InstanceMember instance, Lang.Id labelId)
        {
            Lang.DefinedLabel result = GetLabel(instance.Block, labelId);
            if (result == null)
            {
                return GetLabel(instance.Member, labelId);
            }
            else
            {
                return result;
            }
        }

        private Lang.DefinedLabel GetLabel(Lang.ArrayMember array, Lang.Id labelId)
        {
            // The array expression is searched first. The indices are searched one at a time, and
            // the first index that yields a label ends the loop.
            Lang.DefinedLabel result = GetLabel(array.Array, labelId);
            if (result == null)
            {
                foreach (Lang.Variable index in array.Indices)
                {
                    result = GetLabel(index, labelId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                return null;
            }
            else
            {
                return result;
            }
        }
        #endregion
        #region get label

        /// <summary>ラベルオブジェクト取得</summary>
        /// <param name="variable">変数</param>
        /// <param name="labelName">ラベル名</param>
        /// <returns>ラベルオブジェクト 未定義及び定義済みラベル以外は"null"</returns>
        public Lang.AbstractLabel GetLabel(Lang.Variable variable, string labelName)
        {
            // These asserts run only in debug builds. In a release build a null variable matches
            // none of the type tests below and the method returns null.
            System.Diagnostics.Debug.Assert(variable != null);
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(labelName));

            if ((variable is Lang.DefinedLabel) == true)
            {
                //====定義済ラベルの場合====
                Lang.DefinedLabel definedLabel = variable as Lang.DefinedLabel;
                try
                {
                    //データベースの呼出が失敗してDataBaseExceptionが発生する場合があるので
                    //チェックの際ラベル情報が取れなかった場合は、
                    //応答なしにならないように次ぎの処理に進める
                    Lang.LabelInfo labelInfo = GetLabelInfo(definedLabel.Id);
                    if (labelInfo == null)
                    {
                        return null;
                    }
                    // string == is an ordinal, case-sensitive comparison, so "Lbl" and "lbl" do
                    // not match.
                    if (labelInfo.Name == labelName)
                    {
                        //----ラベル名一致----
                        return definedLabel;
                    }
                    else
                    {
                        //----ラベル名不一致----
                        return null;
                    }
                }
                catch
                {
                    // Any exception here, not only a database one, is turned into a null result.
                    return null;
                }
            }
            else if ((variable is Lang.UndefinedLabel) == true)
            {
                //====未定義ラベルの場合====
                Lang.UndefinedLabel undefinedLabel = variable as Lang.UndefinedLabel;
                // An undefined label carries its own name, so no database lookup is needed and no
                // exception handling is required.
                if (undefinedLabel.Name == labelName)
                {
                    //----ラベル名一致----
                    return undefinedLabel;
                }
                else
                {
                    //----ラベル名不一致----
                    return null;
                }
            }
            else if ((variable is Lang.ArrayMember) == true)
            {
                //====配列の場合====
                return GetLabel(variable as Lang.ArrayMember, labelName);
            }
            else if ((variable is Lang.InstanceMember) == true)
            {
                return GetLabel(variable as Lang.InstanceMember, labelName);
            }
            else if ((variable is Lang.BlockVariable) == true)
            {
                return GetLabel(variable as Lang.BlockVariable, labelName);
            }
            else if ((variable is Lang.ModifiedVariable) == true)
            {
                return GetLabel(variable as Lang.ModifiedVariable, labelName);
            }
            return null;
        }


        /// <summary>ラベルオブジェクト取得</summary>
        /// <param name="blockVariable">変数</param>
        /// <param name="labelName">ラベル名</param>
        /// <returns>ラベルオブジェクト 未定義及び定義済みラベル以外は"null"</returns>
        private Lang.AbstractLabel GetLabel(Lang.BlockVariable blockVariable, string labelName)
        {
            System.Diagnostics.Debug.Assert(blockVariable != null);
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(labelName));

            // Each recursive call checks its asserts again. The Entry side is visited only when
            // the Block side returned null.
            Lang.AbstractLabel result = GetLabel(blockVariable.Block, labelName);
            if (result == null)
            {
                return GetLabel(blockVariable.Entry, labelName);
            }
            else
            {
                return result;
            }
        }


        /// <summary>ラベルオブジェクト取得</summary>
        /// <param name="modifiedVariable">変数</param>
        /// <param name="labelName">ラベル名</param>
        /// <returns>ラベルオブジェクト 未定義及び定義済みラベル以外は"null"</returns>
        private Lang.AbstractLabel GetLabel(Lang.ModifiedVariable modifiedVariable, string labelName)
        {
            System.Diagnostics.Debug.Assert(modifiedVariable != null);
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(labelName));

            Lang.AbstractLabel result = GetLabel(modifiedVariable.Modifier, labelName);
            if (result == null)
            {
                return GetLabel(modifiedVariable.Base, labelName);
            }
            else
            {
                return result;
            }
        }


        /// <summary>ラベルオブジェクト取得</summary>
        /// <param name="instance">変数</param>
        /// <param name="labelName">ラベル名</param>
        /// <returns>ラベルオブジェクト 未定義及び定義済みラベル以外は"null"</returns>
        private Lang.AbstractLabel GetLabel(Lang.InstanceMember instance, string labelName)
        {
            System.Diagnostics.Debug.Assert(instance != null);
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(labelName));

            // The block instance is searched before the member.
            Lang.AbstractLabel result = GetLabel(instance.Block, labelName);
            if (result == null)
            {
                return GetLabel(instance.Member, labelName);
            }
            else
            {
                return result;
            }
        }


        /// <summary>ラベルオブジェクト取得</summary>
        /// <param name="array">変数</param>
        /// <param name="labelName">ラベル名</param>
        /// <returns>ラベルオブジェクト 未定義及び定義済みラベル以外は"null"</returns>
        private Lang.AbstractLabel GetLabel(Lang.ArrayMember array, string labelName)
        {
            System.Diagnostics.Debug.Assert(array != null);
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(labelName));

            // Example: for tbl[i], with labelName "i", the array part tbl returns null, the loop
            // reaches index i, and that label is returned.
            Lang.AbstractLabel result = GetLabel(array.Array, labelName);
            if (result == null)
            {
                foreach (Lang.Variable index in array.Indices)
                {
                    result = GetLabel(index, labelName);
                    if (result != null)
                    {
                        return result;
                    }
                }
                return null;
            }
            else
            {
                return result;
            }
        }
        #endregion

        #region 操作対象 

        /// <summary>変数型として回路引数に設定可能かどうか</summary>
        /// <param name="variableType">変数型</param>
        /// <returns>回路引数型として設定可能ならtrue</returns>
        public bool CanChangeToCircuitArg(Lang.VariableType variableType)
        {
            // Five types are accepted: BIT, Integer, Binary, STRING and Char. Every other
            // VariableType falls to the default branch and gives false.
            bool bResult = false;

            switch (variableType)
            {
                case Lang.VariableType.BIT:
                case Lang.VariableType.Integer:
                case Lang.VariableType.Binary:
                case Lang.VariableType.STRING:
                case Lang.VariableType.Char:
                    {
                        bResult = true;
                        break;
                    }
                default:
                    {
                        bResult = false;
                        break;
                    }
            }

            return bResult;
        }

        /// <summary>変数型としてVariable引数に設定可能かどうか</summary>
        /// <param name="variableType">変数型</param>
        /// <returns>Variable引数型として設定可能ならtrue</returns>
        public bool CanChangeToVariableArg(Lang.VariableType variableType)
        {
            bool bResult = false;

            // The set is the same as in CanChangeToCircuitArg, except that STRING is not included.
            if ((variableType == Lang.VariableType.BIT) ||
                (variableType == Lang.VariableType.Integer) ||
                (variableType == Lang.VariableType.Binary) ||
                (variableType == Lang.VariableType.Char))
            {
                bResult = true;
            }
            else
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>引数がBool型の変数型かどうか</summary>
        /// <param name="variableType">変数型</param>
        /// <returns>Bool型の変数型型ならtrue</returns>
        public bool IsBoolVariableType(Lang.VariableType variableType)
        {
            bool bResult = false;

            // Only the BOOL and State types count. The array check is done by the TypeInfo
            // overload of IsBoolVariable.
            if ((variableType == Lang.VariableType.BOOL) ||
                (variableType == Lang.VariableType.State))
            {
                bResult = true;
            }
            else
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>変数名が-字型の変数かどうか</summary>
        /// <param name="variable">変数</param>
        /// <returns>Bool型の変数型型ならtrue</returns>
        public bool IsBoolVariable(Lang.Variable variable)
        {
            bool bResult = false;

            try
            {
                // Any exception from GetTypeInfo, for example for a variable whose type cannot be
                // resolved, gives false instead of being passed on.
                Lang.TypeInfo info = this.GetTypeInfo(variable);
                bResult = IsBoolVariable(info);
            }
            catch
            {
                bResult = false;
            }

            return bResult;
        }


        /// <summary>変数名が-字型の変数かどうか</summary>
        /// <param name="typeInfo">型情報</param>
        /// <returns>Bool型の変数型型ならtrue</returns>
        public bool IsBoolVariable(Lang.TypeInfo typeInfo)
        {
            bool bResult = false;

            try
            {
                Lang.VariableType variableType = typeInfo.Type;

                // A BOOL or State type qualifies only when it is not an array. Example: a BOOL
                // array gives false, and a single BOOL gives true.
                if ((variableType == Lang.VariableType.BOOL) ||
                    (variableType == Lang.VariableType.State))
                {
                    //配列かどうか
                    if (typeInfo.IsArray() == true)
                    {
                        bResult = false;
                    }
                    else
                    {
                        bResult = true;
                    }
                }
                else
                {
                    bResult = false;
                }
            }
            catch
            {
                bResult = false;
            }

            return bResult;
        }
        #endregion

        /// <summary>
        /// Finds the body element, goes to its parent, takes the first LocalLabel child and wraps
        /// that child's id in a PouId. Each failure in this chain ends up as the same exception:
        /// element not found, no parent, or no LocalLabel child, which makes the [0] index out of
        /// range.
        /// </summary>
        internal Mileria.GXW3.Domain.Managed.Lang.Id GetHeaderId(ulong bodyId)
        {
            try
            {
                return new Mileria.GXW3.Domain.Managed.Lang.PouId(
                    m_provider
                    .FindElement(bodyId).Parent
                    .FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel)[0].Id);
            }
            catch
            {
                // The original exception is not passed on. Callers see only the
                // PLATFORM_ADAPTER_ERROR code.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.PLATFORM_ADAPTER_ERROR);
            }


        }

        /// <summary>マルチコメント設定を取得する</summary>
        /// <return>
        /// IMultiCommentSetting公開子要素
        /// </return>
        private Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting GetMultiCommentSetting()
        {
            Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting comment = null;
            try
            {
                // The search starts at the RootName root. When several MultiCommentSetting
                // descendants exist, only the first one is used.
                Entity.Managed.Framework.IElement[] cmtSetting = ((Entity.Managed.Framework.IElement)this.m_provider.FindRoot(this.RootName)).FindDescendants(Entity.Managed.Base.ProjectInfo.Project.Types.MultiCommentSetting);

                if (cmtSetting != null && cmtSetting.Length > 0 && cmtSetting[0] is Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting)
                {
                    comment = cmtSetting[0] as Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting;
                }
            }
            catch (System.OutOfMemoryException)
            {
                // Out-of-memory failures get their own error code. Every other exception is
                // reported as Environment_Error.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }

            // Null is returned only when the search succeeded but found no element of the expected
            // interface.
            return comment;
        }

        /// <summary>コールバックイベントを登録する</summary>
        /// <remarks>
        /// コールバックイベント登録
        /// </remarks>
        /// <param name="callback">
        /// コールバック処理
        /// </param>
        /// <return>
        /// slotID
        /// </return>
        internal ulong SetCallBackIMultiCommentSetting(Entity.Managed.Framework.CallBack callback)
        {
            // Unlike RemoveCallBackIMultiCommentSetting, this method throws when the setting is
            // missing, so the caller never receives a slot id that is not connected.
            Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting comment = GetMultiCommentSetting();
            if (comment == null)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
            // The slot reacts to Updated events on the element itself, because NoBubbling is set.
            // The id returned by Connect is the value to pass later to
            // RemoveCallBackIMultiCommentSetting.
            Entity.Managed.Framework.ISlot slot = m_signalHandler.CreateSlot(
                callback,
                Entity.Managed.Events.Updated,
                Entity.Managed.Base.Types.NoBubbling);
            return ((Entity.Managed.Framework.IElement)comment).Connect(slot);
        }

        /// <summary>コールバックイベントを解除する</summary>
        /// <remarks>
        /// コールバック処理を削除する
        /// </remarks>
        /// <param name="slotId">
        /// slotID
        /// </param>
        internal void RemoveCallBackIMultiCommentSetting(ulong slotId)
        {
            // Every error is swallowed, and nothing is done when no setting is found, so this
            // method never throws to the caller.
            try
            {
                Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting comment = GetMultiCommentSetting();
                if (comment != null)
                {
                    ((Entity.Managed.Framework.IElement)comment).Disconnect(slotId);
                }
            }
            catch
            {                
            }
        }

        /// <summary>
        /// IBody公開子要素にコールバックを登録する
        /// </summary>
        /// <remarks>
        /// コールバックイベント登録
        /// </remarks>
        /// <param name="ulBodyId">
        /// IBody公開のid
        /// </param>
        /// <param name="callback">
        /// コールバック処理
        /// </param>
        internal void SetCallLadderStorageCommit(ulong ulBodyId, Entity.Managed.Base.ProjectInfo.Project.LadderStorageCommitCallBack callback)
        {
            // The body must be an ILdBody. Otherwise the 'as' cast gives null and the next call
            // throws a NullReferenceException.
            Entity.Managed.Base.ProjectInfo.Project.ILdBody ildBody = GetBodyElement(ulBodyId) as Entity.Managed.Base.ProjectInfo.Project.ILdBody;
            ildBody.SetCallLadderStorageCommit(callback);
        }

        /// <summary>IBody公開子要素のコールバックを解除する</summary>
        /// <remarks>
        /// コールバック処理を削除する
        /// </remarks>
        /// <param name="ulBodyId">
        /// IBody公開のid
        /// </param>
        /// <param name="callback">
        /// コールバック処理
        /// </param>
        internal void RemoveCallLadderStorageCommit(ulong ulBodyId, Entity.Managed.Base.ProjectInfo.Project.LadderStorageCommitCallBack callback)
        {
            // Removal is done by callback instance, so the caller must pass the same delegate that
            // was given to SetCallLadderStorageCommit.
            Entity.Managed.Base.ProjectInfo.Project.ILdBody ildBody = GetBodyElement(ulBodyId) as Entity.Managed.Base.ProjectInfo.Project.ILdBody;
            ildBody.RemoveCallLadderStorageCommit(callback);
        }

        /// <summary>
        /// ラダーエレメント取得
        /// </summary>
        private Entity.Managed.Base.User.WorkWindow.ILadder GetLadder()
        {
            // The Ladder element is looked up under the User root, not under RootName, and the
            // search runs again on every call. The [0] index throws when no Ladder element exists.
            return ((Entity.Managed.Framework.IElement)this.m_provider.FindRoot(PlatformAdapter.User)).FindDescendants
                (Entity.Managed.Base.User.WorkWindow.Types.Ladder)[0] as Entity.Managed.Base.User.WorkWindow.ILadder;
        }

        /// <summary>命令ボックスの表示モード設定します</summary>
        /// <remarks>
        /// 命令ボックスの表示モードをユーザ環境下に登録する
        /// </remarks>
        /// <param name="viewMode">InstructionEditDialogViewMode 命令ボックスの表示モード</param>
        internal void SetInstructionEditDialogViewMode(Entity.Managed.Base.User.WorkWindow.InstructionEditDialogViewMode viewMode)
        {
            // This and the setters and getters below forward directly to the Ladder element.
            // Exceptions from GetLadder reach the caller unchanged.
            GetLadder().SetInstructionEditDialogViewMode(viewMode);
        }

        ///<summary>命令ボックスの表示モードを返します</summary>
        ///<returns>命令ボックスの表示モードを返します</returns>
        internal Entity.Managed.Base.User.WorkWindow.InstructionEditDialogViewMode GetInstructionEditDialogViewMode()
        {
            return GetLadder().GetInstructionEditDialogViewMode();
        }

        ///<summary>命令ボックスの表示・非表示（拡張表示・標準表示）を設定します</summary>
        ///<param name="expanded">expanded 命令ボックスの表示・非表示（拡張表示・標準表示）。true：拡張表示、false：標準表示</param>
        internal void SetInstructionEditDialogExpanded(bool expanded)
        {
            GetLadder().SetInstructionEditDialogExpanded(expanded);
        }

        ///<summary>命令ボックスの表示・非表示（拡張表示・標準表示）を取得します</summary>
        ///<returns>命令ボックスの表示・非表示（拡張表示・標準表示）を返します。true：拡張表示、false：標準表示</returns>
        internal bool GetInstructionEditDialogExpanded()
        {
            return GetLadder().GetInstructionEditDialogExpanded();
        }

        ///<summary>引数入力ボックスの表示・非表示（拡張表示・標準表示）を設定します</summary>
        ///<param name="expanded">expanded 引数入力ボックスの表示・非表示（拡張表示・標準表示）。true：拡張表示、false：標準表示</param>
        internal void SetArgumentEditDialogExpanded(bool expanded)
        {
            GetLadder().SetArgumentEditDialogExpanded(expanded);
        }

        ///<summary>引数入力ボックスの表示・非表示（拡張表示・標準表示）を取得します</summary>
        ///<returns>引数入力ボックスの表示・非表示（拡張表示・標準表示）を返します。true：拡張表示、false：標準表示</returns>
        internal bool GetArgumentEditDialogExpanded()
        {
            return GetLadder().GetArgumentEditDialogExpanded();
        }

        ///<summary>ポインタ入力ボックスの表示・非表示（拡張表示・標準表示）を設定します</summary>
        ///<param name="expanded">expanded ポインタ入力ボックスの表示・非表示（拡張表示・標準表示）。true：拡張表示、false：標準表示</param>
        internal void SetPointerEditDialogExpanded(bool expanded)
        {
            GetLadder().SetPointerEditDialogExpanded(expanded);
        }

        ///<summary>ポインタ入力ボックスの表示・非表示（拡張表示・標準表示）を取得します</summary>
        ///<returns>ポインタ入力ボックスの表示・非表示（拡張表示・標準表示）を返します。true：拡張表示、false：標準表示</returns>
        internal bool GetPointerEditDialogExpanded()
        {
            return GetLadder().GetPointerEditDialogExpanded();
        }

        /// <summary>エキスパートモードの連続設定ボックスの表示状態を設定する</summary>
        /// <remarks>
        /// エキスパートモードの連続設定ボックスの表示状態を設定する
        /// </remarks>
        /// <param name="continueOnOff">表示状態</param>
        internal void SetExpertDialogContinue(bool continueOnOff)
        {
            GetLadder().SetExpertDialogContinue(continueOnOff);
        }

        /// <summary>エキスパートモードの連続設定ボックスの表示状態を返す</summary>
        /// <remarks>
        /// エキスパートモードの連続設定ボックスの表示状態を返す
        /// </remarks>
        /// <returns>連続設定ボックスの表示状態</returns>
        internal bool GetExpertDialogContinue()
        {
            return GetLadder().GetExpertDialogContinue();
        }

        /// <summary>
        /// 輸出コードの順を記憶する 
        /// </summary>
        /// <remarks>
        /// 輸出コードの順をユーザ情報として登録する
        /// </remarks>
        internal LinkedList<string> GetFavoriteInstructionList()
        {
            // The list comes straight from the Ladder element and is returned to the caller
            // without any change.
            return GetLadder().GetFavoriteInstructionList();
        }

        /// <summary>
        /// 輸出コードの順を設定する 
        /// </summary>
        /// <remarks>
        /// 輸出コードの順をユーザ情報として登録する
        /// </remarks>
        internal bool SetFavoriteInstructionList(LinkedList<string> lstFavorite)
        {
            // The boolean result from the Ladder element is passed back unchanged.
            return GetLadder().SetFavoriteInstructionList(lstFavorite);
        }

        /// <summary>
        /// Forwards to the Ladder element. A failed Ladder lookup throws here as well.
        /// </summary>
        internal bool GetHiddenDisableAutoResizeMsg()
        {
            return GetLadder().GetHiddenDisableAutoResizeMsg();
        }

        internal void SetHiddenDisableAutoResizeMsg(bool bFlg)
        {
            GetLadder().SetHiddenDisableAutoResizeMsg(bFlg);
        }
        internal Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlockDef
        GetFunctionBlockDef(string dataName)
        {
            // Function block definitions are always looked up under the Project root, whatever
            // RootName is.
            return FunctionBlockDatabase.GetDefStringArg(dataName, PlatformAdapter.Project);
        }

        internal Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionDef
        GetFunctionDef(string dataName)
        {
            // The first lookup also uses the Project root.
            Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionDef result =
                FunctionDatabase.GetDefStringArg(dataName, PlatformAdapter.Project);

            // The second lookup is done only when the first returned null and
            // CreateBuildInInstruction reports success. Otherwise the method returns null.
            if (result == null && CreateBuildInInstruction(dataName))
            {
                //コードが無い場合、
                //あらためて作成して再度コードを取得する
                result = FunctionDatabase.GetDefStringArg(dataName, PlatformAdapter.Project);
            }
            return result;
        }
    }
}
