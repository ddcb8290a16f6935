// SYSTEM
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

// PARAMETER
using Mileria.GXW3.WorkWindow.Parameter.Common;

using Mileria.GXW3.Resource.StringTable.Managed;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Print.Managed;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Pc.Editor
{
	// ==================================================================
	// クラス定義
	// ==================================================================
	public class PcParameterControl : EditorControl
	{
		#region メンバー
		/// <summary>
		/// Holds designer components; Dispose releases them only when disposing is true and the
		/// container is non-null.
		/// </summary>
		private IContainer components = null;
		/// <summary>
		/// Element ID stored by Initialize and used as the key for ClearEvent and every FireHandler
		/// call, so menu actions reach the element this control was set up for; it stays 0 until
		/// Initialize runs.
		/// </summary>
		private ulong m_llDataElementID = 0;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <returns>void</returns>
		/// <param name="なし"></param> 
		public PcParameterControl()
			: this(EventTransfer.Instance)
		{
		}

		/// <summary>                          
		/// コンストラクタ                     
		/// </summary>                         
		/// <param name="EventTransferInstance">EventTransfer</param>
		protected PcParameterControl(EventTransfer EventTransferInstance)
			: base(EventTransferInstance)
		{
			// OKButton is inherited, and the base constructor has already run, so
			// InitializeComponent can set it here.
			InitializeComponent();
		}
		#endregion

		#region デストラクタ
		/// <summary>
		/// デストラクタ
		/// </summary>
		/// <returns>void</returns>
		/// <param name="なし"></param> 
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose call, not during
			// finalization.
			if ((disposing)
			&& (components != null))
			{
				components.Dispose();
			}
			// The base class is always given the chance to release its own resources, whatever the
			// branch above did.
			base.Dispose(disposing);
		}
		#endregion

		#region 初期化
		/// <summary>
		/// 初期化
		/// </summary>
		/// <returns></returns>
		public override bool Initialize(ulong llDataElementID)
		{
			bool bResult = false;

			// コントロールの再描画を一時停止する
			this.SuspendLayout();
			// BeginUpdate is paired with EndUpdate in the finally block, so every early return of
			// false still resumes tree drawing and layout.
			this.TreeView_Parameter.BeginUpdate();
			try
			{
				// コントロールの初期化
				bResult = base.Initialize(llDataElementID);
				// The ID is kept before the group lookup, so the event handlers target this
				// element even if a later step fails.
				m_llDataElementID = llDataElementID;

				// パラメータグループ情報取得
				bResult = this.CreateGroupInfo(llDataElementID);
				// Each step below runs only if the one before it succeeded; the first failure
				// makes Initialize return false.
				if (!bResult) return false;

				// B)パラメータグループ表示 (EditorControl から継承)
				bResult = base.DisplayParameterGroup();
				if (!bResult) return false;

				// C)部位エディタ情報取得
				bResult = this.PreparePartsEditors(llDataElementID);
				if (!bResult) return false;

				// アクティブなグループとして、先頭のグループを設定する
				if (0 < m_stGroupArray.Count)
				{
					// The first group becomes active; DisplayParameterData then reads its wGroupID
					// and dwJumpRow.
					m_stActiveGroup = (ST_PARAMETER_GROUP)m_stGroupArray[0];
				}
				else
				{
					// With no groups there is nothing to show, so initialization fails.
					return false;
				}

				// D)パラメータ詳細情報表示
				bResult = this.DisplayParameterData(m_stActiveGroup.wGroupID);
				if (!bResult) return false;

				// This runs after the groups are displayed, because CustomizeParamTreeView selects
				// the tree's first node.
				this.CustomizeParamTreeView();

				// 部位が1つ以下の場合は部位ツリーを閉じる
				base.UpdateParameterTreeStatus();
			}
			finally
			{
				// コントロールの再描画を再開する
				this.TreeView_Parameter.EndUpdate();
				this.ResumeLayout();
			}

			// Initialize returns true only when every step above has succeeded.
			return true;
		}
		#endregion

		#region ■ パラメータ表示
		/// <summary>
		/// パラメータ表示
		/// </summary>
		/// <param name="wGroupID"></param>
		/// <returns></returns>
		protected override bool DisplayParameterData(UInt16 wGroupID)
		{
			// m_BaseEditorCtrl must implement IBaseEditorControl; otherwise the cast throws
			// InvalidCastException.
			IBaseEditorControl ctrlBaseEditor = (IBaseEditorControl)m_BaseEditorCtrl;
			// The requested group is shown, but the jump row always comes from m_stActiveGroup,
			// not from wGroupID.
			ctrlBaseEditor.SwitchingShowGroup(wGroupID, true);

			// 指定された桁（ワード）にジャンプ
			ctrlBaseEditor.JumpCursor(m_stActiveGroup.dwJumpRow);

			// Always returns true; failures inside the editor calls are not reported here.
			return true;
		}
		#endregion

		#region ■ カーソル移動
		/// <summary>
		/// カーソル移動
		/// </summary>
		/// <param name="dwColumn"></param>
		/// <param name="dwHorizontal"></param>
		protected override void JumpCursor(UInt32 dwColumn, UInt32 dwHorizontal)
		{
			// dwHorizontal is passed to the base editor as the jump position.
			IBaseEditorControl ctrlBaseEditor = (IBaseEditorControl)m_BaseEditorCtrl;
			ctrlBaseEditor.JumpCursor(dwHorizontal);
		}
		#endregion

		#region パラメータチェック
		/// <summary>
		/// パラメータチェックを行う
		/// </summary>
		/// <param name="wGroupID">GroupID</param>
		/// <returns>チェック結果(True or False)</returns>
		protected override bool SwitchingCheckParameter(UInt16 wGroupID)
		{
			// The editor's check result for wGroupID is returned unchanged.
			IBaseEditorControl ctrlBaseEditor = (IBaseEditorControl)m_BaseEditorCtrl;
			return ctrlBaseEditor.SwitchingCheckParameter(wGroupID);
		}
		#endregion

		//-----------------------------------------------------------------------
		/// <summary>
		///	delegateのクリア
		/// </summary>
		protected override void ClearEvent()
		{
			// ハンドラを解除する
			m_EventTransferInstance.ClearEvent(this.m_llDataElementID);
		}

		//-----------------------------------------------------------------------
		#region ■ Menu Event CallBack

		/// <summary>
		/// 書式設定（最後）のイベントコールバック関数
		/// </summary>
		/// <returns>int</returns>
		public int OnUpdateInputFormatLast()
		{
			// The branch order decides the menu type: wGroupID 6 is tested first, then wCategoryID
			// 101, then 52, and anything else falls through to the column format. For example,
			// group 6 in category 101 yields FormatLastPage.
			IBaseEditorControl ctrlBaseEditor = (IBaseEditorControl)m_BaseEditorCtrl;

			if (m_stActiveGroup.wGroupID == 6)
			{
				// 書式設定（最後）
				return ctrlBaseEditor.OnUpdateMenu(MenuType.FormatLastPage);
			}
			else if (m_stActiveGroup.wCategoryID == 101)
			{
				// 編集（最後）
				return ctrlBaseEditor.OnUpdateMenu(MenuType.EditLastColumn);
			}
			else if (m_stActiveGroup.wCategoryID == 52)
			{
				// 編集（最後のページ）
				return ctrlBaseEditor.OnUpdateMenu(MenuType.EditLastPage);
			}
			else
			{
				// 書式設定（最後）
				return ctrlBaseEditor.OnUpdateMenu(MenuType.FormatLastColumn);
			}
		}

		/// <summary>
		/// 書式設定（最後）のハンドラー
		/// </summary>
		public void OnInputFormatLast()
		{
			// 書式設定（最後）ボタン
			if (m_stActiveGroup.wGroupID == 6)
			{
				// OnInputFormatLast uses the same branch order as OnUpdateInputFormatLast, so the
				// menu whose state was queried is the one fired, keyed by this element's ID.
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.FormatLastPage);
			}
			else if (m_stActiveGroup.wCategoryID == 101)
			{
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.EditLastColumn);
			}
			else if (m_stActiveGroup.wCategoryID == 52)
			{
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.EditLastPage);
			}
			else
			{
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.FormatLastColumn);
			}
		}

		/// <summary>
		/// 書式設定（ポイント）のイベントコールバック関数
		/// </summary>
		/// <returns>int</returns>
		public int OnUpdateInputFormatPoint()
		{
			// Uses the same precedence as OnUpdateInputFormatLast, but with the Point menu types.
			IBaseEditorControl ctrlBaseEditor = (IBaseEditorControl)m_BaseEditorCtrl;

			if (m_stActiveGroup.wGroupID == 6)
			{
				// 書式設定（ポイント）
				return ctrlBaseEditor.OnUpdateMenu(MenuType.FormatPointPage);
			}
			else if (m_stActiveGroup.wCategoryID == 101)
			{
				// 編集（ポイント）
				return ctrlBaseEditor.OnUpdateMenu(MenuType.EditPointColumn);
			}
			else if (m_stActiveGroup.wCategoryID == 52)
			{
				// 編集（ポイント）
				return ctrlBaseEditor.OnUpdateMenu(MenuType.EditPointPage);
			}
			// 書式設定（ポイント）
			return ctrlBaseEditor.OnUpdateMenu(MenuType.FormatPointColumn);
		}

		/// <summary>
		/// 書式設定（ポイント）のハンドラー
		/// </summary>
		public void OnInputFormatPoint()
		{
			// 書式設定（ポイント）ボタン押下
			if (m_stActiveGroup.wGroupID == 6)
			{
				// Mirrors the branches of OnUpdateInputFormatPoint, so the fired menu matches the
				// state that was reported.
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.FormatPointPage);
			}
			else if (m_stActiveGroup.wCategoryID == 101)
			{
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.EditPointColumn);
			}
			else if (m_stActiveGroup.wCategoryID == 52)
			{
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.EditPointPage);
			}
			else
			{
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.FormatPointColumn);
			}
		}
		#endregion

		#region 内部関数
		/// <summary>
		/// パラメータグループ情報取得
		/// </summary>
		/// <param name="llElementID"></param>
		/// <returns>true/false</returns>
		private bool CreateGroupInfo(ulong llElementID)
		{
			// データオペレーションとの接続
			DataOperationAccessor cDataOperation = new DataOperationAccessor();
			// A failed connection returns before m_stGroupArray is cleared, so any earlier groups
			// are left in place.
			if (!cDataOperation.ConnectDataOperation())
			{
				return false;
			}
			// 情報がセットされている可能性がある場合はクリアしておく
			m_stGroupArray.Clear();

			// ユニット名を取得する
			string szUnitType = "";
			// The unit name selects the groups. GetGroupInfoByOption fills m_stGroupArray using
			// that name, "0", and IsForceHidden(), which the print subclass overrides to true.
			if (!EntityAccessor.GetUnitName(llElementID, out szUnitType))
			{
				return false;
			}

			// サブグループ情報の取得
			return cDataOperation.GetGroupInfoByOption(szUnitType, "0",
				this.IsForceHidden(), ref m_stGroupArray);
		}

		/// <summary>
		/// ツリーのカスタマイズ
		/// </summary>
		private void CustomizeParamTreeView()
		{
			// Scrolling is turned off while the default node is selected and made visible, then
			// turned back on below.
			this.TreeView_Parameter.Scrollable = false;

			// Treeのデフォルト選択
			this.TreeView_Parameter.HideSelection = false;
			// This needs at least one node; Initialize reaches this point only after a non-empty
			// group list has been displayed. HideSelection false keeps the highlight visible when
			// the tree loses focus.
			this.TreeView_Parameter.SelectedNode = this.TreeView_Parameter.Nodes[0];
			this.TreeView_Parameter.Nodes[0].EnsureVisible();
			this.TreeView_Parameter.Scrollable = true;
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// The OK button is shown but starts disabled.
		/// </summary>
		private void InitializeComponent()
		{
			// ControllerCtrl 用
			this.OKButton.Visible = true;
			this.OKButton.Enabled = false;
		}
		#endregion

		/// <summary>
		/// Hook passed to GetGroupInfoByOption; the editor passes false, and
		/// PcParameterControlPrint returns true.
		/// </summary>
		protected virtual bool IsForceHidden()
		{
			return (false);
		}
	}	// end of PcParameterControl
}

