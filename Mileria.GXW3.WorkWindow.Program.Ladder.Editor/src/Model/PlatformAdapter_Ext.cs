/*
 * Connects the ladder editor to the project model, the service bus controllers and a modal dialog
 * for undefined labels. Element lookups and callback subscriptions go through the shared
 * m_provider and m_signalHandler fields, so a slot id returned by a Set… method is what the
 * matching Remove… or Disconnect… method later takes. Jumps and device-comment reads and writes
 * get a fresh controller from a new ServiceProvider on every call. CPU-series checks go through
 * m_checker, and program numbers through m_CpuProgramSetting. Most lookup failures are rethrown as
 * LDSystemException with an error code; a few are swallowed, or end in a false or 0 result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Grid;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;

using Lang = Mileria.GXW3.Domain.Managed.Lang;
using UnDefinedLabelDialog = Mileria.GXW3.Dialog.Label.UnDefineLabel.UnDefinedLabelSetDlg;
using TransLang = Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// Adapter class for platform.
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        #region Common

        /// <summary>
        ///  コントローラが無い場合、ここで表示メソッド、値設定メソッドを実装する
        /// </summary>
        /// <param name="pouId">POUId</param>
        /// <param name="labelName"></param>
        /// <param name="domainType"></param>
        /// <returns>選択されたボタンの種類</returns>
        internal DialogResult ShowUnDefinedLabelDlgForNopTmp(ulong pouId, string labelName, Lang.DataType domainType, bool isFunFbPou)
        {
            // Stays OK only until ShowDialog returns; if any earlier step throws, no result is
            // returned at all.
            var result = DialogResult.OK;

            try
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting multiCommentSetting
                    = GetMultiCommentSetting();
                // The dialog needs the visible comment number, so a missing multi-comment setting
                // ends the call with an environment error before any window is created.
                if (null == multiCommentSetting)
                {
                    throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.Environment_Error);
                }
                // The int is cast to UInt64 because the dialog constructor takes its visible
                // comment number in that type.
                int visibleNo = multiCommentSetting.GetVisibleNo();

                // The using block disposes the dialog once ShowDialog returns, so the dialog's
                // fields must not be read after this block.
                using (UnDefinedLabelDialog uDialog =
                    new UnDefinedLabelDialog(pouId, labelName, domainType, (UInt64)visibleNo))
                {
                    // Must run before ShowDialog, because it prepares the dialog's controls for
                    // this call path and takes the POU kind flag from the caller.
                    uDialog.InitializeComponentForNopTmp(isFunFbPou);
                    // CenterParent centers the modal dialog over its owner; ShowDialog with no
                    // argument uses the currently active window as that owner.
                    uDialog.StartPosition = FormStartPosition.CenterParent;

                    // UnDefineLabel Dialog Show
                    result = uDialog.ShowDialog();
                }
            }
            catch (System.OutOfMemoryException)
            {
                // Out-of-memory is reported with its own error code instead of being passed up as
                // the raw runtime exception.
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch (Gxw3Exception)
            {
                // Only Gxw3Exception is mapped to an environment error here; exceptions of other
                // types leave this method unchanged.
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.Environment_Error);
            }
            return result;
        }

        /// <summary>
        ///  触らないメソッド
        /// </summary>
        /// <param name="pouId"></param>
        /// <param name="labelName"></param>
        /// <param name="arg"></param>
        /// <param name="openLabelEditor"></param>
        /// <param name="openLabelJumpInfo"></param>
        /// <returns></returns>
        internal DialogResult ShowUnDefinedLabelDlg(ulong pouId,
                                                            string labelName,
                                                            MilArgSpec arg,
                                                            ref bool openLabelEditor,
                                                            ref string openLabelJumpInfo,
                                                            string labelComment = "")
        {
            // if コントローラがあるとき
            return ShowUnDefinedLabelDlg(pouId, labelName, 
                                            MilArgSpecToDomainType(arg),
                                            ref openLabelEditor, 
                                            ref openLabelJumpInfo, 
                                            labelComment);
        }

        /// <summary>
        /// MilArgSpecデータをDomainTypeに返還
        /// </summary>
        /// <param name="arg"></param>
        /// <returns>データタイプ</returns>
        /// <remarks>
        /// UnDefinedLabelDlgを呼ぶ専用メソッド
        /// </remarks>
        public Lang.DataType MilArgSpecToDomainType(MilArgSpec arg)
        {
            // The table is rebuilt on every call. Adding a key that is already present makes
            // Dictionary.Add throw ArgumentException, so each VariableType may appear only once
            // below.
            Dictionary<Lang.VariableType, Lang.DataType> kvp = new Dictionary<Lang.VariableType, Lang.DataType>();
            kvp.Add(Lang.VariableType.BOOL, Lang.DataType.BIT);
            kvp.Add(Lang.VariableType.INT, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.DINT, Lang.DataType.VarType_Dint);
            kvp.Add(Lang.VariableType.WORD, Lang.DataType.VarType_Word);
            kvp.Add(Lang.VariableType.DWORD, Lang.DataType.VarType_Dword);
            kvp.Add(Lang.VariableType.REAL, Lang.DataType.VarType_Real);
            kvp.Add(Lang.VariableType.LREAL, Lang.DataType.VarType_Lreal);
            kvp.Add(Lang.VariableType.TIME, Lang.DataType.VarType_Time);
            kvp.Add(Lang.VariableType.TIMER, Lang.DataType.VarType_Timer);
            kvp.Add(Lang.VariableType.COUNTER, Lang.DataType.VarType_Counter);
            kvp.Add(Lang.VariableType.LONGTIMER, Lang.DataType.VarType_Ltimer);
            kvp.Add(Lang.VariableType.RETENTIVETIMER, Lang.DataType.VarType_RetentiveTimer);
            kvp.Add(Lang.VariableType.LONGRETENTIVETIMER, Lang.DataType.VarType_LretentiveTimer);
            kvp.Add(Lang.VariableType.LONGCOUNTER, Lang.DataType.VarType_Lcounter);
            kvp.Add(Lang.VariableType.WSTRING, Lang.DataType.VarType_WString);
            kvp.Add(Lang.VariableType.POINTER, Lang.DataType.VarType_Pointer);
            kvp.Add(Lang.VariableType.STRING, Lang.DataType.VarType_String);

            // Generic parameter kinds fold onto one concrete type. Boolean-like kinds give BIT;
            // 16-bit kinds give Int, or Word when unsigned; 32-bit kinds give Dint or Dword; real
            // kinds give Real or Lreal by width.
            kvp.Add(Lang.VariableType.ANY, Lang.DataType.BIT);
            kvp.Add(Lang.VariableType.ANY_BOOL, Lang.DataType.BIT);
            kvp.Add(Lang.VariableType.ANY_NUM, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY_TIME, Lang.DataType.VarType_Time);
            kvp.Add(Lang.VariableType.ANY_DATE, Lang.DataType.VarType_Time);
            kvp.Add(Lang.VariableType.ANY_TIMER, Lang.DataType.VarType_Timer);
            kvp.Add(Lang.VariableType.ANY_INT, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY_SINT, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY_DEVICE, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY_ELEMENTARY, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY_BIT_DEVICE, Lang.DataType.BIT);
            kvp.Add(Lang.VariableType.ANY16, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY16_S, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY16_U, Lang.DataType.VarType_Word);
            kvp.Add(Lang.VariableType.ANY_REAL, Lang.DataType.VarType_Real);
            kvp.Add(Lang.VariableType.ANYREAL_64, Lang.DataType.VarType_Lreal);
            kvp.Add(Lang.VariableType.ANYREAL_32, Lang.DataType.VarType_Real);
            kvp.Add(Lang.VariableType.ANY_BIT, Lang.DataType.BIT);
            kvp.Add(Lang.VariableType.ANY_NUM_16, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY_INT_16, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY_SINT_16, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY_BIT_16, Lang.DataType.VarType_Word);
            kvp.Add(Lang.VariableType.ANY_DINT_32, Lang.DataType.VarType_Dint);
            kvp.Add(Lang.VariableType.ANY_NUM_32, Lang.DataType.VarType_Dint);
            kvp.Add(Lang.VariableType.ANY_BIT_32, Lang.DataType.VarType_Dword);

            // Array kinds map to the type of one element, so the dialog offers an element type
            // rather than an array type.
            kvp.Add(Lang.VariableType.ANY16_ARRAY, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY16_S_ARRAY, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY16_U_ARRAY, Lang.DataType.VarType_Word);
            kvp.Add(Lang.VariableType.ANY32_ARRAY, Lang.DataType.VarType_Dint);
            kvp.Add(Lang.VariableType.ANY32_S_ARRAY, Lang.DataType.VarType_Dint);
            kvp.Add(Lang.VariableType.ANY32_U_ARRAY, Lang.DataType.VarType_Dword);
            kvp.Add(Lang.VariableType.ANY_REAL_ARRAY, Lang.DataType.VarType_Real);
            kvp.Add(Lang.VariableType.ANY_REAL_32_ARRAY, Lang.DataType.VarType_Real);
            kvp.Add(Lang.VariableType.ANY_REAL_64_ARRAY, Lang.DataType.VarType_Lreal);
            kvp.Add(Lang.VariableType.ANY_TIME_ARRAY, Lang.DataType.VarType_Time);
            kvp.Add(Lang.VariableType.ANY_DATE_ARRAY, Lang.DataType.VarType_Time);
            kvp.Add(Lang.VariableType.ANY_TIMER_ARRAY, Lang.DataType.VarType_Timer);
            kvp.Add(Lang.VariableType.ANY_BOOL_ARRAY, Lang.DataType.BIT);

            // The two remaining generic kinds both default to a 16-bit signed integer.
            kvp.Add(Lang.VariableType.AnyLabel, Lang.DataType.VarType_Int);
            kvp.Add(Lang.VariableType.ANY_LOCAL_DEVICE, Lang.DataType.VarType_Int);

            Lang.DataType defaultType = Lang.DataType.BIT;
            // A VariableType that is not in the table falls back to BIT. For example, an arg whose
            // Type is missing above returns BIT, while ANY16_U returns VarType_Word.
            if (!kvp.TryGetValue(arg.Type, out defaultType))
            {
                defaultType = Lang.DataType.BIT;
            }
            return defaultType;
        }
        #endregion


        #region Jump

        /// <summary>
        /// Builds a jump target from a ladder body id, block id and grid position, then hands it to
        /// the jump controller as its translated form.
        /// </summary>
        internal void Jump(ulong ldBodyId, Lang.Id blockId, GridPos gridPos)
        {
            // server domain access
            Mileria.GXW3.Controller.Action.Managed.IJumpAction jumpCtrl = null;
            // The controller is looked up through a new ServiceProvider on each call instead of
            // being cached on the adapter.
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new ServiceBus.Managed.ServiceProvider();
            serviceProvider.ProvideService<Mileria.GXW3.Controller.Action.Managed.IJumpAction>(out jumpCtrl);

            // When no jump controller is registered, the request is dropped silently and the
            // caller gets no sign of it.
            if (jumpCtrl != null)
            {
                try
                {
                    jumpCtrl.Jump(TransLang.Ladder.JumpInfoTransrator.ToJumpInfo(ldBodyId, blockId, gridPos));
                }
                catch (System.OutOfMemoryException)
                {
                    // Out-of-memory passes through untouched so that it is not hidden behind a
                    // generic error code.
                    throw;
                }
                catch
                {
                    // Every other failure, whether in the translator or in the controller, becomes
                    // an environment error.
                    throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.Environment_Error);
                }
            }
        }

        /// <summary>
        /// Same flow as Jump, but the caller passes a jump info string that is already built, so no
        /// translation step takes place.
        /// </summary>
        internal void JumpRequestToJumpController(string JumpInfo)
        {
            // server domain access
            Mileria.GXW3.Controller.Action.Managed.IJumpAction jumpCtrl = null;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new ServiceBus.Managed.ServiceProvider();
            serviceProvider.ProvideService<Mileria.GXW3.Controller.Action.Managed.IJumpAction>(out jumpCtrl);

            if (jumpCtrl != null)
            {
                try
                {
                    jumpCtrl.Jump(JumpInfo);
                }
                catch (System.OutOfMemoryException)
                {
                    throw;
                }
                catch
                {
                    throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.Environment_Error);
                }
            }
        }

        /// <summary>
        /// Fills and returns a new string dictionary from the tree-view ladder body; exceptions
        /// from the translation or from PopJumpInfo are not translated here.
        /// </summary>
        internal Dictionary<string, string> GetJumpInfo(ulong ldBodyId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ILdBody ldBody = TranslateProjectToTreeView(ldBodyId);
            Dictionary<string, string> jumpInfoDictionary = new Dictionary<string, string>();
            // PopJumpInfo writes into the dictionary passed to it; the method returns that
            // dictionary whether or not entries were added.
            ldBody.PopJumpInfo(jumpInfoDictionary);

            return jumpInfoDictionary;
        }
        #endregion


        #region Element getter

        /// <summary>
        /// Subscribes a callback to Updated events on one element and returns the slot id that the
        /// caller must keep to disconnect later.
        /// </summary>
        internal UInt64 SetElementConnect(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack,
            UInt64 elementId)
        {
            try
            {
                IElement element = m_provider.FindElement(elementId);
                // The slot binds the callback to an event kind and an object type; Connect then
                // attaches it to the chosen element.
                ISlot slot = m_signalHandler.CreateSlot(callBack, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.Element);

                return element.Connect(slot);
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException, for example from a null element, is reported as a
                // programming error because the caller passed an id that should exist.
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Disconnect specified callback function from folder element.
        /// </summary>
        /// <param name="slotId">slot id</param>
        /// <param name="types">types of object which set connection</param>
        internal void RemoveCallBackFromFolder(UInt64 slotId, UInt32 types)
        {
            try
            {
                // The folder is the first element of the requested types under the project root;
                // the same lookup is used when the callback is set.
                IElement[] targets = GetElementByRoot(RootName, types);
                
                // Every failure, including an empty result or an unknown slot id, is ignored, so
                // removing a callback never throws to the caller.
                targets[0].Disconnect(slotId);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Set callback function for FolderElementAdded event.
        /// </summary>
        /// <returns>slot id</returns>
        /// <remarks>this function must call in constructor.</remarks>
        internal UInt64 SetCallbackElementAdded(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack, UInt32 types)
        {
            try
            {
                // Only the first matching folder receives the slot, even when several elements of
                // the requested types exist.
                IElement[] targets = GetElementByRoot(RootName, types);

                ISlot slot
                        = m_signalHandler.CreateSlot(callBack,
                        Events.Created,
                        Mileria.GXW3.Entity.Managed.Base.Types.Element);

                // The returned id is the handle that must later go to RemoveCallBackFromFolder
                // with the same types value.
                return targets[0].Connect(slot);
            }
            catch (NullReferenceException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (IndexOutOfRangeException)
            {
                // An empty lookup result makes targets[0] throw, and that is reported as a
                // programming error, like a null element.
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Set callback function for FolderElementDeleted event.
        /// </summary>
        /// <returns>slot id</returns>
        /// <remarks>this function must call in constructor.</remarks>
        internal UInt64 SetCallbackElementDelete(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack, UInt32 types, Events EventType = Events.Deleted )
        {
            try
            {
                IElement[] targets = GetElementByRoot(RootName, types);

                // EventType defaults to Deleted but can be set by the caller, so this method can
                // subscribe to any event on the folder.
                ISlot slot
                    = m_signalHandler.CreateSlot(callBack,
                        EventType,
                    Mileria.GXW3.Entity.Managed.Base.Types.Element);

                return targets[0].Connect(slot);
            }
            catch (NullReferenceException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (IndexOutOfRangeException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Set a callback function of the color font.
        /// </summary>
        /// <param name="callBack">callback function</param>
        /// <returns>slot id</returns>
        internal UInt64 SetColorFontConnect(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack)
        {
            try
            {
                ColorFontData user = new ColorFontData();
                // The color font element is the first ColorFontInfo descendant of the user root.
                IElement[] results = m_provider.FindRoot(User).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo);

                // Goes through SetElementConnect, so the callback fires on Updated events of that
                // element. If no descendant is found, the IndexOutOfRangeException is not
                // translated here and reaches the caller unchanged.
                return SetElementConnect(callBack, results[0].Id);
            }
            catch (NullReferenceException)
            {
                // Only null references are mapped to a programming error in this method.
                throw new Exception.LDSystemException(
                    Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Remove a callback function of the color font.
        /// </summary>
        /// <param name="slotId">slot id</param>
        internal void RemoveColorFontConnect(UInt64 slotId)
        {
            try
            {
                ColorFontData user = new ColorFontData();
                IElement[] results = m_provider.FindRoot(User).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo);

                // The element lookup must match the one made in SetColorFontConnect so that the
                // slot is removed from the element it was attached to; a null reference along the
                // way is swallowed.
                RemoveElementConnect(slotId, results[0].Id);
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Sets id to 0 first, so a caller that gets false still sees a defined value.
        /// </summary>
        internal bool GetConvertDataId(out UInt64 id)
        {
            id = 0;
            try
            {
                IElement[] parent
                    = GetElementByRoot(RootName, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ConvertData);

                // An empty result means the project has no ConvertData element; that is reported
                // as false, not as an error.
                if (0 == parent.Length)
                {
                    return false;
                }
                else
                {
                    id = parent[0].Id;
                    return true;
                }

            }
            catch (NullReferenceException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (IndexOutOfRangeException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Returns the id of the first LocalLabel child of the POU that owns the ladder body.
        /// </summary>
        internal UInt64 GetLocalLabelId(ulong ldBodyId)
        {
            try
            {
                // If the body's parent is not an IPou, the as-cast yields null and the next call
                // throws, which becomes a programming error.
                IPou iPouElement = GetParentPouElement(ldBodyId);
                IElement[] results = iPouElement.FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);

                return results[0].Id;
            }
            catch (NullReferenceException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (IndexOutOfRangeException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Same pattern as GetConvertDataId: 0 and false when no GlobalDeviceComment element
        /// exists, otherwise the first one's id and true.
        /// </summary>
        internal bool GetGlobalDeviceCommentId(out UInt64 globalDeviceCommentId)
        {
            globalDeviceCommentId = 0;
            try
            {
                IElement[] parent
                    = GetElementByRoot(RootName, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalDeviceComment);

                if (0 == parent.Length)
                {
                    return false;
                }
                else
                {
                    globalDeviceCommentId = parent[0].Id;
                    return true;
                }
            }
            catch (NullReferenceException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (IndexOutOfRangeException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        internal bool GetLocalDeviceCommentIdArray(
            ulong ldBodyId,
            out UInt64[] localDeviceCommentIdArray)
        {
            localDeviceCommentIdArray = null;
            try
            {
                // Exceptions from this call reach the caller, and a NullReferenceException from it
                // is translated by the handlers below.
                GetProgramNameByBodyId(ldBodyId);

                IElement[] parents = GetElementByRoot(RootName, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceCommentDataFolder);

                // The first DeviceCommentDataFolder under the root is searched; if there is none,
                // parents[0] throws and that becomes a programming error.
                IElement[] localDeviceCommentArray
                    = parents[0].FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalDeviceComment);

                // A null child list gives false and leaves the out array null; an empty list gives
                // true and an empty array.
                if (null == localDeviceCommentArray)
                {
                    return false;
                }
                else
                {
                    // The ids are copied in the order FindChildren returns the elements.
                    localDeviceCommentIdArray = new UInt64[localDeviceCommentArray.Length];
                    for(int i = 0; i < localDeviceCommentArray.Length; i++)
                    {
                        localDeviceCommentIdArray[i] = localDeviceCommentArray[i].Id;
                    }
                    return true;
                }
            }
            catch(NullReferenceException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch(IndexOutOfRangeException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Follows the same lookup as GetLocalDeviceCommentIdArray but collects each element's Name
        /// instead of its Id.
        /// </summary>
        internal bool GetLocalDeviceCommentNameArray(
            ulong ldBodyId,
            out string[] localDeviceCommentNameArray)
        {
            localDeviceCommentNameArray = null;
            try
            {
                GetProgramNameByBodyId(ldBodyId);

                IElement[] parents = GetElementByRoot(RootName, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceCommentDataFolder);

                IElement[] localDeviceCommentArray
                    = parents[0].FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalDeviceComment);

                if (null == localDeviceCommentArray)
                {
                    return false;
                }
                else
                {
                    localDeviceCommentNameArray = new string[localDeviceCommentArray.Length];
                    for(int i = 0; i < localDeviceCommentArray.Length; i++)
                    {
                        localDeviceCommentNameArray[i] = localDeviceCommentArray[i].Name;
                    }
                    return true;
                }
            }
            catch (NullReferenceException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (IndexOutOfRangeException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Reads the PC series from the one Project element under the root.
        /// </summary>
        internal int GetCpuSeries()
        {
            IElement[] parent
                    = GetElementByRoot(RootName, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);

            // Anything other than exactly one Project element, whether none or several, is treated
            // as an environment error.
            if (1 != parent.Length)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.Environment_Error);
            }

            // If that element is not an IProject, the as-cast yields null and reading PCSeries
            // throws a NullReferenceException, which is not translated here.
            return (parent[0] as IProject).PCSeries;
        }
        #endregion


        #region Device comment

        /// <summary>
        /// Collects every comment the controller returns for the device string, scoped by the POU
        /// that owns the ladder body.
        /// </summary>
        internal List<string> GetDeviceCommentList(ulong ldBodyId, string devicestring)
        {
            Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.IDeviceCommentReferDataController DevCommRef = null;

            // Get deviceComment
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new ServiceBus.Managed.ServiceProvider();
            // The controller reference is used without a null check, so a missing service shows up
            // as a NullReferenceException from the call below.
            serviceProvider.ProvideService<Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.IDeviceCommentReferDataController>(out DevCommRef);
            uint totalNum = 0;
            List<string> deviceCommentList = new List<string>();
            try
            {
                DevCommRef.GetAllDeviceComment(GetParentPouId(ldBodyId), devicestring, deviceCommentList, out totalNum);
            }
            catch (Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.DeviceCommentApplicationException)
            {
                // A controller application error returns the list as it stands, which may be empty
                // or partly filled; the total count is discarded.
                return deviceCommentList;
            }
            return deviceCommentList;
        }


        /// <summary>
        /// Writes the given comments for the device string into the owning POU through the same
        /// controller.
        /// </summary>
        internal void SetDevceCommentList(ulong ldBodyId, string devicestring, 
                                            List<string> deviceCommentList)
        {
            Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.IDeviceCommentReferDataController DevCommRef = null;

            // Set deviceComment
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new ServiceBus.Managed.ServiceProvider();
            serviceProvider.ProvideService<Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.IDeviceCommentReferDataController>(out DevCommRef);
            uint totalNum = 0;
            try
            {
                DevCommRef.SetAllDeviceComment(GetParentPouId(ldBodyId),devicestring, deviceCommentList, out totalNum);
            }
            catch (Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.DeviceCommentApplicationException)
            {
                // A controller application error ends the call quietly, so the caller cannot tell
                // whether the write took effect.
                return;
            }
        }
        #endregion


        #region PCParameter

        /// <summary>
        /// Returns 0 with no lookup, so callers always get 0 from here.
        /// </summary>
        internal UInt64 GetPCParameterId()
        {
            return 0;
        }

        /// <summary>
        /// Set a callback function of the PC parameter (not supported).
        /// </summary>
        /// <param name="callback">callback function</param>
        /// <returns>always 0</returns>
        internal UInt64 SetPCParameterConnect(Mileria.GXW3.Entity.Managed.Framework.CallBack callback)
        {
            return 0;
        }

        /// <summary>
        /// Remove a callback function of the PC parameter (not supported).
        /// </summary>
        /// <param name="pcparameterSlotId">slot id</param>
        internal void RemovePCParameterConnect(UInt64 pcparameterSlotId)
        {
        }

        /// <summary>
        /// Get the CPU Program Setting No.
        /// </summary>
        /// <param name="ldBodyId">Id of a ladder body</param>
        /// <returns>PC parameter number</returns>
        private UInt32 GetPcParameterNo(ulong ldBodyId)
        {
            UInt32 pcParameterNo = 0;
            // The program setting must have been prepared beforehand; without it this is a
            // programming error.
            if (null != m_CpuProgramSetting)
            {
                string programName = GetProgramNameByBodyId(ldBodyId);

                // The program name derived from the ladder body is the key that GetProgramNo uses
                // to find the number.
                m_CpuProgramSetting.GetProgramNo(programName, out pcParameterNo);
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            return pcParameterNo;
        }

        /// <summary>
        /// Check PC series.
        /// </summary>
        /// <param name="pcSeries"></param>
        /// <returns>error code.</returns>
        internal int CheckPCSeries(int pcSeries)
        {
            // Without a checker, the series is treated as acceptable and 0 is returned.
            if (null == m_checker)
            {
                return 0;
            }
            Mileria.GXW3.Controller.Checker.Managed.CheckResults checkResults;
            // An empty result list means no error; otherwise only the first error code is
            // reported.
            m_checker.CheckPCSeries(pcSeries, out checkResults);    
        
            // Check error.
            if (0 == checkResults.GetSize())
            {
                return 0;
            }
            else
            {
                return checkResults.GetErrorCode(0);
            }
        }
        
        /// <summary>
        /// Checks whether the PLC type may change between the given series and the project's
        /// current series; 0 means allowed.
        /// </summary>
        internal int CanChangePlcTypePCSeries(int pcSeries)
        {
            if (null == m_checker)
            {
                return 0;
            }
            Mileria.GXW3.Controller.Checker.Managed.CheckResults checkResults;
            // Checks the direction from the given series to the current one first.
            m_checker.CanChangePlcTypePCSeries(pcSeries, GetCpuSeries() ,out checkResults);
            if (0 < checkResults.GetSize())
            {
                // Runs only if the first check failed, this time with the arguments swapped. For
                // example, if the forward check reports an error but the reverse check reports
                // none, 0 is returned.
                m_checker.CanChangePlcTypePCSeries(GetCpuSeries(), pcSeries, out checkResults);
                if (0 < checkResults.GetSize())
                {
                    // The change is refused only when both directions report errors, and then the
                    // reverse check's first code is returned.
                    return checkResults.GetErrorCode(0);
                }
            }
            return 0;
        }
        
        #endregion


        #region DeviceComment

        /// <summary>
        /// Is there a DeviceComment file.
        /// </summary>
        /// <param name="ldBodyId">Id of a ladder body</param>
        /// <returns>true : exist, false : no exist</returns>
        /// <remarks>Maybe not use this function.</remarks>
        internal bool IsExistDeviceCommentElement(ulong ldBodyId)
        {
            // Detects whether device comment data exists by querying one fixed device and looking
            // at the failure mode.
            Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.IDeviceCommentReferDataController DevCommRef = null;

            // Get comment
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new ServiceBus.Managed.ServiceProvider();
            serviceProvider.ProvideService<Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.IDeviceCommentReferDataController>(out DevCommRef);
            try
            {
                string deviceComment;
                UInt32 numOfDeviceComment;
                // The comment text and count are discarded; only whether the call throws matters.
                DevCommRef.GetDeviceComment(ldBodyId, "X0", out deviceComment, out numOfDeviceComment);
            }
            catch (Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.DeviceCommentApplicationException ace)
            {
                // Only an ApplicationError code means no comment data. Other codes of this
                // exception fall through to true, and exceptions of other types reach the caller.
                if (Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.ResultCode.ApplicationError == ace.Code)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Is it possible to register comments.
        /// </summary>
        /// <param name="deviceName">the device for a search</param>
        /// <returns>true : possible, false : impossible</returns>
        internal bool IsCanRegComment(ulong pouId, string deviceName)
        {
            try
            {
                // When assigned-device referencing is on, a global label name is first replaced by
                // the device assigned to it, so comments are looked up for that device.
                if (IsReferenceAssinedDeviceComment())
                {
                    deviceName = GetAssingedDeviceForGlobalLabel(pouId, deviceName);
                }

                // Names that are not devices, such as labels with no assigned device, may always
                // take a comment.
                if (!IsDevice(deviceName))
                {
                    return true;
                }

                // search for comments
                Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.IDeviceCommentReferDataController DevCommRef = null;

                // Get comment
                Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new ServiceBus.Managed.ServiceProvider();
                serviceProvider.ProvideService<Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.IDeviceCommentReferDataController>(out DevCommRef);

                string deviceComment = string.Empty;
                UInt32 numOfDeviceComment = 0;
                DevCommRef.GetDeviceComment(
                    pouId
                    , deviceName
                    , out deviceComment
                    , out numOfDeviceComment
                    );
                // A device with no registered comment returns false, so here a true result means
                // the controller reported at least one comment.
                if (0 == numOfDeviceComment)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                // Any failure, including a missing controller, reports that registration is not
                // possible.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Get IPou element which is parent of LdBody.
        /// </summary>
        /// <param name="ldBodyId">id of LdBody</param>
        /// <returns>IPou element</returns>
        public IPou GetParentPouElement(ulong ldBodyId)
        {
            // Returns null when the body's parent is not an IPou; when FindElement gives null for
            // the id, the property access throws a NullReferenceException instead.
            return (m_provider.FindElement(ldBodyId).Parent as IPou);
        }

        #region SystemStatus

        /// <summary>
        /// システム状態変更通知
        /// </summary>
        /// <param name="callBack">成功時のコールバック</param>
        /// <returns>コールバック登録ID</returns>
        internal UInt64 SetSystemStasusCallback(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack)
        {
            ISystemStatus systemSts = GetSystemSutatus();
            if(null == systemSts)
            {
                // 0 is returned as the slot id when there is no system status element, meaning no
                // callback was connected.
                return (0);
            }

           // The callback is attached to Updated events of the system status element through
           // SetElementConnect.
           return SetElementConnect(callBack, systemSts.Id);
        }

        /// <summary>
        /// システム状態変更通知の解除
        /// </summary>
        /// <param name="ulSlotId">コールバック登録ID</param>
        /// <returns>slot id</returns>
        internal UInt64 DisconnectSystemStasusCallback(UInt64 ulSlotId)
        {
            UInt64 ulRet = 0;
            // FW DLL終了後の場合は処理スキップ
            if (!m_provider.IsAliveFrameworkHandle())
            {
                return ulRet;
            }

            // Checked after the framework handle test, so no status lookup takes place once the
            // handle is gone.
            ISystemStatus systemSts = GetSystemSutatus();
            if (null == systemSts)
            {
                return (ulRet);
            }
            // Disconnect reports success as a bool; the value returned by this method is 0 on both
            // outcomes.
            if(systemSts.Disconnect(ulSlotId))
            {
                ulRet = 0;
            }
            return ulRet;
        }
        #endregion
    }
}
