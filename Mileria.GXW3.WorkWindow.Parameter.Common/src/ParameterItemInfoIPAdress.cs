/*
 * Holds an IP address parameter as a decimal dotted string, reading it from the entity as a uint
 * in InitializeItem and writing it back as a uint in RegistValue. Text is shown and entered in the
 * base held in m_IPAddrBaseNum, while m_szEditValue stays in decimal. For the network editor type,
 * octets 3 and 4 always come from the local network and station numbers, which are read at start
 * and kept current through notifications 5004 and 5007, and the default is rebuilt to match. For
 * the redundant type, notification 6103 replaces the edit text. InitializeItem must run before
 * editing so that the default, these numbers and the notifications are in place.
 */
using System;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;


namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// IPAddressパラメータ項目
	/// </summary>
	public class ParameterItemInfoIPAdress : ParameterItemInfo
	{
		// ネットワーク範囲外としたいときの初期値。(最大値127)
		public const uint StationNo_0 = 125;

		/// <summary>
		/// デフォルト設定値
		/// </summary>
		private string m_szDefaultValue;
		
		/// <summary>
		/// プロジェクト編集中の設定値
		/// </summary>
		private string m_szEditValue;

		///<summary>
		///ローカルネットワーク番号（ネットワーク固定アドレス編集時使用）
		/// </summary>
		private uint m_dwNetworkNo;	// ローカルネットワーク番号（ネットワーク固定アドレス編集時使用）

		///<summary>
		///ローカルステーション番号（ネットワーク固定アドレス編集時使用）
		/// </summary>
		private uint m_dwStationNo;	// ローカルステーション番号（ネットワーク固定アドレス編集時使用）

		/// <summary>
		/// IPアドレス用の進数設定値。
		/// 10進数か16進数。
		/// </summary>
		private BaseNumber m_IPAddrBaseNum;

		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoIPAdress(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
			// The default stays empty until InitializeItem fills it through TryParse, or until
			// UpdateEditAndDefaultVal rebuilds it for the network type.
			m_szDefaultValue = "";
			m_dwNetworkNo = 0;
			m_dwStationNo = 0;
			// The edit value starts as IPAddressControl.EmptyIPAddress, not "", so GetValueString
			// and UpdateEditAndDefaultVal always have an address string to parse.
			m_szEditValue = IPAddressControl.EmptyIPAddress;
			// The base is decimal until SetIPAddrBaseNum changes it. It affects only display and
			// parsing of input; stored values stay decimal.
			m_IPAddrBaseNum = BaseNumber.Decimal;
		}

		#region オーバーライドメソッド。

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <returns>true:成功、false:失敗</returns>
		public override bool InitializeItem()
		{
			// Entityから読み出したデフォルト値文字列を処理して格納
			TryParse(DefaultValue, ref m_szDefaultValue);

			// 選択済み設定値の取得
			if (GetEntitySettingValue())
			{
				// 選択済み値をコンバートして設定
				uint uiEditValue = 0;
				// A non-zero result is a failure, and initialization stops before any notification
				// is registered.
				uint uiResult = m_EntityAccessor.GetEditingValue_UInteger(NodeID, ref uiEditValue);
				if (uiResult != 0)
				{
					return false;
				}
				// UIntegerからIPアドレス文字列に変換
				IPAddress EditIPAddress = new IPAddress(EditorType, uiEditValue);
				// Converts the stored uint into its decimal string form, which is the form every
				// internal comparison with m_szDefaultValue uses.
				m_szEditValue = EditIPAddress.ToString();
			}

			// ネットワーク番号と局番号の変更を通知を受取る設定する。
			if (IPAddress.TypeNetWork == EditorType) 
			{
				// ネットワーク番号の通知を受ける。
				m_EventTransferInstance.SetNotify(m_EntityAccessor.ConnectElementID, 5004, UpdateNetWorkNo); // ローカルネットワーク番号の変更があったら通知。
				// The same IDs 5004 and 5007 are read directly below, so the current numbers are
				// known without waiting for the first notification.
				m_EventTransferInstance.SetNotify(m_EntityAccessor.ConnectElementID, 5007, UpdateStationNo); // ローカルステーション番号の変更があったら通知。
				// 選択済み設定値の取得
				uint uiResult = m_EntityAccessor.GetEditingValue_UInteger(5004, ref m_dwNetworkNo);
				// The notifications stay registered even when this read fails and false is
				// returned.
				if (uiResult != 0)
				{
					return false;
				}

				// ステーション番号の取得
				uiResult = m_EntityAccessor.GetEditingValue_UInteger(5007, ref m_dwStationNo);
				// After a successful read, a station number of 0 becomes StationNo_0. For example,
				// a read of 0 gives octet 4 = 125, and a read of 3 stays 3.
				if (uiResult != 0)
				{
					return false;
				}
				// ローカルCPUユニットの番号が０の時はローカルCPU番号１２５を使う。
				m_dwStationNo = (m_dwStationNo == 0) ? StationNo_0 : m_dwStationNo;
				
				// ネットワーク番号と局番号をIPアドレスに埋め込む。
				UpdateEditAndDefaultVal(m_szEditValue);
			}
			
			// The redundant type gets no octet forcing. Its edit text is replaced wholesale by
			// UpdateOwnNodeIpAddress, and RestoreDefaultValue skips it.
			if(IPAddress.TypeRedundant == EditorType)
			{
				m_EventTransferInstance.SetNotify(m_EntityAccessor.ConnectElementID, 6103, UpdateOwnNodeIpAddress); // 自系ノードのIPアドレスが変更されたときは、IIIW側での表示のクリアなどのために変更を通知する。                    
			}

			// Reaching here means every entity read succeeded.
			return true;
		}

		#region IPアドレス設定用の文字列取得・設定
		/// <summary>
		/// 文字列取得
		/// </summary>
		/// <param name="">szEditValue 文字列格納用アドレス</param>
		/// <returns>なし</returns>
		public override void GetValueString(ref string szString)
		{
			// 原則10進数のまま。
			szString = IPAddress.Parse(m_szEditValue,BaseNumber.Decimal).ToString(m_IPAddrBaseNum);
		}

		/// <summary>
		/// 文字列変更
		/// </summary>
		/// <param name="">szString 現在文字列</param>
		/// <returns>EdittingData 編集戻り値</returns>
		public override EdittingData SetValueString(string szString)
		{
			// A new EdittingData with no Col/Row set is what callers receive when nothing changed.
			EdittingData ResultData = new EdittingData();

			// IPaddressの形式にする
			string szReviceString = szString;
			// The code TryParse returns is not checked. When it fails, szReviceString still holds
			// the raw input copied on the line above. On success it holds the text in the
			// m_IPAddrBaseNum base, with octets 3/4 forced for the network type.
			TryParse(szString, ref szReviceString);
			
			// 空でないようならIian形式をとる。更新の必要は進数にかかわらず。
			if (false == IPAddress.EmptyParse(szReviceString, 1))
			{
				// Reads the text in the display base and writes it with the parameterless
				// ToString, the form that GetValueString later parses as decimal. Strings that
				// EmptyParse treats as empty are kept as they are.
				szReviceString = IPAddress.Parse(szReviceString, m_IPAddrBaseNum).ToString();
			}
			        
            
			// Change is detected by string equality only. Notification and the Modified flag
			// happen only when the text differs.
			if (szReviceString != m_szEditValue)
			{
				ResultData.Col = DispCol;
				ResultData.Row = DispRow;
				ResultData.BeforeString = m_szEditValue;
				ResultData.AfterString = szReviceString;
				// 文字をEdit用変数にセットする
				m_szEditValue = szReviceString;
				// 修正フラグセット
				Modified = true;

				// 通知処理
				NotifyChange(m_szEditValue);
			}

			// Col, Row, BeforeString and AfterString are filled only when the value changed.
			return ResultData;
		}

		/// <summary>
		/// 文字列を設定値として登録する
		/// </summary>
		/// <returns>
		/// true:処理成功、false:処理失敗
		/// </returns>
		public override bool RegistEditValue()
		{
			// IPアドレス（文字列）を１０進数のWORD値にして登録するー＞IP用
			return RegistValue(m_szEditValue);
		}

		/// <summary>
		/// 文字列を設定値として登録する
		/// </summary>
		/// <param name="szEditValue">編集設定値</param>
		/// <returns>
		/// true:処理成功、false:処理失敗
		/// </returns>
		public override bool RegistEditValue(string szEditValue)
		{
			// IPアドレス（文字列）を指定進数のWORD値にして登録する
			return RegistValue(szEditValue, m_IPAddrBaseNum);
		}

		/// <summary>
		/// デフォルト値に戻す
		/// </summary>
		/// <returns>EdittingData 編集戻り値</returns>
		public override EdittingData RestoreDefaultValue()
		{
			// Nothing is changed, and an empty EdittingData is returned, when the value already
			// equals the decimal default or the editor type is redundant.
			EdittingData ResultData = new EdittingData();

			// 編集用変数にデフォルト設定値をセットする(比較は10進数のデフォルト値のまま。)
			if ((m_szEditValue != m_szDefaultValue) && (IPAddress.TypeRedundant != EditorType))
			{
				// 修正フラグセット
				Modified = true;
				// Before and after strings are both decimal text. NotifyChange then sends the new
				// default to registered listeners.
				ResultData.Col = DispCol;
				ResultData.Row = DispRow;
				ResultData.BeforeString = m_szEditValue;
				ResultData.AfterString = m_szDefaultValue;
				// 文字をEdit用変数にセット
				m_szEditValue = m_szDefaultValue;
				// 通知処理
				NotifyChange(m_szEditValue);
			}

			// The result carries the cell position only if the default was applied.
			return ResultData;
		}

		/// <summary>
		/// 現在値がデフォルト値か
		/// </summary>
		/// <returns>true:デフォルト値、false:デフォルト値ではない</returns>
		public override bool IsDefaultValue()
		{
			// Plain string comparison of two decimal strings. For the network type both were built
			// with the same octets 3/4, so the result depends on octets 1 and 2 matching
			// IPAddress.EmptyOctet.
			return (m_szEditValue == m_szDefaultValue);
		}

		/// <summary>
		/// 数値項目かどうか
		/// </summary>
		/// <returns></returns>
		public override bool IsNumericItem()
		{
			// The item is reported as numeric even though its value is an address string.
			return true;
		}

		/// <summary>
		/// 文字列かチェックする
		/// </summary>
		/// <param name="">szString 文字列</param>
		/// <param name="">szReviceString エラーになった場合の修正文字バッファ</param>
		/// <param name="">bMessage メッセージボックスを出す出さない</param>
		/// <returns>uint 返却値</returns>
		public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
		{
			// Return codes: 0 means accepted; 1 means empty input while the setting is not valid;
			// 2 means a bad octet, or an empty address while the setting is not valid. On any
			// error szReviceString is left untouched.
			uint uiRetrun = 0;

			// Empty input with a valid setting is revised to the empty address in the display
			// base. For the network type, octets 3/4 are filled first.
			if (string.IsNullOrEmpty(szString))
			{
				// 値が設定されていない場合の処理

				if (false == IsValidSetting())
				{
					// エラー値
					uiRetrun = 1;
				}
				else
				{
					// NETWORKの場合、IPアドレス上下1オクテットはユーザーは変更できない。
					IPAddress TempEmpty = IPAddress.Parse(IPAddressControl.EmptyIPAddress,m_IPAddrBaseNum);
					// For the network type, octets 3/4 are filled from the local network and
					// station numbers before formatting.
					if (IPAddress.TypeNetWork == EditorType)
					{
						// それ以外の値については10進数の値を設定
						TempEmpty.Octet3 = (int)m_dwNetworkNo;
						// Station 0 was already mapped to 125 by InitializeItem or
						// UpdateStationNo, so octet 4 is never 0 from here.
						TempEmpty.Octet4 = (int)m_dwStationNo;
					}
					// Formats the empty-address revision in the display base for both editor
					// types.
					szReviceString = TempEmpty.ToString(m_IPAddrBaseNum);
				}
			}
			else
			{
				// 値が設定されている場合の処理
				IPAddress TempIP = IPAddress.Parse(szString,m_IPAddrBaseNum);
				// NETWORKの場合、IPアドレス上下1オクテットはユーザーは変更できない。
				if (IPAddress.TypeNetWork == EditorType)
				{
					// それ以外の値については10進数の値を設定
					TempIP.Octet3 = (int)m_dwNetworkNo;
					TempIP.Octet4 = (int)m_dwStationNo;
				}

				// IPアドレスが入力されているかチェック
				if (false == IPAddress.EmptyParse(szString, EditorType))
				{
					// アドレスの値チェック
					if (false == TempIP.CheckOctetValue())
					{
						// エラー値
						uiRetrun = 2;
					}
					else
					{
						// それ以外の値は正常な値として取扱う	
						szReviceString = TempIP.ToString(m_IPAddrBaseNum);
					}   
				}
				else
				{
					// IPアドレスが入力されていない場合
					// タイプにより処理を分ける
					if (false == IsValidSetting())
					{
						// エラー値
						uiRetrun = 2;
					}
					else
					{
						// With a valid setting, a network address that EmptyParse judges empty
						// still gets octets 3/4 filled.
						if (IPAddress.TypeNetWork == EditorType)
						{
							TempIP.Octet3 = (int)m_dwNetworkNo;
							TempIP.Octet4 = (int)m_dwStationNo;
							// Formatted in the display base, like the other accepted results.
							szReviceString = TempIP.ToString(m_IPAddrBaseNum);
						}
						else
						{
							// それ以外の値については10進数の値を設定
							szReviceString = IPAddressControl.EmptyIPAddress;
						}
					}
				}
			}
			// Callers that ignore this code, such as SetValueString, fall back on whatever
			// szReviceString already held.
			return uiRetrun;
		}

		/// <summary>
		/// クリップボード用文字列取得
		/// </summary>
		/// <returns>コピー値文字列</returns>
		public override string GetClipString()
		{
			// 正常なセル値かチェック
			if (false == ItemValid)
			{
				// 無効値設定に値があるならそれを返却
				if ("" != InvalidValue)
				{
					// A non-empty InvalidValue takes precedence only while ItemValid is false.
					return InvalidValue;
				}
			}
			// The clipboard gets the raw decimal edit text, not the base-converted display string.
			return m_szEditValue;
		}

		#endregion

		#endregion

		/// <summary>
		/// ネットワーク番号が通知された時に呼ばれる
		/// </summary>
		/// <param "args">通知に反応したイベントハンドラ</param>
        public void UpdateNetWorkNo(ParamEventArgs args)
        {
            // Any other parameter type leaves the network number unchanged, but the edit and
            // default values are still rebuilt.
            var No = args.IntParam as Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger;
            if (No != null) No.GetUInteger(ref m_dwNetworkNo);
            // Rewrites octets 3/4 of both edit and default values. Modified is not set and
            // NotifyChange is not called.
            UpdateEditAndDefaultVal(m_szEditValue);
        }

		/// <summary>
		/// 局番号が通知された時に呼ばれる
		/// </summary>
		/// <param "args">通知に反応したイベントハンドラ</param>
        public void UpdateStationNo(ParamEventArgs args)
        {
            // Same handling as UpdateNetWorkNo, except that a station number of 0 is mapped to
            // StationNo_0.
            var No = args.IntParam as Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger;
            if (No != null)
            {
                // Overwrites the field in place through the ref argument.
                No.GetUInteger( ref m_dwStationNo );
                // ローカルCPUユニットの番号が０の時はローカルCPU番号１２５を使う。
                m_dwStationNo = (m_dwStationNo == 0) ? StationNo_0 : m_dwStationNo;
            }
            // The rebuild runs even when the argument was not a UInteger parameter.
            UpdateEditAndDefaultVal(m_szEditValue);
        }
				
        /// <summary>
        /// IPアドレスの数値表記のタイプ(進数)を指定する。
        /// 画面表示・取得に使用する。
        /// </summary>
        /// <param name="BaseNum">数値タイプ(10進数、16進数)。</param>
		public override void SetIPAddrBaseNum(BaseNumber BaseNum)
		{
			// 数値フォーマットを設定
			m_IPAddrBaseNum = BaseNum;
		}

		/// <summary>
		/// Returns the base last given to SetIPAddrBaseNum, which is decimal by default.
		/// </summary>
		public override BaseNumber GetIPAddrBaseNum()
		{
			return m_IPAddrBaseNum;
		}

		/// <summary>
		/// Handler registered only for the redundant editor type (ID 6103).
		/// </summary>
		public void UpdateOwnNodeIpAddress(ParamEventArgs args)
		{
            // Stays null if the parameter is not text, and in that case the edit value is left
            // unchanged.
            string clusterIpAddr = null;
            Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Text Addr = args.IntParam as Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Text;
            if (Addr != null)
            {
                // The text is stored as it is, without parsing, base conversion, a Modified flag
                // or a notification.
                Addr.GetText(ref clusterIpAddr);
                m_szEditValue = clusterIpAddr;
            }
		}

        #region プライベートメソッド

		/// <summary>
		///	文字列を設定値として登録する
		/// </summary>
		/// <param name="szValue">文字列</param>
		/// <returns></returns>
		private bool RegistValue(string szValue, BaseNumber BaseNum = BaseNumber.Decimal)
		{
			// 文字列検査
			if (string.IsNullOrEmpty(szValue) == true)
			{
				// 文字列無効値を登録
				return RegistSetting(false);
			}

			// ASCIIに変換して、設定値登録
			bool bIsInvalid = IPAddress.EmptyParse(szValue, EditorType);
			// An address that EmptyParse judges empty is written as 0 and registered as an invalid
			// setting. RegistEditValue() passes decimal because m_szEditValue is decimal;
			// RegistEditValue(string) passes the display base.
			uint uiValue = (bIsInvalid == true) ? 0 : IPAddress.ToValue(szValue, BaseNum);
			// UINTEGERにして編集設定値登録
			uint uiResult = m_EntityAccessor.SetEditingValue_UInteger(NodeID, ref uiValue );
			// A failed write returns false before the setting flag is touched.
			if (uiResult != 0)
			{
				return false;
			}
			
			// 設定値として登録
			if (false == RegistSetting(!bIsInvalid))
			{
				// The value is written before the valid/invalid flag is registered.
				return false;
			}

            // Both the value and the setting flag were stored.
            return true;
		}

		private void UpdateEditAndDefaultVal(string szEditValue)
		{
			// ローカルネットワーク番号とローカルステーション番号を設定。
			IPAddress EditIPAddress = IPAddress.Parse(szEditValue,BaseNumber.Decimal);
			// These octet numbers are set after parsing, so whatever octets 3/4 the argument held
			// are discarded.
			EditIPAddress.Octet3 = (int)m_dwNetworkNo;
			EditIPAddress.Octet4 = (int)m_dwStationNo;
			// The edit value is saved before octets 1 and 2 are cleared, so only the default loses
			// them.
			m_szEditValue = EditIPAddress.ToString(BaseNumber.Decimal);
			// The default keeps only the network and station octets.
			EditIPAddress.Octet1 = IPAddress.EmptyOctet;
			EditIPAddress.Octet2 = IPAddress.EmptyOctet;
			// This default is what IsDefaultValue and RestoreDefaultValue compare against.
			m_szDefaultValue = EditIPAddress.ToString(BaseNumber.Decimal);
		}

		/// <summary>
		/// 値変更通知
		/// </summary>
        /// <param name="szEditValue">編集値</param>
        private void NotifyChange( string szEditValue )
        {
			// 登録しているかチェック
			if (m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, NodeID))
            {
				// 受け渡し用のデータをエンティティから取得
				ParamEventArgs Args = m_EntityAccessor.CreateIntParamData_String(szEditValue);
				// イベント通知
				m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, Args);
			}
		}

        #endregion
	}
}
