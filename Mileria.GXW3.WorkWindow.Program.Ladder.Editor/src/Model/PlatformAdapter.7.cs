/*
 * Adds member labels and function-block instances to the local or global label scope, maps between
 * program, POU and header element ids, decides which labels may carry readable or writable
 * comments, and works out variable types and assigned devices. The scope-taking Add overloads only
 * pick a local or global helper, and SetFBInstanceLabel tries to resolve an existing variable
 * before it falls back on those overloads. GetTypeInfo fills m_VariableToTypeInfoCahse, which
 * every type query in this part reads through. When the assigned-device lookups have no header id,
 * they derive one from m_elementID by chaining ProgramIdToPouId and then PouIdToHeaderId.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using LadderCore = Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Entity.Managed.Framework;
using GenericException = Mileria.GXW3.Exception.Managed;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ILibraryController = Mileria.GXW3.Controller.Library.Managed.LibraryController.ILibraryController;
using ServiceBus = Mileria.GXW3.ServiceBus.Managed;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// PlatformAdapterクラスです
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        #region AddGlobalFBInstance

        /// <summary>
        /// Adds an FB instance to the global labels, placed relative to the element whose name
        /// equals labelName. If no element matches, it goes relative to the first element instead.
        /// Both the empty case and a Gxw3SystemException from the label database end in the same
        /// error, and the code is chosen by labelSetToLastRowFlag.
        /// </summary>
        public Label AddGlobalFBInstance(string name, string fbDefineName, bool labelSetToLastRowFlag, ushort iArrayNum, TypeInfo ti, AccessModifier am, string labelName, Persistence pt = Persistence.Retain)
        {
            IElement[] elements = this.GetElementByRoot(this.RootName, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel);

            // With no global label element there is no anchor id for AddFBInstance, so the call
            // cannot go ahead.
            if (elements == null || elements.Count() == 0)
            {
                if (labelSetToLastRowFlag)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL);
                }
                throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL);
            }

            // strLabelName always holds the name of element i when it is compared, because it is
            // preloaded here and advanced at the end of each pass.
            string strLabelName = elements[0].Name;

            bool bFind = false;
            Id iniId = new PouId(elements[0].Id);
            // Example: the elements are named A, B, C and labelName is "B". Pass 0 compares A,
            // fails and loads B. Pass 1 matches, so iniId becomes elements[1].Id.
            for (int i = 0; i < elements.Count(); i++)
            {
                if (strLabelName == labelName)
                {
                    iniId = new PouId(elements[i].Id);
                    bFind = true;
                    break;
                }
                // The bound check stops the look-ahead from indexing past the last element on the
                // final pass.
                if (i + 1 < elements.Count())
                {
                    strLabelName = elements[i + 1].Name;
                }
            }

            try
            {
                // The anchor id, the row flag, the array count, the type and the persistence all
                // go to the label database, and its result is wrapped as a Label.
                return new Label(this.LabelDatabase.AddFBInstance(
                                                                    iniId,
                                                                    name,
                                                                    fbDefineName,
                                                                    labelSetToLastRowFlag,
                                                                    iArrayNum,
                                                                    ti,
                                                                    am,
                                                                    pt));
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
            {
                // The database's system failure is reported with the same codes as the empty-list
                // case above.
                if (labelSetToLastRowFlag)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL);
                }
                throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL);
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3ApplicationException e)
            {
                // Only a message exactly equal to "CircularReference" becomes the
                // circular-reference error, and every other application exception is rethrown
                // unchanged.
                if (e.Message.Equals("CircularReference"))
                {

                    throw new LDApplicationException(LDApplicationException.ErrorCode.Fb_Circular_Reference_Error);
                }

                throw;
            }
        }

        #endregion

        #region AddGlobalMemberLabelByName

        /// <summary>
        /// Same as the flag-taking overload, with labelSetToLastRowFlag fixed to false.
        /// </summary>
        public Label AddGlobalMemberLabelByName(string name, TypeInfo ti, AccessModifier am, string labelName, Persistence pt = Persistence.Retain)
        {
            return AddGlobalMemberLabelByName(name, false, ti, am, labelName, pt);
        }

        #endregion

        #region AddMemberLabel

        /// <summary>
        /// elementID is passed on only for global scope. Any scope other than Local or Global
        /// raises PROGRAMMING_ERROR.
        /// </summary>
        public Label AddMemberLabel(LabelScope scope, string name, TypeInfo ti, AccessModifier am, ulong elementID, Persistence pt = Persistence.Retain)
        {
            switch (scope)
            {
                case LabelScope.Local: return AddLocalMemberLabel(name, ti, am, pt);
                case LabelScope.Global: return AddGlobalMemberLabel(name, ti, am, elementID, pt);
                default: throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Same dispatch as above, also passing the last-row flag and labelUpdate to the chosen
        /// helper.
        /// </summary>
        public Label AddMemberLabel(LabelScope scope, string name, bool labelSetToLastRowFlag, TypeInfo ti, AccessModifier am, ulong elementID, bool labelUpdate, Persistence pt = Persistence.Retain)
        {
            switch (scope)
            {
                case LabelScope.Local: return AddLocalMemberLabel(name, labelSetToLastRowFlag, ti, am, labelUpdate, pt);
                case LabelScope.Global: return AddGlobalMemberLabel(name, labelSetToLastRowFlag, ti, am, elementID, labelUpdate, pt);
                default: throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Forwards with labelSetToLastRowFlag false to the overload that takes the flag and
        /// labelUpdate.
        /// </summary>
        public Label AddMemberLabel(LabelScope scope, string name, TypeInfo ti, AccessModifier am, ulong elementID, bool labelUpdate, Persistence pt = Persistence.Retain)
        {
            return AddMemberLabel(scope, name, false, ti, am, elementID, labelUpdate, pt);
        }

        #endregion

        #region AddMemberLabelByName

        /// <summary>
        /// labelName is used only by the global path, where it selects the label to insert near, so
        /// the local path ignores it.
        /// </summary>
        public Label AddMemberLabelByName(LabelScope scope, string name, bool labelSetToLastRowFlag, TypeInfo ti, AccessModifier am, string labelName = "", Persistence pt = Persistence.Retain)
        {
            switch (scope)
            {
                case LabelScope.Local: return AddLocalMemberLabel(name, labelSetToLastRowFlag, ti, am, pt);
                case LabelScope.Global: return AddGlobalMemberLabelByName(name, labelSetToLastRowFlag, ti, am, labelName, pt);
                default: throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        #endregion

        #region AddFBInstanceByName

        /// <summary>
        /// For global scope, labelName is the anchor that AddGlobalFBInstance searches for, and an
        /// empty or unknown name falls back to the first global label. The local path ignores it.
        /// </summary>
        public Label AddFBInstanceByName(LabelScope scope, string name, string fbDefineName, bool labelSetToLastRowFlag, ushort iArrayNum, TypeInfo ti, AccessModifier am, string labelName = "", Persistence pt = Persistence.Retain)
        {
            switch (scope)
            {
                case LabelScope.Local: return AddLocalFBInstance(name, fbDefineName, labelSetToLastRowFlag, iArrayNum, ti, am, pt);
                case LabelScope.Global: return AddGlobalFBInstance(name, fbDefineName, labelSetToLastRowFlag, iArrayNum, ti, am, labelName, pt);
                default: throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        #endregion

        #region SetFBInstanceLabel

        /// <summary>
        /// FBインスタンスをチェックし、ラベルがなかったらそのラベルを生成するとともに、元の変数を設定する
        /// </summary>
        /// <param name="fBInstance"></param>
        /// <returns></returns>
        internal void SetFBInstanceLabel(FBInstanceDialogParam fbInstanceDialogParam, Id labelid, string sLabelName,bool bFlag, ref Variable fBInstance)
        {
            #region M2G
            // M2G projects try to resolve the instance by parsing its name first. The NotArray
            // case appends "[0]" so that the name addresses the first element of an array
            // instance. Actions not listed in the switch leave fBInstance as the caller passed it.
            if (m_bIsM2GProject)
            {
                switch (fbInstanceDialogParam.FBInstanceAction)
                {
                    case FBInstanceHandle.None:
                    case FBInstanceHandle.GetVariableForHasArrayFBInstanceName:
                        fBInstance = UserStringToVariableNoCashe(fbInstanceDialogParam.FBInstanceName, VariableType.NONE); 
                        break;
                    case FBInstanceHandle.GetVariableForNotArrayFBInstanceName:
                        fBInstance = UserStringToVariableNoCashe(fbInstanceDialogParam.FBInstanceName + "[0]", VariableType.NONE); 
                        break;
                    case FBInstanceHandle.AddArrayFBInstance:
                            // The array instance is created under FBLabelName with ArrNum
                            // elements, and the Label returned here is then replaced by parsing
                            // the instance name again.
                            fBInstance = AddFBInstanceByName(
                                                            fbInstanceDialogParam.LabelReferences,
                                                            fbInstanceDialogParam.FBLabelName,
                                                            fbInstanceDialogParam.FBDefineName,
                                                            fbInstanceDialogParam.IsAddedToLastRow,
                                                            fbInstanceDialogParam.ArrNum,
                                                            new FunctionBlockTypeInfo(labelid),
                                                            AccessModifier.Update,
                                                            sLabelName);
                        // An FBVariable that is already an ArrayMember keeps its name as written,
                        // and otherwise "[0]" is added to point at the first element of the new
                        // array.
                        if (fbInstanceDialogParam.FBVariable is ArrayMember)
                        {
                            fBInstance = UserStringToVariableNoCashe(fbInstanceDialogParam.FBInstanceName, VariableType.NONE); 
                        }
                        else
                        {
                            fBInstance = UserStringToVariableNoCashe(fbInstanceDialogParam.FBInstanceName + "[0]", VariableType.NONE); 
                        }
                        break;
                }

                // A resolved variable ends the method, and a null result falls through to the
                // later steps.
                if (fBInstance != null)
                {
                    return;
                }
            }
            #endregion

            #region GXW3
            // Non-M2G projects, and the AddDefineFBInstance action, reuse the parsed name only
            // when its label info says it is a function block instance. Any other kind of variable
            // with that name falls through and a new label is added.
            if (!m_bIsM2GProject || 
                FBInstanceHandle.AddDefineFBInstance == fbInstanceDialogParam.FBInstanceAction)
            {
                fBInstance = UserStringToVariableNoCashe(fbInstanceDialogParam.FBInstanceName, VariableType.NONE);

                if (fBInstance != null)
                {
                    LabelInfo info = null;
                    info = GetLabelInfo(fBInstance);
                    if ((info != null) && (VariableType.FunctionBlockInstance == info.VariableType))
                    {
                        return;
                    }
                }
            }
            #endregion

            // bFlag picks between adding a real FB instance with an array count of 0 and adding a
            // plain member label typed with the FB's type info. In both cases the scope comes from
            // LabelReferences and the label is placed relative to sLabelName.
            if (bFlag)
            {
                fBInstance = AddFBInstanceByName(
                                                    fbInstanceDialogParam.LabelReferences,
                                                    fbInstanceDialogParam.FBInstanceName,
                                                    fbInstanceDialogParam.FBDefineName,
                                                    fbInstanceDialogParam.IsAddedToLastRow,
                                                    0,
                                                    new FunctionBlockTypeInfo(labelid),
                                                    AccessModifier.Update,
                                                    sLabelName);
                return;
            }

            fBInstance = AddMemberLabelByName(
                                                fbInstanceDialogParam.LabelReferences,
                                                fbInstanceDialogParam.FBInstanceName,
                                                fbInstanceDialogParam.IsAddedToLastRow,
                                                new FunctionBlockTypeInfo(labelid),
                                                AccessModifier.Update,
                                                sLabelName);
        }

        #endregion

        #region AddMemberLabelByName<OverLoadSimple>

        public Label AddMemberLabelByName(LabelScope scope, string name, TypeInfo ti, AccessModifier am, string labelName = "", Persistence pt = Persistence.Retain)
        {
            return AddMemberLabelByName(scope, name, false, ti, am, labelName, pt);
        }

        #endregion

        #region GetUndefinedLabelNamesOfArrElement

        /// <summary>
        /// Appends to names every UndefinedLabel reachable through array bases and index
        /// expressions, with the base before the indices. Example: an undefined array x indexed by
        /// an undefined y gives [x, y]. Variables of other kinds add nothing and are not searched
        /// further.
        /// </summary>
        public void GetUndefinedLabelNamesOfArrElement(Variable variable, List<UndefinedLabel> names)
        {
            if (variable == null || names == null)
            {
                return;
            }

            if (variable is UndefinedLabel)
            {
                names.Add(variable as UndefinedLabel);
                return;
            }

            if (variable is ArrayMember)
            {
                ArrayMember arrayMember = variable as ArrayMember;
                GetUndefinedLabelNamesOfArrElement(arrayMember.Array, names);
                if (arrayMember.Indices != null)
                {
                    for (int i = 0; i < arrayMember.Indices.Length; i++)
                    {
                        GetUndefinedLabelNamesOfArrElement(arrayMember.Indices[i], names);
                    }
                }
                return;
            }
        }

        #endregion

        #region PouIdToHeaderId

        /// <summary>
        /// PouIdをHeaderIdに変換
        /// </summary>
        /// <param name="pouId">POU ID</param>
        /// <returns>POUのHeader ID</returns>
        public Id PouIdToHeaderId(Id pouId)
        {
            #region Validation
            // A non-POU id gives PouId(0) instead of an exception, and callers read 0 as "none".
            if (!(pouId is PouId))
                return new PouId(0UL);
            #endregion

            // The header id is the id of the POU element's first LocalLabel child.
            return new PouId(m_provider.FindElement(((PouId)pouId).ElementId).FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel).Id);
        }

        #endregion

        #region PouIdToProgramId

        /// <summary>
        /// Resolves a POU to a body element, preferring the first body in the navigator's sorted
        /// order.
        /// </summary>
        public Id PouIdToProgramId(Id pouId)
        {
            #region Validation
            if (!(pouId is PouId))
                return new PouId(0UL);
            #endregion

            IElement Pou = m_provider.FindElement(((PouId)pouId).ElementId);

            // ソート済みの最初のDocProgram検索
            IElement Body = Mileria.GXW3.Utility.Managed.Program.NavigationTreeItemWindowJumper.GetSortedFirstBodyElement(Pou.Id);

            // Falls back to the first Body child when the sorted lookup finds nothing.
            if (Body == null)
                Body = Pou.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body);

            if (Body != null)
                return new PouId(Body.Id);

            // Returns element id 0 when the POU has no body at all.
            return new PouId(0UL);
        }

        #endregion

        #region ProgramIdToPouId

        /// <summary>
        /// A program (body) id maps to its POU by taking the element's parent, which is the inverse
        /// of PouIdToProgramId.
        /// </summary>
        public Id ProgramIdToPouId(Id pouId)
        {
            #region Validation
            if (!(pouId is PouId))
                return new PouId(0UL);
            #endregion

            return new PouId(m_provider.FindElement(((PouId)pouId).ElementId).Parent.Id);
        }

        #endregion

        #region IsLabel

        public bool IsLabel(string strLbl, ulong elementID)
        {
            // Local and global names are both checked through the label-info cache, within the
            // context of elementID.
            return m_LabelInfoCashe.IsLocalOrGlobalLabel(strLbl, elementID);
        }

        #endregion

        /// <summary>
        /// 現在の言語設定に基づいて、 ラベル文字列かどうか判定する
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        internal bool IsDefinedLabel(string p)
        {
            // The text is judged with the user-string rules of the current language setting.
            return this.IsLabelAsUserString(p);
        }

        #region 読み取りコメントラベルであるか
        /// <summary>
        /// 読み取りコメントラベルであるか
        /// </summary>
        /// <param name="us"></param>
        /// <returns></returns>
        public bool IsDefinedLabelForReadableComment(string us)
        {
            // Any name that parses to a defined label, an undefined label or a compound variable
            // may take a readable comment, and text that does not parse gives false.
            bool result = false;
            Variable variable = UserStringToVariable(us, VariableType.NONE);
            if (variable != null)
            {
                if((variable is DefinedLabel || variable is UndefinedLabel || variable is CompoundVariable) )
                {
                    return true;
                }
            }
            return result;
        }
        #endregion

        #region 書き込みコメントラベルであるか
        /// <summary>
        /// 書き込みコメントラベルであるか
        /// </summary>
        /// <param name="us"></param>
        /// <returns></returns>
        public bool IsDefinedLabelForWritableComment(string us)
        {
            bool result = false;
            Variable variable = UserStringToVariable(us, VariableType.NONE);
            // A writable comment has the same kind test, and also rejects labels whose owning
            // domain is security-locked, comes from a unit or sample library data source, or is
            // read-only in the current function mode. The checks short-circuit from left to right.
            if (variable != null && !IsSecurityLabel(variable) && !IsUnitLabel(variable) && !IsSampleLibraryLabel(variable) && !IsReadOnlyLabelByFunctionMode(variable))
            {
                if (variable is DefinedLabel || variable is UndefinedLabel || variable is CompoundVariable)
                {
                    return true;
                }
            }
            return result;
        }
        #endregion

        #region セキュリティラベル
        /// <summary>
        /// セキュリティラベルか
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        internal bool IsSecurityLabel(Variable variable)
        {
            // The label's domain is looked up as a project element, and only project data elements
            // report a security lock. Without label info the result is false.
            LabelInfo labelInfo = GetLabelInfo(variable);
            if (labelInfo != null)
            {
                IElement pouElement = m_provider.FindElement((labelInfo.DomainInfo.DomainId as PouId).ElementId);
                if (pouElement is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)
                {
                    return (pouElement as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData).GetSecurityLockStateFlag();
                }
            }
            return false;
        }
        #endregion
        #region ユニットラベル
        /// <summary>
        /// ユニットラベルか
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        internal bool IsUnitLabel(Variable variable)
        {
            LabelInfo labelInfo = GetLabelInfo(variable);
            if (labelInfo != null)
            {
                ILibraryController controller = null;
                // The library controller is obtained through the service bus on every call, and if
                // none is provided the label does not count as a unit label.
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.Controller.Library.Managed.LibraryController.ILibraryController>(out controller);
                if (controller != null)
                {
                    if (Mileria.GXW3.Controller.Library.Managed.LibraryController.DataSourceType.DataSourceUnit == controller.GetDataSourceTypeFromID((labelInfo.DomainInfo.DomainId as PouId).ElementId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #region サンプルライブラリラベル
        /// <summary>
        /// サンプルライブラリラベルか
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        internal bool IsSampleLibraryLabel(Variable variable)
        {
            LabelInfo labelInfo = GetLabelInfo(variable);
            if (labelInfo != null)
            {
                ILibraryController controller = null;
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.Controller.Library.Managed.LibraryController.ILibraryController>(out controller);
                if (controller != null)
                {
                    // Same test as IsUnitLabel, but for the sample-library data source.
                    if (Mileria.GXW3.Controller.Library.Managed.LibraryController.DataSourceType.DataSourceSampleLibrary == controller.GetDataSourceTypeFromID((labelInfo.DomainInfo.DomainId as PouId).ElementId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #region リードオンリー機能モードラベル
        /// <summary>
        /// リードオンリー機能モードラベルか
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        internal bool IsReadOnlyLabelByFunctionMode(Variable variable)
        {
            LabelInfo labelInfo = GetLabelInfo(variable);
            if (labelInfo != null)
            {
                IElement pouElement = m_provider.FindElement((labelInfo.DomainInfo.DomainId as PouId).ElementId);
                if (pouElement is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)
                {
                    // The Instrumentation mode and the LabelEditorMask sub-mode are combined into
                    // one mask. Any bit the domain's function mode shares with that mask makes the
                    // label read-only.
                    if (((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Instrumentation | Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SubFunctionMode.LabelEditorMask) 
                            & (pouElement as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData).GetFunctionMode()) != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region システム構造体ラベル
        public bool IsSystemStructureLabel(Variable variable)
        {
            // For an instance member it is enough for either the block or the member to have a
            // system-structure type. Any other variable is judged by its own type.
            if (variable is InstanceMember)
            {
                if (GetTypeInfo((variable as InstanceMember).Block) is SystemStructTypeInfo ||
                    GetTypeInfo((variable as InstanceMember).Member) is SystemStructTypeInfo)
                {
                    return true;
                }
            }
            return (GetTypeInfo(variable) is SystemStructTypeInfo);
        }
        #endregion

        #region コイルの判定
        internal bool IsCoilMilCommand(string mn, int argNum)
        {
            // The mnemonic "c" counts as a coil without a translator lookup. Any other mnemonic is
            // a coil only if it translates, for argNum, to a MIL coil operator.
            if ("c".Equals(mn))
            {
                return true;
            }
            MilOperatorArg op = Mileria.GXW3.Utility.Managed.Translator.Mil.Mnemonic.MnemonicToOperator(mn, argNum);
            return (op != null && (op is MilCoilOperatorArg));
        }

        internal CircuitElementOperatorArg GetCircuitElementOperator(string mne, int argNum)
        {
            // A new translator builds the operator from the mnemonic and the argument count on
            // each call.
            return new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.OperatorTranslator().UserStringToCircuitElementOperatorArg(mne, argNum);
        }

        /// <summary>
        /// 要素がコイルかどうかを判定します。
        /// </summary>
        /// <param name="circuitElementOperatorArg"></param>
        /// <returns></returns>
        internal bool IsCoil(CircuitElementOperatorArg circuitElementOperatorArg)
        {
            // The coil check uses the element's text and argument count, so it follows the same
            // rules as IsCoilMilCommand.
            return IsCoilMilCommand(circuitElementOperatorArg.Text, circuitElementOperatorArg.ArgNum);
        }
        #endregion

        #region SetLabelComment
        /// <summary>
        /// ラベルにコメントを設定
        /// </summary>
        /// <param name="name">ラベル名</param>
        /// <param name="comment">コメント</param>
        private void SetLabelComment(string name, string comment)
        {

            // The comment goes into the comment column that is currently visible. Without a
            // multi-comment setting there is no column number, so an Environment_Error is raised.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting mult = GetMultiCommentSetting();
            if (mult == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }

            int num = mult.GetVisibleNo();

            LabelDatabase.SetComment(name, comment, num);
        }
        #endregion

        #region GetVariableType
        internal VariableType GetVariableType(Variable variable)
        {
            // Returns the plain Type, even for system structures. Unlike the variants below,
            // exceptions from type resolution propagate.
            return this.GetTypeInfo(variable).Type;
        }
        #endregion

        #region GetVariableTypeWithSystemStruct
        internal VariableType GetVariableTypeWithSystemStruct(Variable variable)
        {
            // Any failure while resolving the type gives Unknown instead of an exception.
            VariableType retType = VariableType.Unknown;
            try
            {
                TypeInfo ti = this.GetTypeInfo(variable);
                if (variable is InstanceMember)
                {
                    // ローカル変数の要素(システム構造変数名のローカル変数の配列／非配列)
                    Variable tmp = (variable as InstanceMember).Block;
                    // Only one level of array indexing is removed from the block before its type
                    // is read.
                    if (tmp is ArrayMember)                 // 配列の場合は配列の最初の要素を取得
                    {
                        tmp = (tmp as ArrayMember).Array;
                    }
                    TypeInfo tmpTI = this.GetTypeInfo(tmp);
                    // A member of a system-structure block reports the structure's kind, and
                    // otherwise the member's own type is used.
                    if (tmpTI is SystemStructTypeInfo)      // システム構造変数か確認
                    {
                        retType = (tmpTI as SystemStructTypeInfo).SystemStructType;
                    }
                    else
                    {
                        retType = ti.Type;
                    }
                }
                else if (ti is SystemStructTypeInfo)
                {
                    retType = (ti as SystemStructTypeInfo).SystemStructType;
                }
                else
                {
                    retType = ti.Type;
                }
            }
            catch
            {
                retType = VariableType.Unknown;
            }
            return retType;
        }

        #endregion

        #region GetTypeInfo
        private TypeInfo GetTypeInfo(Variable variable)
        {
            // Results are memoized per Variable key, and nothing in this part removes entries, so
            // a cached TypeInfo is reused for the adapter's lifetime.
            if (m_VariableToTypeInfoCahse.ContainsKey(variable))
            {
                return m_VariableToTypeInfoCahse[variable];
            }

            // A cache miss resolves the type against LabelDatabase before it is stored.
            TypeInfo ti = new TypeInfoUtil().GetTypeInfo(variable, LabelDatabase);
            m_VariableToTypeInfoCahse.Add(variable, ti);
            return ti;
        }
        #endregion

        #region GetVariableTypeForMonitor
        /// <summary>
        /// Unlike the version above, an instance member is not looked through to its block, so only
        /// the variable's own type decides.
        /// </summary>
        internal VariableType GetVariableTypeForMonitor(Variable variable)
        {
            VariableType retType = VariableType.Unknown;
            try
            {
                TypeInfo ti = this.GetTypeInfo(variable);
                if (ti is SystemStructTypeInfo)
                {
                    retType = (ti as SystemStructTypeInfo).SystemStructType;
                }
                else
                {
                    retType = ti.Type;
                }
            }
            catch
            {
                retType = VariableType.Unknown;
            }
            return retType;
        }
        #endregion

        #region GetRootLabelId
        /// <summary>
        /// Walks down through modifier bases, array bases and instance blocks to the underlying
        /// defined label. The result is its id only if that id is a LabelId, and null otherwise.
        /// Example: an ArrayMember whose Array is an InstanceMember whose Block is a DefinedLabel
        /// yields that label's LabelId.
        /// </summary>
        private Id GetRootLabelId(Variable variable)
        {
            Id id = null;
            if (variable is DefinedLabel)
            {
                if ((variable as DefinedLabel).Id is LabelId)
                {
                    id = (variable as DefinedLabel).Id;
                }
            }
            else if (variable is ModifiedVariable)
            {
                id = GetRootLabelId((variable as ModifiedVariable).Base);
            }
            else if (variable is ArrayMember)
            {
                id = GetRootLabelId((variable as ArrayMember).Array);
            }
            else if (variable is InstanceMember)
            {
                id = GetRootLabelId((variable as InstanceMember).Block);
            }
            return id;
        }
        #endregion

        #region GetAssignedDevice
        /// <summary>
        /// The variable is turned into label text. Only a defined label with a LabelId supplies its
        /// own header element id, and all others pass 0 so that the header is taken from the
        /// current program.
        /// </summary>
        public string GetAssignedDevice(Variable variable)
        {
            string strLabel = VariableToUserString(variable, false);
            ulong HeaderId = 0;
            if (variable is DefinedLabel && (variable as DefinedLabel).Id is LabelId)
            {
                HeaderId = ((variable as DefinedLabel).Id as LabelId).ElementId;
            }

            return GetAssignedDevice(strLabel, HeaderId);
        }
        /// <summary>
        /// Always uses the current program's header and the cached device lookup.
        /// </summary>
        public string GetAssignedDeviceFromCache(Variable variable)
        {
            string strLabel = VariableToUserString(variable, false);
            return GetAssignedDeviceFromCache(strLabel);
        }
        public string GetAssignedDevice(string labelName, ulong HeaderId)
        {

            string assignedDevice = "";
            try
            {
                // An id of 0 is resolved from m_elementID taken as a program id, then to its POU,
                // then to that POU's header.
                if (HeaderId == 0)
                {
                    HeaderId = (PouIdToHeaderId(ProgramIdToPouId(new PouId(m_elementID))) as PouId).ElementId;
                }

                assignedDevice = GetLabelAssignedDevice(labelName, HeaderId, 0);
            }
            catch
            {
                // Any failure while resolving ids or looking up the device gives an empty string.
                assignedDevice = "";
            }
            return assignedDevice;
        }

        public string GetAssignedDeviceFromCache(string labelName)
        {

            string assignedDevice = "";
            try
            {
                // The header id always comes from the current program here, because no per-label
                // header is accepted.
                ulong HeaderId = (PouIdToHeaderId(ProgramIdToPouId(new PouId(m_elementID))) as PouId).ElementId;

                assignedDevice = GetLabelAssignedDeviceFromCache(labelName, HeaderId);
            }
            catch
            {
                assignedDevice = "";
            }
            return assignedDevice;
        }
        #endregion

    }
}
