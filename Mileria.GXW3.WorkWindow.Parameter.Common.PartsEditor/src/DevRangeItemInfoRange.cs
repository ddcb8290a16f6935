/*
 * Holds one device range row of the parts editor as twelve per-column strings, kept as one default
 * set and one edited set, plus the device code and top number. Column 2 holds the global point
 * count, as a number with an optional K suffix. Columns 4-6 hold the local device begin, last and
 * point count, columns 9-11 the write-prohibited device begin, last and point count, and column 3
 * is computed for display. Edits go through TryParse and then SetValueString, which stores the
 * revised text and returns an undo record. SetValueString also lets LocalDeviceData or
 * DeviceWriteProhibitionData recompute the linked triple and sends change events through
 * EventTransfer. RegistEditValue writes column 2 back through the entity accessor, while the
 * Convert*Struct methods turn the triples into parameter structs.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// PartsEditorで利用する行情報データクラス(デバイス範囲)
	/// </summary>
	public class DevRangeItemInfoRange
		: DevRangeItemInfo, IDevRangeItemInfoRange
	{
	#region フィールド

		/// <summary>デフォルト値</summary>
		protected string[]									m_szDefaultValue;
		/// <summary>表示値</summary>
		protected string[]									m_szEditValue;

		/// <summary>デバイスコードの参照</summary>
		protected uint										m_dwDevCode;
		/// <summary>デバイスの先頭番号の参照</summary>
		protected uint										m_dwDevTopNo;

		/// <summary>デバイス範囲入力タイプの参照</summary>
		private bool										m_bInputType = false;

	#endregion フィールド

	#region コンストラクタ

		/// <summary>
		/// コントラクタ
		/// </summary>
		/// <param name="EventTransferInstance">
		/// イベント受渡しクラスのインスタンスへの参照。
		/// 呼び出し元でnewしたインスタンスを渡す。
		/// </param>
		public DevRangeItemInfoRange( EventTransfer EventTransferInstance ) : base( EventTransferInstance )
		{
			// One slot per column index 0-11; every method indexes these arrays directly by
			// column.
			m_szDefaultValue = new string[12];
			m_szEditValue = new string[12];
			for (int i = 0; i < 12; ++i )
			{
				// Cells start as empty strings rather than null, so the equality checks in
				// IsDefaultValue and SetValueString compare text.
				m_szDefaultValue[i] = "";
				m_szEditValue[i] = "";
			}

			// 入力タイプ設定
			m_bInputType = false;	// タイプ
		}

	#endregion コンストラクタ

	#region プロパティ

		/// <summary>
		/// デバイスコードアクセサーの追加
		/// </summary>
		public uint DevCode
		{
			get { return m_dwDevCode; }
		}

		#region デバイス範囲情報項目名

		/// <summary>
		/// デバイス範囲入力タイプ情報の参照
		/// </summary>
		public bool InputType
		{
			// Read by IsReadOnlyCol and handed to the triple helpers. True means the point count
			// is typed and the last number follows; false means the reverse.
			get { return this.m_bInputType; }
			set { this.m_bInputType = value; }
		}
	
		#endregion

		#region グローバルデバイス情報項目名
		/// <summary>
		/// デバイス点数
		/// </summary>
		public uint DevPoint
		{
			// Column 2 parsed and multiplied out; for example "2K" gives 2 × 1024 = 2048.
			get { return GetValue(2); }
		}
		#endregion

	#endregion プロパティ

	#region メソッド

		/// <summary>
		/// 行情報の初期化
		/// </summary>
		/// <returns>初期化結果（成否）</returns>
		public override bool InitializeItem()
		{
			// Only column 2 has a real default; an empty string marks the other editable columns
			// as unset by default.
			m_szDefaultValue[2] = this.DefaultValue;
			m_szDefaultValue[4] = "";
			m_szDefaultValue[5] = "";
			m_szDefaultValue[6] = "";
			m_szDefaultValue[9] = "";
			m_szDefaultValue[10] = "";
			m_szDefaultValue[11] = "";

			{
				uint dwDevCode = 0;
				uint dwDevTopDevNo = 0;
				uint dwDevRangePoint = 0;
				uint dwDevRangePointUnit = 0;

				// Reads code, top number, point count and unit for this row's node. A nonzero
				// result returns false with the defaults already written but the device fields
				// untouched.
				uint dwResult = m_EntityAccessor.GetEditingValue_DevRange(this.NodeID, ref dwDevCode, ref dwDevTopDevNo, ref dwDevRangePoint, ref dwDevRangePointUnit);
				if (dwResult != 0)
				{
					return false;
				}

				m_dwDevCode = dwDevCode;
				m_dwDevTopNo = dwDevTopDevNo;

				// Only column 2 gets an initial shown value. For example, 8 with unit 1024 becomes
				// "8K"; with any other unit only the point count is shown.
				ConvertDevRange_CodeToString(dwDevRangePoint, dwDevRangePointUnit, ref m_szEditValue[2]);
			}

			return true;
		}

		/// <summary>
		/// 値の文字列を返します。
		/// </summary>
		/// <param name="szString">値を返すための文字列への参照</param>
		/// <param name="iCol">列インデックス</param>
		public override void GetValueString( ref string szString, int iCol = -1 )
		{
			// Column 3 is never stored; it is computed as the point count minus one. For example
			// "1K" gives 1024 - 1 = 1023, shown as "1023" in radix 10, "3FF" in radix 16, and in
			// octal for any other radix.
			if ( 3 == iCol )
			{
				// 対象デバイス終了番号の列の場合は非表示
				uint dwNoZero = this.GetValue(2);
				// Zero points yields an empty cell, which also keeps the unsigned decrement below
				// from wrapping.
				if (0 == dwNoZero)
				{
					szString = "";
					return;
				}
				// 終了番号表示の場合は1減らして表示
				dwNoZero--;

				string szNoZero = "";

				// 16進数
				if ( this.Radix == 10 )
				{
					szNoZero = dwNoZero.ToString();
				}
				else if( this.Radix == 16 )
				{
					szNoZero = dwNoZero.ToString("X");
				}
				else
				{
					szNoZero = Convert.ToString( dwNoZero, 8 );
				}
				
				// Two leading spaces, the end-number label from the string table, a space, then
				// the number.
				szString = string.Format( "  {0} {1}", StringResource.Instance.GetString( GXW3StringID.PRM_MAIN_TITLE_DEVICERANGE_END), szNoZero );
				return;
			}

			szString = m_szEditValue[iCol];
		}
	
		/// <summary>
		/// 値の文字列を設定し、編集中リストの変更有無フラグを返します。
		/// </summary>
		/// <param name="szString">値を設定するための文字列</param>
		/// <param name="iCol">列インデックス</param>
		/// <returns>変更した場合:true、変更していない場合:false</returns>
		public override EdittingData SetValueString( string szString, int iCol = -1 )
		{
			EdittingData editData = new EdittingData();

			string szReviceString = "";
			// The parse result code is not checked. For column 2, a non-numeric entry leaves
			// szReviceString empty, so the cell is cleared; a rounded entry stores the rounded
			// value.
			this.TryParse( szString, iCol, false, ref szReviceString );

			// With Pattern 1 the text is normalised to a plain number whatever the column. For
			// example "2K" becomes 2 × 1024 = "2048", and unparsable text becomes "0" because the
			// unit stays 0.
			if( 1 == PatternType.Pattern )
			{
				// パターンタイプ(0:CC、1:CPU)
				uint dwDevPoint = 0;
				uint dwDevUnit = 0;

				ConvertDevRange_StringToCode( szReviceString, ref dwDevPoint, ref dwDevUnit );

				szReviceString = ( dwDevPoint * dwDevUnit ).ToString() ?? "";
			}

			// Only a real change fills in the undo record, marks the row modified and notifies;
			// otherwise the returned EdittingData keeps its default values.
			if ( szReviceString != m_szEditValue[iCol] )
			{
				editData.Col = iCol;
				editData.Row = this.DispRow;
				editData.BeforeString = m_szEditValue[iCol];
				editData.AfterString = szReviceString;

				m_szEditValue[iCol] = szReviceString;	// 表示値はGetValueString()を使うようにする。

				Modified = true;

				// 強制書き込みリレー（接点）関係の処理
				if( ( 4 <= iCol ) && ( iCol <= 6 ) ) 
				{
					// 4=補助デバイス先頭デバイス番号,5=補助デバイス最終デバイス番号,6=補助デバイス デバイス点数 の場合
					LocalDeviceData data = new LocalDeviceData( this.InputType, m_szEditValue[4], m_szEditValue[5], m_szEditValue[6] );
					// The helper is built from the triple that already holds the new value and
					// then told which column changed, so it can recompute the dependent cell. All
					// three cells are then rewritten from its results.
					data.SetData( szReviceString, iCol );

					m_szEditValue[4] = data.StrBeginNo;
					m_szEditValue[5] = data.StrLastNo;
					m_szEditValue[6] = data.StrPoint;
				}
				else if( ( 9 <= iCol ) && ( iCol <= 11 ) )
				{
					// 9=書き込み禁止デバイス先頭デバイス番号,10=書き込み禁止デバイス最終デバイス番号,11=書き込み禁止デバイス デバイス点数 の場合
					DeviceWriteProhibitionData data = new DeviceWriteProhibitionData( this.InputType, m_szEditValue[9], m_szEditValue[10], m_szEditValue[11], this.Radix );
					data.SetData( szReviceString, iCol );

					m_szEditValue[9] = data.StrBeginNo;
					m_szEditValue[10] = data.StrLastNo;
					m_szEditValue[11] = data.StrPoint;
				}

				// Notifying comes last so listeners see the recomputed triple.
				NotifyChange( szReviceString, iCol );
			}

			return editData;
		}
	
		/// <summary>
		/// ポートの編集中情報を登録します。
		/// </summary>
		/// <returns>登録した場合:true、登録しなかった場合:false</returns>
		public override bool RegistEditValue()
		{
			// Only column 2 is written back here; the local and write-prohibit triples leave the
			// row through ConvertLocalDevStruct and ConvertWriteProhibitionStruct.
			return RegistValueRange( m_szEditValue[2] );
		}

		/// <summary>
		/// ポートの編集中情報を登録します。
		/// </summary>
		/// <param name="szEditValue">値を設定するための文字列</param>
		/// <returns>登録した場合:true、登録しなかった場合:false</returns>
		public override bool RegistEditValue( string szEditValue )
		{
			return RegistValueRange( szEditValue );
		}

		/// <summary>
		/// 指定列のデフォルト値に戻し、編集中リストの変更有無フラグを返します。
		/// </summary>
		/// <param name="iCol">列インデックス</param>
		/// <returns>変更した場合:true、変更していない場合:false</returns>
		public override EdittingData RestoreDefaultValue( int iCol = -1 )
		{
			EdittingData editData = new EdittingData();

			// A cell or row that already equals its default yields an empty record and no
			// notification.
			if( this.IsDefaultValue( iCol ) == false )
			{
				Modified = true;

				editData.Col = iCol;
				editData.Row = this.DispRow;
				if( -1 == iCol )
				{
					// The record names column 2, whose strings it holds, so undo replays a real column.
					editData.Col = 2;
					editData.BeforeString = m_szEditValue[2];
					editData.AfterString = m_szDefaultValue[2];
					// A whole-row restore resets all seven editable columns together; column 3 is
					// computed and columns 7 and 8 are not touched.
					foreach( int i in new int[] { 2, 4, 5, 6, 9, 10, 11 } )
					{
						m_szEditValue[i] = m_szDefaultValue[i];
					}
					// Passing -1 makes NotifyChange send both the global and the local change
					// event.
					NotifyChange( m_szEditValue[2], iCol );
					return editData;
				}

				editData.BeforeString = m_szEditValue[iCol];
				editData.AfterString = m_szDefaultValue[iCol];

				m_szEditValue[iCol] = m_szDefaultValue[iCol];
				
				// 強制書き込みリレー（接点）関係の処理
				if( ( 4 <= iCol ) && ( iCol <= 6 ) ) 
				{
					// 4=補助デバイス先頭デバイス番号,5=補助デバイス最終デバイス番号,6=補助デバイス デバイス点数 の場合
					LocalDeviceData data = new LocalDeviceData( this.InputType, m_szEditValue[4], m_szEditValue[5], m_szEditValue[6] );
					// Same triple recompute as in SetValueString, so restoring one cell can also
					// change its two siblings.
					data.SetData( m_szDefaultValue[iCol], iCol );

					m_szEditValue[4] = data.StrBeginNo;
					m_szEditValue[5] = data.StrLastNo;
					m_szEditValue[6] = data.StrPoint;
				}
				else if( ( 9 <= iCol ) && ( iCol <= 11 ) )
				{
					// 9=書き込み禁止デバイス先頭デバイス番号,10=書き込み禁止デバイス最終デバイス番号,11=書き込み禁止デバイス デバイス点数 の場合
					DeviceWriteProhibitionData data = new DeviceWriteProhibitionData( this.InputType, m_szEditValue[9], m_szEditValue[10], m_szEditValue[11], this.Radix );
					data.SetData( m_szDefaultValue[iCol], iCol );

					m_szEditValue[9] = data.StrBeginNo;
					m_szEditValue[10] = data.StrLastNo;
					m_szEditValue[11] = data.StrPoint;
				}

				NotifyChange( m_szEditValue[iCol], iCol );
			}

			return editData;
		}
	
		/// <summary>
		/// 指定行・列の値がデフォルト値かを判断します。
		/// </summary>
		/// <param name="iCol">列インデックス</param>
		/// <returns>デフォルト値の場合:true、デフォルト値以外の場合:false</returns>
		public override bool IsDefaultValue( int iCol = -1 )
		{
			if( -1 == iCol )
			{
				// The row-wide check compares columns 2 to 5 and 9 to 11.
				for( int i = 2; i <= 5; i ++ )
				{
					if( m_szEditValue[i] != m_szDefaultValue[i] )
					{
						return false;
					}
				}
				for ( int i = 9; i <= 11; i++ )
				{
					if (m_szEditValue[i] != m_szDefaultValue[i])
					{
						return false;
					}
				}

				return true;
			}

			return m_szEditValue[iCol] == m_szDefaultValue[iCol];
		}

		/// <summary>
		/// 値の文字列を設定、チェックし、エラーコードを返します。
		/// </summary>
		/// <param name="szString">値を設定する文字列</param>
		/// <param name="iCol">列インデックス</param>
		/// <param name="bMessage">メッセージ表示の有無:true、メッセージ非表示:false</param>
		/// <param name="szReviceString">チェック前の文字列</param>
		/// <returns>エラーコード(エラーなし:0)</returns>
		public override uint TryParse( string szString, int iCol, bool bMessage, ref string szReviceString )
		{
			// 4=LS_LOCAL_BEGIN,5=LS_LOCAL_LAST,6=LS_LOCAL_POINT_HEAD の場合
			if( ( 4 <= iCol ) && ( iCol <= 6 ) )
			{
				// Local and write-prohibit columns have their own parsers; everything else is
				// treated as a point count.
				return TryParseLocalDev( szString, iCol, bMessage, ref szReviceString );
			}
			// 9=OUTPUT_REQUEST_BEGIN,10=OUTPUT_REQUEST_LAST,11=OUTPUT_REQUEST_POINT_HEAD の場合
			else if( ( 9 <= iCol ) && ( iCol <= 11 ) )
			{
				return TryParseDevWriteProhibition( szString, iCol, bMessage, ref szReviceString );
			}

			uint iResult = 0;
			
			// Empty input counts as valid and becomes "0" with code 0.
			if( string.IsNullOrEmpty( szString ) )
			{
				szReviceString = "0";
			}
			else
			{
				string szTrimString = "";
				string szTrimString2 = "";
				// DivideDevPointString splits the number from its suffix; only a suffix of exactly
				// "K" is treated as a ×1024 unit.
				this.DivideDevPointString( szString, ref szTrimString, ref szTrimString2 );

				szTrimString = szTrimString.Trim();

				uint dwDevPoint = 0;
				uint dwUnit = szTrimString2 == "K" ? (uint)1024 : (uint)1 ;
				
				// Non-numeric text gives code 2 and leaves szReviceString as the caller passed it.
				if( !uint.TryParse( szTrimString, out dwDevPoint ) )
				{
					iResult = 2;
				}
				else if( (dwDevPoint * dwUnit) % (uint)this.InputUnit != 0 )// 切り上
				{
					// Rounds up to the next multiple of InputUnit and reports code 11, with the K
					// suffix dropped. For example, "1000" with InputUnit 64 has remainder 40, so
					// it becomes 1000 + 24 = "1024".
					uint dwResult = dwDevPoint * dwUnit;
					dwResult += (uint)InputUnit - (dwResult % (uint)this.InputUnit);
					
					szReviceString = dwResult.ToString();
					iResult = 11;
				}
				else
				{
					// An exact multiple keeps its typed form with the number uppercased, so "2K"
					// stays "2K".
					szReviceString = szTrimString.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture) + szTrimString2;
				}
			}
			
			return iResult;
		}
		
		/// <summary>
		/// クリップボードに登録する文字列を返します。
		/// </summary>
		/// <param name="iCol">列インデックス</param>
		/// <returns>クリップボードに登録する文字列</returns>
		public override string GetClipString( int iCol = -1 )
		{
			// A whole-row copy yields an empty string.
			if( -1 == iCol )
			{
				return "";
			}

			return m_szEditValue[iCol];
		}

		/// <summary>
		/// 値を返します。
		/// </summary>
		/// <param name="iCol">列インデックス</param>
		/// <returns>表示値</returns>
		public override uint GetValue( int iCol )
		{
			uint dwDevPoint = 0;
			uint dwDevUnit = 0;

			// When parsing fails the unit stays 0, so the product is 0. For example "" gives 0 and
			// "3K" gives 3072.
			ConvertDevRange_StringToCode( m_szEditValue[iCol], ref dwDevPoint, ref dwDevUnit );

			return dwDevPoint * dwDevUnit;
		}

		/// <summary>
		/// 値を設定します。
		/// </summary>
		/// <param name="dwSetValue">設定値</param>
		/// <param name="iCol">列インデックス</param>
		public override void SetValue( uint dwSetValue, int iCol = -1 )
		{
			switch( iCol )
			{
				case 9:		// 書き込み禁止デバイス先頭デバイス番号
				case 10:	// 書き込み禁止デバイス最終デバイス番号
					// Begin and last numbers are stored in the row's radix and uppercased; for
					// example 255 with Radix 16 becomes "FF".
					m_szEditValue[iCol] = Convert.ToString( dwSetValue, (int)this.Radix ).ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
					break;
				case 11:	// 書き込み禁止デバイス デバイス点数
					// Stored as plain decimal with unit 1, so no K suffix is produced.
					ConvertDevRange_CodeToString( dwSetValue, 1, ref m_szEditValue[iCol] );
					break;
				default:
					ConvertDevRange_CodeToString( dwSetValue, 1, ref m_szEditValue[iCol] );
					break;
			}
		}
		
		/// <summary>
		/// 補助デバイスの範囲を返します。
		/// </summary>
		/// <param name="bBitTotal">便宜的にビット換算したときのサイズを計算したいときにtrueを指定</param>
		/// <returns>半ワード網掛かかる数</returns>
		public override uint GetValueLocalDevRange( bool bBitTotal )
		{
			// A row without a local node contributes nothing.
			if( 0 == LocalDevNodeID )
			{
				return 0;
			}

			LocalDeviceData data = new LocalDeviceData( this.InputType, m_szEditValue[4], m_szEditValue[5], m_szEditValue[6] );
			// Update runs before ValPoint and ValBeginNo are read.
			data.Update();

			if ( 0 == data.ValPoint )
			{
				return 0;
			}

			if ( !bBitTotal )
			{
				// Without bit totals the result is points × (LotPoint / 16), using integer
				// division. For example 32 points with LotPoint 16 gives 32.
				return ( data.ValPoint * (uint)( this.LotPoint / 16 ) );
			}

			if( this.TCDevice )
			{
				// Each point counts as two bits, and the result is the number of 16-bit words
				// spanned. For begin 10 and 20 points: (30 × 2 + 15) / 16 = 4, minus 10 / 8 = 1,
				// gives 3.
				return ( ( data.ValBeginNo + data.ValPoint ) * 2 + 15 ) / 16 - data.ValBeginNo / 8;
			}

			// Counts the 16-bit words touched by the range. For begin 10 and 20 points: (30 + 15)
			// / 16 = 2, minus 10 / 16 = 0, gives 2, since bits 10-29 span words 0 and 1.
			return ( data.ValBeginNo + data.ValPoint + 15 ) / 16 - data.ValBeginNo / 16;
		}
	
		/// <summary>
		/// 読取専用列の判定
		/// </summary>
		/// <param name="iCol">列インデックス</param>
		/// <returns>読取専用列フラグ</returns>
		public override bool IsReadOnlyCol( int iCol = -1 )
		{
			bool bReadOnly = false;

			switch (iCol)
			{
				case 2:	// 対象デバイス点数
					// The point count can be typed only while IsEditting is true.
					if (!this.IsEditting)
					{
						bReadOnly = true;
					}
					break;
				// The end number is computed from column 2, so it is never editable.
				case 3: // 対象デバイス終了番号
					bReadOnly = true;
					break;

				case 4: // LS_LOCAL_BEGIN
					if( 0 == LocalDevNodeID  )
					{
						bReadOnly = true;
					}
					break;

				// InputType true locks the last number and false locks the point count, so only
				// one of columns 5 and 6 is open when the node exists.
				case 5: // LS_LOCAL_LAST
					if( 0 == LocalDevNodeID  )
					{
						bReadOnly = true;
					}
					else if( this.InputType )
					{
						bReadOnly = true;
					}
					break;

				case 6: // LS_LOCAL_POINT_HEAD
					if( 0 == LocalDevNodeID )
					{
						bReadOnly = true;
					}
					else if( this.InputType == false )
					{
						bReadOnly = true;
					}
					break;

				case 7: // SS_LATCH_DEVICE 対象デバイス点数
					if( 0 == Latch1NodeID )
					{
						bReadOnly = true;
					}
					break;

				case 8: // SS_LATCH_DEVICE 対象デバイス点数
					if( 0 == Latch2NodeID )
					{
						bReadOnly = true;
					}
					break;
				
				case 9: // OUTPUT_REQUEST_BEGIN
					if (0 == DevWriteProhibitionNodeID)
					{
						bReadOnly = true;
					}
					break;

				case 10: // OUTPUT_REQUEST_LAST
					if( 0 == DevWriteProhibitionNodeID )
					{
						bReadOnly = true;
					}
					else if( this.InputType )
					{
						bReadOnly = true;
					}
					break;

				case 11: // OUTPUT_REQUEST_POINT_HEAD
					if (0 == DevWriteProhibitionNodeID)
					{
						bReadOnly = true;
					}
					else if( this.InputType == false )
					{
						bReadOnly = true;
					}
					break;

				// Columns 0, 1 and any index above 11 are always locked.
				default:
					bReadOnly = true;
					break;

			}
			return bReadOnly;
		}
		
		/// <summary>
		/// ヘッダ行を判定
		/// </summary>
		/// <returns>ヘッダ行:true、非ヘッダ行:false</returns>
		public override bool IsDeviceHeader()
		{
			return true; // 必ずヘッダ行
		}

		/// <summary>
		/// 修正後メッセージの表示
		/// </summary>
		/// <param name="szInputString">入力文字列</param>
		public override void ShowReviseMessage( string szInputString )
		{
			string szTrimString = "";
			string szTrimString2 = "";

			// Repeats TryParse's column-2 rounding only to build the message. Nothing is shown for
			// non-numeric input or for a value that is already a multiple of InputUnit.
			this.DivideDevPointString( szInputString, ref szTrimString, ref szTrimString2 );

			uint dwDevPoint = 0;
			uint dwUnit = szTrimString2 == "K" ? (uint)1024 : (uint)1 ;

			if (uint.TryParse(szTrimString, out dwDevPoint))
			{
				if ((dwDevPoint * dwUnit) % (uint)InputUnit != 0) // 切り上
				{
					uint dwResult = dwDevPoint * dwUnit;
					dwResult += (uint)InputUnit - (dwResult % (uint)InputUnit);

					szInputString = dwResult.ToString();

					// The dialog shows InputUnit and the rounded value, for example 64 and "1024".
					MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.PRM_MSG_INPUT_UNIT_BOUNDARY_REVISE), (uint)InputUnit, szInputString), StringResource.Instance.GetString(GXW3StringID.PRM_GENERAL_CAPTION_ERROR),
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// 補助デバイス設定値の変換（構造体）を行う
		/// </summary>
		/// <param name="stDevRange">ローカルデバイス情報の参照</param>
		/// <param name="bIsSetting">設定有無:true,未設定:false</param>
		/// <returns>変換結果（成否）</returns>
		public bool ConvertLocalDevStruct( ref ST_PARAM_DEVRANGE stDevRange, ref bool bIsSetting )
		{
			// Cleared first so that every early return reports nothing set.
			bIsSetting = false;

			// No local node counts as success with nothing to convert.
			if( LocalDevNodeID == 0)
			{
				return true;
			}

			LocalDeviceData localDevData = new LocalDeviceData( this.InputType, m_szEditValue[4], m_szEditValue[5], m_szEditValue[6] );
			// An unset triple returns true without touching the struct; an inconsistent one
			// returns false.
			if( localDevData.NoneSetting )
			{
				return true;
			}
			else if( localDevData.WrongSetting )
			{
				return false;
			}

			stDevRange.dwDevCode = m_dwDevCode;
			// The unit is fixed at 1, and the device code is the row's global code.
			stDevRange.dwDevRangePointUnit = 1;
			stDevRange.dwDevRangeTopDevNo = localDevData.ValBeginNo;
			stDevRange.dwDevRangePoint = localDevData.ValPoint;
			bIsSetting = true;

			return true;
		}

		/// <summary>
		/// 書込禁止デバイス設定値の変換（構造体）を行う
		/// </summary>
		/// <param name="stDevWriteProhibition">書込禁止デバイス情報の参照</param>
		/// <param name="bIsSetting">設定有無:true,未設定:false</param>
		/// <returns>変換結果（成否）</returns>
		public bool ConvertWriteProhibitionStruct( ref ST_PARAM_DEVWRITEPROHIBITION stDevWriteProhibition, ref bool bIsSetting )
		{
			bIsSetting = false;

			if( DevWriteProhibitionNodeID == 0 )
			{
				return true;
			}

			DeviceWriteProhibitionData wpData = new DeviceWriteProhibitionData( this.InputType, m_szEditValue[9], m_szEditValue[10], m_szEditValue[11], this.Radix );
			if( wpData.NoneSetting )
			{
				return true;
			}
			else if( wpData.WrongSetting )
			{
				return false;
			}

			stDevWriteProhibition.dwDevCode = m_dwDevCode;
			stDevWriteProhibition.dwDevRangeTopDevNo = wpData.ValBeginNo;
			stDevWriteProhibition.dwDevRangePoint = wpData.ValPoint;
			// Only the code, begin and point count vary. The extended code and number are always
			// 0, bLocal is false and dwAdditionDeviceVer is 1.
			stDevWriteProhibition.dwDevCodeEx = 0;
			stDevWriteProhibition.dwDevRangeTopDevNoEx = 0;
			stDevWriteProhibition.bLocal = false;
			stDevWriteProhibition.dwAdditionDeviceVer = 1;

			bIsSetting = true;

			return true;
		}

		/// <summary>
		/// デバイス範囲を変換
		/// </summary>
		/// <param name="dwDevPoint">変換するポイント値（Code型）</param>
		/// <param name="dwDevUnit">単位</param>
		/// <param name="szDevRangeString">返す文字列の参照</param>
		private void ConvertDevRange_CodeToString( uint dwDevPoint, uint dwDevUnit, ref string szDevRangeString )
		{
			// Only unit 1024 adds the "K" suffix; any other unit is dropped from the text.
			if ( 1024 == dwDevUnit )
			{
				szDevRangeString = dwDevPoint.ToString() + "K";
			}
			else
			{
				szDevRangeString = dwDevPoint.ToString();
			}
		}

		/// <summary>
		/// 文字からコードと単位に変換
		/// </summary>
		/// <param name="szDevString">文字列</param>
		/// <param name="dwDevPoint">ポイント数</param>
		/// <param name="dwDevUnit">単位</param>
		private void ConvertDevRange_StringToCode( string szDevString, ref uint dwDevPoint, ref uint dwDevUnit )
		{
			string szTrimString = "";
			string szTrimString2 = "";

			this.DivideDevPointString( szDevString, ref szTrimString, ref szTrimString2 );

			// On failure dwDevPoint becomes 0 and dwDevUnit keeps the caller's value. Every caller
			// here passes 0, so the product is 0.
			if( uint.TryParse( szTrimString, out dwDevPoint ) )
			{
				dwDevUnit = szTrimString2 == "K" ? (uint)1024 : (uint)1;
			}
		}
		
		/// <summary>
		/// 値の文字列を設定、チェックし、エラーコードを返す
		/// </summary>
		/// <param name="szValue">値を設定する文字列</param>
		/// <returns>変更した場合:true、変更していない場合:false</returns>
		private bool RegistValueRange( string szValue )
		{
			// Empty text returns false and nothing is written.
			if( string.IsNullOrEmpty( szValue ) )
			{
				return false;
			}

			uint dwDevPoint = 0;
			uint dwDevUnit = 0;
			ConvertDevRange_StringToCode( szValue, ref dwDevPoint, ref dwDevUnit );

			// Code and top number are passed by ref, so anything the accessor writes back into
			// them replaces the row's stored values.
			uint dwResult = m_EntityAccessor.SetEditingValue_DevRange( this.NodeID, ref m_dwDevCode, ref m_dwDevTopNo, ref dwDevPoint, ref dwDevUnit);
			if (dwResult != 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 値の文字列を設定、チェックし、エラーコードを返す
		/// </summary>
		/// <param name="szString">値を設定する文字列</param>
		/// <param name="iCol">列インデックス</param>
		/// <param name="bMessage">メッセージ表示の有無:true、メッセージ非表示:false</param>
		/// <param name="szReviceString">チェック前の文字列</param>
		/// <returns>エラーコード(エラーなし:0)</returns>
		private uint TryParseLocalDev( string szString, int iCol, bool bMessage, ref string szReviceString )
		{
			uint iResult = 0;

			// Empty input returns 0 and leaves szReviceString unchanged, so SetValueString stores
			// its initial empty string.
			if( string.IsNullOrEmpty( szString ) == false )
			{
				bool bSuccess = false;
				uint dwNoLoc = 0;
				
				// 16進数
				if( this.Radix == 10 )
				{
					// Any radix other than 10 is parsed as hexadecimal.
					bSuccess = uint.TryParse( szString, out dwNoLoc );
				}
				else
				{
					bSuccess = uint.TryParse( szString, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out dwNoLoc );
				}
				
				if( bSuccess == false )
				{
					// Code 5 means the text is not a number in the row's radix.
					iResult = 5;
				}
				else
				{
					// When rounding applies, the rounded value replaces the input as decimal text
					// before the range checks run.
					if( this.ReviceInputUnit( iCol, dwNoLoc, ref dwNoLoc ) )
					{
						szString = dwNoLoc.ToString();
						if( bMessage )
						{
							MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.PRM_MSG_SIMPLESETTING_DEVICERANGE_ERR_UNIT_BOUNDARY), (uint)this.InputUnit, szString), StringResource.Instance.GetString(GXW3StringID.PRM_GENERAL_CAPTION_ERROR),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}

					LocalDeviceData data = new LocalDeviceData( this.InputType, m_szEditValue[4], m_szEditValue[5], m_szEditValue[6] );
					// The candidate value is checked against the current triple; a begin number
					// greater than the last number gives code 6.
					if( data.CheckBeginLast( szString, iCol ) == false )
					{
						// 先頭デバイス番号>最終デバイス番号
						iResult = 6;

						if (bMessage)
						{
							string szCaption = StringResource.Instance.GetString(GXW3StringID.PRM_GENERAL_CAPTION_ERROR);
							MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.PRM_MSG_LS_CROSS), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					else if( data.CheckOverflow( szString, iCol ) == false )
					{
						// オーバーフロー
						iResult = 5;
					}
					else
					{
						// Only input that passes both checks sets the revised string; codes 5 and
						// 6 leave it as the caller passed it.
						szReviceString = szString.ToUpper(GXW3CultureInfo.CurrentCulture);
					}
				}
			}

			return iResult;
		}

		/// <summary>
		/// 値の文字列を設定、チェックし、エラーコードを返す
		/// </summary>
		/// <param name="szString">値を設定する文字列</param>
		/// <param name="iCol">列インデックス</param>
		/// <param name="bMessage">メッセージ表示の有無:true、メッセージ非表示:false</param>
		/// <param name="szReviceString">チェック前の文字列</param>
		/// <returns>エラーコード(エラーなし:0)</returns>
		private uint TryParseDevWriteProhibition( string szString, int iCol, bool bMessage, ref string szReviceString )
		{
			uint iResult = 0;

			if( string.IsNullOrEmpty( szString ) == false )
			{
				bool bSuccess = false;
				uint dwNoLoc = 0;

				// デバイス点数は常に10進数
				if( this.Radix == 10 || iCol == 11 )
				{
					bSuccess = uint.TryParse( szString, out dwNoLoc );
				}
				else
				{
					bSuccess = uint.TryParse( szString, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out dwNoLoc );
				}

				if( bSuccess == false )
				{
					// Code 24 plays the same role for these columns that code 5 plays for the
					// local device columns.
					iResult = 24;
				}
				else
				{
					// For columns 9-11 the unit is 1, so only a point count of 0 is revised, and
					// it becomes 1.
					if( this.ReviceInputUnit( iCol, dwNoLoc, ref dwNoLoc ) )
					{
						szString = ( dwNoLoc ).ToString();
						if (bMessage)
						{
							MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.PRM_MSG_SIMPLESETTING_DEVWRITEPROHIBITION_ERR_UNIT_BOUNDARY), (uint)1, szString), StringResource.Instance.GetString(GXW3StringID.PRM_GENERAL_CAPTION_ERROR),
							MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}

					DeviceWriteProhibitionData data = new DeviceWriteProhibitionData( this.InputType, m_szEditValue[9], m_szEditValue[10], m_szEditValue[11], this.Radix );

					// On a begin/last crossing, code 6 is returned either way. When no dialog is
					// requested, the revised string is still set, unlike in TryParseLocalDev.
					if (data.CheckBeginLast(szString, iCol) == false)
					{
						// 先頭デバイス番号>最終デバイス番号
							iResult = 6;						
							if(bMessage)
							{
							string szCaption = StringResource.Instance.GetString(GXW3StringID.PRM_GENERAL_CAPTION_ERROR);
							MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.PRM_MSG_LS_CROSS), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else
						{
							szReviceString = szString.ToUpper(GXW3CultureInfo.CurrentCulture);
						}
					}
					else if (data.CheckOverflow(szString, iCol) == false)
                    {
                        // オーバーフロー
                        iResult = 24;
                    }
                    else
                    {
                        // The uppercased text is returned with code 0.
                        szReviceString = szString.ToUpper(GXW3CultureInfo.CurrentCulture);
                    }
				}
			}

			return iResult;
		}

		/// <summary>
		/// 入力文字を再度検証
		/// </summary>
		/// <remarks>
		/// 項目、ポートの設定可能値により、入力単位に入力値を
		/// 何倍表示するか変更する。
		/// </remarks>
		/// <param name="iCol">列インデックス</param>
		/// <param name="dwInpuVal">入力値</param>
		/// <param name="dwReviceVal">変換後の値</param>
		/// <returns>修正の有無:true,なし:false</returns>
		private bool ReviceInputUnit( int iCol, uint dwInpuVal, ref uint dwReviceVal )
		{
			bool bRevice = false;
			uint dwRemainder = 0;

			// 再計算する列は
			// 先頭デバイス番号(単位×点数)
			// 終了デバイス番号(単位×点数)
			// デバイス点数(1×点数)
			switch( iCol )
			{
				// The begin number must be a multiple of InputUnit.
				case 4:	// LS_LOCAL_BEGIN
					dwRemainder = (dwInpuVal) % (uint)InputUnit;
					break;
				case 5:	// LS_LOCAL_LAST
					// The last number must end just before a boundary. For example, 1000 with unit
					// 64 gives 1001 % 64 = 41, so it is revised to 1000 + 23 = 1023.
					dwRemainder = ( dwInpuVal + 1 ) % (uint)InputUnit;
					break;
				case 6: // LS_LOCAL_POINT_HEAD
					// A zero point count is raised to 1 and forced to revise, so it ends at 1 +
					// (InputUnit - 1) = InputUnit, for example 64.
					if (dwInpuVal == 0)
					{
						++dwInpuVal;
						dwRemainder = 1;
					}
					else
					{
						dwRemainder = (dwInpuVal) % (uint)InputUnit;
					}
					break;
				case 9: // OUTPUT_REQUEST_BEGIN
					// Any value modulo 1 is 0, so columns 9 and 10 are never revised.
					dwRemainder = (dwInpuVal) % 1;
					break;
				case 10: // OUTPUT_REQUEST_LAST
					dwRemainder = ( dwInpuVal + 1 ) % 1;
					break;
				case 11: // OUTPUT_REQUEST_POINT_HEAD
					if (dwInpuVal == 0)
					{
						++dwInpuVal;
						dwRemainder = 1;
					}
					else
					{
						dwRemainder = (dwInpuVal) % 1;
					}
					break;
				default:
					break;
			}
			
			if( 0 != dwRemainder )
			{
				if ( ( 4 == iCol ) || ( 5 == iCol ) || ( 6 == iCol ) )
				{
					// The sum is computed as ulong so it cannot wrap. If it would pass
					// uint.MaxValue, the value is clamped to the largest multiple of InputUnit
					// that fits.
					if (uint.MaxValue < dwInpuVal + ((ulong)InputUnit - dwRemainder))
					{
						dwReviceVal = uint.MaxValue - (uint.MaxValue % (uint)InputUnit);
					}
					else
					{
						dwReviceVal = dwInpuVal + ( (uint)InputUnit - dwRemainder );
					}
					bRevice = true;
				}
				else if ( ( 9 == iCol ) || ( 10 == iCol ) || ( 11 == iCol ) )
				{
					// Reached only for a zero point count in column 11: the value was already
					// raised to 1 and the remainder is 1, so the result is 1 + 0 = 1.
					dwReviceVal = dwInpuVal + ( 1 - dwRemainder );
					bRevice = true;
				}
			}

			return bRevice;
		}

		/// <summary>
		/// 指定した列に変更通知を投げる
		/// </summary>
		/// <param name="szValue">登録値</param>
		/// <param name="iCol">列インデックス</param>
		protected void NotifyChange( string szValue, int iCol )
		{
			// Column 2 sends the global event and 4-6 the local one, while -1 sends both; other
			// columns send nothing.
			if( 2 == iCol )
			{
				this.NotifyChangeGlobalDevice( szValue );
			}
			else if( ( 4 <= iCol ) && ( iCol <= 6 ) )
			{
				this.NotifyChangeLocalDevice();
			}
			else if( ( 9 <= iCol ) && ( iCol <= 11 ) )
			{
				// 自局書込禁止デバイスは通知しない
			}
			else if( -1 == iCol )
			{
				this.NotifyChangeGlobalDevice( szValue );
				this.NotifyChangeLocalDevice();
			}
		}

	#region 変更通知：グローバルデバイス
		/// <summary>
		/// グローバルデバイス情報の変更通知
		/// </summary>
		/// <param name="szValue">登録値</param>
		private void NotifyChangeGlobalDevice( string szValue )
		{
			// Fires only if this node is registered for the current connect element.
			if (this.m_EventTransferInstance.IsRegistNode(this.m_EntityAccessor.ConnectElementID, this.NodeID))
			{
				uint dwDevPoint = 0;
				uint dwDevUnit = 0;
				// The event carries the value passed in rather than re-reading the cell;
				// unparsable text is sent with point 0 and unit 0.
				ConvertDevRange_StringToCode( szValue, ref dwDevPoint, ref dwDevUnit );

				CGCParam_IntermediateParam_DevRange IntParam = new CGCParam_IntermediateParam_DevRange();

				ST_PARAM_DEVRANGE stDevRange = new ST_PARAM_DEVRANGE();
				stDevRange.dwDevCode = m_dwDevCode;
				stDevRange.dwDevRangeTopDevNo = m_dwDevTopNo;
				stDevRange.dwDevRangePoint = dwDevPoint;
				stDevRange.dwDevRangePointUnit = dwDevUnit;
				IntParam.SetDevRange(stDevRange);

				// イベント引数の生成
				ParamEventArgs eventArg = new ParamEventArgs();
				eventArg.IntParam = IntParam;
				// イベント通知実行
				m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, this.NodeID, eventArg);
			}
		}
	#endregion

	#region 変更通知：ローカルデバイス
		/// <summary>
		/// ローカルデバイス情報の変更通知
		/// </summary>
		private void NotifyChangeLocalDevice()
		{
			if (this.m_EventTransferInstance.IsRegistNode(this.m_EntityAccessor.ConnectElementID, LocalDevNodeID))
			{
				LocalDeviceData data = new LocalDeviceData( this.InputType, m_szEditValue[4], m_szEditValue[5], m_szEditValue[6] );
				// Only an inconsistent triple that is not unset is suppressed; an unset triple is
				// still sent with the helper's values.
				if( !( data.NoneSetting ) && ( data.WrongSetting ) )
				{
					// エラー状態時には通知しない
					return;
				}

				CGCParam_IntermediateParam_DevRange IntParam = new CGCParam_IntermediateParam_DevRange();

				ST_PARAM_DEVRANGE stDevRange = new ST_PARAM_DEVRANGE();
				stDevRange.dwDevCode = m_dwDevCode;
				stDevRange.dwDevRangeTopDevNo = data.ValBeginNo;
				stDevRange.dwDevRangePoint = data.ValPoint;
				// Local ranges are always sent with unit 1 and the row's global device code.
				stDevRange.dwDevRangePointUnit = 1;
				IntParam.SetDevRange(stDevRange);

				// イベント引数の生成
				ParamEventArgs eventArg = new ParamEventArgs();
				eventArg.IntParam = IntParam;
				// イベント通知実行
				m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, LocalDevNodeID, eventArg);
			}
		}
	#endregion
	
	#endregion メソッド
	}
}
