/*
 * Reacts to project entity signals for the ladder editor (function renaming, label and POU
 * deletion, LD body creation, entity updates, option changes) and to find/replace label events
 * that rewrite a variable in place. Each handler returns a bool marshalled as one byte. Deletion
 * handlers capture label data into the shared field m_PreDeleteLabelData before the element goes
 * away. The entity-updated handler picks one branch from the signal's keys and the element kind,
 * running some work inline and queuing some on m_ThreadControl through BeginInvoke. The
 * find/replace handlers turn the target into a user string, parse it back as a label through the
 * PlatformAdapter, and substitute UndefinedLabel objects where a label no longer resolves.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using IProject = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
using Mileria.GXW3.Entity.Managed.Framework;
using IElement = Mileria.GXW3.Entity.Managed.Framework.IElement;
using Mileria.GXW3.Resident.Managed.Base;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Label;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    internal sealed partial class LadderEditor : IResident, IDisposable
    {
        #region  < Scoole-Event >

        /// <summary>
        /// Acts only when the args carry a new name that differs from the current one after
        /// trimming. It then walks the function's dependent blocks, applying
        /// FunRenamingEventPreSerialize before each block and passing a fresh visitedBlock set, and
        /// finally updates the function index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnFunRenamingEvent(IFunPou element,
                                        SignalArgs args)
        {
            bool ret = true;

            if (true == args.ContainsKey(RenameEventNewNameKey))
            {
                String beforeName = element.Name.Trim();
                String afterName = args[RenameEventNewNameKey].Trim();

                // Both names are trimmed first, so a change that only adds or removes spaces, such
                // as " FUN1" to "FUN1", is not treated as a rename and the method returns true.
                if (beforeName != afterName)
                {
                    HashSet<string> visitedBlock = new HashSet<string>();
                    PrePouBlockProc preBlockProc = FunRenamingEventPreSerialize;

                    ret = UpdatePouDependencyBlocks(element,
                                                    null,
                                                    preBlockProc,
                                                    element,
                                                    args,
                                                    visitedBlock);
                    // Runs whatever UpdatePouDependencyBlocks returned, and its own outcome does
                    // not affect ret.
                    UpdateFunIndexForRename(element as IFunPou);    // バグ #17620 の影響調査
                }
            }

            return (ret);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnLabelEntityDeletingEvent(IStructureData element,
                                                SignalArgs args)
        {
            // Captures the label info while the element still exists and overwrites any earlier
            // capture; deletion is never refused here.
            m_PreDeleteLabelData = this.GetDeleteTargetLabelInfo(element);

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnLabelEntityDeletingEvent(IGlobalLabel element,
                                                SignalArgs args)
        {
            m_PreDeleteLabelData = this.GetDeleteTargetLabelInfo(element);

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnLabelEntityDeletingEvent(ILocalLabel element,
                                                SignalArgs args)
        {

            // Dispatches on the kind of the owning POU. For a function the label data has already
            // been saved, so it goes straight to the POU handler; a program parent needs no work.
            if (element.Parent is IFunPou)
            {
                // この場合Element.Delete前にLabelDataの保存を済ませている
                return OnPouEntityDeletingEvent(((IFunPou)element.Parent), args);
            }
            else if (element.Parent is IFbPou)
            {
                // The label info is captured before delegating, so it reflects the label as it was
                // before deletion.
                m_PreDeleteLabelData = this.GetDeleteTargetLabelInfo(element);
                return OnPouEntityDeletingEvent(((IFbPou)element.Parent), args);
            }
            else if (element.Parent is IPrgPou)
            {
                return true;
            }

            // Reached for any other parent kind, including a null parent, since `is` is false for
            // null.
            throw new Gxw3SystemException();
        }

        /// <summary>
        /// Entry point for label deletion. While all LD bodies are being read it returns true at
        /// once; otherwise it routes by runtime type, and any other label kind is accepted
        /// unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnLabelEntityDeletingEvent(ILabelBase element,
                                                SignalArgs args)
        {
            // バグ #17024 の影響調査
            if (true == IsPCReadingAllLDBody())
            {
                return true;
            }

            if (element is IGlobalLabel)
            {
                // The explicit cast makes overload resolution pick the specific overload instead
                // of calling this ILabelBase version again.
                return OnLabelEntityDeletingEvent(((IGlobalLabel)element), args);
            }
            else if (element is ILocalLabel)
            {
                return OnLabelEntityDeletingEvent(((ILocalLabel)element), args);
            }
            else if (element is IStructureData)
            {
                return OnLabelEntityDeletingEvent(((IStructureData)element), args);
            }

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnPouEntityDeletingEvent(IPou element,
                                              SignalArgs args)
        {
            // Program POUs need no handling on deletion; function blocks and functions go to their
            // typed overloads, chosen by the casts.
            if (element is IPrgPou)
            {
                return true;
            }
            else if (element is IFbPou)
            {
                return OnPouEntityDeletingEvent((IFbPou)element, args);
            }
            else if (element is IFunPou)
            {
                return OnPouEntityDeletingEvent((IFunPou)element, args);
            }

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnOptionEntityUpdatingEvent(IElement element,
                                                 SignalArgs args)
        {
            // Only the connection-number display option is checked, and that check's result
            // becomes the return value; any other option update is accepted.
            if (args.ContainsKey("DisplayConnectionNum"))
            {
                return (CheckOptionDisplayConnectionNum());
            }

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnEntityCreatedEvent(IElement element,
                                          SignalArgs args)
        {
            // For a newly created LD body, the storage-change callback is attached before the
            // storage is initialized. Initial indexing is then queued by element id, so this
            // handler returns without waiting for it.
            if (typeof(ILdBody).IsInstanceOfType(element))
            {
                ((ILdBody)element).SetCallLadderStorageChange(m_LadderModelDelegate);
                ((ILdBody)element).InitializeLadderStorage();

                m_ThreadControl.BeginInvoke(
                    new LadderThreadControl.InitialCreateIndexer(CreateInitIndexing),
                    element.ElemId);
            }

            return (true);
        }

        /// <summary>
        /// エンティティ更新時のイベント
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnEntityUpdatedEvent(IElement element,
                                          SignalArgs args)
        {
            // Every branch sits inside one try, so any exception thrown while handling the update
            // makes the handler return false. The branches are tested in order and the first match
            // wins; for example, args carrying both "ExternalData" and a rename key return true
            // without renaming.
            try
            {
                ILdBody ldElement = null;

                if (args.ContainsKey("ExternalData"))
                {
                    return (true);
                }
                else if (true == args.ContainsKey(EventParamAndValue.ElementNameTypeRebuildInstance))
                {
                    return (true);
                }
                else if (true == args.ContainsKey(EventParamAndValue.ElementNameReplaceDataType))
                {
                    // DataType更新・置換イベント
                    return (true);
                }
                else if (true == IsCompileFlagUpdateEvent(args))
                {
                    return (true);
                }
                else if (true == IsEntityRenameEvent(args))
                {
                    // If the element is not ICompilableData, null is passed, which matches no kind
                    // in OnEntityRenamedEvent and yields true.
                    return (OnEntityRenamedEvent(element as ICompilableData, args));
                }
                else if (true == args.ContainsKey("Change_Security_Info")
                         && null != (ldElement = element as ILdBody))
                {
                    return (ldElement.ChangeSecurityInfo());
                }
                else if (element is IPou)
                {
                    // A POU whose update is not a property change, or that carries
                    // "BuildinLibFunction", falls through to the final return true.
                    if (true == IsChangePouEntityProperty(args)
                        && false == args.ContainsKey("BuildinLibFunction") )  // 内蔵ライブラリの説明変更で無限ループになるのを避ける #16727
                    {
                        return (OnPouPropertyChangedEvent(element as ICompilableData, args));
                    }
                }
                else if (element is ILabelBase)
                {
                    // Label updates may be marshalled through the thread control, so without its
                    // window handle the update is refused with false.
                    if (false == m_ThreadControl.IsHandleCreated)
                    {
                        return (false);
                    }

                    // Set only for a unit-type library tag, and makes the label update below run
                    // synchronously instead of being queued.
                    bool bIsLibRefUpOrDown = false; // #19528 
                    switch (m_labelProxy.GetEventLabelType(args))
                    {
                        case CLabelProxy.EventLabelType.GlobalLabel:
                            break;
                        case CLabelProxy.EventLabelType.LibraryTag:
                            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LibraryType.Unit == ((IProjectData)element).LibraryType)
                            {
                                // #19528
                                bIsLibRefUpOrDown = true;
                            }
                            break;
                        case CLabelProxy.EventLabelType.StructLabelField:
                            string argType;         // #20768

                            // For a pasted structure field, if the structure folder has current
                            // data types and none of them uses this element's name, nothing needs
                            // updating and the handler returns true.
                            if (args.TryGetValue(EventParamAndValue.ElementNameType, out argType) &&
                                EventParamAndValue.ElementNameTypePaste == argType)
                            {       // #20768 
                                // ラベル追加分だけの更新チェック
                                EntityProvider ep = new EntityProvider();
                                IElement elem = ep.FindFirstElement(Types.StructureFolder);
                                IStructureFolder stfolder = elem as IStructureFolder;

                                if (stfolder.ExistsCurrentDataTypes &&
                                    false == stfolder.IsUsedDataType(element.Name))
                                {                            
                                    return (true);
                                }
                            }
                            break;
                        case CLabelProxy.EventLabelType.LibraryTagRecord:
                            return (true);

                        // Paste events for local labels and library references are ignored. Undo
                        // and redo skip the hidden-row check and go straight to the update; other
                        // event types are checked first.
                        case CLabelProxy.EventLabelType.LocalLabel:
                        case CLabelProxy.EventLabelType.LibraryRef:
                            if (true == args.ContainsKey(EventParamAndValue.ElementNameType))
                            {
                                string sebType = args[EventParamAndValue.ElementNameType];
                                if (EventParamAndValue.ElementNameTypePaste == sebType)
                                {
                                    return (true);
                                }
                                else if (EventParamAndValue.ElementNameTypeUndo == sebType
                                || EventParamAndValue.ElementNameTypeRedo == sebType)
                                {
                                    break;
                                }
                            }

                            // Updates to the hidden rows (function return type, EN and ENO) are
                            // not propagated.
                            int rowno = m_labelProxy.GetEventRowNo(args);
                            if (LabelHiddenRow.Rowno_FunctionReturnType == rowno
                             || LabelHiddenRow.Rowno_En == rowno
                             || LabelHiddenRow.Rowno_Eno == rowno
                           )
                            {
                                return (true);
                            }

                            break;

                        default:
                            return (true);
                    }

                    // Label import and unit library reference changes update synchronously; every
                    // other label update is queued through BeginInvoke and true is returned before
                    // it runs.
                    if (true == args.ContainsKey("ImportLabelData") || true == bIsLibRefUpOrDown)
                    {
                            OnLabelUpdatedEvent((ILabelBase)element, args);
                    }
                    else
                    {       // #19528
                        m_ThreadControl.BeginInvoke(
                           new LadderThreadControl.LabelUpdatedEventDelegate(OnLabelUpdatedEvent),
                           element, args);
                    }

                    return (true);
                }
                else if (IsProgramSourceEvent(args))
                {
                    return UpdateIstProgramSource(element, args);
                }
            }
            catch (System.Exception)
            {
                return (false);
            }

            return (true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnEntityRenamedEvent(ICompilableData element,
                                          SignalArgs args)
        {
            try
            {
                // Dispatches the rename to the handler for the POU kind. Any other element,
                // including null, returns true, and exceptions become false.
                if (element is IFbPou)
                {
                    return (OnFbRenamedEvent((IFbPou)element, args));
                }
                else if (element is IFunPou)
                {
                    return (OnFunRenamedEvent((IFunPou)element, args));
                }
                else if (element is IPrgPou)
                {
                    return (OnPrgRenamedEvent((IPrgPou)element, args));
                }

                return (true);
            }
            catch (System.Exception)
            {
                return (false);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnCommonOptionEntityUpdatedEvent(IElement element,
                                                      SignalArgs args)
        {
            // Only the contact-instruction kind-sensitivity option is handled; other common option
            // changes are accepted as is.
            if (true == args.ContainsKey("FindReplaceCommonContactInstructionKindSensitive"))
            {
                ChangedContactInstructionKindSensitiveOption(element, args);
            }

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnLadderOptionEntityUpdatedEvent(IElement element,
                                                      SignalArgs args)
        {
            // "DisplayConnectionNum" appears in both groups, so that option both refreshes the
            // display settings and triggers the row-size reset below.
            if ((true == args.ContainsKey("ShowOutline")) ||
                (true == args.ContainsKey("DisplayConnectionWidth")) ||
                (true == args.ContainsKey("DisplayConnectionNum")))
            {
                ChangedShowOption(element, args);
            }

            if ((true == args.ContainsKey("DisplayConnectionNum")) ||
                (true == args.ContainsKey("ShowNote")) ||
                (true == args.ContainsKey("ShowStatement")))
            {
                // After row sizes are reset, every LD body under the project root is flagged to
                // recompute its circuit wrapping. The cast assumes every result of
                // FindDescendants(Types.LdBody) is an ILdBody.
                ResetRowSize(element);

                IElement[] ladBodies = ((IElement)m_ProjectRoot).FindDescendants(Types.LdBody);

                for (int index = 0; index < ladBodies.Length; ++index)
                {
                    ((ILdBody)(ladBodies[index])).SetUpdateWrapCircuit(true);
                }
            }

            return true;
        }

        #endregion

        #region  < FindReplace-Event > 

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnLabelEvent(ref Variable target,
                                  LabelId labelId,
                                  HashSet<COLUMNID_LIST> colIds,
                                  String beforeLabelName,
                                  String afterLabelName,
                                  String eventType,
                                  PlatformAdapter adapter)
        {
            // Routes by event type string to the delete, create or update handler; an unrecognised
            // type returns false and leaves target untouched.
            if (eventType == EventParamAndValue.ElementNameTypeDelete)
            {
                return OnLabelDeletedEvent(ref target, labelId, beforeLabelName, adapter);
            }
            else if (eventType == EventParamAndValue.ElementNameTypeCreate)
            {
                return OnLabelCreatedEvent(ref target, afterLabelName, adapter);
            }
            else if (eventType == EventParamAndValue.ElementNameTypeUpdate)
            {
                return OnLabelUpdatedEvent(ref target, labelId, colIds, beforeLabelName, afterLabelName, adapter);
            }

            return false;
        }

        /// <summary>
        /// bug#11034 対策/(10/20)
        /// Label 削除時 
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnLabelDeletedEvent(ref Variable target,
                                         LabelId deletedLabelId,
                                         String deletedLabelName,
                                         PlatformAdapter adapter)
        {
            // Finds the part of target bound to the deleted label id and replaces it with an
            // UndefinedLabel carrying the old name. The whole target is then re-parsed from its
            // user string; for example, a target holding deleted label "Counter" becomes a parse
            // of text in which "Counter" is undefined.
            Variable label = adapter.GetLabel(target, deletedLabelId);
            Variable resultTarget = null;

            if (null != label)
            {
                bool isReplaced = this.ReplaceVariable(ref target, label, new UndefinedLabel(deletedLabelName));

                try
                {
                    resultTarget = adapter.UserStringToVariable(adapter.VariableToUserString(target, true),
                                                                VariableType.Label);
                }
                catch (System.Exception)
                {
                    resultTarget = null;
                }

                // If parsing gave nothing, non-empty text is wrapped whole in an UndefinedLabel
                // and empty text keeps the rewritten target. Both fallbacks return true whatever
                // ReplaceVariable reported.
                if (null == resultTarget)
                {
                    string userString = adapter.VariableToUserString(target, true);

                    if (false == string.IsNullOrEmpty(userString))
                    {
                        resultTarget = new UndefinedLabel(userString);
                    }
                    else
                    {
                        resultTarget = target;
                    }
                }
                else
                {
                    // A system structure label is parsed once more from its false-flag user
                    // string, and the new value is kept only if that parse succeeds.
                    if (true == adapter.IsSystemStructureLabel(resultTarget))
                    {
                        Variable variable = adapter.UserStringToVariable(adapter.VariableToUserString(resultTarget, false), VariableType.Label);

                        if (null != variable)
                        {
                            resultTarget = variable;
                        }
                    }

                    // A successful parse is adopted only when ReplaceVariable reported a
                    // replacement; otherwise false is returned and resultTarget is not assigned.
                    if (false == isReplaced)
                    {
                        return false;
                    }
                }
                
                target = resultTarget;

                return true;
            }
            else if (target is UndefinedLabel)
            {
                return false;
            }
            throw new Gxw3SystemException();
        }

        /// <summary>
        /// bug#11034 対策/(10/20)
        ///  Label 追加時
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnLabelCreatedEvent(ref Variable target,
                                         String createdLabelName,
                                         PlatformAdapter adapter)
        {
            // Only a target that holds an undefined variable can be resolved by a newly created
            // label. It is re-parsed and adopted only if its undefined state flips. For example,
            // undefined "NewLbl" that now parses to a defined label gives true to false and is
            // adopted; if it is still undefined, the method returns false.
            bool oldIsUndefined = adapter.HasUndefinedVariable(target);

            if (false == oldIsUndefined)
            {
                return false;
            }
            else
            {
                Variable resTarget = adapter.UserStringToVariable(adapter.VariableToUserString(target, false), VariableType.Label);

                if (null == resTarget)
                {
                    return false;
                }

                bool newIsUndefined = adapter.HasUndefinedVariable(resTarget);

                if (oldIsUndefined != newIsUndefined)
                {
                    target = resTarget;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Works in phases: a clearing case keyed by label id, a fallback lookup by the new name, a
        /// re-parse for system structures, then a decision on whether to adopt resultTarget.
        /// oldIsUndefined is captured before any rewriting so it can be compared afterwards.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnLabelUpdatedEvent(ref Variable target,
                                         LabelId labelId,
                                         HashSet<COLUMNID_LIST> colIds,
                                         String beforeLabelName,
                                         String afterLabelName,
                                         PlatformAdapter adapter)
        {
            bool changed = (beforeLabelName == afterLabelName) ? false : true;
            bool oldIsUndefined = adapter.HasUndefinedVariable(target);
            Variable resultTarget = adapter.UserStringToVariable(adapter.VariableToUserString(target, false), VariableType.Label);
            bool isReplaced = false;

            // bug#11034 対策/(10/20)
            // allbodyから To Before And To After
            if (false == string.IsNullOrEmpty(beforeLabelName) &&
                true == string.IsNullOrEmpty(afterLabelName))
            {
                Variable label             = adapter.GetLabel(target, labelId);

                if (null != label)
                {
                    isReplaced                 = this.ReplaceVariable(ref target,
                                                                      label,
                                                                      new UndefinedLabel(beforeLabelName));

                    string userString          = adapter.VariableToUserString(target, false);
                    Variable resultTargetBef   = adapter.UserStringToVariable(userString, VariableType.Label);

                    if (true == adapter.CheckLabelChangeConst(target, resultTargetBef) ||
                        null == resultTargetBef)
                    {
                        isReplaced            = true;
                        resultTarget          = target;
                    }
                    else if (true == adapter.CheckLabelChangeConst(target, resultTarget) ||
                             null == resultTarget)
                    {
                        isReplaced            = true;
                        resultTarget          = target;
                    }
                }
            }

            // Normal
            if (null == resultTarget)
            {
                Variable label = adapter.GetLabel(target, afterLabelName);

                if (null != label)
                {
                    String undefName;
                    if (string.IsNullOrEmpty(afterLabelName)) undefName = beforeLabelName;
                    else                                       undefName = afterLabelName;

                    isReplaced              = this.ReplaceVariable(ref target, label, new Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel(undefName));
                    resultTarget            = adapter.UserStringToVariable(adapter.VariableToUserString(target, false), VariableType.Label);
                }
                else if (false == string.IsNullOrEmpty(adapter.VariableToUserString(target, false)))
                {
                    resultTarget            = new UndefinedLabel(adapter.VariableToUserString(target, false));
                }

                // Still unresolved, so the method only reports whether the name changed, and
                // target keeps whatever ReplaceVariable did to it.
                if (null == resultTarget)
                {
                    return changed;
                }
            }

            // System.Structure Update
            if (true == adapter.IsSystemStructureLabel(resultTarget))
            {
                Variable variable = adapter.UserStringToVariable(adapter.VariableToUserString(resultTarget, false), VariableType.Label);

                if (null != variable)
                {
                    resultTarget = variable;
                }
            }

            if (null != resultTarget)
            {
                // If nothing was replaced and the undefined state did not change, the new value is
                // adopted only when CheckLabelCompare with 0 accepts it against the current
                // target. A replacement or a flip in undefined state always adopts it and returns
                // true.
                if (false == isReplaced &&
                    oldIsUndefined == adapter.HasUndefinedVariable(resultTarget))
                {
                    Variable orgTarget = target;
                    if (null != orgTarget &&
                        true == adapter.CheckLabelCompare(orgTarget, resultTarget, 0))
                    {
                        target = resultTarget;
                        return true;
                    }
                }
                else
                {
                    target = resultTarget;
                    return true;
                }
            }

            // Without adoption, the result is only whether the name changed; for example, "X"
            // renamed to "Y" returns true even though target is not reassigned here.
            return (!(beforeLabelName == afterLabelName));
        }
        #endregion
    }
}
