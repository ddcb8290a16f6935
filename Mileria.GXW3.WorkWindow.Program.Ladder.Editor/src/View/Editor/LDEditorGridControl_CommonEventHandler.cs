/*
 * Collects editor-grid operations for the ladder editor. These cover import preconditions,
 * identify-file export, FB/FUN lookup with help display, per-program output folders for
 * multi-program export, IST display-height changes, column insert/delete commands and image
 * import. Most paths read state through EditorGridModel and the ladder view model selected by
 * LDEditorGridControlID, and each service lookup builds a fresh ServiceProvider. The IST height
 * path runs from ShowHeightSettingDialog through GetCurrentIstEditorInfo and CalcInputValueMinMax
 * into one of three setters. Each setter writes pixel heights into IIstBlock elements and then
 * calls FireIstRowHeightChanged_ForAllViewModels with the LD body ids that need redrawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml.Schema;
using System.Linq;

using System.Collections;
using System.Collections.Generic;


using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.Domain.Managed.Lang;



namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    partial class LDEditorGridControl
    {
        #region 編 Import 前チェック

        /// <summary>
        /// Checks the import preconditions in a fixed order and stops at the first one that
        /// applies. That check shows its own information message box, and the method returns false.
        /// It returns true only when no check applies, so a caller must treat false as "abort"
        /// because the user has already been told why.
        /// </summary>
        private bool PreCheckImport()
        {
            //# シミュレーション未対応
            if (IsSimulation())
            {
                // ERR0011
                MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_ERR0011),
                            Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_VIEWING),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                // Simulation is tested first, so in simulation mode none of the monitor or
                // view-model queries below are made.
                return false;
            }


            //# 表示内容の監視中の場合
            bool bOffImport = false;
            // GetMonitorWindow fills this set by reference with monitor window ids. Any entry at
            // all blocks the import, whichever window it belongs to.
            HashSet<UInt64> monitorWindowIdList = new HashSet<UInt64>();
            EditorGridModel.PlatformAdapter.MonitorController.GetMonitorWindow(ref monitorWindowIdList);
            if (monitorWindowIdList.Any())
            {
                bOffImport = true;
            }

            if (bOffImport)
            {
                // ERR0010
                MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_ERR0010),
                            Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_VIEWING),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                return false;
            }

            // Both READ and RESULT edit modes count as read mode here (see IsLDReadMode).
            if (IsLDReadMode())
            {
                // EXERR0012
                MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_EXERR0012),
                            Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_VIEWING),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                return false;
            }

            // The view model of this grid reports whether section statements are shown together
            // with END; if so, the import is refused.
            if (EditorGridModel.GetLadderViewModel(LDEditorGridControlID).IsSectionStatementShowWithEnd())
            {
                // ERR0015
                MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_ERR0015),
                            Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_VIEWING),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                return false;
            }

            // Last check: any NOP temporary record present in the ladder model refuses the import.
            if (IsNopTemporaryRecordShow())
            {
                // ERR0016
                MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_ERR0016),
                            Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_VIEWING),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                return false;
            }

            return true;
        }


        /// <summary>
        /// シミュレーション状態かどうかのチェック
        /// </summary>
        /// <returns>true：シミュレーション状態で起動している；false：シミュレーション状態でない</returns>
        private Boolean IsSimulation()
        {
            // With no simulation controller service provided, the editor is treated as not
            // simulating rather than failing.
            ServiceProvider sp = new ServiceProvider();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ISimulationController simulate;
            sp.ProvideService(out simulate);
            if (simulate == null)
            {
                return false;
            }

            Boolean isStart = false;
            int errcode = 0;
            // The error code output is ignored; only the isStart flag decides the result.
            simulate.IsSimulation(out isStart, out errcode);

            return isStart;
        }

        
        /// <summary>
        /// プログラムELD 読み出しモードかどうかのチェック
        /// </summary>
        /// <returns> true: 読み出しモード状態で起動している；
        /// false: 読み出しモード状態でない</returns>
        private Boolean IsLDReadMode()
        {
            bool retval = false;
            // True for LD_MODE_TYPE.READ or RESULT, false for every other mode; GetEditMode is
            // queried once per comparison.
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.READ == GetEditMode() || Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.RESULT == GetEditMode())
            {
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// NOP約束メモ行が表示されているかチェック
        /// </summary>
        /// <returns>true：表示しされている；false：表示されていない</returns>
        private Boolean IsNopTemporaryRecordShow()
        {
            Boolean isShow = false;
            // Counts as shown as soon as the NOP temporary record list has one or more entries.
            if (EditorGridModel.GetLadderViewModel(LDEditorGridControlID).LadderModel.GetNopTemporaryRecord().Count > 0)
            {
                isShow = true;
            }

            return isShow;
        }

        #endregion

        #region ■■ リビルド機能 ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■

        /// <summary>
        /// Returns true when the identify-file export runs without an exception. The target path
        /// travels only through the ladder model's exportPath, since the exporter's
        /// ExportIdentifyFile receives just the grid model and this control.
        /// </summary>
        internal bool ExportIdentifyFile(string exportFilePath)
        {
            try
            {
                EditorGridModel.GetLadderViewModel(LDEditorGridControlID).LadderModel.exportPath = exportFilePath;

                LDEditorControlExportHtml html = new LDEditorControlExportHtml();
                html.ExportIdentifyFile(EditorGridModel, this);

            }
            catch
            {
                // Any exception, including one from setting the path, becomes false with no
                // message shown and no detail kept.
                return false;
            }

            return true;
        }
        #endregion

        #region ■■ リンクジャンプ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■

        /// <summary>
        /// Finds a POU by name, searching FB POUs first and FUN POUs only when no FB matched. If an
        /// FB and a FUN share a name, the FB wins; null means neither matched.
        /// </summary>
        private IElement SearchFbFunElement(string dataType)
        {
            IElement fbFunElement = null;

            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot root = entityProvider.FindRoot("Project");
                IElement[] descendantsArr = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou);

                fbFunElement = SearchElement(dataType, descendantsArr);
                if (fbFunElement == null)
                {
                    IElement[] descendantsArr2 = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou);
                    fbFunElement = SearchElement(dataType, descendantsArr2);
                }
            }

            return fbFunElement;
        }

        /// <summary>
        /// Linear scan returning the first element whose Name equals searchName; an empty array or
        /// no match yields null.
        /// </summary>
        private IElement SearchElement(String searchName, IElement[] elementArray)
        {
            IElement element = null;

            foreach (IElement tmpFb in elementArray)
            {
                // The comparison ignores case under the current culture, so for example "Timer_A"
                // matches "TIMER_A".
                if (string.Compare(tmpFb.Name, searchName, true, Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture) == 0)
                {
                    element = tmpFb;
                    break;
                }
            }

            return element;
        }

        /// <summary>
        /// Only FB or FUN POU elements are checked with the e-manual controller; any other element,
        /// including null, gives false without requesting the service.
        /// </summary>
        private bool CheckCanDispHelp(IElement fbFunElement)
        {
            bool canOpen = false;
            if (fbFunElement is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou || fbFunElement is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou)
            {
                ServiceProvider sp = new ServiceProvider();
                Mileria.GXW3.Controller.Help.Managed.EManualController.IEManualController emController;
                sp.ProvideService(out emController);

                // Help availability is decided by the controller from the element id alone.
                canOpen = emController.CheckCanDispHelp(fbFunElement.ElemId);
            }

            return canOpen;
        }

        /// <summary>
        /// Repeats the availability check before displaying, so it can be called without
        /// CheckCanDispHelp first; non-POU or null input does nothing.
        /// </summary>
        private void DispHelpFileAndEManual(IElement fbFunElement)
        {
            if (fbFunElement is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou || fbFunElement is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou)
            {
                ServiceProvider sp = new ServiceProvider();
                Mileria.GXW3.Controller.Help.Managed.EManualController.IEManualController emController;
                sp.ProvideService(out emController);

                if (emController.CheckCanDispHelp(fbFunElement.ElemId))
                {
                    emController.DispHelpFileAndEManual(fbFunElement.ElemId);
                }
            }
        }
            
        #endregion

        #region プログラム交換

        /// <summary>複数プログラムをフォルダ出力時に出力したLDBodyに紐付くScopeBlockIdをリセットする。</summary>
        /// <param name="ulLdBodyId">LDBodyId.</param>
        private void RemovePosScopeForMultiExport(ulong ulLdBodyId)
        {
            // Clears ScopeBlockId on the LD body with the given id; an id that does not resolve to
            // an ILdBody is ignored.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody LDBody = entityProvider.FindElement(ulLdBodyId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
                if (LDBody == null) { return; }

                LDBody.ScopeBlockId = String.Empty;
            }
        }
        /// <summary>
        /// 複数プログラムをフォルダ出力するときに、プログラム毎にディレクトリを作成する
        /// </summary>
        /// <param name="szSelectedFolder">出力先フォルダー名.</param>
        /// <param name="szPouName">ディレクトリ名にするプログラム名.</param>
        /// <param name="progressDialog">進捗ダイアログ.</param>
        /// <returns>作成結果</returns>
        private LadderEditorDefine.ProcessResult CreateMultiExportOutputPath(string szSelectedFolder, string szPouName, ref GXWorks3StandardProgressAdapter progressDialog)
        {
            // Starts as Failed, so both error paths return Failed unless the user answers Yes.
            LadderEditorDefine.ProcessResult retVal = LadderEditorDefine.ProcessResult.Failed;

            try
            {
                // The folder is the selected folder plus the POU name. Directory.CreateDirectory
                // succeeds when it already exists and also creates missing parent folders.
                Directory.CreateDirectory(Path.Combine(szSelectedFolder, szPouName));
                retVal = LadderEditorDefine.ProcessResult.Success;
            }
            catch (PathTooLongException)
            {
                // Path too long: the user is asked Yes/No with No as the default button. Yes
                // returns Continue and No leaves Failed; the message is formatted with the POU
                // name.
                if (DialogResult.Yes == progressDialog.ShowMessageBox(string.Format(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_ERR0004), szPouName),
                                                                        Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_VIEWING),
                                                                        MessageBoxButtons.YesNo,
                                                                        MessageBoxIcon.Warning,
                                                                        MessageBoxDefaultButton.Button2))
                {
                    retVal = LadderEditorDefine.ProcessResult.Continue;
                }
            }
            catch
            {
                // Any other failure, such as denied access or invalid characters in the name, uses
                // a different message resource with the same Yes/No outcome.
                if (DialogResult.Yes == progressDialog.ShowMessageBox(string.Format(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_ERR0001), szPouName),
                                                                        Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_VIEWING),
                                                                        MessageBoxButtons.YesNo,
                                                                        MessageBoxIcon.Warning,
                                                                        MessageBoxDefaultButton.Button2))
                {
                    retVal = LadderEditorDefine.ProcessResult.Continue;
                }
            }

            return retVal;

        }


        #endregion

        /// <summary>
        /// Puts the current cell on the step-number column of the block's first row. Scrolling to
        /// the last row first means the following ScrollInView move scrolls back up to the target.
        /// BeginUpdate/EndUpdate keep the two scrolls from painting separately.
        /// </summary>
        internal void SectionMoveToFirstLine(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.BlockGridRowInfo gridRowInfo)
        {
            base.BeginUpdate();
            // Grid rows sit ROW_OFFSET rows away from the block's Top, so the block row must be
            // shifted before it can address a grid cell.
            int rowIndex = gridRowInfo.Top + Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.ROW_OFFSET;
            int colIndex = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.Col_StepNum_Cell;

            base.ScrollCellInView(base.RowCount, colIndex);
            CurrentCell.MoveTo(rowIndex, colIndex, GridSetCurrentCellOptions.ScrollInView);
            base.EndUpdate();
        }

        #region Ist編集画面の監視を再描画
        /// <summary>
        /// Tells every LDIstEditorControl hosted as a child control to refresh its monitor display;
        /// other child controls are skipped.
        /// </summary>
        public virtual void RefreshIstMonitorDisplay()
        {
            foreach (var item in this.Controls)
            {
                if (item is LDIstEditorControl)
                {
                    ((LDIstEditorControl)item).RefreshMonitorDisplay();
                }
            }
        }
        #endregion

        #region ■■ IST表示行数変更 ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■

        /// <summary>
        /// シミュレーション状態かどうかのチェック
        /// </summary>
        /// <returns>true：シミュレーション状態で起動している；false：シミュレーション状態でない</returns>
        private Boolean IsSystemSimulation()
        {
            // Same lookup as IsSimulation but asks IsSystemSimulation. A missing service means
            // false, and the error code is ignored.
            ServiceProvider sp = new ServiceProvider();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ISimulationController simulate;
            sp.ProvideService(out simulate);
            if (simulate == null)
            {
                return false;
            }

            Boolean isStart = false;
            int errcode = 0;
            simulate.IsSystemSimulation(out isStart, out errcode);

            return isStart;
        }

        /// <summary>
        /// オフラインモニタ状態かどうかのチェック
        /// </summary>
        /// <returns>true：オフラインモニタ状態で起動している；false：オフラインモニタ状態でない</returns>
        private Boolean IsOfflineMonitoring()
        {
            // With no offline monitor service provided, the result is false.
            ServiceProvider sp = new ServiceProvider();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IOffMonController offmon;
            sp.ProvideService(out offmon);
            if (offmon == null)
            {
                return false;
            }

            return offmon.IsOfflineMonitoring();
        }

        /// <summary>高さ設定ダイアログを表示する。ボタンクリック時
        /// </summary>
        /// <param name="e"></param>
        private void OnIstRowSizeMenuItemClicked(EventArgs e)
        {
            ShowHeightSettingDialog();
        }
                
        /// <summary>高さ設定ダイアログを表示する。
        /// </summary>
        public virtual void ShowHeightSettingDialog()
        {
            // Any exception anywhere in the dialog flow is swallowed, leaving heights as they were
            // and showing nothing.
            try
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock curElem = null;       //選択セルのElement
                //選択されているセルからカレントの行数
                int iCurRowHeight = 0;
                      
                //編集セルを持つIST表示行数
                int iRowHeight = 0;     

                //選択中セルの情報取得
                if (!GetCurrentIstEditorInfo(out curElem, out iCurRowHeight, out iRowHeight))
                {
                    // ★カレントがないから何もできない
                    return;
                }

                //ダイアログ表示
                using (ISTHeightSettingForm dialog = new ISTHeightSettingForm())
                {
                    // Pixel limits come from the container size; the row-count limits derived from
                    // them bound the dialog input.
                    int iMinHeight = 0, iMinRowSize = 0;
                    int iMaxHeight = 0, iMaxRowSize = 0;
                    int iScrollBarHeight = 0;

                    CalcInputValueMinMax(iRowHeight, out iMinHeight, out iMinRowSize, out iMaxHeight, out iMaxRowSize, out iScrollBarHeight);

                    // Stored block heights are pixels including the scroll bar, so they are turned
                    // back into rows by integer division. For example, 222 px with a 22 px bar and
                    // 20 px rows gives 10 rows; the chosen value returns as rows × 20 + 22 px.
                    int initRowHeight = ((iCurRowHeight - iScrollBarHeight) / iRowHeight);

                    //行数は最大行数まで
                    dialog.InitializeCommon(initRowHeight, iMaxRowSize, iMinRowSize);

                    //OK時処理
                    if (DialogResult.Yes == dialog.ShowDialog())    // Yes ＝OK
                    {
                        //※ここで選択されている行は確実にIst編集に含まれる行であることが確定している

                        //表示行情報を更新
                        int iNewRowHeight = dialog.Value * iRowHeight + iScrollBarHeight;
                        
                        //0：選択中ISTのみ
                        //1：LD編集エリア内全てのIST
                        //2：プログラム全てのIST
                        switch ((HEIGHTSET_TARGET)dialog.Target)
                        {
                            // The dialog's Target value picks the scope of the change. Any value
                            // outside the three cases leaves every height unchanged.
                            case HEIGHTSET_TARGET.SELECTED_IST:
                                //選択中のIST表示行の表示行数を変更する
                                SetIstRowHeight_SelectedIstEditorOnly(iNewRowHeight);
                                break;
                            case HEIGHTSET_TARGET.CURRENT_LD_ALL_IST:
                                //カレントのＬＤ編集中の全ＩＳＴ表示行の表示行数を変更する
                                SetIstRowHeight_CurrentLDEditorOnly(iNewRowHeight);
                                break;
                            case HEIGHTSET_TARGET.PRG_ALL_IST:
                                //ＬＤ編集中のプログラムの全ＩＳＴ表示行の表示行数を変更する
                                SetIstRowHeight_AllLDEditor(iNewRowHeight);
                                break;
                            default: //あり得ないが
                                break;
                        }

                    }
                }//using

            }
            catch
            {
            }
        }

        /// <summary>
        /// 現在選択しているセルがあるIST編集画面を特定しデータ取得
        /// </summary>
        /// <param name="curElem">選択しているステップのElement</param>
        /// <param name="iCurRowHeight">選択しているセルの行表示行数</param>
        /// <param name="iRowHeight">選択行高さ</param>
        /// <returns>ture:選択セルがあるIST編集画面の行表示行数を取得できた；false：何らかのエラー</returns>
        private bool GetCurrentIstEditorInfo(out Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock curElem, out int iCurRowHeight, out int iRowHeight)
        {
            // All outputs are reset first, so a false result always comes with a null element and
            // zero heights.
            bool retVal = false;
            curElem = null;
            iCurRowHeight = 0;
            iRowHeight = 0;           

            bool find = false;
            UInt64 curIstBlockId = 0;
            LDIstEditorControl curEditor = null;

            //選択中セルからIstViewModel をまず探す
            Object Cellvalue = this[CurrentCell.RowIndex, CurrentCell.ColIndex].CellValue;
            // Fast path: the current cell itself is an IST view cell, so its block id is used
            // directly.
            if (Cellvalue is IstViewCell)
            {
                curIstBlockId = (Cellvalue as IstViewCell).IstBlockId;
                find = true;
            }
            else
            {
                //状態プログレス バー表示処理
                Progress progress = new Progress();
                // Slow path: the selection is scanned under an always-shown progress indicator,
                // which is disposed once the scan ends.
                progress.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.ALWAYSDISPLAY, Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_PROGRESS_WINDOW_INITIALIZE));

                //見つからなかったら適当に探す
                int min = -1;
                // A range is examined only if its Top is above the best found so far, so the
                // topmost range holding an IstCell wins. For example, ranges with Top 30 then 12
                // both examined, and the one at 12 replaces the first if it holds an IST cell.
                // Within a range, the first matching cell is taken.
                foreach (GridRangeInfo rangeInfo in Selections.Ranges)
                {
                    //選択セルであってかつ一番若い行にあるVireModelを使用する
                    if (min == -1 || min > rangeInfo.Top)
                    {
                        IList viewList = GetSelectedViewList(rangeInfo);
                        foreach (ViewCell viewCell in viewList)
                        {
                            if (viewCell is IstViewCell)
                            {
                                IstViewCell tmpSelectedIstCell = viewCell as IstViewCell;
                                // Being an IstViewCell is not enough; the cell type must map to
                                // CELL_TYPE.IstCell.
                                CELL_TYPE celltype = LadderCellDefine.GetInstance().ToCellTyep(tmpSelectedIstCell);
                                if (CELL_TYPE.IstCell == celltype)
                                {
                                    //セル座標誌
                                    min = rangeInfo.Top;

                                    //IstBlockIdを取得
                                    curIstBlockId = tmpSelectedIstCell.IstBlockId;
                                    find = true;
                                    break;

                                }
                            }
                        }
                    }
                }

                progress.Dispose();
                progress = null;

            }

            //上記処理で特定したIstViewModelから対応する編集画面を見つける
            if (find)
            {
                // The editor control is looked up by block id, falling back to the first recycled
                // IST editor; the editor is used only for its per-row pixel height.
                curEditor = GetIstEditorControl(curIstBlockId);
                if (null == curEditor)
                {
                    //★見つからなかったらありえないけどそのときは、適当な編集画面に切り替える
                    curEditor = m_RecycleIstList.ElementAt<LDIstEditorControl>(0);
                }

                //IIstBlockをIstBlockIDから取得
                IElement elem = EditorGridModel.PlatformAdapter.GetBodyElement(curIstBlockId);
                curElem = elem as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock;

                // iCurRowHeight is the block's stored total height in pixels, while iRowHeight is
                // one row's height from the editor control.
                iCurRowHeight = curElem.GetRowHeight();
                iRowHeight = curEditor.GetRowHeight();

                retVal = true;
            }

            if (!find)
            {
                 // When no IST cell was found, the message is shown here and the dialog caller
                 // returns without opening the dialog.
                 MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_ERR0017), Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_VIEWING), MessageBoxButtons.OK, MessageBoxIcon.Information);
                 retVal = false;
            }
                    

            return retVal;
        }


        /// <summary>
        /// IST行数の入力値指定範囲を求める
        /// </summary>
        /// <param name="iRowHeight">行：高さ pixel</param>
        /// <param name="iMinHeight">最小高さ</param>
        /// <param name="iMinRowSize">最小行数</param>
        /// <param name="iMaxHeight">最大高さ</param>
        /// <param name="iMaxRowSize">最大行数</param>
        /// <param name="iScrollBarHeight">スクロールバー高さ</param>
        private void CalcInputValueMinMax(int iRowHeight,
                                          out int iMinHeight, out int iMinRowSize,
                                          out int iMaxHeight, out int iMaxRowSize,
                                          out int iScrollBarHeight)
        {
            //コンテナとしている編集コントロールの高さ
            int iContainerHeight = 0;
            // The container height is the splitter's active control when the grid sits in a
            // splitter, otherwise the parent control itself.
            if (this.Parent is LDEditorSplitterControl)
            {
                iContainerHeight = ((LDEditorSplitterControl)this.Parent).ActiveControl.Height;

            }
            else // ソートのみ、検索のみ
            {
                iContainerHeight = this.Parent.Height;
            }

            //ここの結果から編集領域の高さと明細情報領域の高さを求める
            int iStatementNoteHeight = EditorGridModel.GetStatementNoteRowHeight();


            //スプリッタ バーの高さは固定
            int iSplitterHeight = 21;

            //すでにある各構成要素
            int iOtherHeight = iStatementNoteHeight + iSplitterHeight;

            //編集領域＋明細情報領域＝構成要素全体
            iMaxHeight = iContainerHeight - iOtherHeight;

            //最小
            iMinHeight = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.MinIstRowHeight;
            // The pixel maximum is raised to the minimum, so the pixel range is never inverted.
            if (iMaxHeight < iMinHeight)
            {
                //強制的に最小に設定する
                iMaxHeight = iMinHeight;
            }

            //水平スクローバーのサイズ ＋ スクロールバーの境界線の幅 = 5
            iScrollBarHeight = SystemInformation.HorizontalScrollBarHeight + 5;


            //最大行数
            iMaxRowSize = (iMaxHeight - iScrollBarHeight) / iRowHeight;

            //最小行数
            iMinRowSize = (iMinHeight - iScrollBarHeight) / iRowHeight; //結果値としては整数部分のみ
            iMinRowSize = iMinRowSize + (((iMinHeight - iScrollBarHeight) % iRowHeight == 0) ? 0 : 1);  //少しでもあまりが生じていれば繰上げ

            //最大行数がおかしい場合はあわせてしまう
            if (iMaxRowSize < iMinRowSize)
            {
                // The rounding can push the minimum rows above the maximum when the pixel maximum
                // was clamped, so the row maximum is raised to match.
                iMaxRowSize = iMinRowSize;
            }
        }



        /// <summary>現在選択されているセル群が含まれているIST編集画面の
        /// 表示行数をダイアログで指定された行数に変更する
        /// </summary>
        /// <param name="iAfterRowHeight">設定値</param>
        private void SetIstRowHeight_SelectedIstEditorOnly(int iAfterRowHeight)
        {
            //選択されているElementをかき集める
            Dictionary<UInt64, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock> elementList = new Dictionary<ulong, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock>();
            // Collects each IST block touched by any selection range once, keyed so that several
            // cells of the same block add one entry.
            foreach (GridRangeInfo rangeInfo in Selections.Ranges)
            {
                //往々にして複数行を選択しているので
                //選択行数はここでは無視する

                //選択行やその周辺にある見た目のセル群 = Cell配列
                IList viewList = GetSelectedViewList(rangeInfo);

                foreach (ViewCell viewCell in viewList)
                {
                    if (viewCell is IstViewCell)
                    {
                        IstViewCell tmpSelectedIstCell = viewCell as IstViewCell;
                        CELL_TYPE celltype = LadderCellDefine.GetInstance().ToCellTyep(tmpSelectedIstCell);
                        //如何に選択範囲内にIST表示セルが複数選択されていても1つ目で確実に取得できるので
                        if (CELL_TYPE.IstCell == celltype && (!elementList.ContainsKey(tmpSelectedIstCell.IstBlockId)))
                        {
                            //IstBlockIdを取得
                            IElement elem = EditorGridModel.PlatformAdapter.GetBodyElement(tmpSelectedIstCell.IstBlockId);
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock curElem = elem as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock;
                            elementList.Add(curElem.ElemId, curElem);
                        }
                    }
                }
                
            }//foreach

            // Only blocks whose height differs are written, and a redraw is requested only when at
            // least one changed.
            bool isUpdated = false;
            //変わっているものだけ変更
            foreach (KeyValuePair<UInt64, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock> hh in elementList)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock node = hh.Value;

                if (node.GetRowHeight() != iAfterRowHeight)
                {
                    node.SetRowHeight(iAfterRowHeight);
                    isUpdated = true;
                
                }
            }

            //編集画面再描画
            if (isUpdated)
            {
                //★おおもとのL 接点／コイルのLDBody＝現時点で選択されている編集画面
                //のみを渡す
                List<UInt64> ldBodyIdList = new List<UInt64>();
                // Only this grid's LD body id is passed for redraw.
                ldBodyIdList.Add(EditorGridModel.LdBodyId);
                EditorGridModel.FireIstRowHeightChanged_ForAllViewModels(ldBodyIdList);
            }

        }

        /// <summary>現在選択されているLD編集画面の表示されているすべて IST 編集の
        /// 表示行数をダイアログで指定された行数に変更する</summary>
        /// <param name="iAfterRowHeight">設定値</param>
        private void SetIstRowHeight_CurrentLDEditorOnly(int iAfterRowHeight)
        {
            // Covers every IST block belonging to this grid's LD body, whether selected or not.
            UInt64 curLDBodyID = EditorGridModel.LdBodyId;
            List<IElement> istElemList = EditorGridModel.PlatformAdapter.GetISTBlockElements(curLDBodyID);

            bool isUpdated = false;
            //変わっているものだけ変更
            foreach (IElement istElem in istElemList)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock block = istElem as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock;
                if (block.GetRowHeight() != iAfterRowHeight)
                {
                    //ブロック更新
                    block.SetRowHeight(iAfterRowHeight);
                    isUpdated = true;

                }
            }


            //編集画面再描画
            if (isUpdated)
            {
                //★おおもとのLDBodyIdで更新
                List<UInt64> ldBodyIdList = new List<UInt64>();
                ldBodyIdList.Add(curLDBodyID);
                EditorGridModel.FireIstRowHeightChanged_ForAllViewModels(ldBodyIdList);
            }

        }

        /// <summary>ＬＤ編集している全プログラムの編集コントロールの表示全ＩＳＴ
        /// の表示行数をダイアログで指定された行数に変更する</summary>
        /// <param name="iAfterRowHeight">設定値</param>
        private void SetIstRowHeight_AllLDEditor(int iAfterRowHeight)
        {
            // Walks every LD body from the platform adapter, not only this grid's, and collects
            // the ids of bodies with at least one changed block.
            List<UInt64> redrawList = new List<ulong>();

            IElement[] LdBodyList = EditorGridModel.PlatformAdapter.GetLdBodyElements();
            foreach (IElement ldElem in LdBodyList)
            {
                bool isUpdated = false;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBodyElem = ldElem as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
                List<IElement> istBlocks = EditorGridModel.PlatformAdapter.GetISTBlockElements(ldBodyElem);
                foreach (IElement istBlockElem in istBlocks)
                {
                    if (((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock)istBlockElem).GetRowHeight() != iAfterRowHeight)
                    {
                        ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock)istBlockElem).SetRowHeight(iAfterRowHeight);
                        isUpdated = true;
                    }
                }

                if (isUpdated)
                {
                    // Only bodies with a changed block are redrawn; the redraw call below is made
                    // even when this list ends up empty.
                    redrawList.Add(ldElem.ElemId); //再描画対象
                }
            }

            //編集画面再描画
            EditorGridModel.FireIstRowHeightChanged_ForAllViewModels(redrawList);

        }

        #endregion

        #region プリント
        /// <summary>プリントで使用する値を設定
        /// </summary>
        /// <param name="type">設定する値</param>
        public void SetPrgModeAll(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE type)
        {
            // Forwards the mode to the grid model, which applies it for printing.
            EditorGridModel.SetPrgModeAll(type);
        }
        #endregion

        #region IST上書きモード / 挿入モード の取得と切替
        /// <summary>
        /// Reports false when no IST editor is active.
        /// </summary>
        public bool GetIstOverwriteMode()
        {
            bool isOverwrite = false;

            LDIstEditorControl istEditor = null;
            istEditor = GetActiveIstEditorControl();
            if (istEditor != null)
            {
                isOverwrite = istEditor.IsOverwriteMode();
            }

            return isOverwrite;
        }

        /// <summary>
        /// Toggles overwrite/insert on the active IST editor; with none active, nothing happens.
        /// </summary>
        public void DoIstChangeOverwriteMode()
        {
            LDIstEditorControl istEditor = null;
            istEditor = GetActiveIstEditorControl();
            if (istEditor != null)
            {
                istEditor.SwitchOverwriteMode();
            }
        }
        #endregion

        #region コピー＆ペースト
        /// <summary>列を挿入する
        /// </summary>
        internal void OnInsertCol()
        {
            // Builds positions from the last selected range and runs an insert-column command.
            // Memory and system errors are shown directly, while application errors are shown with
            // the owning POU and the current function mode.
            try
            {
                List<Tuple<Id, List<GridPos>>> posList = null;
                Rectangle? selectRect = null;

                GetSelectedGridModelLastRange(out posList, out selectRect);

                // コマンド
                CommandInfo command = new CommandInfo(COMMAND_TYPE.INSERT_COL_COMMAND, new Command.Param.InsertColParam(posList));
                // コマンド実行
                DoCommand(command);
            }
            catch (OutOfMemoryException oe)
            {
                LDEditorErrorMessage.ShowErrorMessage(oe);
            }
            catch (LDSystemException lse)
            {
                LDEditorErrorMessage.ShowErrorMessage(lse);
            }
            catch (LDApplicationException lae)
            {
                // The owning POU is reached as the parent of this grid's LD body element.
                int functionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                UInt64 pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou element = EditorGridModel.PlatformAdapter.GetPouElement(pouId);

                LDEditorErrorMessage.ShowErrorMessage(lae, element, functionMode);
            }
        }

        /// <summary>列を削除する
        /// </summary>
        internal void OnDeleteCol()
        {
            // Mirrors OnInsertCol with DELETE_COL_COMMAND, reusing the same InsertColParam type to
            // carry the selected positions.
            try
            {
                List<Tuple<Id, List<GridPos>>> posList = null;
                Rectangle? selectRect = null;

                GetSelectedGridModelLastRange(out posList, out selectRect);

                // コマンド
                CommandInfo command = new CommandInfo(COMMAND_TYPE.DELETE_COL_COMMAND, new Command.Param.InsertColParam(posList));
                // コマンド実行
                DoCommand(command);
            }
            catch (OutOfMemoryException oe)
            {
                LDEditorErrorMessage.ShowErrorMessage(oe);
            }
            catch (LDSystemException lse)
            {
                LDEditorErrorMessage.ShowErrorMessage(lse);
            }
            catch (LDApplicationException lae)
            {
                int functionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                UInt64 pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou element = EditorGridModel.PlatformAdapter.GetPouElement(pouId);

                LDEditorErrorMessage.ShowErrorMessage(lae, element, functionMode);
            }
        }
        #endregion

        #region イメージ取込

        /// <summary>イメージ取込を行う
        /// </summary>
        private void OnImageClipMenuItemClicked()
        {
            DoImageClip();
        }

        /// <summary>イメージ取込含む処理を行う
        /// </summary>
        internal void DoImageClip()
        {
            // Any exception in image import is swallowed without a message.
            try
            {
                #region ★ 初期値../★挿入先指定

                // The insert position is filled in by reference; a false result ends the import
                // before any dialog opens.
                SelectionInfoForImageClip insertInfo = new SelectionInfoForImageClip();

                //挿入場所の行・列番号指定を取得する
                if (!GetImageClipTaregtInfo(ref insertInfo))
                {
                    return;
                }

                #endregion

                #region ★ イメージ取り込み

                // The import form is modal, owned by this control and disposed once closed; it
                // receives the LD body id and the insert position.
                using (ImageClipForm imageClip = new ImageClipForm(EditorGridModel.LdBodyId, insertInfo))
                {
                    imageClip.ShowDialog(this);
                }
                #endregion

            }
            catch
            {

            }
        }
        #endregion
    }
}
