/*
 * Lets the user switch the unit's add-on applications between enabled and disabled. ShowRows locks
 * the rows of add-ons the model reports as unalterable. The update handler runs a
 * framework-version check on newly enabled add-ons, records the project's I/O numbers, and asks
 * for confirmation. It then calls PreChangeStateCheck, which runs the essential and exclusive
 * checks and fills the model's communication list, and applies the change with
 * ChangeAddOnStateForUnit. Finally it validates the MC libraries, and the outcome is given through
 * DialogResult as OK or Abort. The code pairs m_UnitValidAddOnList with the model's
 * GetUnitAddOnList by index, so both must list the same add-ons in the same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// アドオンアプリケーション有効設定ダイアログ
    /// </summary>
    public class AddOnAppValidDlg : AddOnUnitValidDlg
    {
        #region フィールド

        /// <summary>
        /// Dispose実行済みフラグ
        /// </summary>
        private bool m_disposed;

        #endregion

        #region プロパティ

        /// <summary>
        /// アドオン管理アプリケーションモデル(派生クラスのデータ)取得する。
        /// </summary>
        private AddOnManagementAppModel Model { get { return (AddOnManagementAppModel)m_AddOnManagementModel; } }

        #endregion

        #region メソッド

        /// <summary>
        /// 表示モードに従ったデータートリソース表示処理を行う。
        /// </summary>
        protected override void SetDialogResource()
        {
            // The font is handled as in the install dialog: a size string that cannot be parsed
            // falls back to 9, because TryParse leaves 0 when it fails.
            string fontName = m_stringTable.GetString(GXW3StringID.IDS_COMMON_FONT_NAME);
            float fontSize = 9;
            if (!float.TryParse(m_stringTable.GetString(GXW3StringID.IDS_COMMON_FONT_SIZE), out fontSize))
            {
                fontSize = 9;
            }			

			System.Drawing.Font font = new System.Drawing.Font(fontName, fontSize);
            this.Font = font;

            // Only the button, label and title captions are set here, each from the
            // add-on-application string IDs.
            m_updateButton.Text = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_VALID_UPDATESTART);
            m_closeButton.Text = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_VALID_UPDATECANCEL);

            m_dialogTextLabel.Text = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_VALID_TEXTLABEL1);
            this.Text = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_VALID_TITLE);
        }

        /// <summary>
        /// 表示モードに従った行の表示処理を行う。
        /// </summary>
        protected override void ShowRows()
        {
            // 基本クラスの表示
            base.ShowRows();

            // This step runs after the base has filled the rows. Each row's bound item is cast to
            // UnitValidAddOnRow, and add-ons named in the set become read-only and are greyed out,
            // so the user cannot toggle them.
            HashSet<string> unalterableAddons = Model.GetUnalterableAddons();
            foreach (DataGridViewRow row in m_dataGridView.Rows)
            {
                UnitValidAddOnRow unitValidAddOnRow = (UnitValidAddOnRow)row.DataBoundItem;

                if (unalterableAddons.Contains(unitValidAddOnRow.AddOnName))
                {
                    row.ReadOnly = true;
                    row.DefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                }
            }
        }

        /// <summary>
        /// 更新ボタンクリックイベント
        /// </summary>
        protected override void m_updateButton_Click(object sender, EventArgs e)
        {
            // The result is reset to None on entry so the modal dialog stays open on every early
            // return. Only the later OK or Abort assignments close it.
            this.DialogResult = DialogResult.None;

            if (!m_FinishedLoad)
            {
                return;
            }

            try
            {
                // フレームワークバージョン非対応アドオンのチェック
                string strProject = "Project";
                // The check is scoped by the root name "Project". True means an unsupported add-on
                // was newly enabled and the message was already shown, so the dialog stays open.
                if (IsValidUnsupportedFrameworkVerisonAddon(strProject))
                {
                    return;
                }

                // プロジェクトの入出力数を取っておく
                m_AddOnManagementModel.GetUnitIONumber();

                // メッセージボックス
                DialogResult result = DialogResult.None;
                // The confirmation defaults to No (Button2), so pressing Enter does not apply the
                // change.
                result = MessageBox.Show(
                    m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_VALID_UPDATE_START_MSG),
                    m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                    MessageBoxButtons.YesNo,  // はい いいえ
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes != result)
                {
                    return;
                }

                // A false result from PreChangeStateCheck means a check was declined or nothing is
                // to be changed, and the dialog stays open.
                if (!PreChangeStateCheck())
                {
                    return;
                }

                // 有効/無効を設定する。
                int retCode = m_AddOnManagementModel.ChangeAddOnStateForUnit();

                // OK is set first, and the library checks below can still downgrade it to Abort.
                if (retCode == 0)
                {
                    this.DialogResult = DialogResult.OK;

                    // 検証済みMCライブラリファイル内容一覧を取得する。
                    List<McLibrary> mcLibraryCheckList, mcDuplicatedLibraryCheckList;
                    // Any failure to get the validated MC libraries is treated as a system error
                    // and closes the dialog with Abort, without a message.
                    retCode = Model.GetValidatedMcLibrary(out mcLibraryCheckList, out mcDuplicatedLibraryCheckList);

                    if (retCode != 0)
                    {
                        // 検証に失敗したテンプレートがあった場合はシステムエラー
                        this.DialogResult = DialogResult.Abort;
                        return;
                    }

                    // McLibrary ライブラリ同名判定用データ(IL)
                    List<string> retnameList = new List<string>();
                    // The model fills retnameList with the MC part names that clash. A single name
                    // is enough to abort, and the message lists all of them.
                    Model.GetDuplicatedMCPartsNameInfo(mcLibraryCheckList, retnameList);
                    if (0 < retnameList.Count)
                    {
                        this.DialogResult = DialogResult.Abort;

                        //ダイアログを表示する。
                        MessageBox.Show(
                            m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_CHANGE_STATE_ERRRO_MSG)
                            + AddOnManagementUtility.CreateMessage(retnameList, true),
                            m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Information);

                        return;


                    }
                }
                else
                {
                    // A nonzero result from the state change closes the dialog with Abort and
                    // shows no message here.
                    this.DialogResult = DialogResult.Abort;
                }
            }
            catch
            {
                // 何がしかの例外が発生し投げられてきた時はシステムエラー(キャンセルボタンと同じ処理)
                this.DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>
        /// 状態変更実行前チェックを行う
        /// </summary>
        /// <returns>状態変更を実行するならばｔｒｕｅ,実行しないならばｆａｌｓｅ</returns>
        protected override bool PreChangeStateCheck()
        {
            // Returns true only when the checks pass and at least one changed add-on was
            // registered in the model's communication list.
            bool result = false;

            List<UnitAddOnLibraryDataInfo> unitAddOnLibraryInfoList = m_AddOnManagementModel.GetUnitAddOnList();

            List<EssentialExclusiveInfo> essentialExclusiveInfoList = new List<EssentialExclusiveInfo>();

            // 有効だったアドオン一覧と、現在の画面上の設定の数が合わないときはシステムエラー
            if (m_UnitValidAddOnList.Count != unitAddOnLibraryInfoList.Count)
            {
                // The index pairing below needs equal counts, so a mismatch returns false before
                // any check runs.
                return false;
            }

            // An entry is built only for add-ons whose on-screen Valid differs from the stored
            // Valid. For example, if A is stored on, B off and C on, and the screen shows A off, B
            // on and C on, entries are built for A (Valid false, Install false) and B (Valid true,
            // Install true).
            for (int i = 0; i < unitAddOnLibraryInfoList.Count; i++)
            {
                UnitAddOnLibraryDataInfo unitAddOnLibInfo = unitAddOnLibraryInfoList[i];
                UnitValidAddOnRow unitValidAddOnRow = m_UnitValidAddOnList[i];

                // 有効無効の変更されたものをピックアップする
                if(unitAddOnLibInfo.Valid != unitValidAddOnRow.Valid)
                {
                    EssentialExclusiveInfo essentialExclusiveInfo = new EssentialExclusiveInfo();

                    essentialExclusiveInfo.Name = unitAddOnLibInfo.Info.Name;
                    
                    essentialExclusiveInfo.Valid = unitValidAddOnRow.Valid;

                    essentialExclusiveInfo.EssentialAddonList = unitAddOnLibInfo.Info.EssentialAddon;
                    essentialExclusiveInfo.ExclusiveAddonList = unitAddOnLibInfo.Info.ExclusiveAddon;

                    // Registration later takes only entries whose Select is true, and every entry
                    // built here starts selected.
                    essentialExclusiveInfo.Select = true;

                    if (unitValidAddOnRow.Valid)
                    {
                        essentialExclusiveInfo.Install = true;  
                    }
                    else
                    {
                        essentialExclusiveInfo.Install = false;
                    }

                    essentialExclusiveInfo.Version = unitAddOnLibInfo.Info.Version;

                    essentialExclusiveInfo.ShownMessageEssential = false;
                    essentialExclusiveInfo.ShownMessageExclusive = false;

                    essentialExclusiveInfo.UnitCombinationList = new List<EssentialExclusiveCombinationInfo>();
                    essentialExclusiveInfo.InstallCombinationList = null;

                    // Every entry gets one combination record for each add-on on the unit,
                    // including itself, which holds that add-on's stored state.
                    for (int j = 0; j < unitAddOnLibraryInfoList.Count; j++)
                    {
                        UnitAddOnLibraryDataInfo unitAddOnLibInfoCompare = unitAddOnLibraryInfoList[j];
                        UnitValidAddOnRow unitValidAddOnRowCompare = m_UnitValidAddOnList[j];

                        EssentialExclusiveCombinationInfo essentialExclusiveCombinationInfo = new EssentialExclusiveCombinationInfo();



                        essentialExclusiveCombinationInfo.Name = unitAddOnLibInfoCompare.Info.Name;
                        
                        essentialExclusiveCombinationInfo.Valid = unitAddOnLibInfoCompare.Valid;

                        essentialExclusiveCombinationInfo.EssentialAddonList = unitAddOnLibInfoCompare.Info.EssentialAddon;
                        essentialExclusiveCombinationInfo.ExclusiveAddonList = unitAddOnLibInfoCompare.Info.ExclusiveAddon;

                        essentialExclusiveCombinationInfo.Version = unitAddOnLibInfoCompare.Info.Version;

                        essentialExclusiveCombinationInfo.ShownMessageEssential = false;
                        essentialExclusiveCombinationInfo.ShownMessageExclusive = false;

                        // NotUse marks add-ons being switched off. In the A/B/C example, only A's
                        // record has NotUse true.
                        if (unitAddOnLibInfoCompare.Valid && !unitValidAddOnRowCompare.Valid)
                        {
                            essentialExclusiveCombinationInfo.NotUse = true;
                        }
                        else
                        {
                            essentialExclusiveCombinationInfo.NotUse = false;
                        }

                        essentialExclusiveInfo.UnitCombinationList.Add(essentialExclusiveCombinationInfo);
                    }

                    essentialExclusiveInfoList.Add(essentialExclusiveInfo);
                }
            }

            // 必須アドオンチェック（派生クラス毎に作成したもの）
            AddOnManagementDialogDefine.EeCheckType errCodeEs = AddOnManagementDialogDefine.EeCheckType.Yes;
            // The factory is overridden to return the application-specific check class, and it is
            // initialised with the model and the change list.
            AddOnEssentialCheck essentialCheck = CreateAddOnEssentialCheck();

            essentialCheck.Initialize(m_AddOnManagementModel, essentialExclusiveInfoList);

            errCodeEs = essentialCheck.CheckEssentialAddonForStateChange();


            if (errCodeEs == AddOnManagementDialogDefine.EeCheckType.No)
            {
                // OKボタンを押下した際、このウインドウを閉じない
                result = false;
            }
            else
            {
                // An AllYes answer sets result true, which skips the exclusive check below.
                if (AddOnManagementDialogDefine.EeCheckType.AllYes == errCodeEs)
                {
                    // "すべて"ボタンを過去に押している場合、メッセージは出さない
                    result = true;
                }

                // 排他アドオンチェック（派生クラス毎に作成したもの）
                if (!result)
                {
                    // The exclusive check runs only when the essential check did not return
                    // AllYes.
                    errCodeEs = essentialCheck.CheckExclusiveAddonForStateChange();
                }

                if (errCodeEs == AddOnManagementDialogDefine.EeCheckType.No)
                {
                    // OKボタンを押下した際、このウインドウを閉じない
                    result = false;
                }
                else
                {
                    // The result is recomputed here: it becomes true only if at least one entry is
                    // still selected. So an update with nothing toggled returns false even after
                    // the checks pass.
                    result = false;

                    #region 状態変更するアドオンの通信情報を登録する。

                    // The list is cleared so it holds only this update's state changes.
                    m_AddOnManagementModel.ClearUnitAddOnCommunicationInfoList();

                    foreach (EssentialExclusiveInfo eei in essentialExclusiveInfoList)
                    {
                        if (eei.Select)
                        {
                            result = true;

                            // 対象アドオンのインデックスを検索
                            for (int i = 0; i < m_UnitValidAddOnList.Count; i++)
                            {
                                // Entries are matched by name rather than by index. Each match is
                                // queued with the add-on's file name as the file to delete, no
                                // install file, and the on-screen enabled value.
                                if (eei.Name == unitAddOnLibraryInfoList[i].Info.Name)
                                {
                                    m_AddOnManagementModel.AddUnitAddOnCommunicationInfoList(
                                        unitAddOnLibraryInfoList[i].Info.Name,                         // アドオン名
                                        null,                                                           // インストールアドオンファイル
                                        unitAddOnLibraryInfoList[i].Info.FileName,                     // 削除アドオンファイル
                                        m_UnitValidAddOnList[i].Valid,                                 // 有効/無効
                                        null,                                                           // 選択/未選択
                                        null,                                                           // インストール/未インストール
                                        false);                                                         // ランタイムライブラリフラグ
                                }
                            }
                        }
                    }
                    #endregion
                }
            }

            return result;
        }

        /// <summary>
        /// フレームワークバージョン非対応アドオン選択チェック
        /// </summary>
        /// <param name="rootName">ルート名</param>
        /// <returns>非対応アドオンが有効に変更されていればtrue</returns>
        private bool IsValidUnsupportedFrameworkVerisonAddon(string rootName)
        {
            // Returns true, after showing the incompatible message, when any add-on switched from
            // off to on is in the model's unsupported set for rootName. Add-ons switched off are
            // ignored.
            bool isChanged = false;
            List<string> unsupportedFrameworkVerisonAddons = new List<string>();

            HashSet<string> unsupportedCpuSelectedAddOns = Model.GetUnsupportedFrameworkVerisonAddons(rootName);
            // This loop pairs the two lists by index, just as PreChangeStateCheck does.
            List<UnitAddOnLibraryDataInfo> unitAddOnLibraryInfoList = m_AddOnManagementModel.GetUnitAddOnList();

            for (int i = 0; i < unitAddOnLibraryInfoList.Count; i++)
            {
                UnitAddOnLibraryDataInfo unitAddOnLibInfo = unitAddOnLibraryInfoList[i];
                UnitValidAddOnRow unitValidAddOnRow = m_UnitValidAddOnList[i];

                // 有効無効の変更されたものをピックアップする
                if (unitValidAddOnRow.Valid && (unitAddOnLibInfo.Valid != unitValidAddOnRow.Valid) && unsupportedCpuSelectedAddOns.Contains(unitValidAddOnRow.AddOnName))
                {
                    isChanged = true;
                    unsupportedFrameworkVerisonAddons.Add(unitValidAddOnRow.AddOnName);
                }
            }

            // When nothing unsupported was newly enabled, the method returns false and shows no
            // message.
            if (!isChanged)
            {
                return isChanged;
            }

            GXW3StringID id = GXW3StringID.IDS_SYSTEM_INCOMPATIBLE_MSG;

            // The message lists each offending add-on name under the incompatible-system text.
            MessageBox.Show(m_stringTable.GetString(id) + AddOnManagementUtility.CreateMessage(unsupportedFrameworkVerisonAddons, true),
                m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
			
            return isChanged;
        }

        /// <summary>
        /// アドオン必須／使用不可アドオンチェッククラスを生成する
        /// </summary>
        internal override AddOnEssentialCheck CreateAddOnEssentialCheck()
        {
            // PreChangeStateCheck calls this factory to get the application-specific essential and
            // exclusive checker.
            return new AddOnAppEssentialCheck();
        }

        #region IDisposableメンバ
        /// <summary>
        /// 各リソースの破棄処理を行う
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The m_disposed flag makes repeated Dispose calls forward to the base only once.
            if (!m_disposed)
            {
                m_disposed = true;

                // 破棄処理を行う
                base.Dispose(disposing);

            }
        }
        #endregion // end of IDispose

        #endregion
    }
}
