/*
 * Manages the edited state of one initial-setting parameter group: a list of per-station settings,
 * each with its own procedure list, plus a list of station numbers taken from the network
 * transmission setting. Initialize must run first; it connects a checker and an entity accessor
 * for the element, then loads both lists from the entity. ShowSubWindow lets a dialog edit a deep
 * copy of the settings. When OK returns changed data, it swaps the copy in, sets the modified flag
 * and fires an undo/redo operation event plus a tree status refresh. RestoreEditOperation and
 * RestoreDefaultValue replace the list from stored before/after snapshots, and RegistEditValue
 * writes the list back to the entity. A print subclass turns the stored settings into a print
 * document backed by a grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	using System.Drawing;
	using System.Drawing.Printing;
	using Mileria.GXW3.Controller.Checker.Managed;
	using Mileria.GXW3.HardwareInfo.Managed;
	using Mileria.GXW3.Utility.Managed;
	using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

	/// <summary>
	/// 初期設定項目コントローラクラス
	/// </summary>
	public class InitialSettingItemContorller
	{
		/// <summary>
		/// エンティティアクセッサクラス
		/// </summary>
		private EntityAccessor m_EntityAccessor;

		/// <summary>
		/// GPPUエレメントID
		/// </summary>
		private ulong m_llElementID;

		/// <summary>
		/// GPPUチャイルドエレメント名
		/// </summary>
		private string m_szChildElementName;

		/// <summary>
		/// グループID
		/// </summary>
		private ushort m_wGroupID;

		/// <summary>
		/// チェッカアクセッサクラス
		/// </summary>
		private CheckerAccessor m_CheckerAccessor;

		/// <summary>
		/// 初期設定選択内容
		/// </summary>
		private List<ST_PARAM_INITIALSETTING> m_stInitialSettingDataList;

		/// <summary>
		/// 変更したかましたか
		/// </summary>
		private bool m_bModified;

		/// <summary>
		/// 親コントロール
		/// </summary>
		private Control m_ParentControl;

		/// <summary>
		/// エンティティアクセサクラス
		/// </summary>
		protected EntityAccessor EntityAccessor
		{
			// Exposed so the print subclass can read stored settings through the connection opened
			// by Initialize; it is null until Initialize reaches that step.
			get
			{
				return m_EntityAccessor;
			}
		}

		/// <summary>
		/// 不正I/O番号
		/// </summary>
		private const uint INVALID_IOLADDRESS = 0xFFFFFFFF;

		/// <summary>
        /// 局No（伝送設定で設定した）リスト
		/// </summary>
		List<uint> m_dwStationNoList;

		/// <summary>
		/// パターン
		/// </summary>
		private int iPattern;
		/// <summary>
		/// Filled by Initialize only when iPattern is 1, so it stays 0 otherwise; ShowErrorMessage
		/// derives the maximum station number from it.
		/// </summary>
		private ulong NumOfRemoteIOAccessible;

		#region public method

		/// <summary>
		/// 初期設定項目コントローラクラス
		/// </summary>
		/// <param name="llElementID">GPPUエレメントID</param>
		/// <param name="szChildElementName">GPPUチャイルドエレメント名</param>
		/// <param name="wGroupID">グループID</param>
		public bool Initialize(
			ulong llElementID,
			string szChildElementName,
			ushort wGroupID)
		{
			// These identifiers are stored first because the checks, the dialog, the fired events
			// and the undo operations all identify the parameter through them.
			m_llElementID = llElementID;
			m_szChildElementName = szChildElementName;
			m_wGroupID = wGroupID;
			m_ParentControl = null;

			// チェッカアクセッサのインスタンス化
			m_CheckerAccessor = new CheckerAccessor();
			// A failed checker or entity connection returns false before any list is created, so
			// the other methods would hit null lists if used after a false result.
			if (!m_CheckerAccessor.ConnectChecker())
			{
				return false;
			}

			// エンティティアクセッサのインスタンス化
			m_EntityAccessor = new EntityAccessor();
			if (!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
			{
				return false;
			}

			m_stInitialSettingDataList = new List<ST_PARAM_INITIALSETTING>();
			m_stInitialSettingDataList.Clear();

			// The station list starts empty here because LoadInitialSettingData appends to it
			// without clearing.
			m_dwStationNoList = new List<uint>();
			m_dwStationNoList.Clear();

            ServiceProvider serviceProvider = new ServiceProvider();
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoProvider;
            serviceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoProvider);

            // The support value chooses which error text ShowErrorMessage shows when no
            // transmission stations exist; only pattern 1 reads the remote I/O count from the
            // board information.
            iPattern = hwInfoProvider.GetSupportInfo(1ul, 11300ul);
            if (1 == iPattern)
            {
                /* QSCPU_QDIO_MELSECNET IOアサインで２系統を使用する場合の設定をCPUのボード情報から取得 */
                Mileria.GXW3.Controller.Project.Managed.DataOperation.IDataOperation dataOperation = null;
                serviceProvider.ProvideService<Mileria.GXW3.Controller.Project.Managed.DataOperation.IDataOperation>(out dataOperation);
                ulong totalDevice = 0;
                ulong boardModel = 0;
                // Only the remote I/O count is kept; the total device and board model outputs are
                // discarded.
                dataOperation.GetNumOfIOAccessibleInfo(out totalDevice, out NumOfRemoteIOAccessible, out boardModel);
            }
            
			// エンティティから現象値データの内容を読み込む
			if (!LoadInitialSettingData())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 標準値に戻す
		/// </summary>
		/// <param name="operation">Undo/Redo用のoperation</param>
		/// <returns>データに変更があったか</returns>
		public bool RestoreDefaultValue(ref OperationData operation)
		{
			// データに変更がなければreturn
			if (IsDefaultValue())
			{
				// An already empty list means there is nothing to undo, so no operation data is
				// added and false tells the caller nothing changed.
				return false;
			}

			List<ST_PARAM_INITIALSETTING> beforeList = new List<ST_PARAM_INITIALSETTING>();
			// The before snapshot is a deep copy, so later edits to the live list cannot alter
			// what undo restores.
			CopyInitialSetting(ref beforeList, ref m_stInitialSettingDataList);

			List<ST_PARAM_INITIALSETTING> afterList = new List<ST_PARAM_INITIALSETTING>();
			// The default state is an empty list, so the after snapshot stays empty: undo pastes
			// beforeList back and redo pastes this empty list.
			afterList.Clear();

			operation.AddData(CreateEdittingData(beforeList, afterList));
			operation.EditGroup = m_wGroupID;

			// Clearing must come after the snapshot is taken; clearing first would leave
			// beforeList empty and undo could not bring the settings back.
			m_stInitialSettingDataList.Clear();

			m_bModified = true;

			return true;
		}

		/// <summary>
		/// 編集値を決定する
		/// </summary>
		/// <returns></returns>
		public bool ApplyEditValue()
		{
			// フラグを初期化する。
			m_bModified = false;

			// Only the modified flag is reset; the list itself reaches the entity separately
			// through RegistEditValue.
			return true;
		}

		/// <summary>
		/// 入力チェック(エンティティ参照)
		/// </summary>
		/// <param name="bCheckOnly">ロジック単体か</param>
		/// <param name="Checker">チェッカオブジェクト</param>
		/// <returns>入力エラー有無（異なる場合true）</returns>
		public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
		{
			// Starts as no error, and each failing check sets false, so both checks run even when
			// the first fails. With bCheckOnly false no check runs and true is returned.
			bool bResult = true;

			if (bCheckOnly)
			{
				// 入力チェック（ロジック）
				if (!(Checker.CheckSimpleParameter(
					(uint)ParameterTreeCtrl.CheckIDTable.InitialSetting,		//GPPUグループ設定－初期設定(7029) 
					m_llElementID,
					m_szChildElementName)))
				{
					bResult = false;
				}

				// 入力チェック（複数グループ）
				if (!(Checker.CheckMultipleParameter(
					(uint)ParameterTreeCtrl.CheckIDTable.InitialSetting,		//GPPUグループ設定－初期設定(7029) 
					m_llElementID,
					m_szChildElementName)))
				{
					bResult = false;
				}
			}

			return bResult;
		}

		/// <summary>
		/// 入力チェック（計測値）
		/// </summary>
		/// <param name="Checker">チェッカオブジェクト</param>
		/// <returns>入力エラー有無（異なる場合true）</returns>
		public bool RegistEditValue(CheckerAccessor Checker)
		{
			uint ulErrorCode = 0;

			// 編集中データの計測値を格納する
			ulErrorCode = m_EntityAccessor.SetEditingValue_InitialSetting(ref m_stInitialSettingDataList);
			// Any nonzero code from the entity is reported as false.
			if (ulErrorCode != 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 標準値判定
		/// </summary>
		/// <returns>true：標準値、false：標準値と異なる</returns>
		public bool IsDefaultValue(bool bSubWnd = false)
		{
			// Default means no station entries at all; any entry, even one with an empty procedure
			// list, counts as changed.
			if (m_stInitialSettingDataList.Count == 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 編集値の変更検知
		/// </summary>
		/// <returns></returns>
		public bool IsModified()
		{
			return m_bModified;
		}

		/// <summary>
		/// データの状態を取得する
		/// </summary>
		/// <returns>データの状態</returns>
		public ushort CheckDataStatus(bool bSubWnd = false)
		{
			// Maps the default check to a status code: 0 for an empty list, 1 otherwise.
			return (ushort)(IsDefaultValue(bSubWnd) ? 0 : 1);
		}

		/// <summary>
		/// 設定項目ツリー項目NodeID判定
		/// </summary>
		/// <param name="dwNodeID">設定項目ツリー項目NodeID</param>
		/// <returns>Node IDに該当する場合にtrueを返す</returns>
		public bool IsIncludeNodeID(uint dwNodeID)
		{
            // Only node 7029, the same number noted beside the checker ID, belongs to this
            // controller.
            if (7029u == dwNodeID)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// サブウィンドウを表示する。
		/// </summary>
		/// <param name="ParentControl">親コントロール</param>
		public void ShowSubWindow(Control ParentControl, Control InitialSettingContorl)
		{
			// The parent is kept so RestoreEditOperation can move the cursor later. It must be a
			// SimpleParameterControl, since the cast below is dereferenced without a null check.
			m_ParentControl = ParentControl;

			// I/O局番号を取得する
			uint dwIOLAddress = 0;
			// Returns when the element or its interface is missing, or after the not-mounted
			// message, because the dialog needs the I/O number.
			if (!LoadIOLAddress(ref dwIOLAddress))
			{
				return;
			}

            // When item 7011 is valid but no station numbers were loaded, the dialog is not opened
            // and an error message is shown instead.
            if ((m_ParentControl as SimpleParameterControl).GetItemInfo_NodeID(7011u).ItemValid	//7011＝自局NETCCL伝送設定パラメータ無効の時以下の処理する  パラメータを見ずに自局NETCCLで2WAY選択して、自局NETの伝送設定がない場合に、無効にする。
                && m_dwStationNoList.Count == 0)
			{
				ShowErrorMessage((int)ErrorMessageType.NetCCLNodataError);//7011の項目が設定有効的かつstationnumberが0の場合
				return;
			}

            //複数系伝送と2NETの場合にこっち

			// コピー処理
			List<ST_PARAM_INITIALSETTING> tempSource = new List<ST_PARAM_INITIALSETTING>();
			// The dialog edits a deep copy, so Cancel or an unchanged OK leaves the live list and
			// the modified flag untouched.
			CopyInitialSetting(ref tempSource, ref m_stInitialSettingDataList);

			// サブウィンドウを表示する
			using (InitialSettingDialog initialSettingDialog = new InitialSettingDialog())
			{
				DialogResult stDialogResult = initialSettingDialog.ShowInitialSettingDialog(
					ref tempSource,
					m_llElementID,
					dwIOLAddress,
					m_ParentControl,
					m_dwStationNoList);

				// Only OK with changed content records anything; Cancel and any other result just
				// close the dialog, which the using block disposes.
				switch (stDialogResult)
				{

					// OKボタン押下
					case DialogResult.OK:

						// 編集のみの場合
						if (!CompareInitialData(ref tempSource, ref m_stInitialSettingDataList))
						{
							// 比較のため、前の状態を保存しておく
							List<ST_PARAM_INITIALSETTING> beforeList = new List<ST_PARAM_INITIALSETTING>();
							CopyInitialSetting(ref beforeList, ref m_stInitialSettingDataList);

							// 比較のため、作業コピーを保存しておく
							List<ST_PARAM_INITIALSETTING> afterList = new List<ST_PARAM_INITIALSETTING>();
							// Separate deep copies are taken so the operation's snapshots share no
							// procedure lists with the live data or with each other.
							CopyInitialSetting(ref afterList, ref tempSource);

							// 編集データ
							EdittingData edittingData = CreateEdittingData(beforeList, afterList);

							// The live list gets its own copy of the edited data only after the
							// before snapshot has been taken.
							CopyInitialSetting(ref m_stInitialSettingDataList, ref tempSource);

							// 更新フラグを変更
							m_bModified = true;

							// Undo Redo処理存在しているので、画面へ値を反映する必要がないです。

							// オペレーションクラスに格納する
							OperationData operation = new OperationData();

							// エンティティを介してUndo/Redoハンドラを起動する
							operation.AddData(edittingData);
							operation.EditorControl = InitialSettingContorl;
							operation.EditGroup = m_wGroupID;
							// RegistOperationData hands the operation to the undo/redo handler,
							// and the next event asks for the tree status of this element to be
							// refreshed.
							EventTransfer.Instance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
							EventTransfer.Instance.FireEvent<Mileria.GXW3.WorkWindow.Parameter.Common.EventParam>(m_llElementID, Mileria.GXW3.WorkWindow.Parameter.Common.EventType.UpdateTreeStatus, EventParam.None);
						}

						break;

					// キャンセルボタン押下
					case DialogResult.Cancel:

						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// I/O局番号を取得する
		/// </summary>
		/// <param name="dwIOLAddress">I/O局番号</param>
		/// <returns>取得ステータス</returns>
		private bool LoadIOLAddress(ref uint dwIOLAddress)
		{
			IElement element;

			// エンティティに登録されているI/O局番号を取得する
			using (EntityProvider entityProvider = new EntityProvider())
			{
				// 該当エレメントを取得する
				element = entityProvider.FindElement(m_llElementID);
				// A missing element, or one without the unit info interface, returns false without
				// a message.
				if (element == null)
				{
					return false;
				}

				// エレメントからパラメータ情報インターフェイスを取得する
				IParameterMELSECNETUnitInfo elementParam = element as IParameterMELSECNETUnitInfo;
				if (elementParam == null)
				{
					return false;
				}

				// 着脱確認
				bool bSystemMounting = elementParam.GetSystemMounting();
				// A system that is not mounted is reported to the user before returning false, so
				// callers just stop.
				if (bSystemMounting == false)
				{
					// 未着脱の場合は、メッセージを出して終了する。
					ShowErrorMessage((int)ErrorMessageType.IOLNoError);
					return false;
				}

				// dwIOLAddress is written only on success; on false it keeps the caller's value.
				dwIOLAddress = elementParam.GetIONo();

				return true;
			}
		}


		#endregion // public method end


		#region Undo/Redo処理

		/// <summary>
		/// Undo/Redo処理
		/// </summary>
		/// <param name="operation">operation</param>
		public void RestoreEditOperation(OperationData operation)
		{
			// Each editing entry holds one-element before/after lists built by CreateEdittingData;
			// GetPasteList picks the side for undo or redo, and element 0 is the settings list.
			foreach (EdittingData edittingData in (List<EdittingData>)operation)
			{
				List<ST_PARAM_INITIALSETTING> initialsetList = ((List<object>)edittingData.GetPasteList(operation.IsUndo))[0] as List<ST_PARAM_INITIALSETTING>;
				if (initialsetList == null)
				{
					// A null or wrongly typed entry ends the whole restore, skipping any later
					// entries and the cursor jump.
					return;
				}
				m_stInitialSettingDataList.Clear();
				// Copying instead of storing initialsetList keeps the snapshot intact for the
				// opposite undo or redo step.
				CopyInitialSetting(ref m_stInitialSettingDataList, ref initialsetList);

				// Undo Redo処理存在しているので、画面へ値を反映する必要がないです。
			}

			// エディタ上で扱うデータを同期させる
			SimpleParameterControl parent = m_ParentControl as SimpleParameterControl;
			// The parent is null until ShowSubWindow has run, so the cursor jump is skipped in
			// that case.
			if (parent != null)
			{
                parent.JumpCursorByNode(7029u);
			}

		}
		#endregion

		#region 計測値取得
		/// <summary>
		/// binary情報を編集データと計測値へ格納する
		/// </summary>
		/// <param name="binary">binary</param>
		/// <param name="dwBinarySize"></param>
		public void SetBinaryData(ref Byte[] binary, uint dwBinarySize)
		{
			// 初期化
			m_dwStationNoList.Clear();

			// The station list is cleared before the null check, so a null binary leaves it empty.
			if(binary == null)
			{
				return;
			}

			// A zero size with settings present clears the settings and sets the modified flag; a
			// zero size with an empty list leaves both lists empty.
			if(dwBinarySize == 0 && !IsDefaultValue())
			{
				m_stInitialSettingDataList.Clear();
				m_bModified = true;
				return;
			}

			// Reads the buffer as consecutive 4-byte station numbers in the machine's byte order;
			// for example, a size of 12 gives three entries from offsets 0, 4 and 8.
			for (int ii = 0; ii < dwBinarySize; ii += sizeof(UInt32))
			{
				UInt32 dwValue = BitConverter.ToUInt32(binary, ii);
				m_dwStationNoList.Add(dwValue);
			}
			return;
		}


		/// <summary>
		/// 現象値を読み込む
		/// </summary>
		/// <returns>ステータス</returns>
		private bool LoadInitialSettingData()
		{
			// 計測値を初期設定の編集値に読み込む
            uint ulErrorCode = m_EntityAccessor.GetEditingValue_InitialSetting(ref m_stInitialSettingDataList);
			// The accessor fills the settings list; a nonzero code aborts before the transmission
			// setting is read.
			if (ulErrorCode != 0)
			{
				return false;
			}

			// 計測値をNET/CC伝送設定の編集値に読み込む
			List<ST_PARAM_NETCCLINKSETTING> stNetCCLinkSettingList = new List<ST_PARAM_NETCCLINKSETTING>();
			stNetCCLinkSettingList.Clear();
			ulErrorCode = m_EntityAccessor.GetEditingValue_NetCCLinkSetting(ref stNetCCLinkSettingList);
			if (ulErrorCode != 0)
			{
				return false;
			}
			// 反映先のm_dwStationNoListは1回目の処理前でクリアされているはずです。
			foreach (ST_PARAM_NETCCLINKSETTING initialSetting in stNetCCLinkSettingList)
			{
				// Only the station number of each transmission entry is kept, in the entity's
				// order.
				m_dwStationNoList.Add(initialSetting.dwStationNo);
			}

			return true;
		}

		#endregion //計測値取得

		/// <summary>
		/// 2つのリストの中身を比較する
		/// </summary>
		/// <param name="stInitialData1">リスト１</param>
		/// <param name="stInitialData2">リスト２</param>
		/// <returns></returns>
		private bool CompareInitialData(ref List<ST_PARAM_INITIALSETTING> stInitialData1, ref List<ST_PARAM_INITIALSETTING> stInitialData2)
		{
			// The lists match only with the same count and element-wise Equals in the same order;
			// reordered entries count as different.
			if (stInitialData1.Count != stInitialData2.Count)
			{
				return false;
			}

			int iCount = stInitialData1.Count;
			for (int ii = 0; ii < iCount; ii++)
			{
				if (!stInitialData1[ii].Equals(stInitialData2[ii]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 初期設定情報をコピーする
		/// </summary>
		/// <param name="stDesList">コピー先</param>
		/// <param name="stSrcList">コピー元</param>
		private void CopyInitialSetting(ref List<ST_PARAM_INITIALSETTING> stDesList, ref List<ST_PARAM_INITIALSETTING> stSrcList)
		{
			// A null destination is replaced with a new list that the ref parameter passes back;
			// an existing list is cleared and reused.
			if (stDesList == null)
			{
				stDesList = new List<ST_PARAM_INITIALSETTING>();
			}
			stDesList.Clear();

			// Each entry is rebuilt with its station number and a copied procedure list, so
			// destination and source share no procedure lists.
			foreach (ST_PARAM_INITIALSETTING stInitialSetting in stSrcList)
			{
				ST_PARAM_INITIALSETTING stNewInitialSetting = new ST_PARAM_INITIALSETTING();

				stNewInitialSetting.dwStationNo = stInitialSetting.dwStationNo;
				CopyProcedure(ref stNewInitialSetting.stProcedureList, ref stInitialSetting.stProcedureList);

				stDesList.Add(stNewInitialSetting);
			}
		}

		/// <summary>
		/// プロシジャ情報をコピーする
		/// </summary>
		/// <param name="stDesList">コピー先</param>
		/// <param name="stSrcList">コピー元</param>
		private void CopyProcedure(ref List<ST_PARAM_PROCEDURE> stDesList, ref List<ST_PARAM_PROCEDURE> stSrcList)
		{
			if (stDesList == null)
			{
				stDesList = new List<ST_PARAM_PROCEDURE>();
			}
			stDesList.Clear();

			foreach (ST_PARAM_PROCEDURE stProcedure in stSrcList)
			{
				ST_PARAM_PROCEDURE stNewProcedure = new ST_PARAM_PROCEDURE();

				// Procedure fields are copied one by one, so a field added to the procedure type
				// needs a line here or copies would leave it at its default.
				stNewProcedure.wExecuteFlag = stProcedure.wExecuteFlag;
				stNewProcedure.wActionCondition = stProcedure.wActionCondition;
				stNewProcedure.wConditionDevice = stProcedure.wConditionDevice;
				stNewProcedure.dwConditionDeviceNo = stProcedure.dwConditionDeviceNo;
				stNewProcedure.wExecuteCondion = stProcedure.wExecuteCondion;
				stNewProcedure.wWriteDevice = stProcedure.wWriteDevice;
				stNewProcedure.dwWriteDeviceNo = stProcedure.dwWriteDeviceNo;
				stNewProcedure.dwWriteData = stProcedure.dwWriteData;

				stDesList.Add(stNewProcedure);
			}
		}

		/// <summary>
		/// エラーメッセージを表示する
		/// </summary>
		/// <param name="iErrorCode">エラーコード</param>
		public void ShowErrorMessage(int iErrorCode)
		{
			// The title and the messages come from the string table by numeric ID.
			string szTitleSting = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10000);
			string szMessageString = "";
			ulong MaxStationNumber = 0;
			// A code matching no case leaves the message empty, and the box is still shown.
			switch (iErrorCode)
			{
				case (int)ErrorMessageType.NetCCLNodataError:
					// Pattern 1 shows a message holding a computed maximum station number; other
					// patterns show a fixed text.
					if (1 == iPattern)
					{
						szMessageString = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)70239);
						// Integer math, multiplying before dividing: a remote I/O count of 4096
						// gives 2*4096/32 = 256, and a count of 100 gives 200/32 = 6.
						MaxStationNumber = 2 * NumOfRemoteIOAccessible / 32;	// 本来/64とすべきですが小=局*2としている仕様なので/32をする。
						szMessageString = string.Format(szMessageString, MaxStationNumber.ToString()); // マクロ置き換え
					}
 					else
 					{
						szMessageString = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)70235);// "システムで設定しているI/O局番よりも小さい\\n局番を設定しないと通信できない局があります。";
 					}
					break;
				case (int)ErrorMessageType.IOLNoError:
					szMessageString = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)40348);// "I/O番号が設定されていません。";
					break;
			}
			MessageBox.Show(szMessageString, szTitleSting, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 途中状態の編集データを生成する
		/// </summary>
		/// <param name="before">編集前</param>
		/// <param name="after">編集後</param>
		/// <returns>編集データ</returns>
		private EdittingData CreateEdittingData(List<ST_PARAM_INITIALSETTING> before, List<ST_PARAM_INITIALSETTING> after)
		{
			// Each side is wrapped as a one-element List<object>; RestoreEditOperation relies on
			// that shape when it reads element 0 and casts it back.
			EdittingData edittingData = new EdittingData();

			edittingData.BeforeListData = new List<object>();
			edittingData.AfterListData = new List<object>();

			(edittingData.BeforeListData as List<object>).Add(before);
			(edittingData.AfterListData as List<object>).Add(after);

			return edittingData;
		}


		/// <summary>
		/// ダイアログプリント情報を取得する
		/// </summary>
		/// <param name="stDispPatternInfo"></param>
		/// <returns></returns>
		public virtual PrintDocument GetInitialSettingDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
		{
			// The base controller has no print output and returns null; the print subclass
			// overrides this method and DeleteInitialSettingDialog.
			return null;
		}

		/// <summary>
		/// 初期設定項目ダイアログを削除する
		/// </summary>
		public virtual void DeleteInitialSettingDialog()
		{
		}
	}
    #region クラス InitialSettingItemContorllerPrint
    /// <summary>
	/// 初期設定項目コントローラークラス（印刷用）。
	/// </summary>
    internal class InitialSettingItemContorllerPrint : InitialSettingItemContorller
    {
		#region フィールド定義
        /// <summary>初期設定ダイアログ（印刷用）</summary>
        private InitialSettingDialog m_InitialSettingDialogPrint;
		#endregion

		#region パブリックメソッド

        /// <summary>
        /// ダイアログプリント情報を取得する。
        /// </summary>
        /// <param name="stDispPatternInfo">props will get printdocument information</param>
        /// <returns> the PrintDocument used to print the current View</returns>
        public override PrintDocument GetInitialSettingDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // 初期設定ダイアログ（印刷用）は未生成なら、生成する。
            if (m_InitialSettingDialogPrint == null)
            {
                // The hidden dialog is created once and reused across calls until
                // DeleteInitialSettingDialog disposes it.
                m_InitialSettingDialogPrint = new InitialSettingDialog();
            }

            // プリント対象データを取得する
            List<List<string>> initialDataForPrint = new List<List<string>>();
            List<ST_PARAM_INITIALSETTING> stInitialSettings = new List<ST_PARAM_INITIALSETTING>();
            // Reads the values held by the entity, not m_stInitialSettingDataList, so the printout
            // shows what the accessor returns.
            uint errorCode = EntityAccessor.GetEditingValue_InitialSetting(ref stInitialSettings);
            if (errorCode != 0)
            {
                // An accessor error returns null but, unlike the two cases below, leaves
                // bGetSubPrintDocument unchanged.
                return null;
            }
            if (stInitialSettings.Count == 0)
            {
                // With no settings there is nothing to print, so the flag is cleared and no
                // document is returned.
                stDispPatternInfo.bGetSubPrintDocument = false;
                return null;
            }
            // プリントデータを作成できない場合は、nullを返す
            if (m_InitialSettingDialogPrint.GetInitialSettingDataForPrint(stInitialSettings, initialDataForPrint) == false)
            {
                stDispPatternInfo.bGetSubPrintDocument = false;
                return null;
            }

            // プリント対象の情報を格納する
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            // FlexGridを作成する
            C1.Win.C1FlexGrid.C1FlexGrid flexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            // FlexGridのレイアウトを設定する
            SetFlexGridLayout(ref flexGrid, initialDataForPrint.Count, initialDataForPrint[0].Count);

            // FlexGridに表示する内容を格納する
            int row = 0;
            // Each string row becomes a grid row, and each string becomes a cell in its column
            // order; row 0 set the column count.
            foreach (List<string> oneData in initialDataForPrint)
            {
                int col = 0;
                foreach (string strValue in oneData)
                {
                    flexGrid[row, col] = strValue;
                    col++;
                }
                row++;
            }

            // FlexGridのプロパティを設定する（printable preview表示のため）
            InitializeFlexGridState(ref flexGrid);

            // プリント対象エントリーがなくなるまでループ処理を抜ける
            stDispPatternInfo.bGetSubPrintDocument = false;

            // The returned document prints this grid with the settings applied above.
            return flexGrid.PrintParameters.PrintDocument;
        }

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// C1FlexGridのレイアウトを設定する
		/// </summary>
		/// <param name="flexGrid">設定対象のflexgrid</param>
		/// <param name="iRow">行数</param>
		/// <param name="iCol">列数</param>
		protected void SetFlexGridLayout(ref C1.Win.C1FlexGrid.C1FlexGrid flexGrid, int iRow, int iCol)
		{
			// 行列数の設定
			flexGrid.Rows.Count = iRow;
			flexGrid.Cols.Count = iCol;

			foreach (C1.Win.C1FlexGrid.CellStyle oneStyle in flexGrid.Styles)
			{
				oneStyle.DataType = typeof(string);
				oneStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			}
			flexGrid.Styles.Frozen.BackColor = System.Drawing.Color.White;

			// 全体を左揃えにする
			foreach (C1.Win.C1FlexGrid.Column oneCol in flexGrid.Cols)
			{
				oneCol.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			}
			// ヘッダを中央揃えにする
			foreach (C1.Win.C1FlexGrid.Column oneCol in flexGrid.Cols)
			{
				oneCol.TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			}
			// 左カラムは中央揃えにする
			flexGrid.Cols[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

			// fixed設定
			flexGrid.Cols.Fixed = 1;
			// One fixed column and three fixed header rows; the first three columns stay frozen
			// when scrolling.
			flexGrid.Rows.Fixed = 3;
			flexGrid.Cols.Frozen = 3;

			// 縦横セルの結合設定
			flexGrid.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
			// The merge settings index rows 0 to 2 and columns 0 to 9, so the print data must
			// supply at least 3 rows and 10 columns.
			flexGrid.Rows[0].AllowMerging = true;
			flexGrid.Rows[1].AllowMerging = true;
			flexGrid.Rows[2].AllowMerging = true;
			flexGrid.Cols[0].AllowMerging = true;
			flexGrid.Cols[1].AllowMerging = true;
			flexGrid.Cols[2].AllowMerging = true;
			flexGrid.Cols[3].AllowMerging = true;
			flexGrid.Cols[4].AllowMerging = true;
			flexGrid.Cols[5].AllowMerging = true;
			flexGrid.Cols[6].AllowMerging = true;
			flexGrid.Cols[7].AllowMerging = true;
			flexGrid.Cols[8].AllowMerging = true;
			flexGrid.Cols[9].AllowMerging = true;
		}

		/// <summary>
		/// C1FlexGridの状態を初期化する
		/// </summary>
		/// <param name="flexGrid">flexGrid</param>
		protected void InitializeFlexGridState(ref C1.Win.C1FlexGrid.C1FlexGrid flexGrid)
		{
			// FitToPageWidth scales the whole grid onto the page width.
			flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;

			Dictionary<int, string> hoZentai = new Dictionary<int, string>();

			// Header texts of columns 4 to 9 are blanked before AutoSizeCols so those widths come
			// from the data rows, then restored afterwards.
			int[] arZentai = new int[] { 4, 5, 6, 7, 8, 9 };

			// ホームポジションを保存し、ホームポジション以外を空白にする（印刷プレビュー、ヘッダ用）
			foreach (int col in arZentai)
			{
				hoZentai.Add(col, (string)(flexGrid[0, col]));
				flexGrid[0, col] = "";
			}

			// セルのオートサイズを実行する（paintが呼ばれる）
			flexGrid.AutoSizeCols();

			// ホームポジションを復元する
			foreach (int col in arZentai)
			{
				flexGrid[0, col] = hoZentai[col];
			}

			// セルのオートサイズを実行する（paintが呼ばれる）
			flexGrid.AutoSizeRows();
			flexGrid.Select(0, 0);

			// フッタ部は非表示
			flexGrid.PrintParameters.Footer = "";    // これを使用することで、footer部分を表示させない
		}
		#endregion // プライベートメソッド終わり

        #region クラス リソースリリース
        /// <summary>
        /// 初期設定項目ダイアログを削除する。
        /// </summary>
        public override void DeleteInitialSettingDialog()
		{
			// Disposing and nulling lets the next print call create a fresh dialog; repeated calls
			// do nothing.
			if (m_InitialSettingDialogPrint != null)
			{
				m_InitialSettingDialogPrint.Dispose();
				m_InitialSettingDialogPrint = null;
			}
		}
        #endregion
    }
	#endregion // クラスInitialSettingItemContorllerPrint終わり
}
