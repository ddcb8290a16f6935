/*
 * Answers the project data operation proxies' calls from values that DataOperationEngine keeps per
 * handle, query name and arguments, instead of computing them here. Each method passes its own
 * nameof as the query and its key arguments in a fixed order. DataOperationAnswers.Query fetches
 * the stored value and checks its type, and Item reads several out values by position from one
 * object[]. Handles come from each proxy's native holder, and an empty holder stops the call with
 * an exception. The project-tree editing members always throw Gxw3NotImplementedException, and a
 * successful sample comment read registers its unit with the engine until InitSampleCommentCache
 * runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Project.Native.DataOperation;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;

// The C++/CLI source names this namespace in its usings; it holds nothing of its own.
namespace Mileria.GXW3.Controller.Project.Managed.DataOperationController
{
}

namespace Mileria.GXW3.Controller.Project.Managed.DataOperation
{
    /// <summary>
    /// What the native data operation engine answers the proxies (stubs/...Project.Native): the
    /// answer put under the query's name and arguments, a copy when it is a list or dictionary;
    /// a query with several out values reads them, in order, from one object[].
    /// </summary>
    internal static class DataOperationAnswers
    {
        /// <summary>
        /// Gives false and default(T) when the engine has no entry or the entry is not a T. The
        /// test is exact for value types, so an int stored for a ulong query counts as absent and
        /// GetDeviceRange would read 0. A stored null also fails the is test.
        /// </summary>
        internal static bool Query<T>(uint handle, string query, out T value, params object[] args)
        {
            object table;
            if (!DataOperationEngine.TryGet(handle, query, out table, args) || !(table is T))
            {
                value = default(T);
                return false;
            }
            value = Copy((T)table);
            return true;
        }

        /// <summary>
        /// Gives default(T) for a null array, an index past the end or a value of another type, so
        /// a short answer leaves the later outputs at 0, false or null.
        /// </summary>
        internal static T Item<T>(object[] values, int index)
        {
            return values != null && index < values.Length && values[index] is T ? Copy((T)values[index]) : default(T);
        }

        /// <summary>
        /// Lists and dictionaries are rebuilt through the constructor that takes the value, as in
        /// new List&lt;T&gt;(value), so callers can change the result without altering the stored
        /// answer. Arrays, strings and other values are returned as stored. A collection type
        /// without such a constructor makes Activator throw MissingMethodException.
        /// </summary>
        private static T Copy<T>(T value)
        {
            return value is ICollection && !(value is Array) ? (T)Activator.CreateInstance(value.GetType(), value) : value;
        }

        /// <summary>
        /// The engine's project-tree editing (creating, moving, renaming, deleting and zooming
        /// project data) is not in the stand-in: the native "not implemented" result.
        /// </summary>
        internal static System.Exception NotInEngine()
        {
            // The exception is returned, not thrown, so each caller's throw statement ends its
            // body and needs no out assignments.
            return new Gxw3NotImplementedException();
        }
    }

    public partial class DataOperationProxy
    {
        public DataOperationProxy()
        {
            // The holder starts as a fresh NativeDataOperationHandle, and Handle below checks it
            // on every query.
            _nativeDataOperationController = new NativeDataOperationHandle();
        }

        private uint Handle
        {
            get
            {
                // An empty holder throws Gxw3SystemException, so every member based on Query
                // throws, rather than returning false, when nothing is attached.
                if (IsEmpty())
                {
                    throw new Gxw3SystemException();
                }
                return _nativeDataOperationController.Handle;
            }
        }

        /// <summary>
        /// Binds DataOperationAnswers.Query to this proxy's handle; the caller's nameof is the
        /// query key.
        /// </summary>
        private bool Query<T>(string query, out T value, params object[] args)
        {
            return DataOperationAnswers.Query(Handle, query, out value, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetParameterDataGroupInfoByOption(string szUnitName, string szUnitKind, [MarshalAs(UnmanagedType.U1)] bool bForceHidden, out List<ST_PARAM_WNDINFO_GROUP> stGroupInfoList)
        {
            // The key is the unit name, the unit kind and bForceHidden, in that order. The out
            // list is never null: it is an empty list when nothing is stored.
            bool found = Query(nameof(GetParameterDataGroupInfoByOption), out stGroupInfoList, szUnitName, szUnitKind, bForceHidden);
            stGroupInfoList = stGroupInfoList ?? new List<ST_PARAM_WNDINFO_GROUP>();
            return found;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetParameterDataSimpleItemInfoByOption(string szUnitName, string szUnitKind, out List<ST_PARAM_WNDINFO_SIMPLE_ITEM> stSimpleItemList)
        {
            // Same rule as the group query, but keyed on the unit name and kind only.
            bool found = Query(nameof(GetParameterDataSimpleItemInfoByOption), out stSimpleItemList, szUnitName, szUnitKind);
            stSimpleItemList = stSimpleItemList ?? new List<ST_PARAM_WNDINFO_SIMPLE_ITEM>();
            return found;
        }

        /// <summary>The unit code of a unit name; empty when the engine knows none.</summary>
        public virtual string GetProfileUnitCode(string szUnitName)
        {
            string code;
            // A stored null fails the type test too, so the returned code is never null.
            return Query(nameof(GetProfileUnitCode), out code, szUnitName) ? code : string.Empty;
        }

        /// <summary>The number of points of a device; 0 when the engine knows none.</summary>
        public virtual ulong GetDeviceRange(string devName)
        {
            ulong range;
            // The found flag is not needed here: a miss leaves range at its default of 0.
            Query(nameof(GetDeviceRange), out range, devName);
            return range;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetNumOfIOAccessibleInfo(out ulong numOfIOAccessible, out ulong numOfRemoteIOAccessible, out ulong numOfTotalIOAccessible)
        {
            object[] values;
            // Takes no key arguments. The stored array holds the I/O, remote I/O and total counts
            // at indexes 0 to 2, and a shorter array leaves the rest at 0 while still returning
            // true.
            bool found = Query(nameof(GetNumOfIOAccessibleInfo), out values);
            numOfIOAccessible = DataOperationAnswers.Item<ulong>(values, 0);
            numOfRemoteIOAccessible = DataOperationAnswers.Item<ulong>(values, 1);
            numOfTotalIOAccessible = DataOperationAnswers.Item<ulong>(values, 2);
            return found;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSafetyMainUnit(string szUnitName)
        {
            bool answer;
            // True only when an answer exists and it is true; a missing entry reads as not a
            // safety unit.
            return Query(nameof(IsSafetyMainUnit), out answer, szUnitName) && answer;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSafetyExtensionUnit(string szUnitName)
        {
            bool answer;
            return Query(nameof(IsSafetyExtensionUnit), out answer, szUnitName) && answer;
        }

        /// <summary>Whether sample comments exist for the unit.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckSampleComment(string szUnitName)
        {
            bool answer;
            return Query(nameof(CheckSampleComment), out answer, szUnitName) && answer;
        }

        /// <summary>
        /// Reads the unit's sample comments at its address; the engine's answer is the success and
        /// the error message. A unit read is remembered until InitSampleCommentCache.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ReadSampleComment(string szUnitName, int unitAddr, int occupationPoints, Dictionary<int, string> languages, out string szErrorMessage, ref ProgressInfo progressInfo)
        {
            object[] values;
            // languages and progressInfo are not part of the key. The answer is {success,
            // message}, and the message is read even on a miss, which gives an empty message.
            bool found = Query(nameof(ReadSampleComment), out values, szUnitName, unitAddr, occupationPoints);
            bool read = found && DataOperationAnswers.Item<bool>(values, 0);
            szErrorMessage = DataOperationAnswers.Item<string>(values, 1) ?? string.Empty;
            // Only a successful read registers the unit with the engine; InitSampleCommentCache
            // clears these registrations.
            if (read)
            {
                DataOperationEngine.AddSampleCommentUnit(szUnitName);
            }
            return read;
        }

        public virtual void InitSampleCommentCache()
        {
            // Checks the holder directly because no handle is needed, but it still throws when
            // nothing is attached.
            if (IsEmpty())
            {
                throw new Gxw3SystemException();
            }
            DataOperationEngine.InitSampleCommentCache();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ReadMlibSlibProcessComment(Dictionary<int, string> languages, out string szErrorMessage)
        {
            object[] values;
            // Keyed by the method name alone. values[0] is the success flag and values[1] the
            // message, which is empty when absent.
            bool found = Query(nameof(ReadMlibSlibProcessComment), out values);
            szErrorMessage = DataOperationAnswers.Item<string>(values, 1) ?? string.Empty;
            return found && DataOperationAnswers.Item<bool>(values, 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CreateProgressDialog(ref ProgressInfo progressInfo)
        {
            // true opens the dialog and false, in UpdateProgressDialog, updates it; progressInfo
            // is only read, never written.
            return DataOperationEngine.ShowProgress(Handle, true, Shown(progressInfo));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool UpdateProgressDialog(ref ProgressInfo progressInfo)
        {
            return DataOperationEngine.ShowProgress(Handle, false, Shown(progressInfo));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CloseProgressDialog()
        {
            return DataOperationEngine.CloseProgress(Handle);
        }

        /// <summary>
        /// Flattens the progress in a fixed order: title, message, current and total progress, then
        /// current and total item count. A null info sends an empty array.
        /// </summary>
        private static object[] Shown(ProgressInfo info)
        {
            return info == null ? new object[0] : new object[] { info.szTitle, info.szMessage, info.uiCurrentProgress, info.uiTotalProgress, info.uiCurrentItemCount, info.uiTotalItemCount };
        }

        /// <summary>
        /// Generates an FB from the body: the engine's answer is the result, the FB's POU id and
        /// its instance name.
        /// </summary>
        public virtual Result GenerateFB(ulong bodyId, ref List<GenerateFBLocalLabelInfo> stGenerateFBData, out ulong fbPouId, out string fbInstanceName)
        {
            object[] values;
            // The answer is {Result, FB POU id, instance name}, keyed on bodyId. With no answer
            // the result is Result.Stop, and the outputs are 0 and an empty name.
            bool found = Query(nameof(GenerateFB), out values, bodyId);
            fbPouId = DataOperationAnswers.Item<ulong>(values, 1);
            fbInstanceName = DataOperationAnswers.Item<string>(values, 2) ?? string.Empty;
            return found ? DataOperationAnswers.Item<Result>(values, 0) : Result.Stop;
        }

        /// <summary>
        /// Each project-tree editing member throws before assigning any out or ref argument, so
        /// callers never see partial results.
        /// </summary>
        public virtual bool CreateData(ProjectDataProperties properties, string rootName, out ulong parentElementID, out List<ulong> elementIDs, ulong targetTreeViewID = 0) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool MoveData(ulong projectElementID, ulong destProjectElementID) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool CreateUserFolder(string rootName, ulong parentProgramFileID, string folderName) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool CheckFunctionResultType(string rootName, string dataType) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool CreateZoomData(ulong dataType, ref string dataName, ulong sfcId, bool silent) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool CreateZoomData(ProjectDataProperties properties, string rootName, ulong parentElementID, out List<ulong> elementIDs) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool CreateDiagramISTData(string rootName, string dataName, ulong parentElementId, out ulong createdElementId) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool RenameData(string afterName, ulong elementId) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool BackupDataForDiagramIST(string rootName, string dataName, string filePath, ulong parentElementId) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool RestoreDataForDiagramIST(string rootName, string dataName, string filePath, ulong parentElementId) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool CopyDataForDiagramIST(List<ulong> iSTElementIdList, ref List<byte> clipboardData) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool PasteDataForDiagramIST(ulong parentElementId, List<byte> clipboardData, List<string> pasteISTNameList) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool CopyZoom(List<ulong> zoomElementIdList, ref List<byte> clipboardData) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool PasteZoom(ulong parentElementId, List<byte> clipboardData, List<string> pasteNameList) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool CreateWorkSheet(string rootName, string dataName, ulong parentElementID, out ulong workSheetID) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool PreprocessForDeleteData(string rootName, List<ulong> selectedIDList) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool DeleteData(string rootName, List<ulong> selectedIDList, out List<ulong> selectIDList, bool bUpdateCompiledFlag) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool UnregistProgram(string rootName, List<ulong> elementIDList) { throw DataOperationAnswers.NotInEngine(); }
        public virtual bool CloseRelatedWindows(string rootName, ulong elementID) { throw DataOperationAnswers.NotInEngine(); }
    }

    public partial class BuildinLibInstructionControllerProxy
    {
        public BuildinLibInstructionControllerProxy()
        {
            // Starts with a NativeServiceHandle2 holder, which is read through Handle below.
            _nativeBuildinLibInstructionController = new NativeServiceHandle2();
        }

        private uint Handle
        {
            get
            {
                if (IsEmpty())
                {
                    // An empty holder is reported as code 2 through LocalTransferException before
                    // the handle is read.
                    LocalTransferException(2);
                }
                return _nativeBuildinLibInstructionController.Handle;
            }
        }

        /// <summary>
        /// Creates the built-in instruction's data: the engine's answer is its result code and
        /// the element id; a code the engine was not given is the native "not implemented".
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CreateBuildinInstructionDataByName(int iInstructionType, string szInstructionName, ref ulong lElementId, [MarshalAs(UnmanagedType.U1)] bool bSafety)
        {
            // The key is the instruction type, the instruction name and bSafety, in that order.
            return Created(nameof(CreateBuildinInstructionDataByName), ref lElementId, iInstructionType, szInstructionName, bSafety);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CreateBuildinInstructionDataById(int iInstructionId, ref ulong lElementId, [MarshalAs(UnmanagedType.U1)] bool bSafety)
        {
            return Created(nameof(CreateBuildinInstructionDataById), ref lElementId, iInstructionId, bSafety);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckInstructionPouElement(int iInstructionType, string szInstructionName)
        {
            bool answer;
            // True only when the engine holds a true answer for this type and name.
            return DataOperationAnswers.Query(Handle, nameof(CheckInstructionPouElement), out answer, iInstructionType, szInstructionName) && answer;
        }

        private bool Created(string query, ref ulong lElementId, params object[] args)
        {
            object[] values;
            // With no answer the code is 4. The code must be stored as an int, because any other
            // type reads as 0 and counts as success.
            int code = DataOperationAnswers.Query(Handle, query, out values, args) ? DataOperationAnswers.Item<int>(values, 0) : 4;
            // Every code, 0 included, goes through LocalTransferException before the result is
            // decided.
            LocalTransferException(code);
            if (code != 0)
            {
                return false;
            }
            // Example: the answer {0, 123UL} sets lElementId to 123 and returns true. If
            // LocalTransferException returns for {3}, the result is false and lElementId is left
            // unchanged.
            lElementId = DataOperationAnswers.Item<ulong>(values, 1);
            return true;
        }
    }

    public partial class SecurityControllerProxy
    {
        public SecurityControllerProxy()
        {
            // The holder starts as a NativeServiceHandle, which the member below checks directly.
            _nativeDataOperationController = new NativeServiceHandle();
        }

        /// <summary>The engine's result code for the memory card data folder's password.</summary>
        public virtual uint AdministerMemCardFilePassword(string szMemCardDataFolderPass)
        {
            if (IsEmpty())
            {
                throw new Gxw3SystemException();
            }
            uint code;
            // A missing answer, or one that is not a uint, throws Gxw3NotImplementedException
            // instead of returning a code.
            if (!DataOperationAnswers.Query(_nativeDataOperationController.Handle, nameof(AdministerMemCardFilePassword), out code, szMemCardDataFolderPass))
            {
                throw DataOperationAnswers.NotInEngine();
            }
            return code;
        }
    }
}
