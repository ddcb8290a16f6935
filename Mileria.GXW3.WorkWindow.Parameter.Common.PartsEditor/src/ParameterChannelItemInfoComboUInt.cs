/*
 * Holds one parameter cell whose value is an unsigned item ID picked from the ComboInfo list, and
 * converts between that ID and the displayed item name. InitializeItem reads the edit value from
 * the entity, as one element of an FXV list when ValueIndex is above zero and as a scalar
 * otherwise, and RegistEditValue writes it back the same two ways. SetValueString and
 * RestoreDefaultValue change only the in-memory edit value. They return before/after display
 * strings for the grid and push the new ID to listeners through NotifyChange and
 * NotifyChangeForHighSpeedIO. Some node IDs take special paths: base-setting reinitialization, the
 * high-speed counter spec choice, the thermocouple channels and the input answer time lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// [系] 値がUIntでコンボボックス付きのParameterChannelItemInfoクラス
	/// </summary>
	public class ParameterChannelItemInfoComboUInt : ParameterChannelItemInfo
	{
		#region private定数

        /// <summary>二重配置確認オプションに関連するノードID</summary>
        private const uint PositionGroup = 1;
		/// <summary>ハイスピードカウンタ仕様選択確認オプションに関連するノードID</summary>
		private const uint HSCounterSpecMethod = 14809;
        /// <summary>ハイスピードカウンタアイテムID</summary>
        private const uint HSCounterItemID = 12001;
        /// <summary>入力チェック判定時間NIDオフセット(新規追加)</summary>
        private const uint InputCheck_IATime_NID_Offset = 7769;
        /// <summary>入力チェック判定時間NIDオフセット(新規追加)</summary>
        private const uint InputCheckForAdd_IATime_NID_Offset = 7751;
        /// <summary>入力応答時間NID(共通)</summary>
        private const uint InputAnswerTimeNID = 15001;
        /// <summary>変数管理正移動量(直線)</summary>
        private const uint CONTROL_WAY_EDIT_VALUE_INTEROPER_REL = 21;
        /// <summary>変数管理位置モード</summary>
        private const uint CONTROL_WAY_EDIT_VALUE_INTEROPER_ABS = 23;
        /// <summary>ステップモード FXV Value 番号</summary>
        private const uint DEVICE_STEP_NUM = 8;
        /// <summary>
        /// 熱電対タイプ　CH1のNID
        /// </summary>
        private const uint PTAdpTempTypeCH1 = 23427;
        /// <summary>
        /// 入力可能最大チャンネル数
        /// </summary>
        private const uint PTAdpCHCount = 4;
        /// <summary>
        /// NID_TC_ADP_熱電対タイプ設定 CH1
        /// </summary>
        private const uint NID_TC_ADP_ThermocoupleType_Set_CH1 = 23609;

		#endregion

		#region private変数

		/// <summary>デフォルト値</summary>
		private uint	m_dwDefaultValue;
		/// <summary>編集値</summary>
		private uint	m_dwEditValue;

		#endregion
		#region public関数

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="EventTransferInstance">EventTransferのインスタンス</param>
		public ParameterChannelItemInfoComboUInt(EventTransfer EventTransferInstance) :
				base(EventTransferInstance)
		{
			// Both values start at 0, and they keep it if InitializeItem finds no default string
			// or does not read the entity.
			m_dwDefaultValue	= 0;
			m_dwEditValue		= 0;
		}

		/// <summary>
		/// ParameterChannelItemInfoを初期化します。
		/// </summary>
		/// <returns>初期化の成否</returns>
		public override bool InitializeItem()
		{
			// A null or empty default string leaves the default at 0. A non-numeric one fails
			// initialization before the entity is read.
			if(!String.IsNullOrEmpty(DefaultValue))
			{
				if(!UInt32.TryParse(DefaultValue, out m_dwDefaultValue))
				{
					return false;
				}
			}

			// The edit value is read only when GetEntitySettingValue returns true, and any return
			// code other than ELR_NoError fails initialization.
			if(GetEntitySettingValue())
			{
				if(0 < ValueIndex)
				{
					//FXV
					uint dwRet = m_EntityAccessor.GetEditingValue_UIntegerListFXV(NodeID, ValueIndex, ref m_dwEditValue);
					if(EntityLightReturnCode.ELR_NoError != dwRet)
					{
						return false;
					}
				}
				else
				{
					//スカラ
					uint dwRet = m_EntityAccessor.GetEditingValue_UInteger(NodeID, ref m_dwEditValue);
					if(EntityLightReturnCode.ELR_NoError != dwRet)
					{
						return false;
					}
				}
			}

			// Adding these entries before any lookup lets GetValueString and SetValueString find a
			// name for IDs 21 and 23. AddPositionInterpolationItemInfo skips entries already
			// present, so repeated initialization adds no duplicates.
			if("HighSpeedIO21001" == this.UnitKind
				&& StringResource.Instance.GetString(GXW3StringID.StringInterpolateByCount) == this.ItemName) {
				//変数管理正移動量(直線)、変数管理位置モード選択時に
				//二重配置確認オプションのコンボボックス項目を動的に追加する
				if(m_dwEditValue == CONTROL_WAY_EDIT_VALUE_INTEROPER_REL ||
					m_dwEditValue == CONTROL_WAY_EDIT_VALUE_INTEROPER_ABS) {
					this.AddPositionInterpolationItemInfo();
				}
			}
			// For the counter spec node the loaded value becomes the default. IsDefaultValue is
			// then true right after initialization, and RestoreDefaultValue leaves the choice
			// alone.
			if(HSCounterSpecMethod == this.NodeID)
			{
				DefaultValue = Convert.ToString(m_dwEditValue);
				m_dwDefaultValue = m_dwEditValue;
			}
            // For node 14700 a NID is derived from the device start position and ValueIndex.
            // UpdateInputAnswerTime then overwrites m_dwEditValue with the value it reads from
            // that NID.
            if (14700 == this.NodeID)
            {
                // HSIO(21-001、21-002、22-001)新規追加時に入力判定時間NIDを
                // 更新。
                bool isKumiawase = false;
                uint AddInputConditionNID = 0;
                ulong InputAnswerTimeElementId = 0;
                uint startDevNoRelByte = 0;
                uint devNoType = 0;
                HighSpeedIOAddition.GetXDevNoInfo(
                    this.m_llElementID,
                    ref startDevNoRelByte,
                    ref devNoType);
                HighSpeedIOAddition.CheckHighSpeedIOType(m_llElementID, ref isKumiawase);
                if (isKumiawase)
                {
                    // Worked example with startDevNoRelByte 26 and ValueIndex 1: 14700 + 7769 +
                    // (26/8 - 2) * 9 + 26 % 8 + 1 = 14700 + 7769 + 9 + 2 + 1 = 22481. All terms
                    // are unsigned.
                    AddInputConditionNID =
                        this.NodeID +
                        InputCheck_IATime_NID_Offset +
                        ((startDevNoRelByte / 8) - 2) * 9 + (startDevNoRelByte % 8) +
                        ValueIndex;
                }
                else
                {
                    // Here the NID follows ValueIndex directly, but from the ninth index on it
                    // moves one further. ValueIndex 8 gives 14700 + 7751 + 8 = 22459 and
                    // ValueIndex 9 gives 22461, so this code never produces 22460.
                    if (ValueIndex <= DEVICE_STEP_NUM)
                    {
                        // １～８番目の入力判定時間NIDを指定
                        AddInputConditionNID =
                            this.NodeID +
                            InputCheckForAdd_IATime_NID_Offset +
                            ValueIndex;
                    }
                    else
                    {
                        // ９番目以降の入力判定時間NIDを指定
                        AddInputConditionNID =
                            this.NodeID +
                            InputCheckForAdd_IATime_NID_Offset +
                            ValueIndex + 1;
                    }
                }

                // The element that holds the answer time values is looked up separately from this
                // item's own element. UpdateInputAnswerTime connects to it with a fresh accessor.
                InputAnswerTimeElementId =
                    HighSpeedIOAddition.GetInputAnswerTimeElementID();
                UpdateInputAnswerTime(InputAnswerTimeElementId, AddInputConditionNID);
            }
            // Each initialization announces the loaded value to high-speed IO listeners without
            // asking for a grid update. The call returns at once for units whose kind does not
            // contain HighSpeedIO.
            NotifyChangeForHighSpeedIO(m_dwEditValue, false, false);

			return true;
		}

		/// <summary>
		/// 値を文字列に変換します。
		/// </summary>
		/// <param name="szString">文字列型への参照</param>
		public override void GetValueString(ref string szString)
		{
			// Finds the first combo entry whose ID equals the edit value. When none matches,
			// szString keeps whatever the caller passed in.
			int iIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
			{
				return m_dwEditValue == stComboInfo.dwItemID;
			});

			if(0 <= iIndex)
			{
				szString = ComboInfo[iIndex].szItemName;
			}
		}

		/// <summary>
		/// 文字列が自身のプロパティに適合するか調べます。
		/// </summary>
		/// <param name="szString">調べたい文字列</param>
		/// <returns>存在したらtrue/しなかったらfalse</returns>
		public override bool CheckComboInfo(string szString)
		{
			// A missing combo list counts as no match rather than an error.
			if(null == ComboInfo)
			{
				return false;
			}

			int iIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
			{
				return szString == stComboInfo.szItemName;
			});

			if(0 <= iIndex)
			{
				return true;
			}
			return false;

		}

		/// <summary>
		/// 値を文字列から変換します。
		/// </summary>
		/// <param name="szString">文字列型への参照</param>
		/// <returns>編集情報</returns>
		public override EdittingData SetValueString(string szString)
		{
			// The returned EdittingData keeps its defaults on every path except the ordinary value
			// change at the end, which fills Col, Row and both strings.
			EdittingData edittinData = new EdittingData();

			// A name not in the list, or one whose ID equals the current edit value, falls through
			// to the empty result with no side effects.
			int iIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
			{
				return szString == stComboInfo.szItemName;
			});

			//コンボボックス一覧に存在するか
			if(0 <= iIndex)
			{
				//変更があるかどうか確認
				if(m_dwEditValue != ComboInfo[iIndex].dwItemID)
				{
					// In reinitialize mode the selection is never stored in m_dwEditValue; instead
					// the whole unit node is rebuilt for the chosen ID. GetMsgNG is reset first
					// and set to true only when a message box stops the change.
					if(Reinitialize)
					{
						GetMsgNG = false;
						string szDesktopNotice = StringResource.Instance.GetString(GXW3StringID.StringRcGUIDesktop);
						// Pending configuration changes block the switch entirely, and the user
						// only sees an information box.
						if(m_EntityAccessor.GetChangedConfigData())
						{
							szString = StringResource.Instance.GetString(GXW3StringID.StringMessageBoxChangedConfigData);
							MessageBox.Show(szString , szDesktopNotice
													, MessageBoxButtons.OK, MessageBoxIcon.Information);
							GetMsgNG = true;
							return edittinData;
						}
						szString = StringResource.Instance.GetString(GXW3StringID.StringMessageBoxConfirmBasicSetting);
						// Because the default button is No (Button2), pressing Enter cancels the
						// reinitialization.
						if (DialogResult.No == MessageBox.Show(szString, szDesktopNotice
											, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation
											, MessageBoxDefaultButton.Button2))
						{
							GetMsgNG = true;
							return edittinData;
						}

						//リンク転送設定はユニット個別で作成するので、削除してからリロードする。
						if(5003 == NodeID)
						{
							// Node 5003 first reads the link transfer settings through a
							// separately connected accessor. The || chain stops at the first
							// failing step, and any failure abandons the change before the unit is
							// reinitialized.
							List<ST_PARAM_LINKTRANSFER_SETTING>	ListParameterLinkTransferSetting =
								new List<ST_PARAM_LINKTRANSFER_SETTING>();
							ulong	ullElementID = 0;
							EntityAccessor entityAccessor = new EntityAccessor();
							ST_PARAM_WNDINFO_LINKTRANSFER_SETTING stWndStructInfo;
							ParameterDataAccessor cParameterDataAccessor = new ParameterDataAccessor();
							if((false == EntityAccessor.GetParameterLinkTransferElementID(ref ullElementID))
							|| (false == cParameterDataAccessor.ConnectParameterData(ullElementID))
							|| (false == cParameterDataAccessor.GetWndInfo_LinkTransferSetting(out stWndStructInfo))
							|| (false == entityAccessor.ConnectEntity(ullElementID, ""))
							|| (entityAccessor.GetEditingValue_LinkTransferSetting(stWndStructInfo.dwNodeID,
							                                                       ref ListParameterLinkTransferSetting) != EntityLightReturnCode.ELR_NoError))
							{
								return edittinData;
							}
							// Only a non-empty list needs the extra confirmation and clearing. An
							// empty one goes straight to reinitialization.
							if(0 != ListParameterLinkTransferSetting.Count)
							{
								string szConfirmMessage = StringResource.Instance.GetString(GXW3StringID.StringConfirmSettingForChangeLinkTransferSetting);
								if (DialogResult.No == MessageBox.Show(szConfirmMessage,
								                           StringResource.Instance.GetString(GXW3StringID.StringRcGUIDesktop),
								                           MessageBoxButtons.YesNo,
								                           MessageBoxIcon.Exclamation,
								                           MessageBoxDefaultButton.Button2))
								{
									return edittinData;
								}

								ListParameterLinkTransferSetting.Clear();
								// The clearing runs as an edit transaction: begin with the None
								// flag, write the empty list, then Commit. If any step fails,
								// Abort discards the partial edit and the change is abandoned.
								if ((false == EntityAccessor.OperateElement(DefineElementOperateFlag.ElementOperateFlag_None, ullElementID, ""))
								  || (entityAccessor.SetEditingValue_LinkTransferSetting(stWndStructInfo.dwNodeID,
							                                     ref ListParameterLinkTransferSetting) != EntityLightReturnCode.ELR_NoError)
								  || (false == EntityAccessor.OperateElement(DefineElementOperateFlag.ElementOperateFlag_Commit, ullElementID, "")))
								{
									EntityAccessor.OperateElement(DefineElementOperateFlag.ElementOperateFlag_Abort, ullElementID, "");
									return edittinData;
								}
							}
						}

						// The chosen item ID goes straight to ReinitializeUnitNode. If that call
						// fails, no event is fired.
						if(false == EntityAccessor.ReinitializeUnitNode(m_EntityAccessor.ConnectElementID, ComboInfo[iIndex].dwItemID))
						{
							return edittinData;
						}
						//メインフレームの二重配置確認オプションが有効になる、
						//基本設定情報を個別設定した場合に更新対象ユニット（自ユニット以外）の二重配置確認オプションに
						//基本設定情報の個別設定完了通知を送る
						m_EventTransferInstance.FireEvent<EventParam>
										(m_EntityAccessor.ConnectElementID, EventType.CreateMainGridByAnotherSetBasicSetting, default(EventParam));

						return edittinData;
					}
					else if( ParameterChannelItemInfoComboUInt.HSCounterSpecMethod == NodeID )
					{
						// The counter spec choice is confirmed first. Unlike the ordinary path it
						// also becomes the new default, so RestoreDefaultValue does not undo it.
						GetMsgNG = false;
						string szDesktopNotice = StringResource.Instance.GetString(GXW3StringID.StringRcGUIDesktop);
						szString = StringResource.Instance.GetString( GXW3StringID.HighSpeedCounterSpexMethodChange );
						if( DialogResult.No == MessageBox.Show(szString, szDesktopNotice
											, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation
											, MessageBoxDefaultButton.Button2) )
						{
							GetMsgNG = true;
							return edittinData;
						}

						m_dwEditValue = ComboInfo[iIndex].dwItemID;
						Modified = true;
						//バックアップエンティティのデータを変更
						NotifyChange(ComboInfo[iIndex].dwItemID);
						NotifyChangeForHighSpeedIO(ComboInfo[iIndex].dwItemID, true, false);

						// Besides the node notification, HSCounterItemID is sent the new ID. A
						// function-specific event then follows: ID 0 sends HSLongCounterFunID with
						// HSIORefreshOutputInputAddCount, and any other ID sends HSCounterFunID
						// with HSIORefreshOutputInput.
						m_EventTransferInstance.FireEvent<uint> (m_EntityAccessor.ConnectElementID, ParameterChannelItemInfoComboUInt.HSCounterItemID, EventType.HighSpeedIONotifyChange, ComboInfo[iIndex].dwItemID);

						if( 0 == ComboInfo[iIndex].dwItemID) 
						{
							m_EventTransferInstance.FireEvent<ushort>(
                                m_EntityAccessor.ConnectElementID, 
                                Convert.ToUInt32( FunctionID.HSLongCounterFunID ), 
                                EventType.HighSpeedIONotifyChangeWithFunctionID,
								(ushort)HardwareSetting.AutoRefreshInputMode.HSIORefreshOutputInputAddCount);
						}
						else
						{
							m_EventTransferInstance.FireEvent<ushort>(
                                m_EntityAccessor.ConnectElementID, 
                                Convert.ToUInt32( FunctionID.HSCounterFunID ), 
                                EventType.HighSpeedIONotifyChangeWithFunctionID,
								(ushort)HardwareSetting.AutoRefreshInputMode.HSIORefreshOutputInput);
						}

						// Both the numeric default and its string form are updated, so the default
						// parsed by a later InitializeItem matches the one IsDefaultValue
						// compares.
						m_dwDefaultValue = ComboInfo[iIndex].dwItemID;
						DefaultValue = Convert.ToString( ComboInfo[iIndex].dwItemID );

						return edittinData;
					}
					else
					{
						//熱電対タイプ変更時の確認ダイアログ表示判定
						for (uint ui32Loop = 0; PTAdpCHCount > ui32Loop; ui32Loop++)
						{
							// Channels 1 to 4 of both node ranges ask for confirmation, that is
							// NIDs 23427 to 23430 and 23609 to 23612. A No answer abandons the
							// change; otherwise the loop stops at the first match.
							if ((PTAdpTempTypeCH1 + ui32Loop == NodeID) || (NID_TC_ADP_ThermocoupleType_Set_CH1 + ui32Loop == NodeID))
							{
								string szDesktopNotice = StringResource.Instance.GetString(GXW3StringID.StringRcGUIDesktop);
								szString = StringResource.Instance.GetString(GXW3StringID.StringMessageboxPTAdpChannelType);
								if (DialogResult.No == MessageBox.Show(szString, szDesktopNotice
													, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation
													, MessageBoxDefaultButton.Button2))
								{
									return edittinData;
								}
								break;
							}
						}
						
						//変更を更新
						
						int iBeforeIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
						{
							return m_dwEditValue == stComboInfo.dwItemID;
						});
						
						// A current value that is not in the list falls back to the first entry's
						// name as the before string.
						if(0 > iBeforeIndex)
						{
							iBeforeIndex = 0;
						}
						
						// This search always finds at least iIndex. It returns the first entry
						// with that ID, so when IDs repeat the after string can differ from the
						// selected name.
						int iAfterIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
						{
							return ComboInfo[iIndex].dwItemID == stComboInfo.dwItemID;
						});
						
						if(0 > iAfterIndex)
						{
							iAfterIndex = 0;
						}
						
						edittinData.Col = DispCol;
						edittinData.Row = DispRow;
						edittinData.BeforeString = ComboInfo[iBeforeIndex].szItemName;
						edittinData.AfterString = ComboInfo[iAfterIndex].szItemName;
						// The edit value changes only in memory here; RegistEditValue must be
						// called to write it to the entity.
						m_dwEditValue = ComboInfo[iIndex].dwItemID;
						Modified = true;
						
						//バックアップエンティティを変更
						NotifyChange(ComboInfo[iIndex].dwItemID);
						
						// High-speed IO listeners are asked to update the grid, with the cancel
						// flag off.
						NotifyChangeForHighSpeedIO(ComboInfo[iIndex].dwItemID, true, false);
					}
				}
			}
			return edittinData;
		}

		/// <summary>
		/// 現在の値を取得します。
		/// </summary>
		/// <param name="dwSelectID">値参照場所へのポインタ</param>
		public override void GetValueSelectID(ref uint dwSelectID)
		{
			dwSelectID = m_dwEditValue;
		}

		/// <summary>
		/// 編集値を設定します。
		/// </summary>
		/// <param name="dwEditValue">編集値</param>
		public void SetValueSelectID(uint dwEditValue)
		{
			// Sets the edit value without notifications, without Modified and without an entity
			// write.
			m_dwEditValue = dwEditValue;
		}

		/// <summary>
		/// デフォルト値を設定します。
		/// </summary>
		/// <param name="dwDefaultValue">デフォルト値</param>
		public void SetDefaultValue(uint dwDefaultValue)
		{
			// The string default in the window info is kept in step with the numeric one.
			m_dwDefaultValue = dwDefaultValue;
            m_stWndStructInfo.szDefaultValue = dwDefaultValue.ToString();
		}

		/// <summary>
		/// 編集値を登録します。
		/// </summary>
		/// <returns>登録の成否</returns>
		public override bool RegistEditValue()
		{
			// SysError is always replaced, since one of the two writes always runs.
			uint dwRet = ParamErr.SysError;

			// Uses the same FXV-or-scalar choice as InitializeItem, so the value goes back to
			// where it was read.
			if(0 < ValueIndex)
			{
				//FXV
				dwRet = m_EntityAccessor.SetEditingValue_UIntegerListFXV(NodeID, ValueIndex, ref m_dwEditValue);
			}
			else
			{
				//スカラ
				dwRet = m_EntityAccessor.SetEditingValue_UInteger(NodeID, ref m_dwEditValue);
			}

			if(EntityLightReturnCode.ELR_NoError != dwRet)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 指定した値を編集値に登録します。
		/// </summary>
		/// <param name="szEditValue">編集値</param>
		/// <returns>登録の成否</returns>
		public override bool RegistEditValue(string szEditValue)
		{
			// Looks the name up and writes its ID straight to the entity. m_dwEditValue and
			// Modified are left unchanged, and an unknown name returns false without writing.
			int iIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
			{
				return szEditValue == stComboInfo.szItemName;
			});

			if(0 > iIndex)
			{
				return false;
			}

			uint dwEditValue = ComboInfo[iIndex].dwItemID;

			uint dwRet = ParamErr.SysError;

			if(0 < ValueIndex)
			{
				//FXV
				dwRet = m_EntityAccessor.SetEditingValue_UIntegerListFXV(NodeID, ValueIndex, ref dwEditValue);
			}
			else
			{
				//スカラ
				dwRet = m_EntityAccessor.SetEditingValue_UInteger(NodeID, ref dwEditValue);
			}

			if(EntityLightReturnCode.ELR_NoError != dwRet)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// デフォルト値を反映させます。
		/// </summary>
		/// <returns>編集情報</returns>
		public override EdittingData RestoreDefaultValue()
		{
			// Modified is set before the two lookups. If either the current value or the default
			// is not in the list, the flag stays true while the value and the result stay
			// unchanged.
			EdittingData edittingData = new EdittingData();

			//現時点での編集値
			if(m_dwEditValue != m_dwDefaultValue)
			{
				//編集済みフラグをオン
				Modified = true;

				//デフォルト値が基の値になるように
				int iBeforeIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
				{
					return m_dwEditValue == stComboInfo.dwItemID;
				});

				if(0 > iBeforeIndex)
				{
					return edittingData;
				}

				int iAfterIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
				{
					return m_dwDefaultValue == stComboInfo.dwItemID;
				});

				if(0 > iAfterIndex)
				{
					return edittingData;
				}

				edittingData.Col = DispCol;
				edittingData.Row = DispRow;
				edittingData.BeforeString = ComboInfo[iBeforeIndex].szItemName;
				edittingData.AfterString = ComboInfo[iAfterIndex].szItemName;
				m_dwEditValue = m_dwDefaultValue;

				//バックアップエンティティを変更
				NotifyChange(ComboInfo[iAfterIndex].dwItemID);

				// Unlike SetValueString, this passes the cancel flag as true along with the grid
				// update.
				NotifyChangeForHighSpeedIO(ComboInfo[iAfterIndex].dwItemID, true, true);
			}
			return edittingData;
		}

		/// <summary>
		/// 現在の値がデフォルト値か調べます。
		/// </summary>
		/// <returns>デフォルト値だったらtrue / デフォルト値でなかった場合はfalse</returns>
		public override bool IsDefaultValue()
		{
			return m_dwEditValue == m_dwDefaultValue;
		}

		/// <summary>
		/// 指定した文字列の値を持つコンボボックスのインデックスを取得します。
		/// </summary>
		/// <param name="szString">文字列型への参照</param>
		/// <param name="szReviceString">変換できた場合に補正された文字列を格納する変数へのポインタ</param>
		/// <param name="bMessage">文字列指定が不正な場合にメッセージを表示する</param>
		/// <returns>0: 正常終了<br/>
		///			1: コンボボックス情報に存在しない</returns>
		public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
		{
			uint iReturn = 0;
			string szParseString = szString;

			// The name must match exactly, including case. A miss returns 1 and leaves
			// szReviceString as the caller set it; a hit returns 0 with the list's spelling.
			int iIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
			{
				return szParseString == stComboInfo.szItemName;
			});

			if(0 > iIndex)
			{
				iReturn = 1;
			}
			else
			{
				szReviceString = ComboInfo[iIndex].szItemName;
			}

			return iReturn;
		}
		
		/// <summary>
		/// クリップボード貼り付け用の文字列を返却する
		/// </summary>
		/// <returns>変換した文字列</returns>
		public override string GetClipString()
		{
			// Starts empty, so an edit value with no combo name gives an empty clipboard string.
			string	sszClipString = "";
			GetValueString(ref sszClipString);
			return sszClipString;
		}

		/// <summary>
		/// 置き換え前の値に戻す為に保存した内容を作成する(UShort)
		/// </summary>
		/// <param name="dwEditValue">保管内容</param>
		public override void SetEditValueUInt(uint dwEditValue)
		{
			// Paired with GetEditValueUInt to save and restore the raw ID around a replace. It
			// bypasses notifications and Modified.
			m_dwEditValue = dwEditValue;
		}

		/// <summary>
		/// 置き換え前の値に戻す為に保存する内容を取得する(UShort)
		/// </summary>
		/// <returns>置き換え前の値</returns>
		public override uint GetEditValueUInt()
		{
			return m_dwEditValue;
		}

		/// <summary>
		/// ハイスピードIO判定関連XMLに記載されたデバイスを編集時に
		/// バッファに保持しているデバイスが変更になった場合に編集時の値を設定する。
		/// </summary>
		/// <param name="bGridUpdateFlg">
		/// ハイスピードIO判定関連XMLに記載されたデバイスを編集時に
		/// 物理GridのセルをUpdateを行うかどうかのフラグ</param>
		/// <param name="bCancel">   キャンセルをおこなったときのフラグ</param>
		public override void SetNotifyChangeForHighSpeedIO(bool bGridUpdateFlg, bool bCancel)
		{
			// Sends the current edit value again and lets the caller choose the grid update and
			// cancel flags.
			NotifyChangeForHighSpeedIO(m_dwEditValue, bGridUpdateFlg, bCancel);
		}

		/// <summary>
		/// 入力応答時間NIDを更新する
		/// </summary>
		/// <param name="llInputAnswerTimeElementID">入力応答時間のElementID</param>
		/// <param name="dwInputAnswerTimeNID">個々の入力応答時間NID</param>
		/// <returns>処理結果</returns>
		public override bool UpdateInputAnswerTime(ulong llInputAnswerTimeElementID, uint dwInputAnswerTimeNID)
		{

			// A fresh accessor is connected to the given element using this item's ElementName, so
			// m_EntityAccessor stays connected to its own element.
			EntityAccessor cAccessor = new EntityAccessor();

			// ElementIDの接続
			if (false == cAccessor.ConnectEntity(llInputAnswerTimeElementID, ElementName))
			{
				return false;
			}
			// 入力応答時間NIDの更新
			uint dwRet = cAccessor.GetEditingValue_UInteger(dwInputAnswerTimeNID, ref m_dwEditValue);
			if (dwRet != EntityLightReturnCode.ELR_NoError)
			{
				return false;
			}

			return true;
		}

		#endregion


		#region private関数

		/// <summary>
		/// 二重配置確認オプションのインスタンスを作成して
		/// 二重配置確認オプションの未配置のコンボ内容を
		/// ComboInfoリストに追加します
		/// </summary>
		private void AddPositionInterpolationItemInfo()
		{
			ST_PARAM_WNDINFO_COMBO inveronrel;
			inveronrel.dwItemID = CONTROL_WAY_EDIT_VALUE_INTEROPER_REL;
			inveronrel.szItemName = StringResource.Instance.GetString(GXW3StringID.StringComboInteroperRel);

			ST_PARAM_WNDINFO_COMBO inveronabs;
			inveronabs.dwItemID = CONTROL_WAY_EDIT_VALUE_INTEROPER_ABS;
			inveronabs.szItemName = StringResource.Instance.GetString(GXW3StringID.StringComboInteroperAbs);
			// Each entry is added only when not already present, so calling this on every
			// initialization does not grow the list.
			if(!this.ComboInfo.Contains(inveronrel)) {
				this.ComboInfo.Add(inveronrel);
			}
			if(!this.ComboInfo.Contains(inveronabs)) {
				this.ComboInfo.Add(inveronabs);
			}
		}

        /// <summary>
        /// MainGrid上でのコンボボックス選択変更時に呼ばれる
        /// 該当するノードIDとアイテムIDにでデータ変更通知を可能な関数にまとめ通知を行う
        /// </summary>
        /// <param name="dwValue">コンボボックスの選択肢変更後のアイテムＩＤ</param>
        private void NotifyChange(uint dwValue)
        {
            //	EventTransferInstance.IsRegistNode > MEXEntityを通してシステム情報から指定アイテムが通知先として登録されている数をチェックします
            //	IsRegistNodeはバイナリを引いてみないと誰が監視しているのか現状わからないため
            //	処理重が多くなる恐れがあるのでパフォーマンス劣化が起こるようだったら見直しが必要
            if (m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, NodeID))
            {
                // The payload is built only when some listener is registered for this element and
                // node.
                ParamEventArgs data = m_EntityAccessor.CreateIntParamData_UInteger(dwValue);
                m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, data);
            }
        }

        /// <summary>
        /// ハイスピードIO場合に
        /// ハイスピードIO判定関連XMLに記載されたデバイスを編集時に
        /// バッファに保持しているデバイスと異なる場合に通知処理を行う。
        /// ElementIDが同じで、NodeID、ValueIndexが同じ時にイベントを実行。
        /// もしくは、NodeID、ValueIndexが同じときにイベントを実行
        /// </summary>
        /// <param name="dwValue">    ValueIndexから取得したバッファ内に保持している値</param>
        /// <param name="bGridUpdateFlg">
        /// ハイスピードIO判定関連XMLに記載されたデバイスを編集時に
        /// MainGridを更新するかどうかのフラグ</param>
        /// <param name="bCancel">   キャンセルをおこなったときのフラグ</param>
		private void NotifyChangeForHighSpeedIO(uint dwValue, bool bGridUpdateFlg, bool bCancel)
        {
            //	上記のIsRegistNodeと同様の懸念あり
            if (UnitKind.Contains("HighSpeedIO") == false)
            {
                // Units whose kind lacks HighSpeedIO never send IO-check notifications.
                return;
            }
            if (m_EventTransferInstance.IsRegistNodeForIOCheck(m_EntityAccessor.ConnectElementID, NodeID))
            {
                ParamEventArgs data = m_EntityAccessor.CreateIntParamData_UInteger(dwValue);
                // Receivers get the node in dwParam1, ValueIndex in iParam1, the grid-update
                // request as 1 or 0 in dwParam2 and a unit code in dwParam3.
                data.dwParam1 = NodeID;
                data.iParam1 = (int)ValueIndex;
                if (true == bGridUpdateFlg)
                {
                    //グリッドを更新
                    data.dwParam2 = 1;
                }
                else
                {
                    //グリッドを未更新
                    data.dwParam2 = 0;
                }
                // Unit codes 1 to 5 follow the five listed kinds in order. Any other kind leaves
                // dwParam3 as CreateIntParamData_UInteger set it.
                if ("HighSpeedIO11001".Equals(UnitKind))
                {
                    data.dwParam3 = 1;
                }
                else if ("HighSpeedIO12001".Equals(UnitKind))
                {
                    data.dwParam3 = 2;
                }
                else if ("HighSpeedIO13001".Equals(UnitKind))
                {
                    data.dwParam3 = 3;
                }
                else if ("HighSpeedIO21001".Equals(UnitKind))
                {
                    data.dwParam3 = 4;
                }
                else if ("HighSpeedIO22001".Equals(UnitKind))
                {
                    data.dwParam3 = 5;
                }
                m_EventTransferInstance.FireNotifyForIOCheck(m_EntityAccessor.ConnectElementID, NodeID, data);
            }
        }
        #endregion
    }
}
