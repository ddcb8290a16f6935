/*
 * Print mapper that caps the grid at 20000 rows and maps cells to device numbers across an
 * init-file range list. Each range takes ceil(DeviceSize × DeviceBitCount / LineBits) rows, laid
 * out one range after another. GetActualRowCount sums these row counts, and
 * CnvToDeviceNoForInitRange walks the same sums to find the range that a row falls in.
 */
using System;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
	/// <summary>
	/// OfflineCellDeviceMapperのプリント用の改造クラス
	/// </summary>
    public class OfflineCellDeviceMapperPrint : OfflineCellDeviceMapper
	{
		/// <summary>
		/// 印刷する最大行数
		/// </summary>
		public const int _DEVM_LIMIT_LINE_NUMBER = 20000;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="displayType">表示タイプ</param>
		/// <param name="src">コピー元 未設定の場合null</param>
		public OfflineCellDeviceMapperPrint(ProjectInfo.Project.DisplayTypeData  displayType,CellDeviceMapper src = null )
			:base(displayType,src)
		{
		}

		/// <summary>
		/// 総行数を取得
		/// </summary>
		/// <returns></returns>
		public override int GetRowCount()
		{
			// The cap applies to the printed count only; for example, 25000 actual rows are
			// reported as 20000.
			return Math.Min( _DEVM_LIMIT_LINE_NUMBER, GetActualRowCount() );
		}

		/// <summary>
		/// 実際の総行数を取得する
		/// </summary>
		/// <returns>総行数</returns>
		public int GetActualRowCount()
		{
			int rowCount = 0;

			if ( this.InitRangeList != null )
			{
				try
				{
					foreach ( DeviceInitRange range in this.InitRangeList )
					{
						// For example, DeviceSize 100, DeviceBitCount 16 and LineBits 256 give
						// 1600 / 256 = 6.25, which rounds up to 7 rows.
						rowCount += ( int ) Math.Ceiling( ( double ) range.DeviceSize * ( double ) this.DeviceBitCount / this.LineBits );
					}
				}
				catch ( System.DivideByZeroException e )
				{
					rowCount = 0;
				}
			}
			else
			{
				// Without a range list, the base mapper's count is used, and it is still capped in
				// GetRowCount.
				rowCount = base.GetRowCount();
			}

			return rowCount;
		}

		/// <summary>
		/// 初期値ファイルの範囲指定に対して使用する場合の、
		/// 各セルの属するデバイス番号の取得
		/// </summary>
		/// <param name="rowIndex">行番号</param>
		/// <param name="colIndex">列番号</param>
		/// <param name="deviceNo">行列が属するデバイス No [o]</param>
		/// <returns>true:正常 / false:異常</returns>
		protected override bool CnvToDeviceNoForInitRange(int rowIndex, int colIndex, out ulong deviceNo)
		{
			bool result = true;
			deviceNo = 0;

			if (ProjectInfo.Project.DisplayTypeData.DispTypeBits == this.DisplayType.DispType)
			{
				// In bits display, a column index divisible by 5 is converted as the column after
				// it.
				if (0 == (colIndex % 5))
				{
					colIndex++;
				}
			}

			try
			{
				int rowCount = 0;
				ulong leastdeviceNo = 0;
				ulong mostdeviceNo = 0;
				// 初期値ファイルの範囲指定
				foreach (DeviceInitRange range in this.InitRangeList)
				{
					// DeviceCode is overwritten for each range visited, so it ends as the matched
					// range's code, or the last range's code when none matches.
					this.DeviceCode = range.Device.CodeSet;
					int range1RowCount = ( int ) Math.Ceiling((double)range.DeviceSize / (double)this.LineBits * this.DeviceBitCount);
					if (rowIndex < (rowCount + range1RowCount))
					{
						// If the row lies past every range, both bounds stay 0, so any nonzero
						// device number is rejected below.
						leastdeviceNo = range.Device.NoSet.DevNo;
						mostdeviceNo = leastdeviceNo + (ulong)range.DeviceSize - 1;
						break;
					}
					rowCount += range1RowCount;
				}

				// For example, a range starting at 100 with 7 rows before it, rowIndex 9, LineBits
				// 256 and DeviceBitCount 16 gives 100 + 2 × 256 / 16 = 132.
				deviceNo = leastdeviceNo + (ulong)(((rowIndex - rowCount) * this.LineBits) / (long)this.DeviceBitCount);

				if (0 <= colIndex)
				{
					// A negative column skips this step and yields the row's first device.
					result = this.AddColNumber(colIndex, ref deviceNo);
				}
				// Cells past the range's last device, such as the tail of a partly filled final
				// row, fail the conversion.
				if (result && mostdeviceNo < deviceNo)
				{
					result = false;
				}

			}
			catch (System.DivideByZeroException e)
			{
				result = false;
			}

			return result;
		}
	}
}
