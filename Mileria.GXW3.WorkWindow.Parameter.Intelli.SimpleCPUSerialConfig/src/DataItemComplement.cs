/*
 * Keeps a private copy of one row of column strings and keeps the linked columns consistent as
 * single columns are edited. SetData stores one column and then blanks or recomputes the columns
 * that depend on it. CheckValidity stores one column and then validates it through m_Attribute
 * helpers. Both methods first choose four device-info lists from m_Attribute according to the
 * category in column 1 and the unit kinds in columns 4 and 6. Columns 8–15 and 16–23 form two
 * device groups; each holds a transfer point count, a source type/start/end and a destination
 * type/start/end. NoneSetting and ExsistSetting report whether the row is blank or complete, with
 * the static IsDeviceSet and IsDeviceComplete helpers used for the two groups.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Mileria.GXW3.Resource.StringTable.Managed;//GXW3StringID

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
	/// <summary>
	/// データ項目補完クラス
	/// </summary>
	internal class DataItemComplement
	{
		/// <summary>
		/// 共通設定内容(ロジック参照の為)
		/// </summary>
		private DataItemAttribute	m_Attribute;
		/// <summary>
		/// 編集桁
		/// </summary>
		private string[]			m_szEditString;
		/// <summary>
		/// キー割付方式
		/// </summary>
		private ushort							m_wAssignMethod;

		#region "プロパティ"
		/// <summary>
		/// 設定データ無しの確認
		/// </summary>
		public bool							NoneSetting
		{
			// True only when every column this class edits (1–4, 6–11, 13–19 and 21–27) is null,
			// empty or whitespace; columns 0, 5, 12 and 20 take no part. The array must hold at
			// least 28 entries, or the read of index 27 throws. CheckValidity returns NoError at
			// once when this is true, so a fully blank row skips every column check.
			get
			{
				if( ( string.IsNullOrWhiteSpace( m_szEditString[1] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[2] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[3] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[4] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[6] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[7] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[8] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[9] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[10] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[11] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[13] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[14] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[15] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[16] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[17] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[18] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[19] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[21] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[22] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[23] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[24] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[25] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[26] ) )
					&&
					( string.IsNullOrWhiteSpace( m_szEditString[27] ) )
					)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		/// <summary>
		/// 設定データありの確認
		/// </summary>
		public bool							ExsistSetting
		{
			// Runs a fixed sequence of presence tests and returns false at the first one that
			// fails: category (1), speed (2), unit kinds (4, 6), terminal kind (7), the two device
			// groups, send count (24) and response wait (25). A partly filled row is false here
			// and also false for NoneSetting, so the two properties are not opposites of each
			// other.
			get
			{
				//通信区分
				if( string.IsNullOrWhiteSpace( m_szEditString[1] ) )
					return false;
				//通信速度
				if( string.IsNullOrWhiteSpace( m_szEditString[2] ) )
					return false;
				// Columns 3 and 26 are required only when the setting-type value of the speed in
				// column 2 is nonzero. This matches SetData case 2, which blanks both columns when
				// that value is 0, so a row with a type-0 speed and blank 3 and 26 can still pass.
				// A unit-kind value of 0 from either column 4 or column 6 rejects the row.
				if( this.m_Attribute.GetCommSettingTypeValue( m_szEditString[2] ) != 0
					&&
					string.IsNullOrWhiteSpace( m_szEditString[3] ) )
					return false;
				
				//通信ターゲットユニット形式
				if( this.m_Attribute.GetTargetUnitKindValue( m_szEditString[4] ) == 0
					||
					this.m_Attribute.GetTargetUnitKindValue( m_szEditString[6] ) == 0 )
					return false;

				//終了端子種別と終了端子
				if( string.IsNullOrWhiteSpace( m_szEditString[7] ) )//終了端子種別
					return false;

				//送信元 応答先
				//終了端子であるターゲット局と応答先局の設定チェック
				bool		sort_t = DataItemComplement.IsDeviceSet(
					m_szEditString[8]				//sort_t_dev_point
					,
					m_szEditString[9]				//sort_t_src_dev_type
					,
					m_szEditString[10]				//sort_t_src_dev_top
					,
					m_szEditString[11]				//sort_t_src_dev_last
					,
					m_szEditString[13]				//sort_t_dst_dev_type
					,
					m_szEditString[14]				//sort_t_dst_dev_top
					,
					m_szEditString[15]				//sort_t_dst_dev_last
					);
				//送信元 応答先
				//終了端子であるターゲット局と応答先ホスト局の設定チェック
				bool		sort_tt = DataItemComplement.IsDeviceSet(
					m_szEditString[16]				//sort_th_dev_point
					,
					m_szEditString[17]				//sort_t_src_dev_type
					,
					m_szEditString[18]				//sort_th_src_dev_top
					,
					m_szEditString[19]				//sort_th_src_dev_last
					,
					m_szEditString[21]				//sort_t_dst_dev_type
					,
					m_szEditString[22]				//sort_th_dst_dev_top
					,
					m_szEditString[23]				//sort_th_dst_dev_last
					);
				//どちらのデバイス設定もされていない
				if( ( ! sort_t ) && ( ! sort_tt ) )
					return false;
				// The test just above ensures that at least one group has some entry. Any group
				// that has an entry must then be filled in all seven of its fields. Example:
				// column 8 filled but column 15 blank makes sort_t true and IsDeviceComplete
				// false, so the row is rejected even when the 16–23 group is complete.
				if( sort_t && ( ! DataItemComplement.IsDeviceComplete(
					m_szEditString[8]				//sort_t_dev_point
					,
					m_szEditString[9]				//sort_t_src_dev_type
					,
					m_szEditString[10]				//sort_t_src_dev_top
					,
					m_szEditString[11]				//sort_t_src_dev_last
					,
					m_szEditString[13]				//sort_t_dst_dev_type
					,
					m_szEditString[14]				//sort_t_dst_dev_top
					,
					m_szEditString[15]				//sort_t_dst_dev_last
					) ) )
					//終了端子であるターゲット局と応答先局の設定不完全
					return false;
				// Same completeness test for the 16–23 group. A group with no entry at all is
				// skipped here, so a row may use just one of the two groups.
				if( sort_tt && ( ! DataItemComplement.IsDeviceComplete(
					m_szEditString[16]				//sort_th_dev_point
					,
					m_szEditString[17]				//sort_t_src_dev_type
					,
					m_szEditString[18]				//sort_th_src_dev_top
					,
					m_szEditString[19]				//sort_th_src_dev_last
					,
					m_szEditString[21]				//sort_t_dst_dev_type
					,
					m_szEditString[22]				//sort_th_dst_dev_top
					,
					m_szEditString[23]				//sort_th_dst_dev_last
					) ) )
					//終了端子であるターゲット局と応答先ホスト局の設定不完全
					return false;

				//送信回数デバイス
				if( string.IsNullOrWhiteSpace( m_szEditString[24] ) )
					//送信回数デバイスが未入力
					return false;

				//応答待ち時間
				if( string.IsNullOrWhiteSpace( m_szEditString[25] ) )
					//応答待ち時間が未入力
					return false;

				//応答待ち時間デバイス
				if( this.m_Attribute.GetCommSettingTypeValue( m_szEditString[2] ) != 0
					&&
					string.IsNullOrWhiteSpace( m_szEditString[26] ) )
					//応答待ち時間デバイスが未入力
					return false;

				// Reaching here means every required column is non-blank. Apart from the numeric
				// lookups on columns 2, 4 and 6, the contents themselves are not validated by this
				// property.
				return true;
			}
		}
		#endregion

		/// <summary>
		/// m_Attribute is kept as given and is consulted for every lookup, list selection and
		/// address calculation in this class.
		/// </summary>
		public DataItemComplement( DataItemAttribute Attribute, ushort wAssignMethod, string[] szEditString )
		{
			this.m_Attribute		= Attribute;
			// Value 1 takes the paths that the code's own comments call automatic assignment,
			// where the count is derived from start and end. Value 0 is tested explicitly in cases
			// 8 and 16. Any other value follows the non-1 paths.
			this.m_wAssignMethod	= wAssignMethod;
			// The incoming array is copied into a new array of the same length, so later edits
			// here do not change the caller's array. The class indexes up to 27, so a shorter
			// array makes NoneSetting and several SetData cases throw.
			this.m_szEditString		= new string[ szEditString.Length ];
			szEditString.CopyTo( m_szEditString, 0 );
		}

		/// <summary>
		/// 指定された補完データを返します
		/// </summary>
		/// <param name="iCol"></param>
		/// <returns></returns>
		public string		GetCompliteString( int iCol )
		{
			// Returns the current, possibly recomputed, text of column iCol. An index outside the
			// array throws. Columns 0, 5, 12 and 20 return whatever the constructor copied,
			// because nothing here writes them.
			return m_szEditString[ iCol ];
		}

		#region "作成・変更"
		/// <summary>
		/// データを編集
		/// </summary>
		/// <param name="szInputString">編集データ</param>
		/// <param name="iColType">桁位置</param>
		/// <param name="bCommTarUnitChange">どのデバイスも通信ターゲットユニット形式が変更されたときにデバイスをクリアするかどうか</param>
		public void	SetData(
			string	szInputString
			,
			int		iColType
			,
			bool	bCommTarUnitChange = true
			)
		{
			// All four lists start empty. lstsrc and lstdst serve the fields at 9–11 and 17–19,
			// and lsttsrc and lsttdst serve the fields at 13–15 and 21–23. If column 1 is neither
			// a read nor a write category, all four stay empty and are passed empty to the address
			// calculations below.
			List<ST_WNDINFO_DEVINFO>		lstsrc = new List<ST_WNDINFO_DEVINFO>();
			List<ST_WNDINFO_DEVINFO>		lstdst = new List<ST_WNDINFO_DEVINFO>();
			List<ST_WNDINFO_DEVINFO>		lsttsrc = new List<ST_WNDINFO_DEVINFO>();
			List<ST_WNDINFO_DEVINFO>		lsttdst = new List<ST_WNDINFO_DEVINFO>();

			//通信区分に応じて、通信対象局とホスト局の転送デバイス情報リストを選択する

			//ホスト局の転送するデバイスの情報リスト
			if( this.m_Attribute.IsReadPattern( m_szEditString[1] ) )
			{
				//通信区分が読み出しの場合

				//通信対象局のデバイスリスト
				UInt32	uTarUnitKind;

				// For a read category, the target-side bit and word lists come from the CommTarget
				// entry whose TargetUnitKind equals the value for column 4, and the host lists
				// fill the t-lists.
				uTarUnitKind = this.m_Attribute.GetTargetUnitKindValue( m_szEditString[4] );
				// The first matching entry wins because of the break. If no entry matches, lstsrc
				// and lstdst remain the empty lists created above.
				foreach( ST_WNDINFO_COMM_TARGET	iter in this.m_Attribute.WndInfo.CommTarget )
				{
					if( uTarUnitKind == iter.TargetUnitKind )
					{
						lstsrc = iter.TransBitDevice;
						lstdst = iter.TransWordDevice;
						break;
					}
				}

				//読み出し対象局自局のデバイスリスト
				lsttsrc = this.m_Attribute.WndInfo.HostTransBitDevice;
				lsttdst = this.m_Attribute.WndInfo.HostTransWordDevice;
			}
			else if( this.m_Attribute.IsWritePattern( m_szEditString[1] ) )
			{
				//通信区分が書込みの場合

				//書込対象局自局のデバイスリスト
				lstsrc = this.m_Attribute.WndInfo.HostTransBitDevice;
				// For a write category the roles swap: the host lists feed lstsrc and lstdst, and
				// the CommTarget entry matching column 6 feeds lsttsrc and lsttdst. The selection
				// reads the row before the switch, so an edit to column 1, 4 or 6 in this same
				// call does not change the lists used.
				lstdst = this.m_Attribute.WndInfo.HostTransWordDevice;

				//書込対象局へのデバイスリスト
				UInt32	uTarUnitKind;

				uTarUnitKind = this.m_Attribute.GetTargetUnitKindValue( m_szEditString[6] );
				foreach( ST_WNDINFO_COMM_TARGET	iter in this.m_Attribute.WndInfo.CommTarget )
				{
					if( uTarUnitKind == iter.TargetUnitKind )
					{
						lsttsrc = iter.TransBitDevice;
						lsttdst = iter.TransWordDevice;
						break;
					}
				}
			}

			// Each case stores the input in its column and then updates the columns that depend on
			// it. Columns 0, 5, 12, 15, 20 and 23 have no case, so they are left alone; 15 and 23
			// change only through recalculation or clearing in other cases.
			switch( iColType )
			{
				// Changing the category resets most of the row for that category. For a read or
				// write value: speed gets setting type 1 with time 100, the unit columns get their
				// labels, terminal kind gets the first PLCNoCombo item, and send count, wait and
				// wait device get 5000, 3 and 30. Both device groups and column 27 are blanked
				// whatever the category.
				case 1://通信区分
					#region "通信区分"
				{
					//通信区分
					m_szEditString[1] = szInputString;

					//通信速度
					if( this.m_Attribute.IsReadPattern( m_szEditString[1] ) ||
						this.m_Attribute.IsWritePattern( m_szEditString[1] )	)
					{
						// Setting type 1 with time 100 is the same pair that case 2 writes for
						// value 1, so both paths leave the row in the same state.
						m_szEditString[2] = this.m_Attribute.GetCommSettingTypeString( 1 );					//100kpsにしてください
						m_szEditString[3] = 100.ToString();
					}
					else if( string.IsNullOrWhiteSpace( m_szEditString[1] ) )
					{
						// A blank category and an unrecognized non-blank category are handled
						// alike here: speed and time are cleared.
						m_szEditString[2] = string.Empty;
						m_szEditString[3] = string.Empty;
					}
					else
					{
						m_szEditString[2] = string.Empty;
						m_szEditString[3] = string.Empty;
					}

					//通信ターゲットユニット形式
					if( this.m_Attribute.IsReadPattern( m_szEditString[1] ) )
					{
						//通信区分が読み出しの場合
						//ユニット
						m_szEditString[4] = StringRes.GetString( GXW3StringID.ID_ITEM_TGTUNIT );	//ターゲットユニット
						// For reading, column 4 gets the target-unit label and column 6 the output
						// label. The write branch swaps the two, which matches the list selection
						// reading column 4 for reads and column 6 for writes.
						string	szTmp = StringRes.GetString( GXW3StringID.ID_ITEM_UNITOUT );		//ユニットへ出力
						m_szEditString[6] = szTmp;													//ユニットへ
					}
					else if( this.m_Attribute.IsWritePattern( m_szEditString[1] ) )
					{
						//通信区分が書込みの場合
						//ユニット
						string	szTmp = StringRes.GetString( GXW3StringID.ID_ITEM_UNITOUT );		//ユニットへ出力
						m_szEditString[4] = szTmp;													//ユニットへ出力
						m_szEditString[6] = StringRes.GetString( GXW3StringID.ID_ITEM_TGTUNIT );	//対象ユニット
					}
					else if( string.IsNullOrWhiteSpace( m_szEditString[1] ) )
					{
						m_szEditString[4] = string.Empty;
						m_szEditString[6] = string.Empty;
					}
					else
					{
						m_szEditString[4] = string.Empty;
						m_szEditString[6] = string.Empty;
					}

					//終了端子種別
					if( this.m_Attribute.IsReadPattern( m_szEditString[1] ) ||
						this.m_Attribute.IsWritePattern( m_szEditString[1] )	)
					{
						// The default terminal kind is the first PLCNoCombo entry, so that
						// collection must have at least one item whenever a read or write category
						// is chosen.
						m_szEditString[7] = this.m_Attribute.WndInfo.PLCNoCombo[ 0 ].ItemName;	//終了局局番
					}
					else if( string.IsNullOrWhiteSpace( m_szEditString[1] ) )
					{
						m_szEditString[7] = string.Empty;
					}
					else
					{
						m_szEditString[7] = string.Empty;
					}
					//終了端子であるターゲット局
					m_szEditString[8] = string.Empty;
					// Both device groups are blanked unconditionally. Their address lists are
					// chosen from the category and unit kinds, which this edit replaces, so
					// earlier addresses are discarded.
					m_szEditString[9] = string.Empty;
					m_szEditString[10] = string.Empty;
					m_szEditString[11] = string.Empty;
					m_szEditString[13] = string.Empty;
					m_szEditString[14] = string.Empty;
					m_szEditString[15] = string.Empty;
					//終了端子であるターゲット局
					m_szEditString[16] = string.Empty;
					m_szEditString[17] = string.Empty;
					m_szEditString[18] = string.Empty;
					m_szEditString[19] = string.Empty;
					m_szEditString[21] = string.Empty;
					m_szEditString[22] = string.Empty;
					m_szEditString[23] = string.Empty;

					//送信回数デバイス
					if( this.m_Attribute.IsReadPattern( m_szEditString[1] ) ||
						this.m_Attribute.IsWritePattern( m_szEditString[1] )	)
					{
						//送信回数デバイス
						m_szEditString[24] = 5000.ToString();
						//応答待ち時間
						m_szEditString[25] = 3.ToString();
						//応答待ち時間デバイス
						m_szEditString[26] = 30.ToString();
					}
					else if( string.IsNullOrWhiteSpace( m_szEditString[1] ) )
					{
						// Only a blank category clears 24–26. An unrecognized non-blank category
						// leaves them as they were, unlike the columns above.
						m_szEditString[24] = string.Empty;
						m_szEditString[25] = string.Empty;
						m_szEditString[26] = string.Empty;
					}
					// Column 27 is cleared for every category value.
					m_szEditString[27] = string.Empty;
			
					break;
				}
				#endregion
				// Setting-type value 0 clears the time (3) and the wait device (26). Value 1 sets
				// 100 and 30, the same defaults case 1 uses. Any other value leaves both columns
				// unchanged.
				case 2://通信速度
					#region "通信速度"
				{
					//通信速度
					m_szEditString[2] = szInputString;

					if( 0 == this.m_Attribute.GetCommSettingTypeValue( m_szEditString[2] ) )
					{
						//通信速度
						//なしの場合

						//通信所要時間
						//応答待ち時間デバイス
						m_szEditString[3] = string.Empty;
						m_szEditString[26] = string.Empty;
					}
					else if( 1 == this.m_Attribute.GetCommSettingTypeValue( m_szEditString[2] ) )
					{
						//通信速度
						//100kpsの場合

						//通信所要時間
						//応答待ち時間デバイス
						m_szEditString[3] = 100.ToString();
						m_szEditString[26] = 30.ToString();
					}
					break;
				}
				#endregion
				// Time is a plain store with no dependent column. The same holds for cases 7, 24,
				// 25, 26 and 27 below.
				case 3://通信所要時間
				{
					//通信所要時間
					m_szEditString[3] = szInputString;
					break;
				}
				// Editing either unit column stores the new text and, unless bCommTarUnitChange is
				// false, resets the terminal kind to the first PLCNoCombo item and blanks both
				// device groups. With false, only the unit column changes and any entered device
				// addresses are kept.
				case 4://送信スレーブ局ユニット
				case 6://応答スレーブ局ユニット
					#region "送信スレーブ局ユニット or 応答スレーブ局ユニット"
				{
					//送信スレーブ局ユニット or 応答スレーブ局ユニット
					if( 4 == iColType )
						m_szEditString[4] = szInputString;
					else
						m_szEditString[6] = szInputString;

					//bCommTarUnitChangeはどのデバイスも通信ターゲットユニット形式が変更されたときにデバイスをクリアするかどうか
					if( bCommTarUnitChange )
					{
						//終了端子種別には局番の先頭の値が設定される
						//終了端子種別
						m_szEditString[7] = this.m_Attribute.WndInfo.PLCNoCombo[ 0 ].ItemName;	//終了局局番
						//終了端子であるターゲット局
						m_szEditString[8] = string.Empty;
						m_szEditString[9] = string.Empty;
						m_szEditString[10] = string.Empty;
						m_szEditString[11] = string.Empty;
						m_szEditString[13] = string.Empty;
						m_szEditString[14] = string.Empty;
						m_szEditString[15] = string.Empty;
						//終了端子であるターゲット局
						m_szEditString[16] = string.Empty;
						m_szEditString[17] = string.Empty;
						m_szEditString[18] = string.Empty;
						m_szEditString[19] = string.Empty;
						m_szEditString[21] = string.Empty;
						m_szEditString[22] = string.Empty;
						m_szEditString[23] = string.Empty;
					}

					break;
				}
				#endregion
				case 7://終了端子種別
					#region "終了端子種別"
				{
					//終了端子種別
					m_szEditString[7] = szInputString;
					break;
				}
				#endregion
				// The point count drives the end addresses in 11 and 15. With method 0, clearing
				// it clears both ends. With method 1, the ends are kept, because both
				// recalculations below need a non-blank count. When a start exists, each end is
				// blanked, CalcDeviceLastNo turns type + start + count into a number, and
				// ConvertToDeviceAddress formats that number for the type.
				case 8://終了端子であるターゲット局
					#region "終了端子であるターゲット局"
				{
					//終了端子であるターゲット局
					m_szEditString[8] = szInputString;
					if( string.IsNullOrWhiteSpace( m_szEditString[8] ) && ( m_wAssignMethod == 0 ) )
					{
						//転送点数を未入力にすると
						//送信元デバイスと応答先デバイスの末端がクリアされる
						m_szEditString[11] = string.Empty;
						m_szEditString[15] = string.Empty;
					}
					if( !string.IsNullOrWhiteSpace( m_szEditString[10] ) && !string.IsNullOrWhiteSpace( m_szEditString[8] ) )
					{
						//先頭デバイスと転送点数から末端デバイスを求める

						//8→通信対象局のデバイスリスト
						m_szEditString[11] = string.Empty;
						UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
							m_szEditString[9]
							,
							m_szEditString[10]
							,
							m_szEditString[8]
							,
							true				//送信
							,
							lstsrc				//8→通信対象局のデバイスリスト
							);
						m_szEditString[11] = this.m_Attribute.ConvertToDeviceAddress(
							m_szEditString[9]
							,
							(uint)uLastNo
							,
							lstsrc				//8→通信対象局のデバイスリスト
							);
					}
					// The destination end (15) is derived from the same count in column 8, but
					// with type 13, start 14 and lsttsrc, so both sides of the group span the same
					// number of points. The direction flag is true for both sides of this group.
					if( !string.IsNullOrWhiteSpace( m_szEditString[14] ) && !string.IsNullOrWhiteSpace( m_szEditString[8] ) )
					{
						//先頭デバイスと転送点数から末端デバイスを求める

						m_szEditString[15] = string.Empty;
						UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
							m_szEditString[13]
							,
							m_szEditString[14]
							,
							m_szEditString[8]
							,
							true				//送信
							,
							lsttsrc				//8→対象局側のビットデバイスリスト
							);
						m_szEditString[15] = this.m_Attribute.ConvertToDeviceAddress(
							m_szEditString[13]
							,
							(uint)uLastNo
							,
							lsttsrc				//8→対象局側のビットデバイスリスト
							);
					}
					break;
				}
				#endregion
				// A new source type makes its start and end (10, 11) meaningless, so both are
				// cleared. With method 1, the count (8) and the destination end (15) are cleared
				// too, since that method derives the count from start and end; otherwise the typed
				// count is kept.
				case 9://終了端子であるターゲット局送信デバイス種類
					#region "終了端子であるターゲット局送信デバイス種類"
				{
					//終了端子であるターゲット局送信デバイス種類
					m_szEditString[9] = szInputString;
					if( 1 == this.m_wAssignMethod )
					{
						//自動割付(PDでのみ)
						m_szEditString[8] = string.Empty;
					}
					//送信デバイス種類を変更したら
					//スタートデバイス、エンドデバイスを空にする
					m_szEditString[10] = string.Empty;
					m_szEditString[11] = string.Empty;
					if( 1 == this.m_wAssignMethod )
					{
						//自動割付(PDでのみ)
						m_szEditString[15] = string.Empty;
					}
					break;
				}
				#endregion
				// The typed start is first normalized by ConvertToDeviceAddress for the type in
				// column 9 and lstsrc, so every test below sees the converted text rather than the
				// raw input.
				case 10://終了端子であるターゲット局送信スタートデバイス
					#region "終了端子であるターゲット局送信スタートデバイス"
				{
					//終了端子であるターゲット局送信スタートデバイス
					m_szEditString[10] = this.m_Attribute.ConvertToDeviceAddress(
						m_szEditString[9]
						,
						szInputString
						,
						lstsrc				//8→通信対象局のデバイスリスト
						);
					// Method 1: a blank start clears the count and the destination end. When both
					// start and end are present, the count is recalculated from them by
					// CalcDevicePoint, and then 15 is recomputed from 14 and that new count.
					if( 1 == this.m_wAssignMethod )
					{
						//自動割付(PDでのみ)
						//スタートがクリアされたら転送点数と末端デバイスをクリアする
						if( string.IsNullOrWhiteSpace( m_szEditString[10] ) )
						{
							m_szEditString[8] = string.Empty;
							m_szEditString[15] = string.Empty;
						}
						if( !string.IsNullOrWhiteSpace( m_szEditString[10] ) && !string.IsNullOrWhiteSpace( m_szEditString[11] ) )
						{
							//スタートとエンドから転送点数を求める
							m_szEditString[8] = string.Empty;
							UInt64	uTmp = this.m_Attribute.CalcDevicePoint(
								m_szEditString[9]
								,
								m_szEditString[10]
								,
								m_szEditString[11]
								,
								true			//送信デバイス
								,
								lstsrc			//8→通信対象局のデバイスリスト
								);
							// The count is stored as the decimal text of the UInt64 result.
							// Example: a result of 16 gives "16" in column 8.
							m_szEditString[8] = uTmp.ToString();
						}
						// This runs after the count update, so 15 follows the count just computed.
						// If the start was cleared above, 8 is blank and 15 stays blank.
						if( !string.IsNullOrWhiteSpace( m_szEditString[14] ) && !string.IsNullOrWhiteSpace( m_szEditString[8] ) )
						{
							//転送点数から末端デバイスを求める
							m_szEditString[15] = string.Empty;
							UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
								m_szEditString[13]
								,
								m_szEditString[14]
								,
								m_szEditString[8]
								,
								true			//送信
								,
								lsttsrc			//8→対象局側のビットデバイスリスト
								);
							m_szEditString[15] = this.m_Attribute.ConvertToDeviceAddress(
								m_szEditString[13]
								,
								(uint)uLastNo
								,
								lsttsrc			//8→対象局側のビットデバイスリスト
								);
						}
					}
					else
					{
						//任意割付
						if( string.IsNullOrWhiteSpace( m_szEditString[10] ) )
						{
							//エンドデバイスをクリアする
							m_szEditString[11] = string.Empty;
						}
						else if( !string.IsNullOrWhiteSpace( m_szEditString[10] ) && !string.IsNullOrWhiteSpace( m_szEditString[8] ) )
						{
							//転送点数からエンドデバイスを求める
							m_szEditString[11] = string.Empty;
							// With any method other than 1, the count is the input and the end is
							// derived: a blank start clears 11; otherwise 11 is recomputed from
							// the start and the typed count. Column 15 is not touched on this
							// path.
							UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
								m_szEditString[9]
								,
								m_szEditString[10]
								,
								m_szEditString[8]
								,
								true			//送信
								,
								lstsrc			//8→通信対象局のデバイスリスト
								);
							m_szEditString[11] = this.m_Attribute.ConvertToDeviceAddress(
								m_szEditString[9]
								,
								(uint)uLastNo
								,
								lstsrc			//8→通信対象局のデバイスリスト
								);
						}
					}
					break;
				}
				#endregion
				// The end is normalized for the type in column 9. Only method 1 clears the count
				// and the destination end when the end is blank. For every method, start and end
				// together recompute the count, so typing an end replaces a typed count even under
				// method 0.
				case 11://終了端子であるターゲット局送信エンドデバイス
					#region "終了端子であるターゲット局送信エンドデバイス"
				{
					//終了端子であるターゲット局送信エンドデバイス
					m_szEditString[11] = this.m_Attribute.ConvertToDeviceAddress(
						m_szEditString[9]
						,
						szInputString
						,
						lstsrc				//8→通信対象局のデバイスリスト
						);
					if( string.IsNullOrWhiteSpace( m_szEditString[11] ) )
					{
						//自動割付(PDでのみ)で片側クリアされた場合
						if( 1 == this.m_wAssignMethod )
						{
							m_szEditString[8] = string.Empty;	//終了端子であるターゲット局（転送点数）
							m_szEditString[15] = string.Empty;	//終了端子であるターゲット局（応答先デバイス末尾）
						}
					}
					if( !string.IsNullOrWhiteSpace( m_szEditString[10] ) && !string.IsNullOrWhiteSpace( m_szEditString[11] ) )
					{
						//スタートとエンドから転送点数を求める
						m_szEditString[8] = string.Empty;
						UInt64	uTmp = this.m_Attribute.CalcDevicePoint(
							m_szEditString[9]
							,
							m_szEditString[10]
							,
							m_szEditString[11]
							,
							true			//送信デバイス
							,
							lstsrc			//8→通信対象局のデバイスリスト
							);
						m_szEditString[8] = uTmp.ToString();
					}
					// Uses the count written just above, so the destination range keeps the same
					// number of points as the source range.
					if( !string.IsNullOrWhiteSpace( m_szEditString[14] ) && !string.IsNullOrWhiteSpace( m_szEditString[8] ) )
					{
						//転送点数から末端デバイスを求める
						m_szEditString[15] = string.Empty;
						UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
							m_szEditString[13]
							,
							m_szEditString[14]
							,
							m_szEditString[8]
							,
							true		//送信
							,
							lsttsrc		//8→対象局側のビットデバイスリスト
							);
						m_szEditString[15] = this.m_Attribute.ConvertToDeviceAddress(
							m_szEditString[13]
							,
							(uint)uLastNo
							,
							lsttsrc		//8→対象局側のビットデバイスリスト
							);
					}
					break;
				}
				#endregion
				// A new destination type clears its start and end (14, 15). The count in 8 and the
				// source side are kept.
				case 13://終了端子であるターゲット局受信デバイス種類
					#region "終了端子であるターゲット局受信デバイス種類"
				{
					//終了端子であるターゲット局受信デバイス品種
					m_szEditString[13] = szInputString;
					//受信デバイス種類を変更したら
					//スタートデバイス、エンドデバイスを空にする
					m_szEditString[14] = string.Empty;
					m_szEditString[15] = string.Empty;
					break;
				}
				#endregion
				// The start is normalized for type 13 with lsttsrc. A blank start clears 15;
				// otherwise 15 is recomputed when a count exists. The count is not derived from
				// the destination side in this case.
				case 14://終了端子であるターゲット局受信スタートデバイス
					#region "終了端子であるターゲット局受信スタートデバイス"
				{
					//終了端子であるターゲット局受信スタートデバイス
					m_szEditString[14] = this.m_Attribute.ConvertToDeviceAddress(
						m_szEditString[13]
						,
						szInputString
						,
						lsttsrc			//8→対象局側のビットデバイスリスト
						);
					if( string.IsNullOrWhiteSpace( m_szEditString[14] ) )
					{
						//スタートがクリアされたらエンドデバイスを空にする
						m_szEditString[15] = string.Empty;
					}
					if( !string.IsNullOrWhiteSpace( m_szEditString[14] ) && !string.IsNullOrWhiteSpace( m_szEditString[8] ) )
					{
						//転送点数からエンドデバイスを求める
						m_szEditString[15] = string.Empty;
						UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
							m_szEditString[13]
							,
							m_szEditString[14]
							,
							m_szEditString[8]
							,
							true			//送信
							,
							lsttsrc			//8→対象局側のビットデバイスリスト
							);
						m_szEditString[15] = this.m_Attribute.ConvertToDeviceAddress(
							m_szEditString[13]
							,
							(uint)uLastNo
							,
							lsttsrc			//8→対象局側のビットデバイスリスト
							);
					}
					break;
				}
				#endregion
				// Mirror of case 8 for the 16–23 group: lstdst is used for 19, lsttdst for 23, and
				// false is the direction flag. With method 0, a blank count clears 19 and 23 and
				// returns; the switch is the method's last statement, so the return acts as a
				// break.
				case 16://終了端子であるターゲット局応答転送点数
					#region "終了端子であるターゲット局応答転送点数"
				{
					//終了端子であるターゲット局応答転送点数
					m_szEditString[16] = szInputString;

					if( string.IsNullOrWhiteSpace( m_szEditString[16] ) && ( m_wAssignMethod == 0 ) )
					{
						//転送点数を未入力にすると
						//送信元デバイスと応答先デバイスの末端がクリアされる
						m_szEditString[19] = string.Empty;
						m_szEditString[23] = string.Empty;
						return;
					}
					if( !string.IsNullOrWhiteSpace( m_szEditString[18] ) && !string.IsNullOrWhiteSpace( m_szEditString[16] ) )
					{
						//転送点数から末端デバイスを求める
						//16→通信対象局のデバイスリスト
						m_szEditString[19] = string.Empty;
						UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
							m_szEditString[17]
							,
							m_szEditString[18]
							,
							m_szEditString[16]
							,
							false		//応答
							,
							lstdst		//16→通信対象局のデバイスリスト
							);
						m_szEditString[19] = this.m_Attribute.ConvertToDeviceAddress(
							m_szEditString[17]
							,
							(uint)uLastNo
							,
							lstdst		//16→通信対象局のデバイスリスト
							);
					}
					if( !string.IsNullOrWhiteSpace( m_szEditString[22] ) && !string.IsNullOrWhiteSpace( m_szEditString[16] ) )
					{
						//転送点数から末端デバイスを求める
						//16→読み出し対象局の読み出し先デバイスリスト
						m_szEditString[23] = string.Empty;
						UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
							m_szEditString[21]
							,
							m_szEditString[22]
							,
							m_szEditString[16]
							,
							false		//応答
							,
							lsttdst		//16→読み出し対象局の読み出し先デバイスリスト
							);
						m_szEditString[23] = this.m_Attribute.ConvertToDeviceAddress(
							m_szEditString[21]
							,
							(uint)uLastNo
							,
							lsttdst		//16→読み出し対象局の読み出し先デバイスリスト
							);
					}
					break;
				}
				#endregion
				// A new source type for the second group clears its start and end (18, 19). With
				// method 1 it also clears the count (16) and the destination end (23), as case 9
				// does for the first group.
				case 17://終了端子であるターゲット局応答先デバイス種類
					#region "終了端子であるターゲット局応答先デバイス種類"
				{
					//終了端子であるターゲット局応答先デバイス種類
					m_szEditString[17] = szInputString;
					if( 1 == this.m_wAssignMethod )
					{
						//自動割付(PDでのみ)
						m_szEditString[16] = string.Empty;
					}
					m_szEditString[18] = string.Empty;
					m_szEditString[19] = string.Empty;

					//自動割付(PDでのみ)のときは応答先ホスト局の末端もクリアする
					if( 1 != this.m_wAssignMethod )
					{
						break;
					}
					m_szEditString[23] = string.Empty;
					break;
				}
				#endregion
				// Mirror of case 10 for the second group: the start is normalized for type 17 with
				// lstdst. Method 1 derives the count from 18 and 19 and then 23 from 22. Other
				// methods derive 19 from 18 and the typed count.
				case 18://終了端子であるターゲット局応答先スタートデバイス
					#region "終了端子であるターゲット局応答先スタートデバイス"
				{
					//終了端子であるターゲット局応答先スタートデバイス
					m_szEditString[18] = this.m_Attribute.ConvertToDeviceAddress(
						m_szEditString[17]
						,
						szInputString
						,
						lstdst			//16→通信対象局のデバイスリスト
						);
					if( 1 == this.m_wAssignMethod )
					{
						//自動割付(PDでのみ)
						//スタートがクリアされたら転送点数と末端デバイスをクリアする
						if( string.IsNullOrWhiteSpace( m_szEditString[18] ) )
						{
							m_szEditString[16] = string.Empty;
							m_szEditString[23] = string.Empty;
						}
						if( !string.IsNullOrWhiteSpace( m_szEditString[18] ) && !string.IsNullOrWhiteSpace( m_szEditString[19] ) )
						{
							//スタートとエンドから転送点数を求める
							m_szEditString[16] = string.Empty;
							UInt64	uTmp = this.m_Attribute.CalcDevicePoint(
								m_szEditString[17]
								,
								m_szEditString[18]
								,
								m_szEditString[19]
								,
								false		//応答デバイス
								,
								lstdst		//16→通信対象局のデバイスリスト
								);
							m_szEditString[16] = uTmp.ToString();
						}
						if( !string.IsNullOrWhiteSpace( m_szEditString[22] ) && !string.IsNullOrWhiteSpace( m_szEditString[16] ) )
						{
							//転送点数から末端デバイスを求める
							m_szEditString[23] = string.Empty;
							UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
								m_szEditString[21]
								,
								m_szEditString[22]
								,
								m_szEditString[16]
								,
								false		//応答デバイス
								,
								lsttdst		//16→読み出し対象局の読み出し先デバイスリスト
								);
							m_szEditString[23] = this.m_Attribute.ConvertToDeviceAddress(
								m_szEditString[21]
								,
								(uint)uLastNo
								,
								lsttdst		//16→読み出し対象局の読み出し先デバイスリスト
								);
						}
					}
					else
					{
						//任意割付
						if( string.IsNullOrWhiteSpace( m_szEditString[18] ) )
						{
							//エンドデバイスをクリアする
							m_szEditString[19] = string.Empty;
							break;
						}
						// By this point 18 is known to be non-blank, so this stops the case only
						// when the count in 16 is blank.
						if( string.IsNullOrWhiteSpace( m_szEditString[18] ) || string.IsNullOrWhiteSpace( m_szEditString[16] ) )
							break;
						//転送点数からエンドデバイスを求める
						m_szEditString[19] = string.Empty;
						UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
							m_szEditString[17]
							,
							m_szEditString[18]
							,
							m_szEditString[16]
							,
							false			//応答デバイス
							,
							lstdst			//16→通信対象局のデバイスリスト
							);
						m_szEditString[19] = this.m_Attribute.ConvertToDeviceAddress(
							m_szEditString[17]
							,
							(uint)uLastNo
							,
							lstdst			//16→通信対象局のデバイスリスト
							);
					}
					break;
				}
				#endregion
				// Mirror of case 11 for the second group. Method 1 clears 16 and 23 when the end
				// is blank. For every method, start and end together recompute the count, and then
				// 23 follows from 22.
				case 19://終了端子であるターゲット局応答先エンドデバイス
					#region "終了端子であるターゲット局応答先エンドデバイス"
				{
					//終了端子であるターゲット局応答先エンドデバイス
					m_szEditString[19] = this.m_Attribute.ConvertToDeviceAddress(
						m_szEditString[17]
						,
						szInputString
						,
						lstdst				//16→通信対象局のデバイスリスト
						);
					if( string.IsNullOrWhiteSpace( m_szEditString[19] ) && ( 1 == this.m_wAssignMethod ) )
					{
						//自動割付(PD)でエンドをクリアした時、転送点数と末端デバイスをクリアする
						m_szEditString[16] = string.Empty;
						m_szEditString[23] = string.Empty;
					}
					if( !string.IsNullOrWhiteSpace( m_szEditString[18] ) && !string.IsNullOrWhiteSpace( m_szEditString[19] ) )
					{
						//スタートとエンドから転送点数を求める
						m_szEditString[16] = string.Empty;
						UInt64	uTmp = this.m_Attribute.CalcDevicePoint(
							m_szEditString[17]
							,
							m_szEditString[18]
							,
							m_szEditString[19]
							,
							false			//応答デバイス
							,
							lstdst			//16→通信対象局のデバイスリスト
							);
						m_szEditString[16] = uTmp.ToString();
					}
					if( !string.IsNullOrWhiteSpace( m_szEditString[22] ) && !string.IsNullOrWhiteSpace( m_szEditString[16] ) )
					{
						//転送点数から末端デバイスを求める
						m_szEditString[23] = string.Empty;
						UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
							m_szEditString[21]
							,
							m_szEditString[22]
							,
							m_szEditString[16]
							,
							false			//応答デバイス
							,
							lsttdst			//16→読み出し対象局の読み出し先デバイスリスト
							);
						m_szEditString[23] = this.m_Attribute.ConvertToDeviceAddress(
							m_szEditString[21]
							,
							(uint)uLastNo
							,
							lsttdst			//16→読み出し対象局の読み出し先デバイスリスト
							);
					}
					break;
				}
				#endregion
				// A new destination type for the second group clears its start and end (22, 23).
				// The count in 16 is kept.
				case 21://終了端子であるターゲット局応答先デバイス種類
					#region "終了端子であるターゲット局応答先デバイス種類"
				{
					//終了端子であるターゲット局応答先デバイス種類
					m_szEditString[21] = szInputString;
					//デバイス種類を変更したら、スタートデバイスとエンドデバイスを空にする
					m_szEditString[22] = string.Empty;
					m_szEditString[23] = string.Empty;
					break;
				}
				#endregion
				// The start is normalized for type 21 with lsttdst. A blank start clears 23 and
				// ends the case. Otherwise, for any method, 23 is recomputed when a count exists
				// in 16.
				case 22://終了端子であるターゲット局応答先スタートデバイス
					#region "終了端子であるターゲット局応答先局スタートデバイス"
				{
					//終了端子であるターゲット局応答先スタートデバイス
					m_szEditString[22] = this.m_Attribute.ConvertToDeviceAddress(
						m_szEditString[21]
						,
						szInputString
						,
						lsttdst				//16→読み出し対象局の読み出し先デバイスリスト
						);
					if( string.IsNullOrWhiteSpace( m_szEditString[22] ) )
					{
						//終了端子であるターゲット局応答先スタートをクリアしたらデバイスを空にしてください
						m_szEditString[23] = string.Empty;
					}
					if( string.IsNullOrWhiteSpace( m_szEditString[22] ) || string.IsNullOrWhiteSpace( m_szEditString[16] ) )
						break;
					//転送点数からエンドデバイスを求める
					m_szEditString[23] = string.Empty;
					UInt64	uLastNo = this.m_Attribute.CalcDeviceLastNo(
						m_szEditString[21]
						,
						m_szEditString[22]
						,
						m_szEditString[16]
						,
						false				//応答
						,
						lsttdst				//16→読み出し対象局の読み出し先デバイスリスト
						);
					m_szEditString[23] = this.m_Attribute.ConvertToDeviceAddress(
						m_szEditString[21]
						,
						(uint)uLastNo
						,
						lsttdst				//16→読み出し対象局の読み出し先デバイスリスト
						);
					break;
				}
				#endregion
				case 24://送信回数デバイス
					#region "送信回数デバイス"
				{
					//送信回数デバイス
					m_szEditString[24] = szInputString;
					break;
				}
				#endregion
				case 25://応答待ち時間
					#region "応答待ち時間"
				{
					//応答待ち時間
					m_szEditString[25] = szInputString;
					break;
				}
				#endregion
				case 26://応答待ち時間デバイス
					#region "応答待ち時間デバイス"
				{
					//応答待ち時間デバイス
					m_szEditString[26] = szInputString;
					break;
				}
				#endregion
				// Column 27 is a plain store; case 1 clears it for every category.
				case 27:
				{
					m_szEditString[27] = szInputString;
					break;
				}
			}//switch
		}
		#endregion

		#region "チェック"
		/// <summary>
		/// 編集データをチェックする
		/// </summary>
		/// <param name="szInputVal">入力の値</param>
		/// <param name="iColType">桁位置</param>
		/// <param name="szReviseUnit">修正に使われるデバイスの単位桁</param>
		/// <param name="szReviseValue">修正の内容</param>
		/// <returns></returns>
		public InputErrorCode	CheckValidity(
			string			szInputVal
			,
			int				iColType
			,
			ref string		szReviseUnit
			,
			ref string		szReviseValue
			)
		{
			// The value is written into the row before any test, so it stays stored even when an
			// error code is returned, and NoneSetting sees the edited row. An iColType outside the
			// array throws here. szReviseUnit and szReviseValue are handed by ref to the
			// m_Attribute helpers, which may set them; this method itself reads szReviseValue only
			// in cases 8 and 16.
			m_szEditString[ iColType ] = szInputVal;
			if( NoneSetting )
				//何も入力されていない
				return InputErrorCode.NoError;

			#region "修正時背参照デバイスリスト"
			//ホスト局の転送するデバイスの情報リスト
			List<ST_WNDINFO_DEVINFO>		lstsrc = new List<ST_WNDINFO_DEVINFO>();
			// The list selection is the same as in SetData. It runs after the new value is stored,
			// so an edit to column 1, 4 or 6 is already reflected in the lists chosen.
			List<ST_WNDINFO_DEVINFO>		lstdst = new List<ST_WNDINFO_DEVINFO>();
			List<ST_WNDINFO_DEVINFO>		lsttsrc = new List<ST_WNDINFO_DEVINFO>();
			List<ST_WNDINFO_DEVINFO>		lsttdst = new List<ST_WNDINFO_DEVINFO>();

			//通信区分に応じて、通信対象局とホスト局の転送デバイス情報リストを選択する

			//ホスト局の転送するデバイスの情報リスト
			if( this.m_Attribute.IsReadPattern( m_szEditString[1] ) )
			{
				//通信区分が読み出しの場合

				//通信対象局のデバイスリスト
				UInt32	uTarUnitKind;

				uTarUnitKind = this.m_Attribute.GetTargetUnitKindValue( m_szEditString[4] );
				foreach( ST_WNDINFO_COMM_TARGET	iter in this.m_Attribute.WndInfo.CommTarget )
				{
					if( uTarUnitKind == iter.TargetUnitKind )
					{
						lstsrc = iter.TransBitDevice;
						lstdst = iter.TransWordDevice;
						break;
					}
				}

				//読み出し対象局自局のデバイスリスト
				lsttsrc = this.m_Attribute.WndInfo.HostTransBitDevice;
				lsttdst = this.m_Attribute.WndInfo.HostTransWordDevice;
			}
			else if( this.m_Attribute.IsWritePattern( m_szEditString[1] ) )
			{
				//通信区分が書込みの場合

				//書込対象局自局のデバイスリスト
				lstsrc = this.m_Attribute.WndInfo.HostTransBitDevice;
				lstdst = this.m_Attribute.WndInfo.HostTransWordDevice;

				//書込対象局へのデバイスリスト
				UInt32	uTarUnitKind;

				uTarUnitKind = this.m_Attribute.GetTargetUnitKindValue( m_szEditString[6] );
				foreach( ST_WNDINFO_COMM_TARGET	iter in this.m_Attribute.WndInfo.CommTarget )
				{
					if( uTarUnitKind == iter.TargetUnitKind )
					{
						lsttsrc = iter.TransBitDevice;
						lsttdst = iter.TransWordDevice;
						break;
					}
				}
			}
			#endregion

			// Only columns 8, 10, 11, 14, 16, 18, 19 and 22 get checks. A blank value in those
			// columns, or any other column, ends with NoError.
			switch( iColType )
			{
				case 8://終了端子であるターゲット局
					#region "終了端子であるターゲット局"
				{
					//終了端子であるターゲット局
					if( !string.IsNullOrWhiteSpace( m_szEditString[iColType] ) )
					{
						bool	CurrenUintMode;//カレントユニットが10進か16進かの確認

						// CheckInputUnit_DevicePoint is called with 16 here and with 1 in case 16.
						// Its bool result selects the text given to the range check: the stored
						// input when true, the revised value the helper returned when false.
						CurrenUintMode = this.m_Attribute.CheckInputUnit_DevicePoint( m_szEditString[ iColType ], 16, ref szReviseUnit, ref szReviseValue );
						string	szTarUnit;//対照のデータの単位

						// For a read category the count is range-checked against the source side
						// (type 9, start 10, lstsrc). For any other category it is checked against
						// the destination side (type 13, start 14, lsttsrc), so an unrecognized
						// category takes the write path.
						if( CurrenUintMode )
						{
							szTarUnit = this.m_szEditString[ iColType ];
						}
						else
						{
							szTarUnit = szReviseValue;
						}
						//転送点数の範囲内かチェック
						if( this.m_Attribute.IsReadPattern( m_szEditString[1] ) )
						{
							//通信区分が「読み出し」
							return this.m_Attribute.CheckDevicePointRange( CurrenUintMode, szTarUnit, m_szEditString[9], m_szEditString[10], true, lstsrc );
						}
						else
						{
							//通信区分が「書込み」
							return this.m_Attribute.CheckDevicePointRange( CurrenUintMode, szTarUnit, m_szEditString[13], m_szEditString[14], true, lsttsrc );
						}
					}
					break;
				}
				#endregion
				case 14://終了端子であるターゲット局読み出し元スタートデバイス
					#region "終了端子であるターゲット局スタートデバイス"
				{
					// Checks the first group's destination start against type 13, end 15 and count
					// 8 over lsttsrc. The sixth argument is false here and true in case 10, and
					// CheckDstExcludeFromSrc is not called for this column.
					if( !string.IsNullOrWhiteSpace( m_szEditString[iColType] ) )
					{
						//終了端子であるターゲット局読み出しスタートデバイスのチェック
						InputErrorCode	ret_code = this.m_Attribute.CheckInputUnit_DeviceTopNo(
							m_szEditString[ 13 ]//終了端子ターゲット局の終了局デバイス種別
							,
							m_szEditString[ iColType ]//入力さた文字列
							,
							m_szEditString[ 15 ]//終了端子であるターゲット局読み出しエンドデバイス
							,
							m_szEditString[ 8 ]//転送点数
							,
							true//送信
							,
							false
							,
							m_wAssignMethod
							,
							ref szReviseUnit
							,
							ref szReviseValue
							,
							lsttsrc//8→対象局側のビットデバイスリスト
							);
						if( InputErrorCode.NoError != ret_code )
							return ret_code;
					}
					break;
				}
				#endregion
				case 10://終了端子であるターゲット局送信スタートデバイス
					#region "終了端子であるターゲット局送信スタートデバイス"
				{
					// First the start is checked against type 9, end 11 and count 8 over lstsrc.
					// Only if that passes does CheckDstExcludeFromSrc compare the source range in
					// 10–11 with the destination start in 14.
					if( !string.IsNullOrWhiteSpace( m_szEditString[iColType] ) )
					{
						//デバイスアドレス入力規則チェック
						InputErrorCode	ret_code = this.m_Attribute.CheckInputUnit_DeviceTopNo(
							m_szEditString[ 9 ]//デバイス種別
							,
							m_szEditString[ iColType ]//入力さた文字列
							,
							m_szEditString[ 11 ]//エンドデバイス
							,
							m_szEditString[ 8 ]//転送点数
							,
							true//送信ターゲットデバイス
							,
							true
							,
							m_wAssignMethod
							,
							ref szReviseUnit
							,
							ref szReviseValue
							,
							lstsrc//8→通信対象局のデバイスリスト
							);
						// ret_code is NoError at this point and is passed by ref. Any other value
						// the helper leaves in it is returned.
						if( InputErrorCode.NoError != ret_code )
							return ret_code;

						//送信元デバイスと受信デバイスの重複除外チェック
						this.m_Attribute.CheckDstExcludeFromSrc(
							m_szEditString[ 14 ]//終了端子であるターゲット局受信スタートデバイス
							,
							m_szEditString[ 13 ]//終了端子であるターゲット局受信デバイス種別
							,
							lsttsrc//8→対象局側のビットデバイスリスト
							,
							m_szEditString[ 10 ]//コード付送信デバイスアドレス起動入力
							,
							m_szEditString[ 11 ]//コード付送信デバイスアドレス終了入力
							,
							m_szEditString[ 9 ]//終了端子であるターゲット局送信デバイス種類
							,
							lstsrc				//8→通信対象局のデバイスリスト
							,
							m_wAssignMethod
							,
							ref ret_code
							);
						if( InputErrorCode.NoError != ret_code )
							return ret_code;
					}
					break;
				}
				#endregion
				case 11://終了端子であるターゲット局送信エンドデバイス
					#region "終了端子であるターゲット局送信エンドデバイス"
				{
					// Same two steps as case 10, but the first check is
					// CheckInputUnit_DeviceLastNo on the start/end pair. Neither the count nor the
					// assignment method is passed to that check.
					if( !string.IsNullOrWhiteSpace( m_szEditString[iColType] ) )
					{
						//デバイスアドレス入力規則チェック
						InputErrorCode	ret_code = this.m_Attribute.CheckInputUnit_DeviceLastNo(
							m_szEditString[ 9 ]//デバイス種別
							,
							m_szEditString[ 10 ]//スタート入力された文字列
							,
							m_szEditString[ iColType ]//エンド入力さた文字列
							,
							true//送信ターゲットデバイス
							,
							ref szReviseUnit
							,
							ref szReviseValue
							,
							lstsrc//8→通信対象局のデバイスリスト
							);
						if( InputErrorCode.NoError != ret_code )
							return ret_code;

						//送信元デバイスと受信デバイスの重複除外チェック
						this.m_Attribute.CheckDstExcludeFromSrc(
							m_szEditString[ 14 ]//終了端子であるターゲット局受信スタートデバイス
							,
							m_szEditString[ 13 ]//終了端子であるターゲット局受信デバイス種別
							,
							lsttsrc//8→対象局側のビットデバイスリスト
							,
							m_szEditString[ 10 ]//コード付送信デバイスアドレス起動入力
							,
							m_szEditString[ 11 ]//コード付送信デバイスアドレス終了入力
							,
							m_szEditString[ 9 ]//終了端子であるターゲット局送信デバイス種類
							,
							lstsrc				//8→通信対象局のデバイスリスト
							,
							m_wAssignMethod
							,
							ref ret_code
							);
						if( InputErrorCode.NoError != ret_code )
							return ret_code;
					}
					break;
				}
				#endregion
				case 16://終了端子であるターゲット局応答転送点数
					#region "終了端子であるターゲット局応答転送点数"
				{
					if( !string.IsNullOrWhiteSpace( m_szEditString[iColType] ) )
					{
						bool	CurrenUintMode;//カレントユニットが10進か16進かの確認

						// Mirror of case 8 for the second group's count. A read category checks
						// against type 17, start 18 and lstdst; any other category checks against
						// type 21, start 22 and lsttdst, with false as the direction flag.
						CurrenUintMode = this.m_Attribute.CheckInputUnit_DevicePoint( m_szEditString[ iColType ], 1, ref szReviseUnit, ref szReviseValue );
						string	szTarUnit;//対照のデータの単位

						if( CurrenUintMode )
						{
							szTarUnit = this.m_szEditString[ iColType ];
						}
						else
						{
							szTarUnit = szReviseValue;
						}
						//転送点数の範囲内かチェック
						if( this.m_Attribute.IsReadPattern( m_szEditString[1] ) )
						{
							//通信区分が「読み出し」
							return this.m_Attribute.CheckDevicePointRange( CurrenUintMode, szTarUnit, m_szEditString[17], m_szEditString[18], false, lstdst );
						}
						else
						{
							//通信区分が「書込み」
							return this.m_Attribute.CheckDevicePointRange( CurrenUintMode, szTarUnit, m_szEditString[21], m_szEditString[22], false, lsttdst );
						}
					}
					break;
				}
				#endregion
				case 18://終了端子であるターゲット局応答先スタートデバイス
					#region "終了端子であるターゲット局応答先スタートデバイス"
				{
					//終了端子であるターゲット局応答先デバイスのチェック
					if( !string.IsNullOrWhiteSpace( m_szEditString[iColType] ) )
					{
						//デバイスアドレス入力規則チェック
						InputErrorCode	ret_code = this.m_Attribute.CheckInputUnit_DeviceTopNo(
							m_szEditString[ 17 ]//終了端子であるターゲット局応答先デバイス種別
							,
							m_szEditString[ iColType ]//終了端子であるターゲット局応答先デバイス入力値
							,
							m_szEditString[ 19 ]//終了端子であるターゲット局応答先エンドデバイス
							,
							m_szEditString[ 16 ]//転送点数
							,
							false//応答
							,
							true
							,
							m_wAssignMethod
							,
							ref szReviseUnit
							,
							ref szReviseValue
							,
							lstdst//16→通信対象局のデバイスリスト
							);
						if( InputErrorCode.NoError != ret_code )
							return ret_code;

						//応答先デバイスの重複除外チェック
						this.m_Attribute.CheckDstExcludeFromSrc(
							m_szEditString[ 22 ]//終了端子であるターゲット局応答先ホスト局スタートデバイス
							,
							m_szEditString[ 21 ]//終了端子であるターゲット局応答先ホスト局デバイス種別
							,
							lsttdst//16→読み出し対象局の読み出し先デバイスリスト
							,
							m_szEditString[ 18 ]//終了端子であるターゲット局応答先デバイススタートデバイス
							,
							m_szEditString[ 19 ]//終了端子であるターゲット局応答先デバイスエンドデバイス
							,
							m_szEditString[ 17 ]//終了端子であるターゲット局応答先デバイス種別
							,
							lstdst//16→通信対象局のデバイスリスト
							,
							m_wAssignMethod
							,
							ref ret_code
							);
						if( InputErrorCode.NoError != ret_code )
							return ret_code;
					}
					break;
				}
				#endregion
				case 22://終了端子であるターゲット局応答先スタートデバイス
					#region "終了端子であるターゲット局応答先ホスト局スタートデバイス"
				{
					if( !string.IsNullOrWhiteSpace( m_szEditString[iColType] ) )
					{
						InputErrorCode	ret_code = this.m_Attribute.CheckInputUnit_DeviceTopNo(
							m_szEditString[ 21 ]//終了端子であるターゲット局応答先デバイス種別
							,
							m_szEditString[ iColType ]//終了端子であるターゲット局応答先デバイス入力値
							,
							m_szEditString[ 23 ]//終了端子であるターゲット局応答先エンドデバイス
							,
							m_szEditString[ 16 ]//転送点数
							,
							false
							,//応答
							false,
							m_wAssignMethod
							,
							ref szReviseUnit
							,
							ref szReviseValue
							,
							lsttdst//16→読み出し対象局の読み出し先デバイスリスト
							);
						if( InputErrorCode.NoError != ret_code )
							return ret_code;

						//自動割付(PDでのみ)
						if( 1 == this.m_wAssignMethod )
						{
							if( !string.IsNullOrWhiteSpace( m_szEditString[19] ) )
							{
								UInt32	l32Start;

								l32Start = this.m_Attribute.GetDeviceAddressValue( m_szEditString[17], m_szEditString[18], lstdst );
								UInt32	l32End;

								l32End = this.m_Attribute.GetDeviceAddressValue( m_szEditString[17], m_szEditString[19], lstdst );
								if( l32Start > l32End )
								{
									//スタート端子がエンド端子より大きかったらエラー
									return InputErrorCode.WrongStartEnd;
								}
							}
						}
					}
					break;
				}
				#endregion
				case 19://終了端子であるターゲット局応答先末端デバイス
					#region "終了端子であるターゲット局応答先末端デバイス"
				{
					// Mirror of case 11 for the second group: CheckInputUnit_DeviceLastNo on the
					// pair in 18 and 19, then CheckDstExcludeFromSrc against the start in 22.
					if( !string.IsNullOrWhiteSpace( m_szEditString[iColType] ) )
					{
						//デバイスアドレス入力規則チェック
						InputErrorCode	ret_code = this.m_Attribute.CheckInputUnit_DeviceLastNo(
							m_szEditString[ 17 ]//終了端子であるターゲット局受信デバイスの種別
							,
							m_szEditString[ 18 ]//終了端子であるターゲット局受信デバイスの始点
							,
							m_szEditString[ iColType ]//終了端子であるターゲット局受信デバイスの末端
							,
							false//応答
							,
							ref szReviseUnit
							,
							ref szReviseValue
							,
							lstdst//16→通信対象局のデバイスリスト
							);
						if( InputErrorCode.NoError != ret_code )
							return ret_code;

						//応答先デバイスの重複除外チェック
						this.m_Attribute.CheckDstExcludeFromSrc(
							m_szEditString[ 22 ]//終了端子であるターゲット局応答先ホスト局スタートデバイス
							,
							m_szEditString[ 21 ]//終了端子であるターゲット局応答先ホスト局デバイス種別
							,
							lsttdst//16→読み出し対象局の読み出し先デバイスリスト
							,
							m_szEditString[ 18 ]//終了端子であるターゲット局応答先デバイススタートデバイス
							,
							m_szEditString[ 19 ]//終了端子であるターゲット局応答先デバイスエンドデバイス
							,
							m_szEditString[ 17 ]//終了端子であるターゲット局応答先デバイス種別
							,
							lstdst//16→通信対象局のデバイスリスト
							,
							m_wAssignMethod
							,
							ref ret_code
							);
						if( InputErrorCode.NoError != ret_code )
							return ret_code;
					}
					break;
				}
				#endregion
			}//switch

			// Reached when the column has no case, the value is blank, or every check in its case
			// passed.
			return InputErrorCode.NoError;
		}
		#endregion

		/// <summary>
		/// デバイス設定のいずれかが入力されているのか
		/// </summary>
		/// <param name="szPoint">転送点数</param>
		/// <param name="szSrcDeviceCode">送信元デバイス種別</param>
		/// <param name="szSrcDeviceTopNo">送信スタートデバイス</param>
		/// <param name="szSrcDeviceLastNo">送信エンドデバイス</param>
		/// <param name="szDstDeviceCode">応答先デバイス種別</param>
		/// <param name="szDstDeviceTopNo">応答先スタートデバイス</param>
		/// <param name="szDstDeviceLastNo">応答先エンドデバイス</param>
		/// <returns></returns>
		public static bool	IsDeviceSet(
			string			szPoint
			,
			string			szSrcDeviceCode
			,
			string			szSrcDeviceTopNo
			,
			string			szSrcDeviceLastNo
			,
			string			szDstDeviceCode
			,
			string			szDstDeviceTopNo
			,
			string			szDstDeviceLastNo
			)
		{
			// True as soon as any of the seven fields has non-whitespace text. Example: all fields
			// blank except szPoint = "4" gives true. ExsistSetting uses this to decide whether a
			// group is in use at all.
			if( ( !string.IsNullOrWhiteSpace( szPoint ) )
				||
				( !string.IsNullOrWhiteSpace( szSrcDeviceCode ) )
				||
				( !string.IsNullOrWhiteSpace( szSrcDeviceTopNo ) )
				||
				( !string.IsNullOrWhiteSpace( szSrcDeviceLastNo ) )
				||
				( !string.IsNullOrWhiteSpace( szDstDeviceCode ) )
				||
				( !string.IsNullOrWhiteSpace( szDstDeviceTopNo ) )
				||
				( !string.IsNullOrWhiteSpace( szDstDeviceLastNo ) )
				)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// デバイス設定がすべて入力されているのか
		/// </summary>
		/// <param name="szPoint">転送点数</param>
		/// <param name="szSrcDeviceCode">送信元デバイス種別</param>
		/// <param name="szSrcDeviceTopNo">送信スタートデバイス</param>
		/// <param name="szSrcDeviceLastNo">送信エンドデバイス</param>
		/// <param name="szDstDeviceCode">応答先デバイス種別</param>
		/// <param name="szDstDeviceTopNo">応答先スタートデバイス</param>
		/// <param name="szDstDeviceLastNo">応答先エンドデバイス</param>
		/// <returns></returns>
		public static bool	IsDeviceComplete(
			string			szPoint
			,
			string			szSrcDeviceCode
			,
			string			szSrcDeviceTopNo
			,
			string			szSrcDeviceLastNo
			,
			string			szDstDeviceCode
			,
			string			szDstDeviceTopNo
			,
			string			szDstDeviceLastNo
			)
		{
			// True only when all seven fields are non-blank; one blank field, such as a missing
			// destination end, makes it false. Any group that passes this also passes IsDeviceSet.
			if( ( !string.IsNullOrWhiteSpace( szPoint ) )
				&&
				( !string.IsNullOrWhiteSpace( szSrcDeviceCode ) )
				&&
				( !string.IsNullOrWhiteSpace( szSrcDeviceTopNo ) )
				&&
				( !string.IsNullOrWhiteSpace( szSrcDeviceLastNo ) )
				&&
				( !string.IsNullOrWhiteSpace( szDstDeviceCode ) )
				&&
				( !string.IsNullOrWhiteSpace( szDstDeviceTopNo ) )
				&&
				( !string.IsNullOrWhiteSpace( szDstDeviceLastNo ) )
				)
			{
				return true;
			}
			return false;
		}
	}

}
