/*
 * Shows a read-only summary row of capacity totals in K units. Callers set the global, local and
 * latch totals through properties, which store them at column 2, 4 or 7 of two twelve-slot arrays.
 * GetValueString divides the chosen column's count by 1024 and appends UnitStr. The latch array is
 * read only for column 7 when Pattern is 1.
 */
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// PartsEditorで利用する行情報データクラス(デバイス総容量)
	/// </summary>
	public class DevRangeItemInfoTotal
		: DevRangeItemInfo
	{


	#region フィールド

		/// <summary>行情報の値</summary>
		private uint[]									m_dwTotalValue = null;
		/// <summary>行情報のラッチデバイス情報の値</summary>
		private uint[]									m_dwLatchTotalValue = null;

	#endregion フィールド

	#region コンストラクタ

		/// <summary>
		/// コントラクタ
		/// </summary>
		/// <param name="EventTransferInstance">
		/// イベント受渡しクラスのインスタンスへの参照。
		/// 呼び出し元でnewしたインスタンスを渡す。
		/// </param>
		public DevRangeItemInfoTotal( EventTransfer EventTransferInstance ) : base( EventTransferInstance )
		{
			// 列の数だけ要素を生成
			m_dwTotalValue = new uint[12];
			// Both arrays start at zero, so any column never set shows 0.0.
			m_dwLatchTotalValue = new uint[12];
		}

	#endregion コンストラクタ

	#region プロパティ
		/// <summary>
		/// 総容量
		/// </summary>
		public uint DeviceTotal
		{
			set { m_dwTotalValue[2] = value; }
			get { return m_dwTotalValue[2]; }
		}

		/// <summary>
		/// ローカルデバイス総容量
		/// </summary>
		public uint LocalDevTotal
		{
			set { m_dwTotalValue[4] = value; }
			get { return m_dwTotalValue[4]; }
		}

		/// <summary>
		/// ラッチデバイス総容量
		/// </summary>
		public uint LatchDeviceTotal
		{
			set { m_dwLatchTotalValue[7] = value; }
			get { return m_dwLatchTotalValue[7]; }
		}

	#endregion プロパティ
	
	#region メソッド

		/// <summary>
		/// 値の文字列を返します。
		/// </summary>
		/// <param name="szString">値を返すための文字列への参照</param>
		/// <param name="iCol">列インデックス</param>
		public override void GetValueString( ref string szString, int iCol = -1 )
		{
			double dSize = 0;

			// LatchDeviceTotal writes only the latch array, so with any other pattern column 7
			// reads the main array.
			if( ( 1 == PatternType.Pattern ) && (
				( 7 == iCol ) ) )	// ラッチ1補足デバイスのとき
			{
				// Dividing by 1024.0 avoids integer division; for example 1536 gives 1.5.
				dSize = (double)( m_dwLatchTotalValue[iCol] / 1024.0 );
			}
			else
			{
				dSize = (double)( m_dwTotalValue[iCol] / 1024.0 );
			}
			
			dSize = CommonFunction.Ceiling( dSize, 1 );

			// iCol must be 0 to 11. "F1" gives one decimal place, so 1.5 shows as "1.5" followed
			// by UnitStr.
			szString = dSize.ToString( "F1", NumberFormat.DefaultInfo ) + this.UnitStr;
		}
		
		/// <summary>
		/// 読取専用列の判定
		/// </summary>
		/// <param name="iCol">列インデックス</param>
		/// <returns>読取専用列フラグ</returns>
		public override bool IsReadOnlyCol( int iCol = -1 )
		{
			// Every column of the totals row is read-only.
			return true;
		}

		/// <summary>
		/// ヘッダ行を判定
		/// </summary>
		/// <returns>ヘッダ行:true、非ヘッダ行:false</returns>
		public override bool IsDeviceHeader()
		{
			return true; // 必ずヘッダ行
		}
	#endregion メソッド
	}
}
