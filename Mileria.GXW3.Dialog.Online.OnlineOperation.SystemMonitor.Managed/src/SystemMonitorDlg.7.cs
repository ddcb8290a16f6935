/*
 * Handles the system monitor dialog's user actions: hovering and clicking the base-unit link
 * labels, searching units, opening the settings and product dialogs, starting and stopping
 * monitoring, the periodic refresh, collapsing the right panels, the grid context menus and
 * keyboard handling. Monitoring state lives in m_monitorFlg, which ApplyMonitorStatus reflects on
 * screen. m_timerMonitor drives TimerEventMonitor, which stops the timer on entry and restarts it
 * only after a successful refresh. For duplex projects, other-system connection data is backed up
 * before a start and restored when the start fails. NeoWhoAreYou checks the target CPU's
 * connection mode before any start. The grid's context menu is rebuilt on every right press or
 * Apps key, and m_contextflg tells the grid's MouseDown handler whether to keep it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
	/// <summary>
	/// システムモニタダイアログです。
	/// </summary>
	public partial class SystemMonitorDlg : BaseDlg
	{
		// Class内の宣言及びメソッドにて、Obsolete属性指定の宣言及び使用されており、
		// その警告の抑止のために付加
		#pragma warning disable 618

		#region [BaseLinkLabel_MouseLeave]

		/// <summary>
		/// リンクラベルからカーソルが離れた時に呼ばれます。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void BaseLinkLabel_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				// While m_mauseDownFlg is set, leaving the label changes nothing.
				if (m_mauseDownFlg)
				{
					// マウスボタン押下の場合は処理しない
					return;
				}

				// The label's Tag carries its base index as a boxed int. A Tag of any other type
				// throws here, and the catch below reports it.
				int iIndex = (int)((LinkLabel)sender).Tag;

				// Only installed bases are redrawn on leave, and the currently selected base is
				// left as it is.
				if (m_SystemMonitorCtl.GetLocalSystemMonitorData().BaseDetailArray[iIndex].bBaseEquip)
				{
					// 選択ベースユニットでない場合はlinklabel描画
					if (m_selectBaseNum != iIndex)
					{
						// ベースユニットの表示
						SelectBaseUnitView(iIndex, false);
					}
				}
			}
			catch (System.Exception err)
			{
				// Exceptions are shown to the user and not rethrown, so the UI event loop
				// continues.
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [BaseLinkLabel_MouseClick]

		/// <summary>
		/// LinkLabelメニュークリック発生ハンドラです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void BaseLinkLabel_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// The base index comes from the Tag, as in the leave handler.
				int iIndex = (int)((LinkLabel)sender).Tag;

				// Right and middle clicks reach only the finally block.
				if (MouseButtons.Left==e.Button)
				{
					// 左クリック時処理
					BaseClick(iIndex);
				}
			}
			catch (System.Exception err)
			{
				// The finally still calls RequestEndProgress when BaseClick throws.
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
			finally
			{
				// クリックで移動した場合の為にスクロール位置をリクエスト
				m_SystemMonitorCtl.RequestEndProgress();
			}
		}

		#endregion

		#region [BaseLinkLabel_MouseDown]

		/// <summary>
		/// ベースユニット表示LinkLabel上でマウスのボタンが押されたときに発生します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void BaseLinkLabel_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// Together with BaseLinkLabel_MouseUp, this brackets a left-button press on a base
				// label by index.
				int iIndex = (int)((LinkLabel)sender).Tag;

				if (MouseButtons.Left==e.Button)
				{
					// 左クリック時処理
					BaseMouseDown(iIndex);
				}
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [BaseLinkLabel_MouseUp]

		/// <summary>
		/// ベースユニット表示LinkLabel上でマウスのボタンが離されたときに発生します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void BaseLinkLabel_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				int iIndex = (int)((LinkLabel)sender).Tag;

				if (MouseButtons.Left==e.Button)
				{
					// 左クリック時処理
					BaseMouseUp(iIndex);
				}
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [SearchBtn_Click]

		/// <summary>
		/// 検索ボタンクリック時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void SearchBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// With an empty search box, only a message is shown. The finally still calls
				// RequestEndProgress.
				if (this.UnitSearchTextBox.IsEmpty)
				{
					SystemMonitorMessage.Instance.ShowMessage(GXW3StringID.SearchUnitTextEmpty);

					return;
				}

				SelectUnitData stSelUnitData = new SelectUnitData();
				// SearchResultView fills stSelUnitData by ref. A result of 0 means no match and 1
				// means a match to select. Any other value shows nothing and moves nothing.
				int searchResult = m_SystemMonitorCtl.SearchResultView(this.UnitSearchTextBox.Text, ref stSelUnitData);

				if (searchResult == 0)
				{
					// モジュール名が見つかりませんでした。
					SystemMonitorMessage.Instance.ShowMessage(GXW3StringID.SearchUnitNone);
				}
				else if (searchResult == 1)
				{
					SelectSearchResult(stSelUnitData);
				}
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
			finally
			{
				// 検索ボタンクリックで移動した場合の為にスクロール位置をリクエスト
				m_SystemMonitorCtl.RequestEndProgress();
			}
		}

		#endregion

		#region [DisplayConfigBtn_Click]

		/// <summary>
		/// 「表示設定」ボタンクリック時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void DisplayConfigBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// The same handler is attached to the grid's column-0 context menu item.
				m_SystemMonitorCtl.DisplayConfigDlgView();
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [ProductInfoBtn_Click]

		/// <summary>
		/// 「製品情報」ボタンクリック時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void ProductInfoBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the unit information dialog through the controller.
				m_SystemMonitorCtl.UnitInfoDlgView();
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [MonitorStatusChangeBtn_Click]

		/// <summary>「モニタ開始／モニタ停止」ボタン クリック</summary>
		protected void MonitorStatusChangeBtn_Click(object sender, EventArgs e)
		{
			// The click only forwards to the public MonitorStatusChange, so other code can toggle
			// monitoring the same way.
			MonitorStatusChange();
		}

		/// <summary>
		/// Toggles monitoring. For duplex projects it first backs up other-system connection data
		/// and, when starting, checks the transient-path selection. After a failed start it
		/// restores the display. After a successful start it stops again if tracking is active and
		/// the monitored I/O number differs from the backed-up one.
		/// </summary>
		public void MonitorStatusChange()
		{
			if (m_SystemMonitorCtl.IsDuplexProject())
			{
				// 相手系IB情報データのバックアップ（プロジェクト読み込み時取得した相手系IB情報データを退避しておく）
				ConnectSystem connectSystem = m_SystemMonitorCtl.GetLocalConnectSystem();
				// The backup is keyed by the local connect system, so RestoreDuplexCnctDisplay can
				// put it back.
				SaveBackupDuplexCnctData((ushort)connectSystem);

				// 【PP継続制御】相手系モニタトランジェントパス上プロジェクトがオフラインの場合の制御(プロジェクト中身の選択状態を永続化用変数に設定)
				if (!m_monitorFlg)
				{
					// システムモニターのトランジェントパス
					if (!m_SystemMonitorCtl.ResetTransientPathSelectedExBase(false))
					{
						// 相手系モニタトランジェントパス中継ユニット以下のプロジェクトを変更していないか
						SystemMonitorMessage.Instance.ShowMessage(m_SystemMonitorCtl.GetString(GXW3StringID.SmCheckDuplexExBaseSettingNG));
						// Returning here leaves monitoring stopped and toggles nothing.
						return;
					}
				}
			}

			// Set to true by OnMonitorStatusChgBtn only when the selected extension base is
			// missing on start. It tells the restore which case occurred.
			bool isNotInstallExBase = false;
			MonitorStatusChangeResult result = OnMonitorStatusChgBtn(ref isNotInstallExBase);

			// 相手系接続モード時　モニタ停止時のクリア　または　モニタ開始失敗の場合
			if (m_SystemMonitorCtl.IsDuplexProject() && (MonitorStatusChangeResult.CONNECTION_FAILED == result || MonitorStatusChangeResult.MONITOR_START_FAILED == result))
			{
				// Only connection failures and start failures restore. A failed stop or a success
				// leaves the display as it is.
				RestoreDuplexCnctDisplay(isNotInstallExBase);
			}

			// 相手系接続モードの場合
			if (m_SystemMonitorCtl.IsDuplexProject())
			{
				// m_monitorFlg is true here after a successful start, or after a stop that failed.
				if (m_monitorFlg == true)
				{
					// 現在のプロジェクトファイルの情報確認
					ST_CNCTDATA stCnctData = new ST_CNCTDATA();

					// If connection data cannot be read, the I/O-number check is skipped.
					if (!m_SystemMonitorCtl.GetConnectionData(ref stCnctData))
					{
						return;
					}
					int ionumber;
					// Takes the first of lIONumber and lDestinationIONumber that is a
					// transient-path I/O number. If neither is, the check is skipped.
					if (m_SystemMonitorCtl.IsTransientPathToIONumber(stCnctData.lIONumber))
					{
						ionumber = stCnctData.lIONumber;
					}
					else if (m_SystemMonitorCtl.IsTransientPathToIONumber(stCnctData.lDestinationIONumber))
					{
						ionumber = stCnctData.lDestinationIONumber;
					}
					else
					{
						return;
					}

					// 指定したトランジェントパスが追跡の場合                                   
					if (m_SystemMonitorCtl.GetTrackingStatus() != 0 &&
						m_SystemMonitorCtl.GetIONumberBackup() != ionumber)
					{
						// Tracking is active and the path no longer matches the backed-up I/O
						// number. Monitoring is stopped again and the timer halted.
						if (m_SystemMonitorCtl.StopMonitor() == true)
						{
							m_monitorFlg = false;
							ApplyMonitorStatus();
							m_timerMonitor.Stop();
							// A selected base index of 2 or more gets the extension-base message.
							// Lower indices get the tracking message.
							if (2 <= m_selectBaseNum)
							{
								SystemMonitorMessage.Instance.ShowMessage(m_SystemMonitorCtl.GetString(GXW3StringID.SmCheckDuplexExBaseSettingNG));
							}
							else
							{
								SystemMonitorMessage.Instance.ShowMessage(m_SystemMonitorCtl.GetString(GXW3StringID.SmCheckDuplexTrackingNG));
							}

							// 【PP継続制御】切断したいつものタイミングでモニタ先の情報を前回モニタ位置に戻す
							RestoreDuplexCnctDisplay(false);
						}
						// Returns even when StopMonitor fails, in which case no message is shown
						// and the flag stays true.
						return;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Reports m_monitorFlg, the state that OnMonitorStatusChgBtn and the timer maintain.
		/// </summary>
		public bool IsMonitor()
		{
			return this.m_monitorFlg;
		}

		#region [OnTurnedSysMonEnabled]

		/// <summary>
		/// システムモニターダイアログ表示/非表示処理です。
		/// </summary>
		public void OnTurnedSysMonEnable()
		{
			// Enabled and m_bEnable are flipped together, so each call toggles the dialog between
			// enabled and disabled.
			if(this.m_bEnable == true)
			{
				this.Enabled = false;
				this.m_bEnable = false;
			}
			else
			{
				this.Enabled = true;
				this.m_bEnable = true;
			}
		}

		#endregion

		#region [OnMonitorStatusChgBtn]

		/// <summary>
		/// Starts monitoring when m_monitorFlg is false and stops it when true. The outcome is
		/// returned as a MonitorStatusChangeResult. An exception is shown and the method returns
		/// whatever result was set before it, SUCCESS if none.
		/// </summary>
		public MonitorStatusChangeResult OnMonitorStatusChgBtn(ref bool bNotInstallExBase, bool bGetDuplexBothSystem = true)
		{
			MonitorStatusChangeResult retResult = MonitorStatusChangeResult.SUCCESS;
			// Reset on entry, so callers read false on every path that does not set it.
			bNotInstallExBase = false;

			try
			{
				if (m_monitorFlg)
				{
					// モニタ停止処理
					if (m_SystemMonitorCtl.StopMonitor())
					{
						m_monitorFlg = false;
						ApplyMonitorStatus();
						m_timerMonitor.Stop();
					}
					else
					{
						// A failed stop leaves m_monitorFlg true and the timer running.
						retResult = MonitorStatusChangeResult.MONITOR_STOP_FAILED;
					}
				}
				else
				{
					// モニタ開始処理
					m_SystemMonitorCtl.ResetMMErrorFilter();

					// 接続チェック
					if (!NeoWhoAreYou(true))
					{
						// The connection check shows its own messages, since bErrMsgFlag is true.
						retResult = MonitorStatusChangeResult.CONNECTION_FAILED;
						return retResult;
					}

					// With bGetDuplexBothSystem false, a duplex project fetches the other system
					// through tracking recovery before starting. The default of true skips this
					// step.
					if (m_SystemMonitorCtl.IsDuplexProject() && bGetDuplexBothSystem == false)
					{
						if (GetDuplexOtherByTrackingRecovery() == false)
						{
							retResult = MonitorStatusChangeResult.MONITOR_START_FAILED;
							return retResult;
						}
					}

					//モニタ開始処理
					if (m_SystemMonitorCtl.StartMonitor())
					{
						// タイマイベントに矛盾しないよう処理してから表示 
						if (!m_SystemMonitorCtl.TimerEventMonitor())
						{
							// One timer event is processed synchronously before the first display.
							// If it fails, the just-started monitor is stopped.
							m_SystemMonitorCtl.StopMonitor();
							retResult = MonitorStatusChangeResult.MONITOR_START_FAILED;
							return retResult;
						}

						// The flag passed here decides whether data for both duplex systems is
						// fetched.
						STSYSMONITORDATA data = m_SystemMonitorCtl.GetSystemMonitorData(bGetDuplexBothSystem);

						// Only a selected base index of 2 or more is checked for installation. If
						// it is missing, monitoring is stopped, the caller is told through
						// bNotInstallExBase, and the timer never starts.
						if (2 <= m_selectBaseNum)
						{
							if (false == data.BaseDetailArray[m_selectBaseNum].bBaseEquip)
							{
								m_SystemMonitorCtl.StopMonitor();
								SystemMonitorMessage.Instance.ShowMessage(m_SystemMonitorCtl.GetString(GXW3StringID.OtherNotInstallExBase));
								retResult = MonitorStatusChangeResult.MONITOR_START_FAILED;
								bNotInstallExBase = true;
								return retResult;
							}
						}

						// Display receives true here, the same flag the timer passes when the grid
						// layout no longer matches the data.
						Display(data, true);
						m_SystemMonitorCtl.UpdateWindow();

						// The flag is set and the timer started only after the first display
						// succeeded, so the first tick follows a complete redraw.
						m_monitorFlg = true;
						ApplyMonitorStatus();
						m_timerMonitor.Start();
					}
				}
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}

			return retResult;
		}

		#endregion

		#region [NeoWhoAreYou]

		/// <summary>
		/// PCNEOへの通信を行い、接続状態の情報を取得します。
		/// </summary>
		/// <param name="bErrMsgFlag">true:エラーメッセージを表示する false:しない</param>
		/// <returns>true:成功 false:失敗</returns>
		public bool NeoWhoAreYou(bool bErrMsgFlag = true)
		{
			// 全体で使用するI/Fポインタ
			IDNaviLiteProxy pINaviLite=null;

			// 戻り値
			bool retFlag = true;

			// WhoareYou関数で使用する変数
			int iWhoAreYouRet = 0;
			// These locals receive the outputs of the PC-easy-function NeoWhoAreYou call by ref.
			// Only usCpuFsReplyParam and the return code are examined afterwards.
			uint iTarget_CPU_DetailType = 0;
			string strCatalogName = "";
			int iCategory_Num = 0;
			int iInstallInfo_Num = 0;
			ushort[] usTargetCpuFsReplyParam = new ushort[4];
			uint ulTargetOsVersion = 0;

			// ShowNaviErrorMessage関数で使用する変数
			uint ulErrLen = 0;

			ushort usCpuFsReplyParam = 0;

			// サポート情報
			int iSupportInfo = m_SystemMonitorCtl.GetSupportInfo();

			// The using block disposes the platform provider on every exit, including the early
			// return below.
			using(PlatformProviderProxy platformProvider=new PlatformProviderProxy())
			{
				// NAVIオブジェクトを取得する
				pINaviLite = platformProvider.GetCommunicationService().CreateDNavi(2, 5);
				// If no navi object is available, false is returned without any message, whatever
				// bErrMsgFlag says.
				if(pINaviLite==null)
				{
					return false;
				}
				IDNavi_PcEasyFunctionOperationLiteProxy pIOperation = pINaviLite.GetDNavi_PcEasyFunctionProxy();

				// A nonzero return means the connection query failed. usCpuFsReplyParam reports
				// the CPU's connection mode, which is compared with the two duplex StatusSupervise
				// values.
				iWhoAreYouRet = pIOperation.NeoWhoAreYou(ref iTarget_CPU_DetailType, 1, ref strCatalogName, 1, ref iCategory_Num, ref iInstallInfo_Num, ref usTargetCpuFsReplyParam, 1, ref ulTargetOsVersion, ref usCpuFsReplyParam);

				// 接続状態取得に失敗した
				if(iWhoAreYouRet != 0)
				{
					if(bErrMsgFlag == true)
					{
						// A duplex project with an extension base selected (index 2 or more) gets
						// the extension-base message instead of the navi error dialog.
						if(m_SystemMonitorCtl.IsDuplexProject() && 2 <= m_selectBaseNum)
						{
							// 中継ユニットが実装されていない
							SystemMonitorMessage.Instance.ShowMessage(m_SystemMonitorCtl.GetString(GXW3StringID.SmCheckDuplexExBaseSettingNG));
						}
						else
						{
							iWhoAreYouRet=pINaviLite.ShowNaviErrorMessage(ref ulErrLen);
						}
					}
					retFlag = false;
				}
				else
				{
					// サポートしている機能である
					if(m_SystemMonitorCtl.IsDuplexProject())
					{
						// 相手系接続モード
						if(usCpuFsReplyParam != ((ushort)StatusSupervise.Online_Local_Duplex) &&
							usCpuFsReplyParam != ((ushort)StatusSupervise.Online_Remote_Duplex))
						{
							// A duplex project requires the CPU to report local or remote duplex
							// mode. Any other mode fails.
							if(bErrMsgFlag == true)
							{
								// 相手系接続モード時のエラーメッセージ
								//［オンライン接続先CPUが相手系接続モードではありません。］
								SystemMonitorMessage.Instance.ShowMessage(m_SystemMonitorCtl.GetString(GXW3StringID.SmDuplexConnect));
							}
							retFlag = false;
						}
					}
					else
					{
						// For a standalone project, support info 1 accepts every mode. Any other
						// support value rejects the two duplex modes.
						if(iSupportInfo == 1)
						{
							// 相手系接続モード以外は接続できます
							retFlag = true;
						}
						else
						{
							if(usCpuFsReplyParam == ((ushort)StatusSupervise.Online_Local_Duplex) ||
								usCpuFsReplyParam == ((ushort)StatusSupervise.Online_Remote_Duplex))
							{
								if(bErrMsgFlag == true)
								{
									// 単独PLCの場合相手系接続モードだとエラー
									SystemMonitorMessage.Instance.ShowMessage(m_SystemMonitorCtl.GetString(GXW3StringID.SmStandaloneConnect));
								}
								retFlag = false;
							}
						}
					}
				}

				//注意2014/09/24
				//通信サービスのI/Fポインタは、アプリで解放しないでください
				//メモリリークとなります

				// 接続状態取得解放
				iWhoAreYouRet = pIOperation.ReleasePCEasyFunction();
			}

			// ReleasePCEasyFunction has run on both the success and failure paths by this point.
			return retFlag;
		}

		#endregion

		#region [ApplyMonitorStatus]

		/// <summary>
		/// モニター状態を表示に反映させます。
		/// </summary>
		protected void ApplyMonitorStatus()
		{
			// The button shows the action that is available (stop while monitoring), and the label
			// shows the current state, green while monitoring.
			if(m_monitorFlg)
			{
				this.MonitorStatusChangeBtn.Text=m_SystemMonitorCtl.GetString(GXW3StringID.STR_SM_STOP);
				this.MonitorStatusChangeLbl.Text=m_SystemMonitorCtl.GetString(GXW3StringID.Sc_Control_Monitoring);
				this.MonitorStatusChangeLbl.BackColor=System.Drawing.Color.LawnGreen;
			}
			else
			{
				this.MonitorStatusChangeBtn.Text=m_SystemMonitorCtl.GetString(GXW3StringID.STR_SM_START);
				this.MonitorStatusChangeLbl.Text=m_SystemMonitorCtl.GetString(GXW3StringID.Sc_Control_Not_Monitoring);
				this.MonitorStatusChangeLbl.BackColor=System.Drawing.SystemColors.Control;
			}
		}

		#endregion

		#region [TimerEventMonitor]

		/// <summary>
		/// タイマーイベント発生時の処理です。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void TimerEventMonitor(object sender, EventArgs e)
		{
			try
			{
				int  iNowSupportInfo = m_SystemMonitorCtl.GetSupportInfo();

				// The timer is stopped for the duration of the tick and restarted only at the end.
				// Any early return or exception leaves it stopped.
				m_timerMonitor.Stop();

				// 相手系接続モードかどうか
				bool bDuplexConnectMode = false;
				// Duplex handling applies only when the project is duplex and the dialog is in
				// REDUDANT display mode.
				if(m_SystemMonitorCtl.IsDuplexProject() && (SystemMonitorDispMode.REDUDANT == this.DispSystemMonitorMode))
				{
					bDuplexConnectMode = true;
				}

				// 【PP継続制御】相手モニタ中にトランジェントパスの構成が変化した場合の対応
				if(bDuplexConnectMode)
				{
					// If the transient-path selection no longer holds, monitoring stops with this
					// message alone.
					if(m_SystemMonitorCtl.ResetTransientPathSelectedExBase(true) == false)
					{
						// モニタ停止のメッセージは表示しない
						SystemMonitorMessage.Instance.ShowMessage(m_SystemMonitorCtl.GetString(GXW3StringID.SmCheckDuplexExBaseSettingNG));

						m_SystemMonitorCtl.StopMonitor();
						m_monitorFlg = false;
						ApplyMonitorStatus();

						return;
					}
				}

				// MM異常抑止フィルタのリセット
				m_SystemMonitorCtl.ResetMMErrorFilter();

				//PCNEOのタイマーイベント関数を発行
				if(!m_SystemMonitorCtl.TimerEventMonitor())
				{
					// A failed tick stops monitoring and updates the button and label. The timer
					// stays stopped.
					m_SystemMonitorCtl.StopMonitor();
					m_monitorFlg = false;
					ApplyMonitorStatus();
					
					return;
				}

				// These backups are filled only in duplex mode. They are used when the other
				// system lacks the selected extension base.
				STSYSMONITORDATA dStSystemMonitorData = null;
				int iLocalBaseDispStateCount = 0;
				BaseDispState[] dStBaseDispState = null;

				// 相手系接続モードならモニタデータ、ベース表示状態をバックアップしておく
				if(bDuplexConnectMode)
				{
					if(GetDuplexOtherByTrackingRecovery() == false)
					{
						// The label is refreshed and the timer stays stopped.
						ApplyMonitorStatus();
						return;
					}

					// システムモニタデータ待避
					dStSystemMonitorData = m_SystemMonitorCtl.GetLocalSystemMonitorData();
					// ベース表示状態待避
					iLocalBaseDispStateCount = m_SystemMonitorCtl.GetLocalBaseDispStateCount();
					// Each base display state is copied by index so the loop below can write them
					// back.
					dStBaseDispState = new BaseDispState[iLocalBaseDispStateCount];
					for(int i = 0; i < iLocalBaseDispStateCount; ++i)
					{
						dStBaseDispState[i] = m_SystemMonitorCtl.GetLocalBaseDispState(i);
					}
				}

				// Unlike the first start, the tick fetches data with false.
				STSYSMONITORDATA data = m_SystemMonitorCtl.GetSystemMonitorData(false);
				m_SystemMonitorCtl.UpdateWindow();
				bool bMonitConectMode = false;
				// The selected base is not installed. In duplex mode with an extension base
				// selected, monitoring stops and the backups are restored. Otherwise the selection
				// falls back to base 0 and the grid layout is redrawn.
				if(false == data.BaseDetailArray[m_selectBaseNum].bBaseEquip)
				{
					if(bDuplexConnectMode && 2 <= m_selectBaseNum)
					{
						// 相手系接続モードで中継ユニット階層数が異なっていた場合は、モニタを一時停止する
						SystemMonitorMessage.Instance.ShowMessage(m_SystemMonitorCtl.GetString(GXW3StringID.OtherNotInstallExBase));
						m_SystemMonitorCtl.StopMonitor();
						m_monitorFlg = false;
						ApplyMonitorStatus();
						// 相手系接続モードの場合はモニタデータをデータなしにしてはいけない
						m_SystemMonitorCtl.SetLocalSystemMonitorData(dStSystemMonitorData);
						// ベース表示状態も見られないため戻す
						for(int i = 0; i < iLocalBaseDispStateCount; ++i)
						{
							m_SystemMonitorCtl.SetLocalBaseDispState(dStBaseDispState[i], i);
						}
						if(dStBaseDispState != null) dStBaseDispState = null;
						return;
					}

					// Base 0 becomes the selection, and the redraw below is forced.
					m_selectBaseNum = 0;

					bMonitConectMode = true;
				}
				else if(2 == iNowSupportInfo)
				{
					// Expected columns are the base slots, plus 1 for an installed CPU slot, plus
					// 1 for an extension unit, plus the power count. For example, 8 slots, a CPU,
					// an extension unit and 1 power unit give 11. Any mismatch with ColCount
					// forces a layout redraw.
					if(gridControl.ColCount != ((int)data.BaseDetailArray[m_selectBaseNum].usBaseSlot + (data.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.bUnitEquip ? 1 : 0) + (data.BaseDetailArray[m_selectBaseNum].bExtUnit ? 1 : 0) + (int)data.BaseDetailArray[m_selectBaseNum].usPowerCnt))
					{
						bMonitConectMode = true;
					}
				}
				else
				{
					// Without support info 2, the extension-unit column is not counted. For
					// example, 8 slots, a CPU and 1 power unit give 10.
					if(gridControl.ColCount != ((int)data.BaseDetailArray[m_selectBaseNum].usBaseSlot + (data.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.bUnitEquip ? 1 : 0) + (int)data.BaseDetailArray[m_selectBaseNum].usPowerCnt))
					{
						bMonitConectMode = true;
					}
				}

				// Display receives true only when the base changed or the column count no longer
				// fits, so ordinary ticks update the existing grid.
				Display(data, bMonitConectMode);

				// Reached only after a complete tick, which keeps the refreshes from overlapping.
				m_timerMonitor.Start();
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [btnClose_Click]

		/// <summary>
		/// 閉じるボタンクリック時処理です。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnClose_Click(object sender, EventArgs e)
		{
			try
			{
				// Escape in SystemMonitor_KeyDown closes the dialog through the same Close call.
				Close();
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [ViewChangeBtn_Click]

		/// <summary>
		/// 右側表示切り替えボタンが押されたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void ViewChangeBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Layout is suspended so the panel and splitter size changes below are applied
				// together.
				this.panelLeft2.SuspendLayout();

				// m_ViewChangeFlg is 1 while the right panels are collapsed. This branch shows
				// them and restores the saved widths.
				if (m_ViewChangeFlg == 1)
				{
					panel4.Visible=true;
					panel4.Width = m_rigthPanelWidth;
					panel3.Visible=true;
					panel3.Width = m_rigthPanelWidth;
					this.Width = m_formWidth;
					panelLeft2.Width = m_leftPanelWidth;

					// MM接続ではSplitterDistanceにぴったり同じサイズではエラーになるため、最大値を設定する
					this.splitContainer1.Width = m_splitWidth;
					// The container is widened to m_splitWidth before SplitterDistance is set, so
					// the distance fits within it.
					this.splitContainer1.SplitterDistance = m_leftPanelWidth;

					m_ViewChangeFlg = 0;
				}
				else
				{
					// Collapsing hides both right panels, shrinks the form by m_rigthPanelWidth
					// and scrolls the left panel back to the top.
					panel4.Visible=false;
					panel4.Width = 0;
					panel3.Visible=false;
					panel3.Width = 0;
					this.Width = m_formWidth - m_rigthPanelWidth;
					this.panelLeft2.Width = m_leftPanelWidth;
					this.splitContainer1.SplitterDistance = m_leftPanelWidth;
					// When collapsing, the order is reversed: the distance is set before the
					// container width drops to 0.
					this.splitContainer1.Width = 0;
					this.panelLeft2.AutoScrollPosition = new Point(0,0);

					m_ViewChangeFlg = 1;
				}

				// ResumeLayout(false) resumes layout without forcing an immediate layout pass.
				this.panelLeft2.ResumeLayout(false);
				// The button image index equals the flag, 0 or 1, so the icon follows the panel
				// state.
				this.ViewChangeBtn.ImageIndex = m_ViewChangeFlg;
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [gridControl_MouseDown]

		/// <summary>
		/// グリッドで、マウスが押下された時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void gridControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				//右クリック
				if(e.Button==MouseButtons.Right)
				{
					// A right press for which the cell handler has not just built a menu removes
					// any existing one.
					if(!m_contextflg)
					{
						if(this.gridControl.ContextMenu != null)
						{
							this.gridControl.ContextMenu.Dispose();
							this.gridControl.ContextMenu = null;
						}
					}
				}
				// The flag is always cleared, so it covers only one right press.
				m_contextflg=false;  
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [gridControl_CellMouseDown]

		/// <summary>
		/// セルの上でマウスのボタンが押されたときのイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void gridControl_CellMouseDown(object sender, GridCellMouseEventArgs e)
		{
			// サポート情報
			int iSupportInfo = m_SystemMonitorCtl.GetSupportInfo();
			STSYSMONITORDATA data = m_SystemMonitorCtl.GetLocalSystemMonitorData();
			int ColIndex = this.GetUnitIndex(_iAfterCurrentCol);

			int i;
			int iNowMoveBase = 0;
			for (i = 0; i < m_selectBaseNum; i++ )
			{
				if(0 == i)
				{
					iNowMoveBase++;	// 先頭階層は無条件でプラス1
				}
				iNowMoveBase += (int)data.BaseDetailArray[i].usBaseSlot;
			}

			try
			{
				// The event history button is re-enabled on each press, then disabled for columns
				// shown as not installed or "-".
				this.EventHistoryBtn.Enabled = true;

				// Row 0 holds the installation text for each column.
				string strGridName = this.gridControl[0, e.ColIndex].Text;
				if(strGridName.Equals(m_SystemMonitorCtl.GetString(GXW3StringID.NotInstallUnitName)) || strGridName.Equals("-"))
				{
					this.EventHistoryBtn.Enabled = false;
				}

				//右クリック
				if(e.MouseEventArgs.Button==MouseButtons.Right)
				{
					// Any previous menu is disposed before a new one is built, so each right press
					// creates a fresh menu.
					if(this.gridControl.ContextMenu != null)
					{
						this.gridControl.ContextMenu.Dispose();
						this.gridControl.ContextMenu = null;
					}

					// Column 0 is the header column and gets only the display-settings item.
					if(e.ColIndex == 0)
					{
						// 「表示設定」を選択できるようにするコンテキストメニュー
						MenuItem menuItemDspSetting = new MenuItem(m_SystemMonitorCtl.GetString(GXW3StringID.DspSetting));
						this.gridControl.ContextMenu = new System.Windows.Forms.ContextMenu(new MenuItem[]{menuItemDspSetting});
						menuItemDspSetting.Click += new EventHandler(DisplayConfigBtn_Click);
					}
					else
					{
						// 「詳細解析」「消費電力情報」を選択できるようにするコンテキストメニュー
						MenuItem menuItemDiagnose = new MenuItem(m_SystemMonitorCtl.GetString(GXW3StringID.STR_DIAGNOSE));
						MenuItem menuItemPowerInfo = new MenuItem(m_SystemMonitorCtl.GetString(GXW3StringID.STR_POWERINFO));
						this.gridControl.ContextMenu = new System.Windows.Forms.ContextMenu(new MenuItem[]{menuItemDiagnose, menuItemPowerInfo});

						menuItemDiagnose.Click += new EventHandler(gridMenuDiagnose_Click);
						menuItemPowerInfo.Click += new EventHandler(gridMenuPowerInfo_Click);

						// Power info is always disabled and hidden here. Diagnose is shown unless
						// one of the checks below removes it.
						menuItemDiagnose.Enabled = true;
						menuItemDiagnose.Visible = true;
						menuItemPowerInfo.Enabled = false;
						menuItemPowerInfo.Visible = false;

						// Not-installed columns and the end-cover, extension and branch units
						// named in the unit-name row hide diagnose. A "-" in a unit's first column
						// disables it but leaves it visible.
						if(gridControl[0, e.ColIndex].Text.Equals(m_SystemMonitorCtl.GetString(GXW3StringID.NotInstallUnitName)))
						{
							// 「未実装」の場合はメニュー「詳細解析」を非活性にする
							menuItemDiagnose.Enabled = false;
							menuItemDiagnose.Visible = false;
						}
						else if(gridControl[m_UnitNameRowIndex, e.ColIndex].Text.Equals(Series_L_Unit_EndCover) || 
								gridControl[m_UnitNameRowIndex, e.ColIndex].Text.Equals(Series_L_Unit_EndCover_Err) || 
								gridControl[m_UnitNameRowIndex, e.ColIndex].Text.Equals(Series_L_Unit_ExtUnit) ||
								gridControl[m_UnitNameRowIndex, e.ColIndex].Text.Equals(Series_L_Unit_BranchUnit))
						{
							// 「L6EC」、「L6EC-ET」、「L6EXE」、「L6EXB」の場合は除外
							menuItemDiagnose.Enabled = false;
							menuItemDiagnose.Visible = false;
						}
						else if(gridControl[m_UnitNameRowIndex, e.ColIndex].Text.Equals("-") && e.ColIndex == GetUnitIndex(e.ColIndex))
						{
							// ユニット名が「-」かつ、1枚目のセルの場合は、「未実装」セルなので除外
							menuItemDiagnose.Enabled = false;
						}
					}
					
					// Tells gridControl_MouseDown to keep the menu built here.
					m_contextflg = true;
				}
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [gridControl_CellDoubleClick]

		/// <summary>
		/// セルをダブルクリックされたときのイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void gridControl_CellDoubleClick(object sender, GridCellClickEventArgs e)
		{
			// Double click applies the column-0, not-installed and "-" exclusions. The end-cover,
			// extension and branch unit names are not excluded here.
			try
			{
				// 「表示設定」セルがダブルクリックされたときは動作させない
				if(e.ColIndex == 0)
				{
					return;
				}

				if(gridControl[0, e.ColIndex].Text.Equals(m_SystemMonitorCtl.GetString(GXW3StringID.NotInstallUnitName)))
				{
					return;
				}
				else if(gridControl[m_UnitNameRowIndex, e.ColIndex].Text.Equals("-") && e.ColIndex == GetUnitIndex(e.ColIndex))
				{
					// ユニット名が「-」かつ、1枚目のセルの場合は、「未実装」セルなので動作させない
					return;
				}

				// The diagnose menu handler is called directly, so double click and the menu item
				// behave alike.
				gridMenuDiagnose_Click(sender, e);
			}
			catch (System.Exception err)
			{
				SystemMonitorMessage.Instance.ShowMessage(err);
			}
		}

		#endregion

		#region [SystemMonitor_KeyDown]

		/// <summary>
		/// キーが押された時のイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void SystemMonitor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			string strGridName;

			if (Keys.Escape == e.KeyCode)
			{
				e.Handled = true;
				Close();
			}
			else if (Keys.Tab == e.KeyCode)
			{
				// イベント履歴ボタン→表示設定ボタン→解除→検索文字列テキストボックス→検索ボタンの順を繰り返す
				e.Handled = true;
				// Tab cycles through the controls inside splitContainer1, wrapping at the ends.
				// Shift+Tab goes backwards.
				splitContainer1.SelectNextControl(splitContainer1.ActiveControl, !e.Shift, true, true, true);
			}
			else if (Keys.Apps == e.KeyCode)
			{
				// The Apps key builds the same diagnose and power-info menu as a right click, for
				// the current column _iAfterCurrentCol. It has no column-0 display-settings
				// variant.
				e.Handled = true;
				if(this.gridControl.ContextMenu != null)
				{
					this.gridControl.ContextMenu.Dispose();
					this.gridControl.ContextMenu = null;
				}

				// 「詳細解析」「消費電力情報」を選択できるようにするコンテキストメニュー
				MenuItem menuItemDiagnose = new MenuItem(m_SystemMonitorCtl.GetString(GXW3StringID.STR_DIAGNOSE));
				MenuItem menuItemPowerInfo = new MenuItem(m_SystemMonitorCtl.GetString(GXW3StringID.STR_POWERINFO));
				this.gridControl.ContextMenu = new System.Windows.Forms.ContextMenu(new MenuItem[]{menuItemDiagnose, menuItemPowerInfo});

				menuItemDiagnose.Click += new EventHandler(gridMenuDiagnose_Click);
				menuItemPowerInfo.Click += new EventHandler(gridMenuPowerInfo_Click);

				menuItemDiagnose.Enabled = true;
				menuItemDiagnose.Visible = true;
				menuItemPowerInfo.Enabled = false;
				menuItemPowerInfo.Visible = false;

				if(gridControl[0, _iAfterCurrentCol].Text.Equals(m_SystemMonitorCtl.GetString(GXW3StringID.NotInstallUnitName)))
				{
					// 「未実装」の場合はメニュー「詳細解析」を非活性にする
					menuItemDiagnose.Enabled = false;
					menuItemDiagnose.Visible = false;
				}
				else if(gridControl[m_UnitNameRowIndex, _iAfterCurrentCol].Text.Equals(Series_L_Unit_EndCover) || 
						gridControl[m_UnitNameRowIndex, _iAfterCurrentCol].Text.Equals(Series_L_Unit_EndCover_Err) || 
						gridControl[m_UnitNameRowIndex, _iAfterCurrentCol].Text.Equals(Series_L_Unit_ExtUnit) ||
						gridControl[m_UnitNameRowIndex, _iAfterCurrentCol].Text.Equals(Series_L_Unit_BranchUnit))
				{
					// 「L6EC」、「L6EC-ET」、「L6EXE」、「L6EXB」の場合は除外
					menuItemDiagnose.Enabled = false;
					menuItemDiagnose.Visible = false;
				}
				else if(gridControl[m_UnitNameRowIndex, _iAfterCurrentCol].Text.Equals("-") && _iAfterCurrentCol == GetUnitIndex(_iAfterCurrentCol))
				{
					// ユニット名が「-」かつ、1枚目のセルの場合は、「未実装」セルなので除外
					menuItemDiagnose.Enabled = false;
				}

				// x is the grid's left edge plus the widths of all columns before the current one.
				// For example, widths 80, 60 and 60 before column 3 give Location.X + 200. y sits
				// below row 0.
				int x = this.gridControl.Location.X;
				for(int i = 0; i < _iAfterCurrentCol; i++)
				{
					x += this.gridControl.GetColWidth(i);
				}

				int y = this.gridControl.Location.Y + this.gridControl.GetRowHeight(0);

				this.gridControl.ContextMenu.Show(this.gridControl, new Point(x, y));
			}
			else if (Keys.Return == e.KeyCode)
			{
				e.Handled = true;
				
				// Return runs the search when the search box has focus. It is left unhandled when
				// the grid lacks focus, and it opens diagnose for a valid grid column.
				if(this.UnitSearchTextBox.ContainsFocus)
				{
					// 検索テキストボックスがフォーカスを持っていたら、検索処理を行う
					SearchBtn_Click(sender, e);
				}
				else if (!this.gridControl.ContainsFocus)
				{
					// Clearing Handled lets the focused control process Return normally.
					e.Handled = false;
					// グリッドコントロールがフォーカスを持たない状態でエンターキー押下は動作しない
				}
				else
				{
					// 「ダブルクリックして詳細解析起動」を使用して、詳細解析ダイアログを表示する
					if(gridControl[0, _iAfterCurrentCol].Text.Equals(m_SystemMonitorCtl.GetString(GXW3StringID.NotInstallUnitName)))
					{
						// ユニット実装有無が「未実装」の場合は除外
						return;
					}
					else if(gridControl[m_UnitNameRowIndex, _iAfterCurrentCol].Text.Equals("-") && _iAfterCurrentCol == GetUnitIndex(_iAfterCurrentCol))
					{
						// ユニット名が「-」かつ、1枚目のセルの場合は、「未実装」セルなので除外
						return;
					}

					gridMenuDiagnose_Click(sender, e);
				}

			}
			else if (e.Alt)
			{
				// Alt combinations are passed to SetAccessKey.
				SetAccessKey(e);
			}
			else if (Keys.Up == e.KeyCode || Keys.Down == e.KeyCode || 
				Keys.Right == e.KeyCode || Keys.Left == e.KeyCode)
			{
				// 矢印キーはグリッドに処理させる
			}
			else
			{
				// Every other key is swallowed, except Delete while the search box has focus, so
				// the text box can still delete characters.
				if(Keys.Delete != e.KeyCode || !this.UnitSearchTextBox.ContainsFocus)
				{
					e.Handled = true;
				}
			}

			// Every path that reaches this point re-evaluates the event history button.
			this.EventHistoryBtn.Enabled = true;

			//選択セルのユニット名が「未実装」と「-」の表示だったら、イベント履歴ボタンを非活性にする
			if (Keys.Right == e.KeyCode)
			{
				// Right and Left look one column ahead or behind _iAfterCurrentCol. Other keys use
				// the column itself.
				strGridName = this.gridControl[0, _iAfterCurrentCol+1].Text;
			}
			else if (Keys.Left == e.KeyCode)
			{
				strGridName = this.gridControl[0, _iAfterCurrentCol-1].Text;
			}
			else
			{
				strGridName = this.gridControl[0, _iAfterCurrentCol].Text;
			}
			
			if(strGridName.Equals(m_SystemMonitorCtl.GetString(GXW3StringID.NotInstallUnitName)) || strGridName.Equals("-"))
			{
				this.EventHistoryBtn.Enabled = false;
			}
		}

		#endregion

		#region [UnitSearchTextBox_KeyDown]

		/// <summary>
		/// 検索文字列テキストボックスでキーが押された時のイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void UnitSearchTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Return in the search box triggers SearchBtn through PerformClick, so SearchBtn_Click
			// runs with its empty-text check.
			if (Keys.Return == e.KeyCode)
			{
				e.Handled = true;
				this.SearchBtn.PerformClick();
			}
		}

		#endregion

		#region [UnitSearchTextBox_TextChanged]

		/// <summary>
		/// フィルター文字列テキストボックスのテキストが変更された時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void UnitSearchTextBox_TextChanged(object sender, EventArgs e)
		{
			// 入力文字に含まれるTAB文字を除外
			this.UnitSearchTextBox.Text = this.UnitSearchTextBox.Text.Replace("\t","");
		}

		#endregion

		#pragma warning restore 618
	}
}