namespace Mileria.GXW3.WorkWindow.Parameter.Pc.Editor
{
	//-------------------------------------------------------------------
	/// <summary>
	/// パラメータ印刷コントロール
	/// </summary>
	public class PcParameterControlPrint : PcParameterControl
	{
		/// <summary>
		/// String resource ID whose text, if found in szSubItemNameList, enables the per-page
		/// sub-item update in PrintPage.
		/// </summary>
		private const int SdivSubItemStringID = 33600;

		/// <summary>
		/// Detail item index passed by ref to PrintDocument(false, ...). It is reset to 0 for each
		/// GetPrintDocument call and each new group, and increases when no sub-document was
		/// returned.
		/// </summary>
		private int m_iDetailItemIndex;
		/// <summary>
		/// Header label returned by OnRequestOriginalHeader; it is updated whenever printing moves
		/// to a new inner document or group.
		/// </summary>
		string strOriginalHedder = "";
		/// <summary>
		/// Sub-item names and options shared between the PrintPage handler and
		/// OnRequestOriginalHeader, which turns them into indented header lines.
		/// </summary>
		List<string> szSubItemNameList = new List<string>();
		List<string> szOptionList = new List<string>();

		/// <summary>
		/// For printing, the parts editor class name is replaced with the print variant.
		/// </summary>
		protected override void ChangeToPrintBaseEditorClassName(
			ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
		{
			// Editor用PrintDocument作成クラス名を設定
			stPartsEditorInfo.szClassName =
				"Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControlPrint";
		}

		/// <summary>
		/// パラメータ印刷用コントロール
		/// </summary>
		/// <returns>なし</returns>
		/// <param name="なし"></param> 
		public PcParameterControlPrint()
			:base(EventTransfer.InstanceForPrint)
		{

		}

		/// <summary>
		/// Builds an outer PrintDocument that owns no drawing of its own. Its four event handlers
		/// forward each event to an inner document (pdActive) supplied by the base editor. When an
		/// inner document finishes, the handler asks for the next detail item of the same group, or
		/// moves on to the next group that has displayable items, and keeps HasMorePages true so
		/// the output continues.
		/// </summary>
		public PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
		{
			m_iDetailItemIndex = 0;
			ST_DISP_PATTERNINFO stDispPatternInfo = new ST_DISP_PATTERNINFO();
			stDispPatternInfo.Clear();

			if (gxw3PrintDocument != null)
			{
				// Removing the handler before adding it leaves exactly one subscription, even when
				// this method is called again with the same document.
				gxw3PrintDocument.RequestOriginalHeader -= OnRequestOriginalHeader;
			}

			if (gxw3PrintDocument != null)
			{
				gxw3PrintDocument.RequestOriginalHeader += OnRequestOriginalHeader;
			}

			MethodInfo miOnBeginPrint = null;
			MethodInfo miOnEndPrint = null;
			MethodInfo miOnPrintPage = null;
			MethodInfo miOnQueryPageSettings = null;
			UInt16 wGroupID = 0;

			// printDocumentのメソッドを取得
			Type tHoge = typeof(PrintDocument);
			// OnBeginPrint and the other On* methods are protected, so they are looked up with
			// NonPublic binding and invoked on the inner document, raising its events as if it
			// were printing by itself.
			miOnBeginPrint = tHoge.GetMethod("OnBeginPrint",
				BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.Instance,
				null, new Type[] { typeof(PrintEventArgs) }, null);

			miOnEndPrint = tHoge.GetMethod("OnEndPrint",
				BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.Instance,
				null, new Type[] { typeof(PrintEventArgs) }, null);

			miOnPrintPage = tHoge.GetMethod("OnPrintPage",
				BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.Instance,
				null, new Type[] { typeof(PrintPageEventArgs) }, null);
			miOnQueryPageSettings = tHoge.GetMethod("OnQueryPageSettings",
				BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.Instance,
				null, new Type[] { typeof(QueryPageSettingsEventArgs) }, null);

			// Replaced by the args of the outer BeginPrint; these args later end and begin inner
			// documents and carry the Cancel state between them.
			PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();

			IEnumerator iEnumerator = null;

			PrintDocument pdActive = null;
			PrintDocument printDocument = new PrintDocument();

			// The enumerator is captured by the PrintPage handler, which continues the group
			// search from where this loop stopped.
			IEnumerable itEnumerable = m_stGroupArray;
			iEnumerator = itEnumerable.GetEnumerator();

			// 表示対象のアイテムを探す
			UInt16 wLastGroupID = 0;
			bool bExistDispItem = false;
			// Finds the first group that has items to display. Repeated entries with the same
			// group ID are tested only once; for example, IDs 3, 3, 5 call IsExistDispItem for 3
			// and then 5.
			while(iEnumerator.MoveNext())
			{
				ST_PARAMETER_GROUP stParameterGroupCategory = (ST_PARAMETER_GROUP)iEnumerator.Current;
				if (wLastGroupID != stParameterGroupCategory.wGroupID)
				{
					wLastGroupID = stParameterGroupCategory.wGroupID;
					if (IsExistDispItem(wLastGroupID))
					{
						bExistDispItem = true;
						break;
					}
				}
			}

			// When no group qualifies, pdActive stays null and every handler below forwards
			// nothing.
			if (bExistDispItem)
			{
				ST_PARAMETER_GROUP stParameterGroup = (ST_PARAMETER_GROUP)iEnumerator.Current;
				wGroupID = stParameterGroup.wGroupID;
				DisplayParameterData(wGroupID);
				strOriginalHedder = stParameterGroup.strCategoryLabel;
				IBaseEditorControl ctrlBaseEditor = (IBaseEditorControl)this.m_BaseEditorCtrl;
				Int32 i = 0;

				stDispPatternInfo.bGetSubPrintDocument = false;
				// The first document of a group is requested with true and a fresh index of 0,
				// without asking for a sub-document.
				pdActive = ctrlBaseEditor.PrintDocument(true, ref i, ref stDispPatternInfo);
			}

			printDocument.BeginPrint += delegate(object sender, PrintEventArgs e)
			{
				// 印刷対象のPrintDocumentの印刷を開始する
				if (pdActive != null)
				{
					miOnBeginPrint.Invoke(pdActive, new Object[] { e });
				}
				// These args are kept so that later inner documents are begun and ended with the
				// same print-job args.
				eLastPrintEventArgs = e;
			};

			printDocument.EndPrint += delegate(object sender, PrintEventArgs e)
			{
				if (pdActive != null)
				{
					miOnEndPrint.Invoke(pdActive, new Object[] { e });
				}
			};

			printDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				// The pattern lists are cleared on every page so each page's sub-items and options
				// come only from the current inner document.
				stDispPatternInfo.szOptionList.Clear();
				stDispPatternInfo.szSubItemNameList.Clear();

				if (pdActive != null)
				{
					miOnPrintPage.Invoke(pdActive, new Object[] { e });
					// A cancel raised by the inner page is carried to the job args, which are
					// checked below before the inner document is ended.
					eLastPrintEventArgs.Cancel = e.Cancel;

					int iSendingIsEnable = 0;
					IHWInfoProvider pobjHWInfo = null;
					ServiceProvider Service = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();              
					Service.ProvideService<IHWInfoProvider>(out pobjHWInfo);          
					if(null != pobjHWInfo)
					{                                                   
						// The support value is queried on each page; only a result of 1 enables
						// the sub-item update below.
						iSendingIsEnable = pobjHWInfo.GetSupportInfo(1, 0x7148);     
					}                                                   
					// The update runs only if the shared list already contains the resource
					// string, meaning it came from an earlier inner document.
					if((1 == iSendingIsEnable) && 
						(szSubItemNameList.Contains(StringResource.Instance.GetString((GXW3StringID)SdivSubItemStringID))))                
					{                                                   
						if (e.Cancel == false)
						{
							if (e.HasMorePages)
							{
								if (0 < stDispPatternInfo.szSubItemNameList.Count)
								{
									if (0 < szSubItemNameList.Count)
									{
										// The first entry is kept and the rest are replaced with
										// the inner document's current names. For example, [A, B,
										// C] with inner [D] becomes [A, D].
										szSubItemNameList.RemoveRange(1, szSubItemNameList.Count - 1);
									}
									foreach (string strSubItemName in stDispPatternInfo.szSubItemNameList)
									{
										szSubItemNameList.Add(strSubItemName);
									}
								}

								if (0 < stDispPatternInfo.szOptionList.Count)
								{
									// Options are replaced as a whole, not merged.
									szOptionList.Clear();
									foreach (string strOption in stDispPatternInfo.szOptionList)
									{
										szOptionList.Add(strOption);
									}
								}
							}
						}
					}

					// The inner document has finished without a cancel, so it is ended, and the
					// handler looks for what to print next.
					if ((eLastPrintEventArgs.Cancel == false) && (e.HasMorePages == false))
					{
						// Sub-item names and options are cleared when an inner document ends, so
						// the next document starts its header fresh.
						szSubItemNameList.Clear();
						szOptionList.Clear();

						miOnEndPrint.Invoke(pdActive, new Object[] { eLastPrintEventArgs });
						e.Cancel = eLastPrintEventArgs.Cancel;
						// pdActive is cleared so that, if nothing follows, the handlers stop
						// forwarding.
						pdActive = null;

						if (eLastPrintEventArgs.Cancel == false)
						{
							// The enumerator still points at the group where the search stopped,
							// so this checks whether it is still the group being printed.
							ST_PARAMETER_GROUP stParameterGroupCategory = (ST_PARAMETER_GROUP)iEnumerator.Current;
							if (wGroupID == stParameterGroupCategory.wGroupID)
							{
								IBaseEditorControl ctrlBaseEditor = (IBaseEditorControl)this.m_BaseEditorCtrl;
								stDispPatternInfo.wGroupID = stParameterGroupCategory.wGroupID;
								pdActive = ctrlBaseEditor.PrintDocument(false, ref m_iDetailItemIndex, ref stDispPatternInfo);
								// When no sub-document was produced, the handler moves to the next
								// detail item and resets the pattern position to 0 of 1.
								if (stDispPatternInfo.bGetSubPrintDocument == false)
								{
									m_iDetailItemIndex++;
									stDispPatternInfo.iCurrentDispIndex = 0;
									stDispPatternInfo.iDispPatternCount = 1;
								}
								if (pdActive != null)
								{
									strOriginalHedder = stParameterGroupCategory.strCategoryLabel;
									if (0 < stDispPatternInfo.szSubItemNameList.Count)
									{
										foreach (string strSubItemName in stDispPatternInfo.szSubItemNameList)
										{
											szSubItemNameList.Add(strSubItemName);
										}
									}

									if (0 < stDispPatternInfo.szOptionList.Count)
									{
										foreach (string strOption in stDispPatternInfo.szOptionList)
										{
											szOptionList.Add(strOption);
										}
									}

									// A new inner document exists, so the outer job is forced to
									// continue, and that document is begun before its first page
									// is forwarded.
									e.HasMorePages=true;
									miOnBeginPrint.Invoke(pdActive, new Object[] { eLastPrintEventArgs });
									e.Cancel = eLastPrintEventArgs.Cancel;
								}
								else
								{
									// The handler moves to a later group only when bRemainder is
									// false.
									if (stDispPatternInfo.bRemainder == false)
									{
										// 表示するものが残っていない場合、次のグループを表示してみる
										ushort wSaveGroupID = wGroupID;
										// The search continues from the enumerator's position and
										// skips entries that match the current group or the last
										// group checked.
										while (iEnumerator.MoveNext())
										{
											stParameterGroupCategory = (ST_PARAMETER_GROUP)iEnumerator.Current;
											if ((wGroupID != stParameterGroupCategory.wGroupID) &&
												(wSaveGroupID != stParameterGroupCategory.wGroupID))
											{
												wSaveGroupID = stParameterGroupCategory.wGroupID;
												if (IsExistDispItem(wSaveGroupID))
												{
													stDispPatternInfo.bGetSubPrintDocument = false;
													stDispPatternInfo.wGroupID = stParameterGroupCategory.wGroupID;
													e.HasMorePages = true;
													wGroupID = stParameterGroupCategory.wGroupID;
													strOriginalHedder = stParameterGroupCategory.strCategoryLabel;
													break;
												}
											}
										}

										// HasMorePages was false on entry to this branch, so true
										// here means the loop found a new group.
										if (e.HasMorePages)
										{
											// Shows the new group and restarts detail numbering,
											// then requests its first document with a fresh index
											// of 0.
											DisplayParameterData(wGroupID);
											m_iDetailItemIndex = 0;

											ctrlBaseEditor = (IBaseEditorControl)this.m_BaseEditorCtrl;
											Int32 i = 0;
											pdActive = ctrlBaseEditor.PrintDocument(true, ref i, ref stDispPatternInfo);

											if (pdActive != null)
											{
												miOnBeginPrint.Invoke(pdActive, new Object[] { eLastPrintEventArgs });
												e.Cancel = eLastPrintEventArgs.Cancel;
											}
										}
									}
								}
							}
						}
					}
				}
			};

			// Page settings for each page come from the inner document whenever one is active.
			printDocument.QueryPageSettings += delegate(object sender, QueryPageSettingsEventArgs e)
			{
				if (pdActive != null)
				{
					miOnQueryPageSettings.Invoke(pdActive, new Object[] { e });
				}
			};
			// Printing this returned document drives all the chaining above.
			return (printDocument);
		} 

		/// <summary>
		/// オリジナルヘッダの取得
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
		{
			// The label comes first, then each sub-item indented two spaces deeper than the one
			// before, then options at the deepest indent. For example, label L, sub-items [A, B],
			// and option O give "L", "  A", "    B", "    O".
			e.szOriginalHeader.Add(strOriginalHedder);

			string strIndent = "";
			if (0 < szSubItemNameList.Count)
			{
				foreach (string strSubItemName in szSubItemNameList)
				{
					strIndent = strIndent + "  ";
					e.szOriginalHeader.Add(strIndent + strSubItemName);
				}
			}

			if (0 < szOptionList.Count)
			{
				foreach (string strOption in szOptionList)
				{
					e.szOriginalHeader.Add(strIndent + strOption);
				}
			}
		}

		/// <summary>
		/// The print variant passes true to GetGroupInfoByOption.
		/// </summary>
		protected override bool IsForceHidden()
		{
			// Printは強制非表示
			return (true);
		}
	}
}
