/*
 * Adapts a shared add-on management dialog to application add-ons. It loads the font and texts
 * from a string table, reshapes the grid columns, and runs the install, uninstall, detail-list and
 * validity dialogs against one model held by the base class. The button handlers do nothing until
 * the base flag m_FinishedLoad is set. Uninstall fills the model's communication info list from
 * the checked rows, runs the uninstall, and then calls RefreshDisplay. RefreshDisplay reloads the
 * model, rebuilds the rows through ShowRows, restores the scroll position and re-checks the
 * add-ons that were checked before.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using System.Linq;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
	public class AddOnManagementAppBase : AddOnManagementBase
	{
		#region プロパティ

		/// <summary>
		/// Casts the base model field on every access, so it throws InvalidCastException if the
		/// base holds a model of another type.
		/// </summary>
		private AddOnManagementAppModel Model
		{
			get { return (AddOnManagementAppModel)m_AddOnManagementModel; }
		}
		#endregion

		#region 抽象メソッドの実装
		/// <summary>
		/// ダイアログに表示するリソースを設定し直す
		/// </summary>
		protected override void SetDialogResource()
		{
			//フォント設定
			string fontName = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_FONT_NAME);
			// float.Parse uses the current culture and throws FormatException if the table text is
			// not a number.
			float fontSize = float.Parse(m_stringTable.GetString(((GXW3StringID)200001)));
			this.Font = new Font(fontName, fontSize);

			// メインテキスト
			m_dialogTextLabel.Text = m_stringTable.GetString((GXW3StringID)2000062);

			// アンインストールボタン
			m_uninstallButton.Text = m_stringTable.GetString((GXW3StringID)2000019);

			// 妥当性確認ボタン
			m_validSettingButton.Text = m_stringTable.GetString((GXW3StringID)2000015);

			// インストールボタン
			m_installButton.Text = m_stringTable.GetString((GXW3StringID)2000063);

			// 閉じるボタン
			m_closeButton.Text = m_stringTable.GetString((GXW3StringID)2000022);

			// 詳細リストボタン
			m_detailedButton.Text = m_stringTable.GetString((GXW3StringID)2000051);

			// 説明の
			m_descriptionGroupLabel.Text = m_stringTable.GetString((GXW3StringID)2000020);

			// 保存ダイアログ表示
			m_saveFileDialog.Title = m_stringTable.GetString((GXW3StringID)2000029);			// 表示するタイトル
			m_saveFileDialog.FileName = m_stringTable.GetString((GXW3StringID)2000030);			// 保存時のファイル名
			m_saveFileDialog.Filter = m_stringTable.GetString((GXW3StringID)2000031);			// テキストファイル、全てのファイル選択肢

			// ダイアログ表示
			this.Text = m_stringTable.GetString((GXW3StringID)2000061);							//自動機能

			// 妥当性確認ボタンを非表示
			m_freeSpaceValueLabel.Hide();
			// Of these controls, only the detail-list button stays visible; the free-space label,
			// the export button and the validity button are hidden.
			m_exportButton.Hide();
			m_detailedButton.Show();
			m_validSettingButton.Hide();

		}

		/// <summary>
		/// DataGridViewのヘッダー部分を作成する
		/// </summary>
		protected override void SetColHeader()
		{
			// The base builds the columns first. Indexes 1, 3 and 4 assume it created at least
			// five, otherwise ArgumentOutOfRangeException is thrown.
			base.SetColHeader();

			// * 履歴
			m_dataGridView.Columns[1].Visible = false;

			// * サイズ
			m_dataGridView.Columns[3].Visible = true;
			m_dataGridView.Columns[3].HeaderText = m_stringTable.GetString((GXW3StringID)2000047);
			// The column width is read as text from the string table and parsed with int.Parse.
			m_dataGridView.Columns[3].Width = int.Parse(m_stringTable.GetString((GXW3StringID)2000048));
			m_dataGridView.Columns[3].ReadOnly = true;

			// * 機種数
			m_dataGridView.Columns[4].Visible = false;

			// スクロールタイプ( 縦横スクロール )
			m_dataGridView.ScrollBars = ScrollBars.Both;
		}


		/// <summary>
		/// インストールボタン。インストールダイアログを表示する
		/// </summary>
		protected override void m_installButton_Click(object sender, EventArgs e)
		{
			//追加機能画面表示中のみ動作
			if (!m_FinishedLoad)
			{
				// Clicks that arrive before loading has finished are ignored.
				return;
			}

			try
			{
				using (AddOnAppInstallDlg installDlg = new AddOnAppInstallDlg())
				{
					// モデルの参照セット
					installDlg.Initialize(m_AddOnManagementModel);
					// While it is open, the install dialog can raise Refresh_Event on this form
					// through this subscription.
					installDlg.RefreshEvent += new RefreshEventHandler(Refresh_Event);

					// ユニットタブ用のインストールダイアログを表示する
					installDlg.ShowDialog();
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// アンインストールボタンの処理
		/// </summary>
		protected override void m_uninstallButton_Click(object sender, EventArgs e)
		{
			int result = 0;

			//追加機能画面表示中のみ動作
			if (!m_FinishedLoad)
			{
				return;
			}

			try
			{
				//通信中は実行させない
				AddOnManagementProcessChecker addonChecker = new AddOnManagementProcessChecker();
				// If the checker reports an operation in progress, the method returns without any
				// message.
				if (!addonChecker.Check())
				{
					return;
				}

				//アンインストールを開始する旨のメッセージ
				DialogResult dialogResult = MessageBox.Show(m_stringTable.GetString((GXW3StringID)3001212), m_stringTable.GetString((GXW3StringID)3000001), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				// アンインストール前に ポップアップメッセージ "未記録データが存在しても、パターン全消ししても削除しますか？" を表示して、いいえが押されたら処理を中断する
				if (DialogResult.Yes != dialogResult)
				{
					// The default button is No, so pressing Enter cancels the uninstall.
					return;
				}
				// チェックされた追加機能ライブラリをアンインストール通信情報リストに追加
				m_AddOnManagementModel.ClearUnitAddOnCommunicationInfoList();
				// The list is cleared first so that only the rows checked now are sent; otherwise
				// earlier entries would be uninstalled again.
				foreach (var row in Model.GetUnitAddOnList())
				{
					if (row.Select)
					{
						// 通信情報リストに追加
						Model.AddUnitAddOnCommunicationInfoList(row.Info.Name, null, row.Info.FileName, row.Valid, null, null, false);
					}
				}
				
				//アンインストールを実行する
				result = m_AddOnManagementModel.UninstallAddOnForUnit();

				//表示を更新する
				RefreshDisplay();

				// Names of add-ons whose communication failed are collected after the display has
				// been refreshed.
				List<string> failedCommunicationInfoList = new List<string>();			//通信失敗機能名リスト
				m_AddOnManagementModel.GetFailedCommunicationInfoList(failedCommunicationInfoList);	//通信失敗機能名リスト取得

				//正常に終了したとき
				if (result == 0 && failedCommunicationInfoList.Count == 0)
				{
					// Success needs both a zero result and an empty failure list. For example,
					// result 0 with one failed name falls through to the last branch.
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)3001202), m_stringTable.GetString((GXW3StringID)3000001), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// 未記録データがあるとき
				else if (181141505 == result)
				{
					// This result code has its own message, and the failure list is not shown for
					// it.
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)3001203), m_stringTable.GetString((GXW3StringID)3000001), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					// Every other outcome shows the generic message followed by the failed names
					// as formatted by CreateMessage.
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)3000221) + AddOnManagementUtility.CreateMessage(failedCommunicationInfoList, true), m_stringTable.GetString((GXW3StringID)3000001), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch
			{
				// An exception shows the generic message without any names.
				MessageBox.Show(m_stringTable.GetString((GXW3StringID)3000221), m_stringTable.GetString((GXW3StringID)3000001), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			return;
		}

		/// <summary>
		/// List表示更新処理
		/// </summary>
		/// <returns>チェック結果</returns>
		protected override int RefreshDisplay()
		{
			// An exception keeps the last value assigned here, so the caller may receive 0 even
			// though the refresh stopped partway.
			int result = 0;

			try
			{
				// 更新前にチェック状態を保存しておく
				HashSet<string> addonNameSet = new HashSet<string>();
				// Checked state is remembered by add-on name so it can be applied again to the
				// rows the reload produces.
				foreach (UnitAddOnLibraryDataInfo unitAddOn in Model.GetUnitAddOnList())
				{
					if (unitAddOn.Select)
						addonNameSet.Add(unitAddOn.Info.Name);
				}


				// 表示位置を保存しておく
				int firstDisplayedScrollingRowIndex = m_dataGridView.FirstDisplayedScrollingRowIndex;

				// 環境管理情報更新
				result = Model.InitializeEnvironmentAddon();

				// The list is reloaded only if the environment update returns 0. On a nonzero
				// result the grid is not rebuilt, but the uninstall button is still updated.
				if (0 == result)
				{
					//Listを更新
					result = m_AddOnManagementModel.GetInstallAddOnList();
					if (0 == result)
					{
						ShowRows();

						// Restores the scroll only when the saved index is above 0, and clamps it
						// to the last row. For example, a saved 12 with 5 rows becomes 4.
						if (0 < firstDisplayedScrollingRowIndex && m_dataGridView.RowCount != 0)
						{
							if (firstDisplayedScrollingRowIndex > m_dataGridView.RowCount - 1)
							{
								firstDisplayedScrollingRowIndex = m_dataGridView.RowCount - 1;
							}
							m_dataGridView.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex;
						}

						// 更新前にチェックされていた追加機能ライブラリをチェック状態に戻す
						foreach(DataGridViewRow row in m_dataGridView.Rows)
						{
							// Each row must be bound to a UnitTabAddOnRow. A failed cast throws,
							// the catch swallows it, and the rest of the update is skipped.
							if (addonNameSet.Contains(((UnitTabAddOnRow)row.DataBoundItem).AddOnName))
								((UnitTabAddOnRow)row.DataBoundItem).Select = true;
						}
					}
				}

				// アンインストールボタンの状態を更新
				m_uninstallButton.Enabled = GetUninstallButtonState();
				// Runs after the checks are restored, so it sees the restored selection.
				SetSelectState();
			}
			catch
			{
			}

			// Returns the first nonzero code from the two model calls, or 0.
			return result;
		}

		/// <summary>
		/// 詳細リスト表示ボタン。詳細リストダイアログを表示する
		/// </summary>
		protected override void m_detailedButton_Click(object sender, EventArgs e)
		{
			//追加機能画面表示中のみ動作
			if (!m_FinishedLoad)
			{
				return;
			}

			try
			{
				//詳細リスト画面表示
				using (AddOnDetailedListDlg detailedDlg = new AddOnDetailedListDlg())
				{
					// モデルの参照セット
					detailedDlg.Initialize(m_AddOnManagementModel);

					detailedDlg.ShowDialog();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 妥当性確認ボタン。妥当性確認ダイアログを表示
		/// </summary>
		/// <returns>ダイアログ結果</returns>
		public override DialogResult ShowValidDialog()
		{
			// Cancel is returned if an exception occurs before the dialog closes.
			DialogResult dialogResult = DialogResult.Cancel;
			try
			{
				// The list is reloaded so the dialog sees current data; the return code is
				// ignored.
				m_AddOnManagementModel.GetInstallAddOnList();

				using (AddOnAppValidDlg validDlg = new AddOnAppValidDlg())
				{
					// モデルの参照セット
					validDlg.Initialize(m_AddOnManagementModel);

					dialogResult = validDlg.ShowDialog();
				}
			}
			catch
			{
			}

			return dialogResult;
		}

		protected override void ShowRows()
		{
			// The base fills the rows first. Add-ons the model reports as unalterable are then
			// made read-only and shown in gray text so they cannot be checked.
			base.ShowRows();

			// アンインストール不可の行を ReadOnly にする
			var unalterableAddons = Model.GetUnalterableAddons();
			foreach (DataGridViewRow row in m_dataGridView.Rows)
			{
				if (unalterableAddons.Contains(((UnitTabAddOnRow)row.DataBoundItem).AddOnName))
				{
					row.ReadOnly = true;
					row.DefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
				}
			}
		}
		#endregion

        #region IDisposable Members

		private bool m_disposed = false;

		/// <summary>
		/// フォームが破棄される時に使用されるリソースが解放されます
		/// </summary>
		/// <param name="disposing">マネージリソースの場合はtrue、それ以外はfalse</param>
		protected override void Dispose(bool disposing)
		{
			if (!m_disposed)
			{

			}
			m_disposed = true;

			// Base disposal runs on every call, not only the first.
			base.Dispose(disposing);
		}

        #endregion

    }
}
