/*
 * Installs add-on application packages chosen from disk onto the unit, building on the unit
 * install dialog it derives from. The file-select handler checks the chosen files through the app
 * model: package contents, framework version, and a caution prompt when CheckGalleRexProduct
 * fails. It then passes the surviving files to the model's install list and refreshes the grid.
 * The install handler confirms with the user and rebuilds the model's communication info list from
 * the selected rows. It re-checks those files in PreInstallPathCheck, runs the install, refreshes,
 * and reports the outcome. Both handlers do nothing until m_FinishedLoad is set, and Model casts
 * the shared base-class model, so that model must be an AddOnManagementAppModel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// アドオンアプリケーションインストールダイアログ
    /// </summary>
    public class AddOnAppInstallDlg : AddOnUnitInstallDlg
    {
        #region フィールド

        /// <summary>
        /// インストール済みを示す結果コード
        /// </summary>
        private const int ResultCodeAlreadyInstalled = 181141505;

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
            // The font name and size come from the common string table, so this dialog matches the
            // rest of the application.
            string fontName = m_stringTable.GetString(GXW3StringID.IDS_COMMON_FONT_NAME);
            float fontSize = 9;
            // float.TryParse sets its out value to 0 when it fails, so the size must be reset to 9
            // afterwards. For example, "10.5" gives 10.5, while an unparsable string would
            // otherwise give a zero-size font.
            if (!float.TryParse(m_stringTable.GetString(GXW3StringID.IDS_COMMON_FONT_SIZE), out fontSize))
            {
                fontSize = 9;
            }			

			// The form's font is replaced here, and child controls that do not set their own font
			// inherit it.
			System.Drawing.Font font = new System.Drawing.Font(fontName, fontSize);
            this.Font = font;

            // Each caption, including the open-file filter and title, uses an add-on-application
            // string ID rather than the base dialog's text.
            m_dialogTextLabel.Text = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_INSTALL_TEXT_LABEL);
            m_installButton.Text = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_INSTALL_INSTALLBUTTON);
            m_fileSelectButton.Text = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_INSTALL_FILESELECT);
            m_descriptionGroupLabel.Text = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_INSTALL_GROUP_LABEL);
            m_closeButton.Text = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_INSTALL_CLOSED);
            m_openFileDialog.Filter = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_OPEN_FILE_DIALOG_FILTER);
            m_openFileDialog.Title = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_OPEN_FILE_DIALOG_TITLE);
            this.Text = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_INSTALL_TITLE);

            // The total-size labels and the verify button come from the base dialog, and this
            // variant hides them so neither is shown.
            m_totalSizeLabel.Hide();
            m_totalSizeUnitLabel.Hide();
            m_totalSizeValueLabel.Hide();
            m_verifyButton.Hide();
        }

        /// <summary>
        /// インストール用表ヘッダーセットの設定を行う。
        /// </summary>
        protected override void SetColHeader()
        {
            // The base method builds the columns first, and this override then adjusts only
            // columns 2, 3 and 5 of that layout.
            base.SetColHeader();

            this.m_dataGridView.Columns[2].Visible = true;
            this.m_dataGridView.Columns[2].HeaderText = m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_UNIT_INSTALL_COL02_HEADERTEXT);
            // The width is stored as a string resource, and int.Parse throws FormatException if it
            // is not an integer.
            this.m_dataGridView.Columns[2].Width = int.Parse(m_stringTable.GetString(GXW3StringID.IDN_ADDONAPP_INSTALL_COL02_WIDTH));
            this.m_dataGridView.Columns[2].ReadOnly = true;

            // Columns 3 and 5 stay in the grid but are hidden from the user in this variant.
            this.m_dataGridView.Columns[3].Visible = false;
            this.m_dataGridView.Columns[5].Visible = false;

        }

        /// <summary>
        /// インストールボタンクリックイベントハンドラ
        /// </summary>
        protected override void m_installButton_Click(object sender, EventArgs e)
        {
            // Clicks that arrive before loading has finished are ignored, so the model is never
            // used half-initialised.
            if (!m_FinishedLoad)
            {
                return;
            }

            try
            {
                DialogResult result = System.Windows.Forms.DialogResult.Cancel;

                // When the process check fails, the handler returns with no message of its own.
                AddOnManagementProcessChecker checker = new AddOnManagementProcessChecker();
                if (!checker.Check())
                {
                    return;
                }

                // If any selected add-on would overwrite a newer installed one, the warning lists
                // those names; otherwise a general reinstall confirmation is shown. Both prompts
                // default to No (Button2), so pressing Enter does not start an install.
                List<string> addOnNameList = GetInstallOldAddOnList();
                if (0 < addOnNameList.Count)
                {
                    result = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_IS_OVERWRITE_WITH_OLDER_MSG) 
                        + AddOnManagementUtility.CreateMessage(addOnNameList, true), 
                        m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE), 
                        MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Warning, 
                        MessageBoxDefaultButton.Button2);
                }
                else
                {
                    result = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_RE_INSTALL_MSG),
                        m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE), 
                        MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Warning, 
                        MessageBoxDefaultButton.Button2);
                }

                // Any answer other than Yes stops here, before the model's communication list is
                // touched.
                if (DialogResult.Yes != result)
                {
                    return;
                }

                // The list is cleared first so only the rows selected for this click are sent.
                // Each selected row is queued with its name and opened file path, no file to
                // delete, enabled set to true, and the runtime-library flag set to false.
                m_AddOnManagementModel.ClearUnitAddOnCommunicationInfoList();
                foreach (UnitAddOnLibraryInstallDataInfo data in this.Model.GetUnitInstallDlgAddOnList())
                {
                    if (data.Select)
                    {
                        this.Model.AddUnitAddOnCommunicationInfoList(
                            data.Info.Name,             // アドオン名
                            data.OpenFilePath,          // アドオンファイル
                            null,                       // 削除アドオンファイル
                            true,                       // 有効/無効
                            null,                       // 選択/未選択
                            null,					    // インストール/未インストール
                            false);                     // ランタイムライブラリフラグ
                    }
                }

                // PreInstallPathCheck re-validates the files just queued. A nonzero code means it
                // has already shown its own message, so the handler returns silently.
                int retCode = PreInstallPathCheck();
                if (retCode != 0)
                {
                    return;
                }

                // The grid is refreshed whatever the install result, before the message is shown,
                // so the list reflects the unit after the attempt.
                retCode = m_AddOnManagementModel.InstallAddOnForUnit();
                //アドオン一覧取得API
                OnRefreshEvent(null, null);

                // A result code of 0 means success.
                if (retCode == 0)
                {
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_INSTALL_SUCCEEDED_MSG),
                        m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
						

                }
                else if (ResultCodeAlreadyInstalled == retCode)
                {
                    // ResultCodeAlreadyInstalled gets its own reinstall message instead of the
                    // generic failure list.
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_INSTALL_RE_ISTALL_ERRORMSG),
                        m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
						
                }
                else
                {
                    // For any other nonzero code, the model fills this list with the names of the
                    // add-ons whose communication failed, and they are shown under the
                    // cannot-install message.
                    List<string> errorAddOnNameList = new List<string>();
                    m_AddOnManagementModel.GetFailedCommunicationInfoList(errorAddOnNameList);

                    string errorMsg = m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_INSTALLIMPOSSIBLE_MSG)
                        + AddOnManagementUtility.CreateMessage(errorAddOnNameList, true);
							
                    string installErrorMsg = m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_INSTALL_FAILED_MSG);

                    System.Windows.Forms.MessageBox.Show(errorMsg + "\n" + installErrorMsg,
                        m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);				
						
                }
            }
            catch
            {
                // Any exception in the flow shows the generic failure text without add-on names.
                // Exceptions inside PreInstallPathCheck are already caught and reported there.
                string errorMsg = m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_INSTALLIMPOSSIBLE_MSG);
                string installErrorMsg = m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_INSTALL_FAILED_MSG);

                System.Windows.Forms.MessageBox.Show(errorMsg + "\n" + installErrorMsg,
                    m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information); 
								
            }
        }

        /// <summary>
        /// ファイル選択ボタンクリックイベントハンドラ
        /// </summary>
        protected override void m_fileSelectButton_Click(object sender, EventArgs e)
        {
            // This guard does the same job as in the install handler and ignores clicks before
            // loading completes.
            if (!m_FinishedLoad)
            {
                return;
            }

            try
            {
                // Cancelling the file dialog leaves the install list unchanged.
                DialogResult result = this.m_openFileDialog.ShowDialog();
                if (DialogResult.OK != result)
                {
                    return;
                }

                // Each valid entry pairs a file path with its parsed info and extension models.
                // Rejected paths are collected in invalidInstallFileList.
                List<Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel>> validInstallTupleList = new List<Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel>>();
                List<string> invalidInstallFileList = new List<string>();
                // 選択されたアドオンファイルを検査し
                // アドオン登録できる内容かチェックを行う
                if (!Model.CheckInstallFile(this.m_openFileDialog.FileNames, ref validInstallTupleList, ref invalidInstallFileList))
                {
                    // 無効なファイルがあるときメッセージを出して他の処理を続ける
                    string message = m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_INVALID_PACKAGE_MSG)
                        + AddOnManagementUtility.CreateMessage(invalidInstallFileList, true);
                    // Invalid packages are only reported here, and processing continues with
                    // whatever files remain in the valid list.
                    string message2 = m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_UNSUPPLIED_ADDON_MSG);

                    System.Windows.Forms.MessageBox.Show(message + "\n" + message2,
                        m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
						
                }
                // Both lists are passed by ref, so the version check can move entries between
                // them. On failure, the incompatible message lists invalidInstallFileList as it
                // stands after the call, and nothing is added.
                if (!Model.CheckFrameworkVersion(ref validInstallTupleList, ref invalidInstallFileList))
                {
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_SYSTEM_INCOMPATIBLE_MSG)
                        + AddOnManagementUtility.CreateMessage(invalidInstallFileList, true),
                        m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
						
					return;
                }

                // The caution prompt appears only when CheckGalleRexProduct returns false, because
                // && short-circuits. Answering No, which is the default button, discards the whole
                // selection.
                if (!Model.CheckGalleRexProduct(validInstallTupleList) && 
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDSA_ADDONAPP_THDPARTY_CAUTION_MSG),
                    m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                    System.Windows.Forms.MessageBoxButtons.YesNo,   // はい いいえ
                    System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }

                // If no valid file remains, the handler returns without updating the model or the
                // grid.
                if (validInstallTupleList.Count == 0)
                {
                    return;
                }

                // The display is refreshed only when the model reports that its install list
                // actually changed.
                if (Model.UpdateInstallAddOnList(validInstallTupleList))
                {
                    RefreshDisplay();
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from the file checks are shown to the user with their own message
                // text.
                System.Windows.Forms.MessageBox.Show(ex.Message,
                    m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// インストール実行前アドオンパス情報チェック（派生クラス毎に実装)
        /// </summary>
        /// <returns>アドオンパス情報の正当性結果コード(0:正常, -1:チェックNG)</returns>
        protected override int PreInstallPathCheck()
        {
            // This method returns 0 to allow the install and -1 to stop it, and it shows its own
            // message in every -1 case. It runs the same two checks as file selection, but on the
            // queued paths, and here any invalid file aborts the install.
            int retCode = 0;

            try
            {
                //有効な整合性チェック済みのファイルであるかどうかチェックを行う。
                List<Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel>> validInstallTupleList = new List<Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel>>();
                List<string> invalidInstallFileList = new List<string>();

                // The files to check are the PcFilePath values from the communication list that
                // the install handler just rebuilt.
                List<string> pcFilePathList = new List<string>();
                foreach (UnitAddOnCommunicationInfo info in Model.GetUnitAddOnCommunicationInfoList())
                {
                    pcFilePathList.Add(info.PcFilePath);
                }
                string[] pcFilePathArray = pcFilePathList.ToArray();

                if (!Model.CheckInstallFile(pcFilePathArray, ref validInstallTupleList, ref invalidInstallFileList))
                {
                    // 無効なファイルがあるときメッセージを出して、次処理に移行する。
                    string message = m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_INVALID_PACKAGE_MSG)
                        + AddOnManagementUtility.CreateMessage(invalidInstallFileList, true);
                    string message2 = m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_UNSUPPLIED_ADDON_MSG);

                    System.Windows.Forms.MessageBox.Show(message + "\n" + message2,
                        m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
					
                    // Unlike the file-select handler, an invalid package here stops the install
                    // entirely.
                    retCode = -1;
                    return retCode;
                }
                if (!Model.CheckFrameworkVersion(ref validInstallTupleList, ref invalidInstallFileList))
                {
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_SYSTEM_INCOMPATIBLE_MSG)
                        + AddOnManagementUtility.CreateMessage(invalidInstallFileList, true),
                        m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
						
                    // A framework-version mismatch also returns -1 after its message, so
                    // InstallAddOnForUnit is never called.
                    retCode = -1;
                    return retCode;
                }
            }
            catch
            {
                // チェック中にエラーが発生した場合は後続の処理(実インストール)を行わない
                string errorMsg = m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_INSTALLIMPOSSIBLE_MSG);
                string installErrorMsg = m_stringTable.GetString(GXW3StringID.IDS_ADDONAPP_INSTALL_FAILED_MSG);

                System.Windows.Forms.MessageBox.Show(errorMsg + "\n" + installErrorMsg,
                    m_stringTable.GetString(GXW3StringID.IDS_ATTENTION_TITLE),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);

                // After an exception, the same -1 result tells the install handler to skip the
                // install.
                retCode = -1;
            }

            return retCode;
        }

        #region IDisposableメンバ
        /// <summary>
        /// 各リソースの破棄処理を行う
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The m_disposed flag makes repeated Dispose calls reach the base class only once.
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
