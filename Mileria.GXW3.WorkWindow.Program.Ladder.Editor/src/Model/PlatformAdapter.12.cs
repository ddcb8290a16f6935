/*
 * Reads and updates project-tree elements for the ladder editor through the shared m_provider
 * lookup. It finds system-info singletons, connects callbacks to global labels and to function and
 * function-block units, walks from a ladder body up to its parent or program file, and stores
 * per-body display settings. A second group mirrors each ladder body into a tree-view model
 * through the project-to-tree-view bridge, creating, renaming and deleting statement nodes and
 * registering each new pairing there. Slot ids collected by the callback setters live in a
 * caller-owned dictionary that must later be passed to RemoveALLCallBack. Failed lookups mostly
 * surface as LDSystemException, while some getters return null, 0, false or an empty string.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using CircuitElementArg = Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementArg;
using CircuitElementVariableArg = Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg;
using IProjectAndTreeViewBridge = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using ProjectTypesWF = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using System;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter : IDisposable
    {
        /// <summary>
        /// Returns null in three cases: the SystemInfo root is absent, no SystemStatus descendant
        /// exists, or the first one found is not an ISystemStatus. Only index 0 is examined, so a
        /// matching element later in the array is ignored.
        /// </summary>
        private ISystemStatus GetSystemSutatus()
        {
            IRoot root = m_provider.FindRoot(SystemInfo);
            if (root == null)
            {
                return null;
            }
            IElement[] arrSystemStatus = root.FindDescendants(SystemInfoTypes.SystemStatus);
            if (arrSystemStatus.Length == 0
                || !(arrSystemStatus[0] is ISystemStatus))
            {
                return null;
            }
            else
            {
                return arrSystemStatus[0] as ISystemStatus;
            }
        }

        /// <summary>
        /// Unlike GetSystemSutatus, a missing or mistyped first WindowControl element raises
        /// LDSystemException with Environment_Error instead of returning null.
        /// </summary>
        private IWindowControl GetWindowControl()
        {
            IRoot root = m_provider.FindRoot(SystemInfo);
            IElement[] arrWindowControl = root.FindDescendants(SystemInfoTypes.WindowControl);
            if (arrWindowControl.Length == 0
                || !(arrWindowControl[0] is IWindowControl))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
            else
            {
                return arrWindowControl[0] as IWindowControl;
            }
        }

        /// <summary>
        /// Connects callBack to every GlobalLabel descendant under RootName and records each
        /// element id with the slot id returned by SetElementConnect. When an element id is already
        /// a key, the new connection is still made, but the dictionary keeps the earlier slot id
        /// and the new one is not stored.
        /// </summary>
        internal void SetALLGlobalLabelCallBack(CallBack callBack, ref Dictionary<ulong, ulong> slotIdList)
        {
            try
            {
                IElement[] arrGlobalLabelElement = GetElementByRoot(this.RootName, ProjectTypes.GlobalLabel);
                foreach (IElement element in arrGlobalLabelElement)
                {
                    ulong slotId = SetElementConnect(callBack, element.Id);
                    if(!slotIdList.ContainsKey(element.Id))
                        slotIdList.Add(element.Id, slotId);
                }
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Each dictionary entry maps an element id (key) to its slot id (value).
        /// RemoveElementConnect takes them in the order slot id, then element id.
        /// </summary>
        internal void RemoveALLCallBack(ref Dictionary<ulong, ulong> slotIdList)
        {
            foreach (KeyValuePair<ulong, ulong> keyValPair in slotIdList)
            {
                RemoveElementConnect(keyValPair.Value, keyValPair.Key);
            }
            // Emptying the dictionary keeps a second call from disconnecting the same slots again
            // and lets the setters refill it without key clashes.
            slotIdList.Clear();
        }

        /// <summary>
        /// Same wiring as SetALLGlobalLabelCallBack, but for FunPou descendants. Dictionary.Add is
        /// called without a key check, so an element id already present throws ArgumentException,
        /// which the NullReferenceException handler does not catch.
        /// </summary>
        internal void SetAllFunPouCallBack(CallBack callBack, ref Dictionary<ulong, ulong> slotIdList)
        {
            try
            {
                IElement[] arrFunPouElement = GetElementByRoot(this.RootName, ProjectTypes.FunPou);
                foreach (IElement element in arrFunPouElement)
                {
                    ulong slotId = SetElementConnect(callBack, element.Id);
                    slotIdList.Add(element.Id, slotId);
                }
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Same wiring for FbPou descendants. A duplicate element id likewise throws an
        /// ArgumentException that is not caught here.
        /// </summary>
        internal void SetAllFbPouCallBack(CallBack callBack, ref Dictionary<ulong, ulong> slotIdList)
        {
            try
            {
                IElement[] arrFbPouElement = GetElementByRoot(this.RootName, ProjectTypes.FbPou);
                foreach (IElement element in arrFbPouElement)
                {
                    ulong slotId = SetElementConnect(callBack, element.Id);
                    slotIdList.Add(element.Id, slotId);
                }
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Returns the parent element's id. It returns 0 when FindElement gives null or the element
        /// has no parent, so 0 serves as the not-found value.
        /// </summary>
        internal ulong GetParentPouId(ulong LdBodyId)
        {
            try
            {
                IElement selectedElement = m_provider.FindElement(LdBodyId);
                if (selectedElement == null)
                {
                    return 0;
                }
                if (selectedElement.Parent == null)
                {
                    return 0;
                }

                return selectedElement.Parent.Id;
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Unlike GetParentPouId, a null result from FindElement is not checked. Dereferencing it
        /// raises NullReferenceException, which is reported as PROGRAMMING_ERROR. A parent-less
        /// element yields an empty string.
        /// </summary>
        internal string GetParentPouName(ulong LdBodyId)
        {
            try
            {
                IElement ldBodyElement = m_provider.FindElement(LdBodyId);
                if (ldBodyElement.Parent == null)
                {
                    return string.Empty;
                }
                return ldBodyElement.Parent.Name;
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Returns the name of the ProgramFile ancestor found by GetProgramNameElementByBodyId. It
        /// returns an empty string when the search gives false. Every exception, whatever its type,
        /// becomes PROGRAMMING_ERROR.
        /// </summary>
        internal string GetProgramNameByBodyId(ulong LdBodyId)
        {
            try
            {
                IElement programNameElement = null;
                if (GetProgramNameElementByBodyId(LdBodyId, out programNameElement))
                {
                    return programNameElement.Name;
                }
                return string.Empty;
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Same search as GetProgramNameByBodyId, but yields the ancestor's id instead of its name.
        /// </summary>
        internal bool GetProgramNameIdByBodyId(ulong LdBodyId, out ulong programId)
        {
            try
            {
                // Set before the search so that programId holds 0 on every path that returns
                // false.
                programId = 0;
                IElement programNameElement = null;
                if (GetProgramNameElementByBodyId(LdBodyId, out programNameElement))
                {
                    programId = programNameElement.Id;
                    return true;
                }

                return false;
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Walks up from the body's element until it reaches an element whose type derives from
        /// ProgramFile. It returns false on a null parent, or once an element of type Project has
        /// been checked without matching. For example, body to PrgPou to ProgramFile returns the
        /// ProgramFile element after two steps up.
        /// </summary>
        private bool GetProgramNameElementByBodyId(ulong LdBodyId, out IElement programNameElement)
        {
            try
            {
                // Assigned first so the out parameter is null on every path that returns false.
                programNameElement = null;
                IElement parentPOUElement = m_provider.FindElement(LdBodyId);

                // The direct parent is tested before the walk: a body whose parent type derives
                // from FbPou or FunPou is rejected at once. A body without a parent throws here
                // and is reported as PROGRAMMING_ERROR.
                if (this.m_provider.IsDerived(parentPOUElement.Parent.Type, ProjectTypes.FbPou)
                        || this.m_provider.IsDerived(parentPOUElement.Parent.Type, ProjectTypes.FunPou))
                {
                    return false;
                }

                do
                {
                    parentPOUElement = parentPOUElement.Parent;
                    if (parentPOUElement == null)
                    {
                        return false;
                    }

                    // IsDerived also accepts subtypes of ProgramFile, so any derived program-file
                    // type ends the search.
                    if (this.m_provider.IsDerived(parentPOUElement.Type, ProjectTypes.ProgramFile))
                    {
                        programNameElement = parentPOUElement;
                        return true;
                    }

                } while(parentPOUElement.Type != ProjectTypes.Project && parentPOUElement != null);

                return false;
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Returns the type code of the element from GetParentPouElement. A null result
        /// dereferenced here becomes PROGRAMMING_ERROR through the NullReferenceException handler.
        /// </summary>
        internal uint GetParentPouType(ulong ldBodyId)
        {
            try
            {
                return GetParentPouElement(ldBodyId).Type;
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

        }

        /// <summary>
        /// True when the parent type derives from FbPou in the provider's type hierarchy, not only
        /// when it is exactly FbPou. Lookup errors propagate from GetParentPouType.
        /// </summary>
        internal bool IsFbPou(ulong ldBodyId)
        {
            bool isFb = false;
            uint parentPouType = GetParentPouType(ldBodyId);
            if (m_provider.IsDerived(parentPouType, ProjectTypes.FbPou))
            {
                isFb = true;
            }

            return isFb;
        }

        /// <summary>
        /// Same test as IsFbPou, but against FunPou and its derived types.
        /// </summary>
        internal bool IsFunPou(ulong ldBodyId)
        {
            bool isFun = false;
            uint parentPouType = GetParentPouType(ldBodyId);
            if (m_provider.IsDerived(parentPouType, ProjectTypes.FunPou))
            {
                isFun = true;
            }

            return isFun;
        }

        /// <summary>
        /// Compares the value from GetFunctionMode with the TransitionAddressMode member of the
        /// SeqPou FunctionMode enum, cast to int.
        /// </summary>
        internal bool IsSFCTransitionMode()
        {
            if ((int)ProjectTypes.SeqPou.FunctionMode.TransitionAddressMode == GetFunctionMode())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when GetFunctionMode returns the int value of ActionQualifierAddressMode.
        /// </summary>
        internal bool IsSFCActionMode()
        {
            if ((int)ProjectTypes.SeqPou.FunctionMode.ActionQualifierAddressMode == GetFunctionMode())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any id that does not resolve to an ILdBody raises PROGRAMMING_ERROR, including an id for
        /// which FindElement gives null, because the is test is false for null. The scale and
        /// auto-scaling setters skip such ids instead.
        /// </summary>
        internal virtual void SetLdBodyColWidths(ulong LdBodyId, List<int> colWidthList)
        {
            IElement selectedElement = m_provider.FindElement(LdBodyId);
            if (!(selectedElement is ILdBody))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            (selectedElement as ILdBody).SetColWidth(colWidthList);
        }

        /// <summary>
        /// Same ILdBody check as the setter. The empty list created beforehand is replaced by
        /// whatever GetColWidth assigns to the out parameter.
        /// </summary>
        internal virtual List<int> GetLdBodyColWidths(ulong LdBodyId)
        {
            IElement selectedElement = m_provider.FindElement(LdBodyId);
            if (!(selectedElement is ILdBody))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            ILdBody selectedLdBody = (selectedElement as ILdBody);
            List<int> retList = new List<int>();
            selectedLdBody.GetColWidth(out retList);
            return retList;
        }

        /// <summary>
        /// Does nothing when the id is not a ladder body.
        /// </summary>
        internal virtual void SetLdBodyScale(ulong ldBodyId, int scale)
        {
            var ladBody = GetLdBodyElement(ldBodyId);
            if (ladBody == null) return;

            // The int is narrowed to ushort without a range check. In the default unchecked
            // context, 70000 becomes 4464 and negative values wrap as well.
            ladBody.DispScale = (ushort)scale;
        }

        /// <summary>
        /// Falls back to the _dispScale field when the id does not resolve to a ladder body.
        /// </summary>
        internal int GetLdBodyScale(ulong ldBodyId)
        {
            var dispScale = _dispScale; //dispscale의 기본값

            var ladBody = GetLdBodyElement(ldBodyId);
            if (ladBody != null)
            {
                dispScale = ladBody.DispScale;
            }

            return dispScale;
        }

        /// <summary>
        /// Does nothing when the id is not a ladder body, like SetLdBodyScale.
        /// </summary>
        internal void SetLdBodyAutoScaling(ulong ldBodyId, bool bAutoScaling)
        {
            var ladBody = GetLdBodyElement(ldBodyId);
            if (ladBody == null) return;

            ladBody.AutoScaling = bAutoScaling;
        }

        /// <summary>
        /// Returns false for an id that does not resolve to a ladder body, so an unknown body reads
        /// as auto-scaling off.
        /// </summary>
        internal bool GetLdBodyAutoScaling(ulong ldBodyId)
        {
            var bAutoScaling = false;

            var ladBody = GetLdBodyElement(ldBodyId);
            if (ladBody != null)
            {
                bAutoScaling = ladBody.AutoScaling;
            }

            return bAutoScaling;
        }

        /// <summary>
        /// Disconnects the slot only if the element is still found. Every exception is swallowed,
        /// so an invalid slot or a deleted element does not stop RemoveALLCallBack while it loops
        /// over many entries.
        /// </summary>
        internal void RemoveElementConnect(ulong slotId, ulong elementId)
        {
            try
            {
                IElement connectElement = m_provider.FindElement(elementId);
                if (connectElement != null)
                {
                    connectElement.Disconnect(slotId);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the display name of a variable argument. A variable for which
        /// HasUndefinedVariable is true is rendered by VariableToUserString, even when it is a
        /// Label. Any other Label resolves its name through GetLabelNameByLabelId in the context of
        /// pouId. All other variables use VariableToUserString.
        /// </summary>
        internal string GetDspNameByCircuitElementArg(ulong pouId, CircuitElementArg circuitElementArg)
        {
            string dispName = string.Empty;

            Variable variable = null;
            if (circuitElementArg is CircuitElementVariableArg)
            {
                variable = (circuitElementArg as CircuitElementVariableArg).Variable;
            }
            else
            {
                variable = null;
            }

            // Arguments that are not CircuitElementVariableArg, or that carry a null Variable, are
            // rejected here. This also guarantees that the cast in the next condition is not null.
            if (variable == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            if (HasUndefinedVariable((circuitElementArg as CircuitElementVariableArg).Variable))
            {
                dispName = VariableToUserString(variable, false);
            }
            else if (variable is Label)
            {
                Label label = variable as Label;
                dispName = GetLabelNameByLabelId(pouId, label.Id);
            }
            else
            {
                dispName = VariableToUserString(variable, false);
            }

            return dispName;
        }

        /// <summary>
        /// 添数を除いた変数名を返す
        /// </summary>
        /// <param name="variableNameArray">[変数名]</param>
        public string DivideVariableAndIndex(string variableNameArray)
        {
            // The subscript must be strictly below this bound. An index equal to it is treated as
            // not a valid subscript.
            ulong arrayLabelMaxLength = GetArrayLabelMaxLength();

            // '['以前を変数名、以後を添数として処理する。
            int indexOfParenthesisOpen = variableNameArray.IndexOf("[");

            // If there is no '[' or it sits at position 0, the input is returned unchanged, since
            // there is no name before a subscript.
            if (0 < indexOfParenthesisOpen)
            {
                string variableName = variableNameArray.Substring(0, indexOfParenthesisOpen);
                string arrayIndexString = variableNameArray.Substring(indexOfParenthesisOpen);

                // 0以上の数値かどうか
                ulong arrayIndex;
                // The remainder must start with '[' and end with ']'. Because every bracket is
                // removed before parsing, 'a[1][2]' parses as 12 here, but it fails the exact
                // comparison below.
                if (arrayIndexString.StartsWith("[") && arrayIndexString.EndsWith("]") &&
                    UInt64.TryParse(arrayIndexString.Replace("[", string.Empty).Replace("]", string.Empty), out arrayIndex))
                {
                    // Rebuilding the text from the parsed number rejects forms such as '[01]',
                    // '[+1]' or '[1][2]', whose round trip differs from the input. Example: with a
                    // maximum of 10, 'x[3]' returns 'x', while 'x[10]' is returned unchanged.
                    string regexIndex = string.Format(@"[{0}]", arrayIndex);

                    // index範囲内、整数型かどうか
                    if (arrayIndexString.Equals(regexIndex) && 0 <= arrayIndex && arrayLabelMaxLength > arrayIndex)
                    {
                        return variableName;
                    }
                }
            }

            return variableNameArray;
        }

        /// <summary>
        /// A missing root and a null descendant array both raise PROGRAMMING_ERROR, so callers get
        /// either an array, possibly empty, or an exception.
        /// </summary>
        private IElement[] GetElementByRoot(string rootString, uint elementType)
        {
            IElement[] arrElement = null;
            IRoot root = m_provider.FindRoot(rootString);
            if (root != null)
            {
                arrElement = root.FindDescendants(elementType);
                if (arrElement == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
            else
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            return arrElement;
        }

        /// <summary>
        /// Returns null when the element found is null or is not an IBody.
        /// </summary>
        internal IBody GetBodyElement(ulong bodyId)
        {
            return m_provider.FindElement(bodyId) as IBody;
        }

        /// <summary>
        /// Returns null for a null or non-ladder element. The scale and auto-scaling accessors rely
        /// on this null to skip or fall back.
        /// </summary>
        internal ILdBody GetLdBodyElement(ulong ldBodyId)
        {
            ILdBody ldbody = null;
            IElement target = m_provider.FindElement(ldBodyId);
            if (target != null)
            {
                if (target is ILdBody)
                {
                    ldbody = target as ILdBody;
                }
            }

            return ldbody;
        }

        /// <summary>
        /// Overload that throws PROGRAMMING_ERROR when no body is found.
        /// </summary>
        internal IBody GetBodyElementByPouId(ulong pouId)
        {
            return GetBodyElementByPouId(pouId, true);
        }

        /// <summary>
        /// Uses its own EntityProvider, disposed when the using block ends, instead of m_provider.
        /// When the unit is missing, or its first Body child is not an IBody, isThrowException
        /// decides between throwing PROGRAMMING_ERROR and returning null.
        /// </summary>
        internal IBody GetBodyElementByPouId(ulong pouId, bool isThrowException)
        {
            IBody body = null;
            // The body is looked up as the first Body child of the unit named by pouId.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement pouElement = entityProvider.FindElement(pouId);
                IElement target = (pouElement != null) ? pouElement.FindFirstChild(ProjectTypes.Body) : null;
                if (target is IBody)
                {
                    body = target as IBody;
                }
                else
                {
                    if (isThrowException)
                    {
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    }
                    else
                    {
                        return null;
                    }
                }

                return body;
            }
        }

        /// <summary>
        /// Same lookup, but through m_provider. A null from FindElement is not guarded, so it
        /// raises NullReferenceException whatever isThrowException says, because there is no
        /// handler here.
        /// </summary>
        internal IBody GetBodyElementByPouIdForSectionStatement(ulong pouId, bool isThrowException)
        {
            IBody body = null;
            IElement target = m_provider.FindElement(pouId).FindFirstChild(ProjectTypes.Body);
            if (target is IBody)
            {
                body = target as IBody;
            }
            else
            {
                if (isThrowException)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                else
                {
                    return null;
                }
            }

            return body;
        }

        /// <summary>
        /// Requires exactly one LocalLabel descendant under the unit: none or several raise
        /// PROGRAMMING_ERROR. The result is null if that single element is not an ILocalLabel.
        /// </summary>
        public ILocalLabel GetLocalLabelElementByPouId(ulong pouId)
        {
            IElement targetPouElement = m_provider.FindElement(pouId);
            IElement[] localLabelArray = targetPouElement.FindDescendants(ProjectTypes.LocalLabel);
            if (localLabelArray.Length != 1)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            return localLabelArray.ElementAt(0) as ILocalLabel;
        }

        internal IPou GetPouElement(ulong pouId)
        {
            return m_provider.FindElement(pouId) as IPou;
        }

        /// <summary>
        /// Scans every PrgPou descendant of RootName and compares names with string.Equals, which
        /// is ordinal and case-sensitive. The first match wins, so a later unit with the same name
        /// is never returned.
        /// </summary>
        internal IPrgPou GetPouElement(string name)
        {
            IRoot rootElement = m_provider.FindRoot(RootName);

            IPrgPou pouElement = null;

            IElement[] arrPouElement = rootElement.FindDescendants(ProjectTypes.PrgPou);
            // If no program unit matches, null is returned.
            foreach (IElement iElement in arrPouElement)
            {
                IPrgPou candidate = iElement as IPrgPou;
                if (candidate != null
                && candidate.Name.Equals(name))
                {
                    pouElement = candidate;
                    break;
                }
            }

            return pouElement;
        }

        /// <summary>
        /// True when the element from GetParentPouElement implements IPrgPou. A null result gives
        /// false.
        /// </summary>
        internal bool IsPrgPou(ulong ldBodyId)
        {
            if (GetParentPouElement(ldBodyId) is IPrgPou)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first ProjectAndTreeViewBridge under RootName. Only the type test leads to
        /// LDSystemException; an empty descendant array throws IndexOutOfRangeException on the
        /// index.
        /// </summary>
        internal virtual Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge GetProjectAndTreeViewBridge()
        {
            IRoot root = m_provider.FindRoot(RootName);
            if (root == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            IElement[] arrProjectAndTreeViewBridge = root.FindDescendants(ProjectTypesWF.ProjectAndTreeViewBridge);
            if (arrProjectAndTreeViewBridge[0] is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge)
            {
                return arrProjectAndTreeViewBridge[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge;
            }
            else
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Registers the project/tree-view id pair. CreateTreeViewStatement calls this only after
        /// the new node's fields are set.
        /// </summary>
        private void AddElementsToBridge(ulong projectId, ulong treeviewId)
        {
            IProjectAndTreeViewBridge bridge = GetProjectAndTreeViewBridge();
            bridge.AddElements(projectId, treeviewId);
        }
        /// <summary>
        /// Removes the pair. DeleteTreeViewStatementEnd calls this only when DeleteElement has
        /// reported success.
        /// </summary>
        private void DeleteElementsToBridge(ulong projectId, ulong treeviewId)
        {
            IProjectAndTreeViewBridge bridge = GetProjectAndTreeViewBridge();
            bridge.DeleteElements(projectId, treeviewId);
        }

        /// <summary>
        /// Maps a project body id to a tree-view id through the bridge, then resolves that id with
        /// FindElement, once for the type test and once for the cast. A mapped id that is not a
        /// tree-view ladder body raises PROGRAMMING_ERROR.
        /// </summary>
        protected virtual Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ILdBody TranslateProjectToTreeView(ulong bodyId)
        {
            IProjectAndTreeViewBridge bridge = GetProjectAndTreeViewBridge();
            ulong treeViewLdBodyId = bridge.GetTreeViewElementId(bodyId);
            if (m_provider.FindElement(treeViewLdBodyId) is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ILdBody)
            {
                return m_provider.FindElement(treeViewLdBodyId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ILdBody;
            }
            else
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        /// <summary>
        /// Returns the bridge mapping as is, with no type test on the target element.
        /// </summary>
        internal ulong TranslateProjectToTreeViewId(ulong elementId)
        {
            IProjectAndTreeViewBridge bridge = GetProjectAndTreeViewBridge();
            ulong treeViewLdBodyId = bridge.GetTreeViewElementId(elementId);
            return treeViewLdBodyId;
        }
        /// <summary>
        /// Creates a StatementBody under the tree-view ladder body for bodyId. It stores blockId as
        /// text through IdToStringTranslator, sets the sort index and then the name, and registers
        /// the new node in the bridge. If the created element is not an IStatementBody, it returns
        /// false without touching the bridge.
        /// </summary>
        internal bool CreateTreeViewStatement(ulong bodyId, string name, Id blockId, double sortIndex)
        {
            bool isSuccess = true;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ILdBody ldBody = TranslateProjectToTreeView(bodyId);
            // The name is passed here at creation and assigned again below, after BlockId and
            // SortIndex.
            IElement newstatementBody = m_provider.CreateElement(ProjectTypesWF.StatementBody, name, ldBody);
            if (newstatementBody is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatementBody)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatementBody statement = newstatementBody as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatementBody;
                IdToStringTranslator idToStringTranslator = new IdToStringTranslator(this.TranslatorContext);
                statement.BlockId = idToStringTranslator.Translate(blockId);
                statement.SortIndex = sortIndex;

                // Nameはstatementの設定の後に設定する。(CPR#198)
                statement.Name = name;

                AddElementsToBridge(bodyId, newstatementBody.Id);
            }
            else
            {
                isSuccess = false;
            }
            return isSuccess;
        }
        /// <summary>
        /// Renames the statement whose stored block id matches blockId. It returns false when no
        /// StatementBody under that body matches.
        /// </summary>
        internal bool UpdateTreeViewStatement(ulong bodyId, string name, Id blockId)
        {
            bool isSuccess = true;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatementBody statement = GetTreeViewStatement(bodyId, blockId);
            if (statement != null)
            {
                statement.Name = name;
            }
            else
            {
                isSuccess = false;
            }
            return isSuccess;
        }
        /// <summary>
        /// Deletes the first StatementEnd child of the tree-view body; an empty result makes the
        /// index throw.
        /// </summary>
        internal bool DeleteTreeViewStatementEnd(ulong bodyId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ILdBody ldBody = TranslateProjectToTreeView(bodyId);
            IElement elementInfo = ldBody.FindChildren(ProjectTypesWF.StatementEnd)[0];
            // Read before the call because elementInfo is passed by ref and may be changed. The
            // bridge entry is removed only when deletion succeeds.
            ulong elementId = elementInfo.Id;
            bool res = m_provider.DeleteElement(ref elementInfo);
            if (res == true)
            {
                DeleteElementsToBridge(bodyId, elementId);
            }
            return res;
        }
        /// <summary>
        /// Throws PROGRAMMING_ERROR through TranslateProjectToTreeView when bodyId has no tree-view
        /// ladder body.
        /// </summary>
        internal IElement[] GetTreeViewStatements(ulong bodyId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ILdBody ldBody = this.TranslateProjectToTreeView(bodyId);
            IElement[] statementBody = ldBody.FindChildren(ProjectTypesWF.StatementBody);
            return statementBody;
        }
        /// <summary>
        /// Converts each stored BlockId string back to an Id and compares it with Equals. It
        /// returns the first match, or null when no statement matches.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatementBody GetTreeViewStatement(ulong bodyId, Id blockId)
        {
            IElement[] statementBodys = GetTreeViewStatements(bodyId);
            foreach (IElement element in statementBodys)
            {
                if (element is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatementBody)
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatementBody statement = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatementBody;

                    // A new translator is created for each candidate statement, so the cost grows
                    // with the number of statements.
                    StringToIdTranslator stringToIdTranslator = new StringToIdTranslator(this.TranslatorContext);
                    if (blockId.Equals(stringToIdTranslator.Translate(statement.BlockId)))
                    {
                        return statement;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when there is no StatusBarInfo descendant or the first one is of another
        /// type. Out-of-memory becomes OUT_OF_MEMORY_ERROR. Any other failure, including the
        /// NullReferenceException from a missing SystemInfo root, becomes Environment_Error.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.SystemInfo.IStatusBarInfo GetStatusBarElement()
        {
            IStatusBarInfo statusBarInfo = null;
            try
            {
                IElement[] statusBarInfoArr = ((IRoot)m_provider.FindRoot(SystemInfo)).FindDescendants(SystemInfoTypes.StatusBarInfo);
                if (statusBarInfoArr != null && statusBarInfoArr.Length > 0 && statusBarInfoArr[0] is IStatusBarInfo)
                {
                    statusBarInfo = statusBarInfoArr[0] as IStatusBarInfo;
                }
            }
            catch (OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
            return statusBarInfo;
        }

        /// <summary>
        /// Passes the definition name through ReplaceFBInstanceName, then asks
        /// m_labelReferenceDataCtrl for an instance name scoped to the unit's local label element.
        /// It throws PROGRAMMING_ERROR when the unit does not have exactly one.
        /// </summary>
        internal string GetFBInstanceName(ulong pouId, string fbDefName)
        {
            string name = ReplaceFBInstanceName(fbDefName);
            return m_labelReferenceDataCtrl.GetFBInstanceName(GetLocalLabelElementByPouId(pouId).Id, name);
        }

        /// <summary>
        /// Performs the same two steps and controller call as GetFBInstanceName, so both return the
        /// same name for the same input.
        /// </summary>
        internal string GetUnitFBInstanceName(ulong pouId, string fbDefName)
        {
            string name = ReplaceFBInstanceName(fbDefName);
            return m_labelReferenceDataCtrl.GetFBInstanceName(GetLocalLabelElementByPouId(pouId).Id, name);
        }
    }
}
