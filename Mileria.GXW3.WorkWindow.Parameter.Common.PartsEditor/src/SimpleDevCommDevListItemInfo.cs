using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// 納入機器リストのリストアイテム情報を管理するクラス
	/// Class managing information in list of incorporated device list
	/// </summary>
	internal class SimpleDevCommDevListItemInfo
	{
		/// <summary>表示行 / Display row</summary>
		private int m_iDispRow;

		/// <summary>編集情報 / Edit information</summary>
		private string[] m_szEditValue;

        /// <summary>重複フラグ / Duplicate flag</summary>
        private bool m_bIsduplicate;

		/// <summary>
		/// コンストラクタ
		/// Constructor
		/// </summary>
		public SimpleDevCommDevListItemInfo():base()
		{
			// One slot per column, indexed by DeviceListCol values; any column index must stay
			// below MELSEC_DEVICELIST_COLMAX or the lookups below throw.
			this.m_szEditValue = new string[ParameterConstant.MELSEC_DEVICELIST_COLMAX];

			for( int i = 0; i < ParameterConstant.MELSEC_DEVICELIST_COLMAX; i++ )
			{
				// Every cell starts empty rather than null, so a column the row never fills reads
				// as empty text and counts as read-only.
				this.m_szEditValue[i] = string.Empty;
			}
		}

		/// <summary>
		/// 表示行プロパティ
		/// Display row property
		/// </summary>
		/// <value>DispRow</value>
		/// <returns>表示行 / Display row</returns>
		public int DispRow
		{
			get
			{
				return this.m_iDispRow;
			}
			set
			{
				this.m_iDispRow = value;
			}
		}


        /// <summary>
        /// 納入機器リスト用データの初期化
        /// Initializing device list data in device list screen
        /// </summary>
        /// <param name="stExternalDevSetting">納入機器リスト情報/Incorporated device list</param>
        /// <returns>処理結果/result of processing</returns>
        public bool InitializeItem(ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDevSetting)
        {
            // This overload copies nothing, so every cell stays empty and the whole row stays
            // read-only.
            return true;
        }
		/// <summary>
		/// 所定のカラムに対する編集用文字列値の取得
		/// Get string values for edit for specified column
		/// </summary>
		/// <param name="szString">対象とするカラムへの編集用文字列値 / String value for editing to the target column</param>
		/// <param name="iCol">対象とするカラム / Target Column</param>
		public void GetValueString( ref string szString , int iCol )
		{
			// The caller's string is replaced, not appended to; an iCol out of range throws before
			// it is touched.
			szString = this.m_szEditValue[iCol];
		}

		/// <summary>
		/// クリップボードに格納するための文字列値の取得
		/// Get string to save in clipboard
		/// </summary>
		/// <param name="iCol">対象とするカラム / Target Column</param>
		/// <returns>対象とするカラムへの編集用文字列値 / String value for editing to the target column</returns>
		public string GetClipString( int iCol )
		{
			return this.m_szEditValue[iCol];
		}

        /// <summary>
        /// 編集対象の重複フラグを取得
        /// Get the editing duplicate flag
        /// </summary>
        /// <param name="iCol">対象とするカラム / Target Column</param>
        /// <returns>編集対象の重複フラグ / Editing duplicate flag</returns>
        public bool GetDuplicateFlg(int iCol)
        {
            // The flag belongs to the whole row, so every column gets the same answer and iCol is
            // not used.
            return this.m_bIsduplicate;
        }

		/// <summary>
		/// 対象カラムが読み取り専用かどうかの取得
		/// Get whether the target column is read-only
		/// </summary>
		/// <param name="iCol">対象とするカラム / Target Column</param>
		/// <returns>読み取り専用ならtrue / True if read-only</returns>
		public bool IsReadOnlyCol( int iCol )
		{
			bool bReadOnly = false;
			// A cell is editable only when it holds text; empty cells, such as an element number
			// of zero, stay read-only.
			if( string.IsNullOrEmpty( this.m_szEditValue[iCol] ) )
			{
				bReadOnly = true;
			}
			return bReadOnly;
		}

		/// <summary>
		/// 納入機器リスト用データの初期化
		/// Initializing device list data in device list screen
		/// </summary>
		/// <param name="stDevList">納入機器リスト情報 / Incorporated device list</param>
		/// <returns>処理結果 / Result of processing</returns>
		public bool InitializeItem(ST_PARAM_WNDINFO_SETTING_DEVICELIST stDevList)
		{
			// Each field goes into the column its DeviceListCol value names, so reordering that
			// enum moves the data with it.
			this.m_szEditValue[ (int)DeviceListCol.DeviceName ] = stDevList.szDevName;															//デバイス
			this.m_szEditValue[ (int)DeviceListCol.Categorize ] = stDevList.szClassify;															//分類
			this.m_szEditValue[ (int)DeviceListCol.TargetPort ] = stDevList.dwPort.ToString();							//ポート
			this.m_szEditValue[ (int)DeviceListCol.SettingNo ] = stDevList.dwSettingNo.ToString();						//情報No
			this.m_szEditValue[ (int)DeviceListCol.ProtocolNo ] = stDevList.dwProtocolNo.ToString();					//プロトコルNo
			this.m_szEditValue[ (int)DeviceListCol.ProtocolName ] = stDevList.szProtocolName;												//プロトコル名
			this.m_szEditValue[ (int)DeviceListCol.PacketNo ] = stDevList.szPacketNo;																//パケットNo
			this.m_szEditValue[ (int)DeviceListCol.PacketName ] = stDevList.szPacketName;													//パケット名
			// An element number of zero leaves its cell empty, so it shows blank and is read-only
			// instead of showing "0".
			if( stDevList.iElementNo != 0 )
			{
				this.m_szEditValue[ (int)DeviceListCol.ElementNo ] = stDevList.iElementNo.ToString();				//要素No
			}
			this.m_szEditValue[ (int)DeviceListCol.ElementName ] = stDevList.szElementName;										//要素名

            // Taken from the source row so GetDuplicateFlg can report it for any column.
            this.m_bIsduplicate = stDevList.bIsduplicate;

			return true;
		}
		
		/// <summary>
		/// 対象となるカラムの説明文を取得
		/// Get description of target column
		/// </summary>
		/// <param name="iCol">対象とするカラム / Target Column</param>
		/// <returns>カラムの説明 / Column description</returns>
		public string GetDescription( int iCol )
		{
			string szString = string.Empty;
			// Columns outside DeviceListCol fall through to the empty string, so callers get no
			// description rather than an error.
			switch( iCol )
			{
				//デバイス
				case (int)DeviceListCol.DeviceName:
					szString = StringResource.Instance.GetString( GXW3StringID.IDS_DEVICELIST_DEVICE );	//デバイス
					break;
					//分類
				case (int)DeviceListCol.Categorize:
					szString = StringResource.Instance.GetString( GXW3StringID.IDS_PARAD_CAPTION_NUCLASS );	//分類
					break;
					//ポート
				case (int)DeviceListCol.TargetPort:
					szString = StringResource.Instance.GetString( GXW3StringID.IDS_PARAD_CAPTION_SLT );	//ポート
					break;
					//情報No
				case (int)DeviceListCol.SettingNo:
					szString = StringResource.Instance.GetString( GXW3StringID.IDS_PARAD_CAPTION_NUINFOSETNO );	//情報No
					break;
					//プロトコルNo
				case (int)DeviceListCol.ProtocolNo:
					szString = StringResource.Instance.GetString( GXW3StringID.IDS_PARAD_CAPTION_NUPROTCOLSETNO );	//プロトコルNo
					break;
					//プロトコル名
				case (int)DeviceListCol.ProtocolName:
					szString = StringResource.Instance.GetString( GXW3StringID.IDS_PARAD_CAPTION_NUPROTOCLNM );	//プロトコル名
					break;
					//パケットNo
				case (int)DeviceListCol.PacketNo:
					szString = StringResource.Instance.GetString( GXW3StringID.IDS_PARAD_CAPTION_NUPACKETSETNO );	//パケットNo
					break;
					//パケット名
				case (int)DeviceListCol.PacketName:
					szString = StringResource.Instance.GetString( GXW3StringID.IDS_PARAD_CAPTION_NUPACKETNM );	//パケット名
					break;
					//要素No
				case (int)DeviceListCol.ElementNo:
					szString = StringResource.Instance.GetString( GXW3StringID.IDS_PARAD_CAPTION_NUELEMENTSETNO );	//要素No
					break;
					//要素名
				case (int)DeviceListCol.ElementName:
					szString = StringResource.Instance.GetString( GXW3StringID.IDS_PARAD_CAPTION_NUELEMENTNM );	//要素名
					break;
				default:
					break;
			}

			return szString;
		}

	}
}
