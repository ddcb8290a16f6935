/*
 * Holds the coded empty-slot count as a combo display string. The value is set from a combo item
 * value and converted to text; the uint getter converts that text back, so both getters read the
 * same stored string.
 */
using System;
using System.Collections.Generic; //SortedDictionary
using System.Collections.ObjectModel; //ReadOnlyCollection
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Utility.Managed.Parameter; //if0

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
	/// <summary>
	/// コード化空スロット数のパラメータ値を取り扱うクラス
	/// </summary>
	public class  IOAssignmentEmptySlotNumData
	{
		/// <summary>
		/// コード化空スロット数数値文字列
		/// </summary>
		private string m_szEmptySlotNum;
		private uint m_uiEmptySlotNum;

		/***********************************************************************
		 コンストラクタ

		***********************************************************************/
		public IOAssignmentEmptySlotNumData(UInt64 llDataElementID)
		{
			// Both values start empty or zero until SetParameterData is called.
			this.m_szEmptySlotNum = string.Empty;
			this.m_uiEmptySlotNum = 0;
		}

		/***********************************************************************
		 データ取得

		***********************************************************************/
		public void GetParameterData( ref string szEmprySlotNum )
		{
			szEmprySlotNum = this.m_szEmptySlotNum;
			return;
		}
		public void GetParameterData( ref uint uiEmprySlotNum )
		{
			// The result comes from converting the stored string, not from m_uiEmptySlotNum.
			SystemParameterStatic.ConvertStringDataToComboItemValue( ComboBoxKind.Kind_EmptySlotNum, this.m_szEmptySlotNum, ref uiEmprySlotNum );
		}

		/***********************************************************************
		 データ設定

		***********************************************************************/
		public void SetParameterData( uint uiEmprySlotNum )
		{
			this.m_uiEmptySlotNum = uiEmprySlotNum;
			//データ型変換(uint → string)
			SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_EmptySlotNum, uiEmprySlotNum, ref this.m_szEmptySlotNum);
		}
	}//class IOAssignmentEmptySlotNumData
}
