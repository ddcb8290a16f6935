/*
 * Decides whether each edit, project and network-configuration menu command of the
 * unit-configuration diagram control is enabled, and opens several network configuration windows
 * for one selected unit. Every Can method starts from MenuStatus.Disable and most check whether
 * the diagram's in-place text editor is active before handing the decision to GetMenuItemStatus
 * with one MenuKind value. Undo and redo instead raise an event whose argument object carries the
 * answer back. Exceptions are logged through TraceLog and not rethrown, so a menu query returns
 * the state reached before the failure. The Open methods require exactly one selected node and
 * return an int result from the window-opening overloads.
 */
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.Config.Interface.Tool;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// 機器構成編集単位構成コントロールクラス<br />
    /// <see cref="System.Windows.Forms.UserControl" />, <see cref="syroBex.Navigator.Config.Interface.Tool.IBaseUserControlDiagram" />, <see cref="syroBex.Navigator.ConfigBase.Interface.IBaseExternalNotify" />, <see cref="syroBex.Navigator.ConfigBase.Interface.IBaseMenuExternalNotify" />, <see cref="syroBex.Navigator.ConfigBase.Interface.IBaseEventExternalNotify" />
    /// </summary>
    public abstract partial class BaseUnitConfigControl
        : BaseConfigControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {

        #region メニュー用メソッド

        /// <summary>
        /// 行貼り付けメニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <remarks>
        /// <list type="table">
        /// <listheader>
        /// <term>処理概要 （順に実施）</term>
        /// </listheader>
        /// <item>
        /// <description>１．クリップボード確認<br />
        /// 貼り付けが可能かを判断します。
        /// クリップボード内にデータが存在しているか、貼り付けが可能かを判断する。<br />
        /// 判定方法、条件については「補足」を参照<br/>
        /// ・クリップボード内にデータが存在していない場合、判定を終了する。<br />
        /// ・判定条件を満たしている場合、MenuStatus.Enable を返す。<br />
        /// ・判定条件を満たしていない場合、MenuStatus.Disable を返す。</description>
        /// </item>
        /// </list>
        /// <para>
        /// ＜補足＞<br />
        /// 貼り付け可能を以下の条件で判定する。<br />
        /// ・テキスト編集中の場合、クリップボード内にテキストが存在し、貼り付け可能な場合<br />
        /// ・クリップボード内に設計書コピー情報、またはASLink設計書コピー情報が存在する場合<br />
        /// ・クリップボード内に「ELVIVIA Navigator System Config Editor For Native」形式以外の画像データが存在する場合<br />
        /// </para>
        /// </remarks>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanPaste()
        {
            // Disable is the fallback: a path that meets none of the conditions below, or that
            // fails before an enabling assignment, returns this value.
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // 処理概要： １．クリップボード確認
                //クリップボードで操作できるデータがあるかチェック
                IDataObject objData = Clipboard.GetDataObject();
                // While a shape's label is being edited in place, paste goes to the edit box, so
                // only plain text matters and the diagram-specific clipboard formats are not
                // examined in this branch.
                if (configDiagram.Controller.TextEditor.IsEditing)
                {
                    // Both conditions must hold: text on the clipboard with configDiagram.CanPaste
                    // false still gives Disable, and CanPaste true with no text also gives
                    // Disable.
                    if (objData.GetDataPresent(DataFormats.Text) && configDiagram.CanPaste)
                    {
                        canstate = MenuStatus.Enable;
                    }
                }
                else
                {
                    // 上記以外の場合は各項目を確認
                    if (objData == null)
                    {
                        // No data object on the clipboard means there is nothing to paste;
                        // canstate is still Disable at this point.
                        return canstate;
                    }

                    // Both custom format names are fetched from DataManager at each call; the
                    // checks below compare the clipboard contents against exactly these names.
                    string strFormatName = DataManager.GetClipBoardFormatName();
                    string strFormatASLink = DataManager.GetClipBoardFormatASLINK();

                    // 表示可能な設計書コピー情報が存在しているかチェック
                    if (objData.GetDataPresent(strFormatName))
                    {
                        // The design-document copy format is tested first, so when it is present
                        // paste is enabled without looking at any other format the clipboard may
                        // also hold.
                        canstate = MenuStatus.Enable;
                    }
                    // 表示可能なASlink設計書コピー情報が存在しているかチェック
                    else if (objData.GetDataPresent(strFormatASLink))
                    {
                        // Reached only when the first custom format is absent; a copy in the
                        // ASLink format enables paste on its own.
                        canstate = MenuStatus.Enable;
                    }
                    //クリップボードにナビゲータ形式以外の画像データがある
                    else if (objData.GetDataPresent(DataFormats.Dib) &&
                             !objData.GetDataPresent("ELVIVIA Navigator System Config Editor For Native"))
                    {
                        // A device-independent bitmap enables paste only if the named native
                        // format is not present as well. Worked cases: Dib alone gives Enable; Dib
                        // together with the native format gives Disable; neither custom format and
                        // no Dib gives Disable.
                        canstate = MenuStatus.Enable;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any clipboard or diagram failure is only logged; because every enabling
                // assignment above is the last step of its branch, a failure reaching here leaves
                // canstate at Disable.
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// 選択範囲内中身全てコピーメニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <remarks>
        /// <para>
        ///  1)テキスト編集中はdiagram.Controller.TextEditor.IsEditingを確認し <br />
        ///	 有効時、テキストフォームのTextBase.Textを確認、<br />
        ///　	存在時、渡されたMenuStatusを返す
        /// </para>
        /// </remarks>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanSelectAll()
        {
            // Select-all starts disabled and is enabled below either outside text editing or when
            // the edit box holds text.
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The editing flag splits the decision: during label editing only the edit box
                // content counts, otherwise nothing else is consulted.
                if (configDiagram.Controller.TextEditor.IsEditing)
                {
                    //編集中はselect.TextEdit.textを確認
                    if (configDiagram.Controller.TextEditor.EditBox.Text.Length > 0)
                    {
                        // At least one character is required; an empty edit box (Length 0) leaves
                        // Disable because there is nothing to select.
                        canstate = MenuStatus.Enable;
                    }
                }
                else
                {
                    // Outside editing no selection or diagram content is checked, so even an empty
                    // diagram reports Enable for select-all.
                    canstate = MenuStatus.Enable;
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }
        /// <summary>
        /// ユニット削除編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanDelete()
        {
            // Starts disabled; during editing the text content decides, otherwise the shared
            // unit-delete status does.
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                if (configDiagram.Controller.TextEditor.IsEditing)
                {
                    // This check reads the editor's CurrentText, not EditBox.Text as select-all
                    // does; any non-empty text enables delete while editing.
                    if (configDiagram.Controller.TextEditor.CurrentText.Length > 0)
                    {
                        canstate = MenuStatus.Enable;
                    }
                }
                else
                {
                    // Outside editing the answer comes from GetMenuItemStatus with
                    // MenuKind.UnitDelete, so unit deletion follows the shared menu-status logic
                    // instead of a local test.
                    canstate = GetMenuItemStatus(MenuKind.UnitDelete);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }
            return canstate;
        }
        /// <summary>
        /// 最前面編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanTopMost()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // Bring-to-front stays Disable for the whole editing session; the shared
                // UnitBringToFront status is asked only when no label is being edited.
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    canstate = GetMenuItemStatus(MenuKind.UnitBringToFront);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }
        /// <summary>
        /// 最背面編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanBottom()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // Mirrors the bring-to-front query: Disable during editing, otherwise the shared
                // UnitBringToBack status.
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    canstate = GetMenuItemStatus(MenuKind.UnitBringToBack);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }
        /// <summary>
        /// CPUと各局の割付編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanAllocationOfEquipmentAndProject()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // This method adds no editing check of its own; the allocation menu state comes
                // solely from GetMenuItemStatus for CheckMapUnit.
                canstate = GetMenuItemStatus(MenuKind.CheckMapUnit);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// システム解析編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanCreateProject()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // Project creation is decided entirely by the shared status for
                // MenuKind.CreateProject, without a local editing guard.
                canstate = GetMenuItemStatus(MenuKind.CreateProject);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// プロジェクトを取り出す編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanExportProject()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // Project export state is taken directly from the shared status for ProjectExport;
                // a failure inside that call leaves Disable.
                canstate = GetMenuItemStatus(MenuKind.ProjectExport);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// プロジェクト(一つのプロジェクトファイル)を取り出す編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanExportOneFileProject()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The single-file export has its own MenuKind, ProjectOneFileExport, so it can be
                // enabled independently of the ordinary export above.
                canstate = GetMenuItemStatus(MenuKind.ProjectOneFileExport);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// プロジェクトを開く編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanOpenProject()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // Opening a project depends only on the shared ProjectOpen status returned here.
                canstate = GetMenuItemStatus(MenuKind.ProjectOpen);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// ＣＰＵユニットの設定編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanOpenBuiltinIO()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The built-in I/O configuration menu follows the shared BuiltInIoConfig status
                // with no local conditions.
                canstate = GetMenuItemStatus(MenuKind.BuiltInIoConfig);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// 内蔵CC-Link設定編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanOpenBuiltinCCLink()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The built-in CC-Link configuration menu follows the shared BuiltInCclinkConfig
                // status.
                canstate = GetMenuItemStatus(MenuKind.BuiltInCclinkConfig);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// リモート操作盤の設定編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanOpenDisplayUnit()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The remote operation panel menu follows the shared DisplayUnitConfig status.
                canstate = GetMenuItemStatus(MenuKind.DisplayUnitConfig);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }


        /// <summary>
        /// ネットワークパラメータ取り込み編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanReturnNetworkConfig()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // Importing network data is blocked while a label is edited, unlike the
                // project-level queries above, which carry no such guard in this method.
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    canstate = GetMenuItemStatus(MenuKind.GetEachNetworkData);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }
            return canstate;
        }

        /// <summary>
        /// 本体ユニット交換編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanReplaceUnit()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // Replacing the main unit and replacing a unit use separate MenuKind values, so
                // their menu states are decided independently.
                canstate = GetMenuItemStatus(MenuKind.ReplaceMainUnit);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// ユニット交換編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanChangeUnit()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The ordinary unit-replacement menu follows the shared ReplaceUnit status.
                canstate = GetMenuItemStatus(MenuKind.ReplaceUnit);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// 接続機器の消費電力合計編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanCheckSystemPower()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The power-consumption check menu follows the shared CheckConsumedPower status.
                canstate = GetMenuItemStatus(MenuKind.CheckConsumedPower);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// システム概要編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanSystemConfig()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {

                // The system configuration menu follows the shared SystemConfig status.
                canstate = GetMenuItemStatus(MenuKind.SystemConfig);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// 読込編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanOpenReadingWindow()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {

                // Read, write and verify each ask for their own MenuKind, so each window's menu
                // can be enabled or disabled separately.
                canstate = GetMenuItemStatus(MenuKind.ReadWindow);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// 書込編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanOpenWritingWindow()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The write window menu follows the shared WriteWindow status.
                canstate = GetMenuItemStatus(MenuKind.WriteWindow);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// 照合編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanOpenVerifyingWindow()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The verify window menu follows the shared VerifyWindow status.
                canstate = GetMenuItemStatus(MenuKind.VerifyWindow);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }


        /// <summary>
        /// 差異検出編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanDetectRConfigData()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The difference-detection menu follows the shared DataDiffDetect status.
                canstate = GetMenuItemStatus(MenuKind.DataDiffDetect);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// パラメータ設定編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanSetParameter()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // Parameter setting and parameter checking use distinct MenuKind values, so one
                // can be available while the other is not.
                canstate = GetMenuItemStatus(MenuKind.SetParameterWindow);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// パラメータ妥当性確認編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanCheckParameter()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The parameter validity check menu follows the shared CheckParameterWindow
                // status.
                canstate = GetMenuItemStatus(MenuKind.CheckParameterWindow);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// 詳細編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanSystemSettingDetailed()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The detailed setting menu and the system parameter window below use different
                // MenuKind values, SystemParameterMenu and SystemParameterWindow.
                canstate = GetMenuItemStatus(MenuKind.SystemParameterMenu);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// システムパラメータ設定編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanSystemParameterWindow()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The system parameter window menu follows the shared SystemParameterWindow
                // status.
                canstate = GetMenuItemStatus(MenuKind.SystemParameterWindow);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// 操作単位上下コード一括入力編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanUnitTopXYInputAll()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The bulk input of unit codes follows the shared UnitCodeCollectionInput status.
                canstate = GetMenuItemStatus(MenuKind.UnitCodeCollectionInput);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// デフォルト単位一括入力編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanUnitDefaultPointInputAll()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The bulk input of default points follows the shared
                // UnitDefaultPointCollectionInput status.
                canstate = GetMenuItemStatus(MenuKind.UnitDefaultPointCollectionInput);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// ユニットのプロパティ編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanUnitProperty()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // The unit property menu follows the shared UnitProperty status.
                canstate = GetMenuItemStatus(MenuKind.UnitProperty);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }
            return canstate;
        }

        /// <summary>
        /// 元に戻す編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public MenuStatus CanUndo()
        {
            // Undo starts disabled and is enabled either from the edit box's own buffer during
            // editing or from the event answer outside editing.
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // During editing, undo follows the edit box's own undo buffer; when editing but
                // EditBox.CanUndo is false, neither branch runs and Disable is returned.
                if (configDiagram.Controller.TextEditor.IsEditing && configDiagram.Controller.TextEditor.EditBox.CanUndo)
                {
                    canstate = MenuStatus.Enable;
                }
                else if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // A fresh argument object is handed to OnCanUndoEvent; after the call its
                    // ErrorCode and CanUndoRedo fields carry the answer back to this method.
                    UndoRedoStateEventArgs args = new UndoRedoStateEventArgs();

                    OnCanUndoEvent(args);
                    // A non-zero ErrorCode is turned into an ExternalNotifyException with a fixed
                    // second number; the catch below only logs it, so a failed query yields
                    // Disable rather than an error dialog.
                    if (args.ErrorCode != 0)
                    {
                        throw new ExternalNotifyException(args.ErrorCode, 24854);
                    }

                    // CanUndoRedo is read only after ErrorCode was zero; true enables undo, false
                    // keeps Disable.
                    if (args.CanUndoRedo)
                    {
                        canstate = MenuStatus.Enable;
                    }
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// やり直し編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public MenuStatus CanRedo()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // Unlike undo there is no edit-box branch, so while a label is being edited redo
                // is always Disable.
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    UndoRedoStateEventArgs args = new UndoRedoStateEventArgs();

                    // The redo query follows the undo pattern: subscribers of OnCanRedoEvent fill
                    // the same kind of argument object.
                    OnCanRedoEvent(args);
                    if (args.ErrorCode != 0)
                    {
                        // Uses a different fixed second number from the undo query; the exception
                        // is caught and logged below, leaving Disable.
                        throw new ExternalNotifyException(args.ErrorCode, 24855);
                    }

                    if (args.CanUndoRedo)
                    {
                        canstate = MenuStatus.Enable;
                    }
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// 表示倍率編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public MenuStatus CanZoom()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                // Zoom depends only on the editing flag: enabled whenever no label is being
                // edited, regardless of selection.
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    canstate = MenuStatus.Enable;
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }


        /// <summary>
        /// ユニット情報編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public MenuStatus CanUnitInformation()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // The unit information window is guarded by the editing flag before the shared
                    // UnitInformationWindow status is asked.
                    canstate = GetMenuItemStatus(MenuKind.UnitInformationWindow);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }
            return canstate;
        }

        /// <summary>
        /// CC-Link編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public MenuStatus CanOpenCCLink()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // The CC-Link window menu is Disable during editing and otherwise follows the
                    // shared CclinkConfigWindow status.
                    canstate = GetMenuItemStatus(MenuKind.CclinkConfigWindow);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }


        /// <summary>
        /// CC-Link編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// 
        /// </summary>
        /// <returns>処理結果エラーコード</returns>
        /// <example>
        /// カレントフォルダ基準で、Shapeが一つ選択している場合、<br />
        /// 編集操作に呼び出すメソッドを示します。
        /// <code>
        /// int OpenConfigWindow();
        /// </code> <br />
        /// </example>
        public virtual int OpenConfigWindow()
        {
            int iReturn = 1;
            try
            {
                DiagramCommon.SyncfusionWrap.IBaseShapeIF node = null;
                // The controller's selection list is turned into a NodeCollection; only its Count
                // and First are used afterwards.
                NodeCollection selectedNodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);
                // No selection or several selected nodes return 0 at once and open no window.
                if (selectedNodes.Count != 1)
                {
                    // 単ユニットの設定以外の場合、ここは通ってこない
                    return 0;
                }
                // The as-cast gives null instead of throwing when the node is not an IBaseShapeIF.
                // The node is then passed with the CC-Link master connection-point type and object
                // type, and that overload's return value becomes this method's result.
                node = selectedNodes.First as DiagramCommon.SyncfusionWrap.IBaseShapeIF;
                // ＣＣ－Ｌｉｎｋマスタ構成画面
                iReturn = this.OpenConfigWindow(
                    node,
                    ConnectPointType.CCLINK_MASTER,
                    ObjectType.CCLINK_OF_MASTER);
            }
            catch (Exception exp)
            {
                // The exception is logged first and then shown through the error message manager
                // with fixed numbers; the value that call returns replaces iReturn.
                TraceLog.LogPrint(exp);
                iReturn = DataManager.ErrorMessageManager.ShowExceptionMessage(exp, 25171, 1);
            }
            return iReturn;
        }

        /// <summary>
        /// AnyWireASLINK編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public MenuStatus CanOpenASLINK()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // The AnyWireASLINK menu is Disable during editing and otherwise follows the
                    // shared AslinkConfigWindow status.
                    canstate = GetMenuItemStatus(MenuKind.AslinkConfigWindow);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// AnyWireASLINK編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// 
        /// </summary>
        /// <returns>処理結果エラーコード</returns>
        /// <example>
        /// カレントフォルダ基準で、Shapeが一つ選択している場合、<br />
        /// 編集操作に呼び出すメソッドを示します。
        /// <code>
        /// int OpenConfigASLinkWindow();
        /// </code> <br />
        /// </example>
        public virtual int OpenConfigASLinkWindow()
        {
            int iReturn = 1;
            try
            {
                DiagramCommon.SyncfusionWrap.IBaseShapeIF node = null;
                // Same selection handling as the CC-Link window: the selection is collected and
                // its size checked before any window is opened.
                NodeCollection selectedNodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);
                // Zero or several selected nodes return 0 without opening the ASLink window.
                if (selectedNodes.Count != 1)
                {
                    // 単ユニットの設定以外の場合、ここは通ってこない
                    return 0;
                }
                // The single node goes to the same OpenConfigWindow overload as CC-Link, here with
                // the AS-Link connection-point type and the ASLink unit object type.
                node = selectedNodes.First as DiagramCommon.SyncfusionWrap.IBaseShapeIF;
                // ＡｎｙＷｉｒｅＡＳＬＩＮＫ構成画面
                iReturn = this.OpenConfigWindow(
                    node,
                    ConnectPointType.ECONNECTPOINTTYPE_AS_LINK,
                    ObjectType.EASLINKUNIT);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
                // The same fixed numbers as the other Open methods are passed here, so the error
                // handling matches theirs.
                iReturn = DataManager.ErrorMessageManager.ShowExceptionMessage(exp, 25171, 1);
            }
            return iReturn;
        }

        /// <summary>
        /// CC-IE TSN スマートデバイス編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanOpenCCLinkIETSN()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // The TSN smart-device menu is guarded by the editing flag before the shared
                    // CCLinkIeTsnSmartDeviceConfigWindow status is asked.
                    canstate = GetMenuItemStatus(MenuKind.CCLinkIeTsnSmartDeviceConfigWindow);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// CC-IE TSN スマートデバイス編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// 
        /// </summary>
        /// <returns>処理結果エラーコード</returns>
        /// <example>
        /// カレントフォルダ基準で、Shapeが一つ選択している場合、<br />
        /// 編集操作に呼び出すメソッドを示します。
        /// <code>
        /// int OpenCCLinkIETSNConfigWindow();
        /// </code> <br />
        /// </example>
        public virtual int OpenCCLinkIETSNConfigWindow()
        {
            int iReturn = 1;
            try
            {
                DiagramCommon.SyncfusionWrap.IBaseShapeIF node = null;
                NodeCollection selectedNodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);
                // Returns 0 for zero or multiple selected nodes, as the other Open methods do.
                if (selectedNodes.Count != 1)
                {
                    return 0;
                }
                // This window goes through OpenConfigWindowEX with only a connection-point type;
                // no ObjectType is passed, unlike the CC-Link, ASLink, Ethernet and CC-IE Field
                // windows.
                node = selectedNodes.First as DiagramCommon.SyncfusionWrap.IBaseShapeIF;
                // ＣＣ－Ｌｉｎｋ ＩＥ ＴＳＮ スマートデバイス構成画面
                iReturn = this.OpenConfigWindowEX(
                    node, ConnectPointType.CCLINK_IE_TSN_SMART_DEVICE);
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
                // Failures follow the shared pattern: logged, then reported through
                // ShowExceptionMessage, whose return value is the result.
                iReturn = DataManager.ErrorMessageManager.ShowExceptionMessage(exp, 25171, 1);
            }
            return iReturn;
        }
        /// <summary>
        /// Ethernet設定編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public MenuStatus CanOpenEther()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // The Ethernet menu is Disable during editing and otherwise follows the shared
                    // EthernetConfig status.
                    canstate = GetMenuItemStatus(MenuKind.EthernetConfig);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// Ethernel設定編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// 
        /// </summary>
        /// <returns>処理結果エラーコード</returns>
        /// <example>
        /// カレントフォルダ基準で、Shapeが一つ選択している場合、<br />
        /// 編集操作に呼び出すメソッドを示します。
        /// <code>
        /// int OpenEthernetConfigWindow();
        /// </code> <br />
        /// </example>
        public virtual int OpenEthernetConfigWindow()
        {
            // The initial 1 matters here: it is returned unchanged when no related configuration
            // is collected into ltConfigIDList, which differs from the 0 returned for a wrong
            // selection count.
            int iReturn = 1;
            try
            {
                // ノードを取得
                DiagramCommon.SyncfusionWrap.IBaseShapeIF node = null;
                NodeCollection selectedNodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);
                // Exactly one selected node is required; any other count returns 0.
                if (1 != selectedNodes.Count)
                {
                    // 単ユニットの設定以外の場合、ここは通ってこない
                    return 0;
                }
                node = selectedNodes.First as DiagramCommon.SyncfusionWrap.IBaseShapeIF;

                // マウスポインターによる左右判定
                Dictionary<uint, ObjectID> ltConfigIDList = new Dictionary<uint, ObjectID>();
                // Both dictionaries are filled by GetRelationUnitConfigID keyed by uint; only the
                // lt dictionary is inspected afterwards, the rt one is collected but not read in
                // this method.
                Dictionary<uint, ObjectID> rtConfigIDList = new Dictionary<uint, ObjectID>();
                // The SCObject behind the selected shape is read through its BizService part
                // attributes; a null node from the cast above raises an exception here that the
                // catch handles.
                SCObject scEthernetUnitObject = node.BizService.PartsAttributes.GetObject();
                // The relation lookup is limited to ParameterType.ETHERNET, so only Ethernet
                // relations of the selected unit end up in the two dictionaries.
                this.GetRelationUnitConfigID(
                    scEthernetUnitObject,
                    ParameterType.ETHERNET,
                    ltConfigIDList,
                    rtConfigIDList);
                // The Ethernet window opens only when at least one related entry was found, using
                // ConnectPointType.NONE and the Ethernet unit object type; for example, a Count of
                // 0 skips the call and leaves iReturn at 1.
                if (0 < ltConfigIDList.Count)
                {
                    // ユニットがある場合、Ethernet構成画面表示
                    iReturn = this.OpenConfigWindow(
                        node,
                        ConnectPointType.NONE,
                        ObjectType.EETHERNETUNIT);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
                // Any failure from the lookup or the window replaces iReturn with the error
                // message manager's return value.
                iReturn = DataManager.ErrorMessageManager.ShowExceptionMessage(exp, 25171, 1);
            }
            return iReturn;
        }

        /// <summary>
        /// CCIEField編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public virtual MenuStatus CanOpenCCIEFiled()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // The CC-IE Field menu is Disable during editing and otherwise follows the
                    // shared CcieFieldConfig status.
                    canstate = GetMenuItemStatus(MenuKind.CcieFieldConfig);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        /// <summary>
        /// CCIEField編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// 
        /// </summary>
        /// <returns>処理結果エラーコード</returns>
        /// <example>
        /// カレントフォルダ基準で、Shapeが一つ選択している場合、<br />
        /// 編集操作に呼び出すメソッドを示します。
        /// <code>
        /// int OpenCCIEFieldConfigWindow()；
        /// </code> <br />
        /// </example>
        public virtual int OpenCCIEFieldConfigWindow()
        {
            int iReturn = 1;
            try
            {
                DiagramCommon.SyncfusionWrap.IBaseShapeIF node = null;
                NodeCollection selectedNodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);
                // Any selection other than exactly one node returns 0 without opening the CC-IE
                // Field window.
                if (1 != selectedNodes.Count)
                {
                    // 単ユニットの設定以外の場合、ここは通ってこない
                    return 0;
                }
                // The cast node is passed with the CC-IE Field connection-point type and unit
                // object type; the overload's result is returned.
                node = selectedNodes.First as DiagramCommon.SyncfusionWrap.IBaseShapeIF;

                // ＣＣ－ＩＥ　Ｆｉｅｌｄ構成画面
                iReturn = this.OpenConfigWindow(
                    node,
                    ConnectPointType.CCIE_FIELD,
                    ObjectType.ECCLINKIEFIELDUNIT);
            }
            catch (Exception exp)
            {
                
                TraceLog.LogPrint(exp);
                // Handled like the other Open methods: the exception is logged and the message
                // manager's return value becomes the result.
                iReturn = DataManager.ErrorMessageManager.ShowExceptionMessage(exp, 25171, 1);
            }
            return iReturn;
        }
        /// <summary>
        /// CCIEBasic編集メニュー プロジェクト編集画面 実装下位クラス<br />
        /// データ操作、外部通知を実処理とし続けて、<br />
        /// メニュー状態(<see cref="MenuStatus" />)を返す。<br />
        /// メニューの有効無効判断を行う。<br />
        /// クリックされない場合は行わない。<br />
        /// </summary>
        /// <returns><see cref="MenuStatus" /> ： メニューの状態</returns>
        public MenuStatus CanOpenCCIEFBasic()
        {
            MenuStatus canstate = MenuStatus.Disable;
            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // The CC-IE Basic menu is Disable during editing and otherwise follows the
                    // shared CcieBasicConfig status.
                    canstate = GetMenuItemStatus(MenuKind.CcieBasicConfig);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }

            return canstate;
        }

        #endregion

    }
}
