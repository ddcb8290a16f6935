/*
 * Implements the cell-command handlers that do not edit circuit content: they build
 * watch-registration info for function-block cells, register cross-reference searches, and refresh
 * the label comment window for the cell under the cursor. They also switch programs between read
 * and write mode, set FB instance paths for monitoring, open the statement, IST-height and
 * image-clip features, and convert a selected circuit into an FB. Most handlers first check that
 * the incoming parameter has the expected subclass and throw a PROGRAMMING_ERROR system exception
 * if it does not. They then work through the parameter's PlatformAdapter, SplitterControl or
 * LadderViewModel, or through m_ladderProcessor.
 */
#pragma warning restore 1591

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;

    using EntityProject = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

    using Mileria.GXW3.Controller.Action.Managed;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
    using GXW3StringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;
    /// <summary>
    /// CellCommandBaseクラス
    /// </summary>
    internal partial class CellCommandBase
    {
        /// <summary>列削除確認メッセージ</summary>
        protected static readonly string MESSAGE_DELETE_COL = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_DLG_QUESTION_DELETE_COL_010);

        /// <summary>タイトル</summary>
        protected static readonly string GXW3_TITLE = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_GXW3_002);

        /// <summary>エラーメッセージ</summary>
        protected static readonly string MESSAGE_UNDEFINED_FBFUN = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_DLG_ERROR_DELETEFBCELL_012);


        /// <summary>
        /// 変更モードでラベル入力時の要素未定義チェック (id=2003107 or id=2003108)
        /// </summary>
        protected static readonly string MESSAGE_ERROR_PRECHK_CHANGE_MONITORWRITEMODE = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_CHECK_ERROR_2003107);

        /// <summary>変更モードでラベル入力時の要素未定義チェック</summary>
        protected static readonly string MESSAGE_ERROR_PRECHK_CHANGE_MONITORWRITEMODE_REDUNDANT = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_CHECK_ERROR_2003108);

        /// <summary>
        /// FBビューセルを監視登録用の情報に変換します。
        /// </summary>
        ///
        /// <param name="param">監視登録コマンドパラメータ</param>
        /// <param name="viewCell">FBビューセル</param>
        ///
        /// <returns>ST_AUTO_REGIST_INFO 監視登録用の情報</returns>
        private ST_AUTO_REGIST_INFO ConvertFBViewCellToRegistWatchInfo(RegistWatchCommandParam param, FunctionBlockViewCell viewCell)
        {
            // The info starts with default values, and each branch that returns fills in all five
            // fields, so a caller never receives a partly set structure.
            ST_AUTO_REGIST_INFO info = new ST_AUTO_REGIST_INFO();
            // The FB instance name is resolved as a non-subscripted variable, and the type of the
            // result decides which of the branches below applies.
            Variable variable = param.PlatformAdapter.UserStringToVariable(viewCell.InstanceName, VariableType.VariableNonSubscript);
            UInt64 elementID = 0;
            // This case covers a defined label that the cell shows as a label. The check order
            // matters, because a label shown with another type skips this branch.
            if (variable != null && variable is Mileria.GXW3.Domain.Managed.Lang.Label && Show_Device_Label_Type.Label == viewCell.ShowType)
            {
                // The label's element ID is read from its LabelId, which the cast assumes is the
                // concrete type of Id.
                elementID = ((variable as Mileria.GXW3.Domain.Managed.Lang.Label).Id as LabelId).ElementId;
                info.DataName = viewCell.InstanceName;
                info.DataKind = WatchDataKind.LABEL;
                info.ElementID = elementID;
                // BodyElementID and iDispDataType are zero in every branch of this method.
                info.BodyElementID = 0;
                info.iDispDataType = 0;
                return info;
            }
            else if (param.PlatformAdapter.IsM2GCPU && variable is ArrayMember && Show_Device_Label_Type.Label == viewCell.ShowType)
            {
                // On an M2G CPU an array member is registered by the element ID of the label that
                // owns the array, while DataName keeps the cell's own instance name.
                elementID = (((variable as ArrayMember).Array as Mileria.GXW3.Domain.Managed.Lang.Label).Id as LabelId).ElementId;
                info.DataName = viewCell.InstanceName;
                info.DataKind = WatchDataKind.LABEL;
                info.ElementID = elementID;
                info.BodyElementID = 0;
                info.iDispDataType = 0;
                return info;
            }
            else if (variable is UndefinedLabel || Show_Device_Label_Type.UndefinedLabel == viewCell.ShowType)
            {
                // An undefined label has no name and no element, so both are registered empty or
                // zero.
                info.DataName = string.Empty;
                info.DataKind = WatchDataKind.LABEL;
                info.ElementID = 0;
                info.BodyElementID = 0;
                info.iDispDataType = 0;
                return info;
            }
            // Any other combination throws, for example a device shown as a device, or an array
            // member on a CPU that is not an M2G.
            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }

        /// <summary>
        /// コンパイル時のクロスリファレンスの登録を行います。
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        private void RegistAutoCrossReference(CommandParamBase commandParam)
        {
            // Only cell command parameters carry the block, view model and adapter this method
            // needs.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // With no current block there is nothing to search for, so nothing is registered.
            if (null == cellCommandParam.CurrentBlockID)
            {
                return;
            }

            // A block that is not loaded in the ladder model is skipped instead of being searched.
            if (!cellCommandParam.LadderViewModel.LadderModel.IsLoadedBlock(cellCommandParam.CurrentBlockID))
            {
                return;
            }

            // The search strings come from the current cell, and a non-empty list is registered
            // with the adapter in one multi-entry call.
            List<String> searchStringList = GetSearchStringListForCrossReference(cellCommandParam);
            string searchString = string.Empty;

            if (searchStringList.Count > 0) 
            {
                cellCommandParam.PlatformAdapter.RegistAutoCrossRefMulti(searchStringList);
            }
            else
            {
                if (searchString.Length == 0)
                {
                    return;
                }

                cellCommandParam.PlatformAdapter.RegistAutoCrossReference(searchString);
            }
        }

        /// <summary>
        /// NOP命令選択時の処理を行います。
        /// ラッチ回路などのNOP文の編集をサポートします。
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void SetNopTemporary(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// NOP内容変更時の処理を行います。
        /// ラッチ回路などのNOP文の編集をサポートします。
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void ApplyModifyNopTemporary(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// NOPタイプ、ID、コメントをデフォルトに戻します。
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void ResetModifyNopTemporary(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// 個別文入力ダイアログを表示します。
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        private void ShowNopTmpStatementDlg(CommandParamBase commandParam)
        {
            // Only cell command parameters carry the body ID, adapter and splitter control that
            // the dialog needs.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // 個別文入力ダイアログを表示
            AllStatementView allStatementView = AllStatementView.GetDialogInstance();
            // The dialog is a shared instance, so it is reinitialised for the current body and
            // adapter each time it is opened from the NOP menu.
            allStatementView.InitializeDialogFromNopTmpMenu(cellCommandParam.LdBodyId, cellCommandParam.PlatformAdapter);

            // 一瞬表示状態にならないと最前面に出ない
            allStatementView.Hide();
            // Showing it with the splitter's parent as owner keeps the dialog attached to the
            // editor window.
            allStatementView.Show(cellCommandParam.SplitterControl.Parent);

            // The statement list is refreshed only after the dialog is visible, and focus then
            // moves to it.
            allStatementView.UpDatestatemendList(true);
            allStatementView.Focus();
        }

        /// <summary>
        /// 何も行いません。
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void NoAction(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// インスタンスラベル参照の場合、タスクモニタ登録情報に インスタンスパスの指定を登録する
        /// </summary>
        protected void SetFbInstanceForOpenOtherEditor(ulong ui64LocalPouId, ulong ui64FbPouId, string szInstanceName, uint ui32LabelType, PlatformAdapter platformAdapter)
        {
            // The entity provider is disposed when the block ends, so every element lookup must
            // happen inside it.
            using (EntityProvider entityProv = new EntityProvider())
            {
                // If the ID does not resolve to an FB POU, no instance path is registered.
                IFbPou element = entityProv.FindElement(ui64FbPouId) as IFbPou;
                if (null == element)
                {
                    return;
                }
                
                string szInstancePath = string.Empty;
                // ローカルラベル
                if (EntityProject.Types.LocalLabel == ui32LabelType)
                {
                    // For a local label, the POU that owns the label decides how the instance path
                    // is built.
                    IElement parent = entityProv.FindElement(ui64LocalPouId);
                    // A program POU gives a path of the form "container/program/". For example,
                    // program Main under container T gives "T/Main/", so instance FB1 becomes
                    // "T/Main/FB1".
                    if (entityProv.IsDerived(parent.Type, EntityProject.Types.PrgPou)) 
                    {
                        //親がプログラムプロジェクト
                        IElement parent2 = parent.Parent;
                        // One level of user folder is skipped, so the path names the container
                        // above the folder instead of the folder itself.
                        if (parent2 is IUserFolder)
                        {
                            //親がフォルダの場合
                            parent2 = parent2.Parent;
                        }

                        // A program with no container above it gets no instance path, and nothing
                        // is registered.
                        if (null == parent2)
                        {
                            return;
                        }
                        // The path ends with a slash, so the instance name can be appended
                        // directly below.
                        szInstancePath = string.Format(@"{0}/{1}/", parent2.Name, parent.Name);
                    }
                    else if (entityProv.IsDerived(parent.Type, EntityProject.Types.FbPou))
                    {
                        // 親がFB
                        string szFbInst = string.Empty;
                        // A local label inside an FB takes the FB instance currently registered
                        // for the ladder processor's body, looked up by its tree-view ID.
                        platformAdapter.MonitorController.GetFbInstance(
                            platformAdapter.TranslateProjectToTreeViewId(m_ladderProcessor.m_bodyId), ref szFbInst);
                        if (!string.IsNullOrEmpty(szFbInst))
                        {
                            // The FB instance path ends with a dot. For example, instance Outer
                            // with label Inner gives "Outer.Inner".
                            szInstancePath = string.Format(@"{0}.", szFbInst);
                        }
                    }
                    else
                    {
                        // Local labels owned by any other kind of POU get no instance path.
                        return;
                    }
                }
                // グローバルラベル
                else if (EntityProject.Types.GlobalLabel == ui32LabelType)
                {
                    // グローバルのため、インスタンスパスは空であること
                    szInstancePath = string.Empty;
                }
                else
                {
                    szInstancePath = string.Empty;
                    return;
                }
                // インスタンスパスが記載されている場合のみ指定する
                if (EntityProject.Types.GlobalLabel == ui32LabelType ||
                    !string.IsNullOrEmpty(szInstancePath))
                {
                    // 対象POUのlangtypeを取得
                    uint wantBodyType = ((element as IPou).LangType == POU_LANG_TYPE.FBD) ? EntityProject.Types.FbdBody : EntityProject.Types.Body;
                    // 対象のBodyを取得
                    IElement instanceElement = element.FindFirstChild(wantBodyType);
                    // インスタンスパスをタスクモニタ登録用の情報に設定
                    platformAdapter.MonitorController.SetFbInstance(
                        platformAdapter.TranslateProjectToTreeViewId(instanceElement.Id),
                        szInstancePath + szInstanceName,
                        instanceElement.Id
                        );
                }

            }
            
        }

        /// <summary>
        /// IST高さ設定ダイアログを表示
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        private void ShowISTHeightSettingDialog(CommandParamBase commandParam)
        {
           // Only cell command parameters carry the splitter control whose active pane is queried.
           if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // If the active pane is not a ladder grid control, the cast gives null and the method
            // does nothing, unlike ImageClip, which throws.
            LDEditorGridControl ldEditorGridControl = (commandParam as CellCommandParamBase).SplitterControl.ActivePane as LDEditorGridControl; 
            if (null != ldEditorGridControl)
            {
                ldEditorGridControl.ShowHeightSettingDialog();
            }
        }

        /// <summary>
        /// プログラムを一括読み込みモードに変更する
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        private void ChangeOpenPrgReadMode(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The confirmation dialog runs before the mode change. This variant switches only the
            // programs of the active grid pane, while the "All" variants go through the platform
            // adapter.
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // 個的事情報の再生成確認ダイアログ
            ShowRevertWritingByConvertingOptionConfirmDialogAllMode(cellCommandParam);
            (cellCommandParam.SplitterControl.ActivePane as LDEditorGridControl).
                SetPrgModeAll(LD_MODE_TYPE.READ);
        }

        /// <summary>
        /// プログラムを一括書き込みモードに変更する
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        private void ChengeOpenPrgWriteMode(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Same order as the read variant: the confirmation dialog first, then the active
            // pane's programs are set to write mode.
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // 個的事情報の再生成確認ダイアログ
            ShowRevertWritingByConvertingOptionConfirmDialogAllMode(cellCommandParam);
            (cellCommandParam.SplitterControl.ActivePane as LDEditorGridControl).
                SetPrgModeAll(LD_MODE_TYPE.WRITE);
        }

        /// <summary>
        /// 一括プログラム読み込みモードに変更する
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        private void ChangeAllPrgReadMode(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            
            // The confirmation dialog runs first, and then the mode change goes through the
            // platform adapter instead of the active pane.
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // 個的事情報の再生成確認ダイアログ
            ShowRevertWritingByConvertingOptionConfirmDialogAllMode(cellCommandParam);
            // The adapter applies read mode across programs, not just those shown in the active
            // pane.
            cellCommandParam.PlatformAdapter.
                SetPrgModeAll(LD_MODE_TYPE.READ);
        }

        /// <summary>
        /// 一括プログラム書き込みモードに変更する
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        private void ChengeAllPrgWriteMode(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // Same order as the read variant: the confirmation dialog first, then the adapter sets
            // every program to write mode.
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // 個的事情報の再生成確認ダイアログ
            ShowRevertWritingByConvertingOptionConfirmDialogAllMode(cellCommandParam);
            cellCommandParam.PlatformAdapter.
                SetPrgModeAll(LD_MODE_TYPE.WRITE);
        }

        /// <summary>
        /// プログラムエレメントかどうかを判定する
        /// </summary>
        ///
        /// <param name="element">対象エレメント</param>
        ///
        /// <returns>プログラムエレメントの場合はtrue、そうでない場合はfalse</returns>
        protected bool IsProgramFileElement(IElement element)
        {
            // The result stays false unless the element type matches one of the accepted file
            // types.
            Boolean isProgramFile = false;
            // Six types count as program files: the normal and safety variants of program, FB and
            // function files.
            if (Types.ProgramFile == element.Type ||
                Types.SafetyProgramFile == element.Type ||
                Types.FbFile == element.Type ||
                Types.SafetyFbFile == element.Type ||
                Types.FunFile == element.Type ||
                Types.SafetyFunFile == element.Type)
            {
                isProgramFile = true;
            }

            return isProgramFile;
        }
        /// <summary>
        /// ラベルコメントウィンドウを更新します。
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected void ShowLabelCommentWindow(CommandParamBase commandParam)
        {
            // This handler needs the label-comment parameter, because only that parameter carries
            // the Show flag.
            if (!(commandParam is ShowLabelCommentCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            ShowLabelCommentCommandParam IstCmpInsSwapParam = commandParam as ShowLabelCommentCommandParam;

            // With no current block, or a block that is not loaded, the comment window is left as
            // it is.
            if (null == IstCmpInsSwapParam.CurrentBlockID)
            {
                return;
            }

            if (!IstCmpInsSwapParam.LadderViewModel.LadderModel.IsLoadedBlock(IstCmpInsSwapParam.CurrentBlockID))
            {
                return;
            }

            // v stays null for cell types not listed below. In that case the window is not touched
            // at all.
            Variable v = null;
            string labelString = string.Empty;
            // The cell at the cursor position decides where the variable and its display type come
            // from.
            ViewCell viewCell = IstCmpInsSwapParam.LadderViewModel.GetCell(IstCmpInsSwapParam.CurrentBlockID, IstCmpInsSwapParam.CurrentGridPos);
            Show_Device_Label_Type type = Show_Device_Label_Type.Device_Only;
            if (viewCell is SingleCellElementViewCell)
            {
                SingleCellElementViewCell single = viewCell as SingleCellElementViewCell;
                v = single.Variable;
                type = single.ShowType;
            }
            else if (viewCell is VariableViewCell)
            {
                VariableViewCell variable = viewCell as VariableViewCell;
                v = variable.Variable;
                type = variable.ShowType;
            }
            // ArgumentElementとは別です
            else if (viewCell is ArgumentViewCell)
            {
                ArgumentViewCell arg = viewCell as ArgumentViewCell;
                v = arg.Variable;
                type = arg.ShowType;
            }
            // ReferenceElementに対応する奴です
            else if (viewCell is PointerViewCell)
            {
                PointerViewCell p = viewCell as PointerViewCell;
                v = p.Pointer.Variable;
                type = p.ShowType;
            }
            // CalledPouElement(もしくはRefFileElement)
            else if (viewCell is FunctionBlockViewCell)
            {
                FunctionBlockViewCell fb = viewCell as FunctionBlockViewCell;
                // On an M2G CPU, an FB cell's variable is resolved from its instance name, which
                // is also kept as a fallback string. On other CPUs it comes from the cell's label
                // info, if present.
                if (IstCmpInsSwapParam.PlatformAdapter.IsM2GCPU)
                {
                    v = IstCmpInsSwapParam.PlatformAdapter.UserStringToVariable(fb.InstanceName, VariableType.VariableNonSubscript);
                    type = fb.ShowType;
                    labelString = fb.InstanceName;
                }
                else
                {
                    if (null != fb.LabelInfo)
                    {
                        v = fb.LabelInfo.Label;
                        type = fb.ShowType;
                    }
                }
            }

            else if (viewCell is McNameViewCell)
            {
                McNameViewCell mc = viewCell as McNameViewCell;
                // A machine-name cell is resolved from its label name, which is also kept for the
                // fallback lookup below.
                v = IstCmpInsSwapParam.PlatformAdapter.UserStringToVariable(mc.LabelName, VariableType.VariableNonSubscript);
                type = mc.ShowType;
                labelString = mc.LabelName;
            }

            // Only a resolved variable changes the window, either updating or clearing it.
            if (null != v)
            {
                // The window shows the label only when the parameter asks to show it and the cell
                // shows a label. Every other case clears the window.
                if (IstCmpInsSwapParam.Show && Show_Device_Label_Type.Label == type)
                {
                    UInt64 parentId = IstCmpInsSwapParam.PlatformAdapter.GetLocalLabelId(IstCmpInsSwapParam.LdBodyId);// ローカルラベルのエレメントIDを取得する（グローバルラベルの場合は0）

                    String s = IstCmpInsSwapParam.PlatformAdapter.VariableToUserString(v, false);
                    // If the variable cannot be turned back into text and a fallback name exists,
                    // the name is resolved again without the cache and converted again.
                    if (null == s && labelString != String.Empty)
                    {
                        v = IstCmpInsSwapParam.PlatformAdapter.UserStringToVariableNoCashe(labelString, VariableType.VariableNonSubscript);
                        if (null != v)
                        {
                            s = IstCmpInsSwapParam.PlatformAdapter.VariableToUserString(v, false);
                        }
                    }
                    // If there is still no text, the window is cleared with zero IDs and an empty
                    // string instead of showing stale data.
                    if (null == s)
                    {
                        IstCmpInsSwapParam.PlatformAdapter.UpdateLabelCommentWindow(0, string.Empty, 0);
                        return;
                    }
                    // The window receives the owner label ID, the label text and the tree-view ID
                    // of the current body.
                    IstCmpInsSwapParam.PlatformAdapter.UpdateLabelCommentWindow(parentId, s, IstCmpInsSwapParam.PlatformAdapter.TranslateProjectToTreeViewId(IstCmpInsSwapParam.LdBodyId));
                    return;
                }

                // Reached when Show is false or the display type is not a label, so the window is
                // cleared.
                IstCmpInsSwapParam.PlatformAdapter.UpdateLabelCommentWindow(0, string.Empty, 0);
            }
        }

        /// <summary>
        /// イメージクリップボードコピー実行
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        private void ImageClip(CommandParamBase commandParam)
        {
            // Only cell command parameters carry the splitter control whose active pane does the
            // copy.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;
            // The image copy exists only on the ladder grid control, so any other active pane
            // counts as a programming error.
            if (!(cellCommandParam.SplitterControl.ActivePane is LDEditorGridControl))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            (cellCommandParam.SplitterControl.ActivePane as LDEditorGridControl).DoImageClip();
        }

        /// <summary>
        /// 回路をFB化します。
        /// </summary>
        ///
        /// <param name="commandParam">コマンドパラメータ</param>
        private void DoGenerateFB(CommandParamBase commandParam)
        {
            // Application exceptions pass through to the caller, and every other failure becomes a
            // PROGRAMMING_ERROR system exception.
            try
            {
                if (!(commandParam is GenerateFBCommandParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // The ladder processor converts the selected circuit positions into an FB, with a
                // cursor originator built from the splitter control. It returns the new instance
                // label's ID, or null if no instance was created.
                GenerateFBCommandParam generateFBCommandParam = commandParam as GenerateFBCommandParam;

                // 指定された回路のFB化を行う(UIスレッドで実施)
                Id newFbInstanceLabelId = m_ladderProcessor.DoGenerateFB(
                    generateFBCommandParam.SourcePosList,
                    new MoveCursorOriginator(generateFBCommandParam.SplitterControl));

                // 新規のFBインスタンスを作れた場合
                if (newFbInstanceLabelId != null)
                {
                    // 作成したＦＢＩ回路の回路シンボルに移動する
                    GridModelCommon.CircuitShiftPos circuitShiftPos = new GridModelCommon.CircuitShiftPos(newFbInstanceLabelId, new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, 0));
                    // The cursor moves to the pointer column, row 0, of the circuit created for
                    // the new FB instance.
                    generateFBCommandParam.GridShiftCell.ShiftCell(circuitShiftPos);
                    // 作成したFBI回路を選択状態にする
                    generateFBCommandParam.GridSelectRow.SelectRow(1); // 回路選択コマンドを使って回路を選択する
                }
            }
            catch (LDApplicationException ex)
            {
                throw ex;
            }
            catch
            {
                // Exceptions that are not application exceptions are replaced, so callers see only
                // the system exception and not the original type.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
    }

}
