/*
 * Grid control for the device memory dump view, built on OfflineGridControl. Row header cells show
 * a device name only where the device differs from the previous row's; otherwise the cell is blank
 * and disabled. Copy checks the selection size, reads values through the controller's data adapter
 * and only then writes to the clipboard. ResetColumnFormat and ResetDisplayOffset keep the
 * mapper's start number and display offset in step with m_deviceInfo, and both read it without a
 * null check, so it must be set before either runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.ServiceBus;
using Syncfusion.Windows.Forms.Grid;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
	/// <summary>
	/// デバイスメモリビュー用Gridコントロール
	/// </summary>
	public class MemoryDumpGridControl : OfflineGridControl
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryDumpGridControl"/> class.
        /// </summary>
        public MemoryDumpGridControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MemoryDumpGridControl"/> class.
		/// </summary>
		/// <param name="container">コンテナ</param>
		public MemoryDumpGridControl( IContainer container )
			: base(container)
		{
			// Adding the control to the container ties its disposal to the container's.
			container.Add( this );
			InitializeComponent();
		}

		/// <summary>
		/// デバイス名セルの情報内容を問い合わせる
		/// </summary>
		/// <param name="e">イベント</param>
		protected override void QueryHeaderDeviceNameCellInfo( Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventArgs e )
		{
			e.Style.CellType = "RowHeaderDeviceName";
			e.Style.Font     = this.m_gridFontInfo;
			e.Style.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
			e.Style.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder( Syncfusion.Windows.Forms.Grid.GridBorderStyle.SolidTriple, Color.FromArgb( 127, 127, 127 ) );

			// Column 0 gives the first device of each row; the previous row's device is built the
			// same way so the two can be compared.
			DeviceSet deviceSet = CreateDevice( e.RowIndex, 0 );
			DeviceSet prevDeviceSet = CreateDevice( e.RowIndex - 1, 0 );
			// 前行が存在する && デバイス記号が前行と同じ場合は非表示
			// (シングルビットが選択できる場合はデバイス全体、それ以外はデバイス番号で比較)
			if ( 1 <= e.RowIndex - 1
				&& ( this.Controller.CanSelectDispTypeSingleBit()
					? deviceSet.NoSet.Equals( prevDeviceSet.NoSet )
					: deviceSet.NoSet.DevNo == prevDeviceSet.NoSet.DevNo ) )
			{
				// The row index must be at least 2, so row 1 always shows its name; a repeated
				// device gets an empty name with bit width 0 and a disabled cell.
				e.Style.CellValue = new DeviceNameCellValue( 0, "", deviceSet.NoSet, true );
				e.Style.Enabled = false;
			}
			else if ( m_deviceInfo != null )
			{
				// The cast requires the controller's adapter to be a MemoryDumpDataAdapter; any
				// other adapter throws InvalidCastException here.
				String deviceString = ( ( MemoryDumpDataAdapter ) this.Controller.DataAdapter ).GetDeviceString( deviceSet );
				e.Style.CellValue = new DeviceNameCellValue( m_deviceInfo.Device.BitWidth, deviceString, deviceSet.NoSet, true );
			}
			else
			{
				e.Style.CellValue = new DeviceNameCellValue( 0, "", deviceSet.NoSet, true );
			}

			e.Handled = true;
		}

		/// <summary>
		/// セルダブルクリック
		/// </summary>
		/// <param name="e">セル位置情報</param>
		protected override void OnCellDoubleClick( GridCellClickEventArgs e )
		{
			// Nothing.
		}

		/// <summary>
		/// 全選択セル範囲をコピーして返す
		/// </summary>
		/// <returns>true：正常、false：異常</returns>
		public override bool EditCopySelectingCells()
		{
			bool result = false;
			// A selection larger than LimitCopyWords is refused with an information box, and false
			// is returned without touching the clipboard.
			if ( OfflineCellDeviceMapper.LimitCopyWords < (long)this.GetSelectionWords() )
			{
				MessageBox.Show( this.Controller.DataAdapter.GetString( GXW3StringID.D112014 ), this.Controller.DataAdapter.GetString( StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Information );
				return result;
			}

			// The data list is built from the whole selection and passed to GetValue; if that
			// fails, false is returned and the clipboard is left unchanged.
			List<DeviceMemoryData> data = CreateMemoryDataFromSelections( null );
			result = this.Controller.DataAdapter.GetValue( data );
			if ( ! result )
			{
				return result;
			}

			MemoryDataToClipboard( data );

			return true;
		}

		/// <summary>
		/// マッパーに渡すパラメータをリセットする
		/// </summary>
		public override void ResetColumnFormat()
		{
			// The base reset runs first, and then the dump mapper receives the start number taken
			// from m_deviceInfo.
			base.ResetColumnFormat();
			((MemoryDumpCellDeviceMapper)this.Mapper).DeviceStartNo = m_deviceInfo.StartNo;
		}

		/// <summary>
		/// 変数オフセットデバイスマッピングで
		/// 表示オフセットを設定値をから計算し直す
		/// </summary>
		protected override void ResetDisplayOffset()
		{
			// The offset is the device number counted from the start number; for example, DevNo 37
			// with StartNo 0 gives 37.
			ulong deviceOffset = m_deviceInfo.Device.NoSet.DevNo - (ulong)m_deviceInfo.StartNo;
			// Display types other than the three checked here leave DisplayOffset as it was.
			if ( ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType)
			{
				if (1 == m_deviceInfo.Device.BitWidth)
				{
					// A bit device is offset by its position within a line; with LineBits 16, an
					// offset of 37 gives 37 % 16 = 5.
					this.Mapper.DisplayOffset = (int)(deviceOffset % (ulong)Mapper.LineBits);
				}
				else
				{
					this.Mapper.DisplayOffset = 0;
				}
			}
			else if ( ProjectInfo.Project.DisplayTypeData.DispTypeBits == Mapper.DisplayType.DispType)
			{
				switch ( m_deviceInfo.Device.BitWidth )
				{
					case 1:
						Mapper.DisplayOffset = (int) (deviceOffset % (ulong)Mapper.LineBits);
						break;	
					case 16:
						Mapper.DisplayOffset = (int) (deviceOffset % (ulong)Mapper.LineWords);
						break;
					case 32:
						// In bits display, only 1-bit and 16-bit devices get a nonzero offset.
						Mapper.DisplayOffset = 0;
						break;
					case 64:
						Mapper.DisplayOffset = 0;
						break;
					default:
						Mapper.DisplayOffset = 0;
						break;
				}
			}
			else if ( ProjectInfo.Project.DisplayTypeData.DispTypeWord == Mapper.DisplayType.DispType)
			{
				switch ( m_deviceInfo.Device.BitWidth )
				{
					case 1:
						Mapper.DisplayOffset = (int)(deviceOffset % (ulong)Mapper.LineBits);
						break;
					case 16:
						Mapper.DisplayOffset = (int)(deviceOffset % (ulong)Mapper.LineWords);
						break;
					case 32:
						// A 32-bit device takes two words, so a line holds LineWords / 2 of them;
						// with LineWords 8, an offset of 10 gives 10 % 4 = 2, and 64-bit devices
						// divide by 4 in the same way.
						Mapper.DisplayOffset = (int)(deviceOffset % (ulong)(Mapper.LineWords / 2));
						break;
					case 64:
						Mapper.DisplayOffset = (int)(deviceOffset % (ulong)(Mapper.LineWords / 4));
						break;
					default:
						Mapper.DisplayOffset = 0;
						break;
				}
			}
		}
	}
}
