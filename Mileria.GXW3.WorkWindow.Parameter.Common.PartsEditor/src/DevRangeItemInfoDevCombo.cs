/*
 * Narrows the device range row's parsing to a fixed list of choices. The inherited range check
 * runs first, and only when it returns 0 is the input looked up by exact name in ComboInfo. A miss
 * turns the result into error code 1; a hit sets the revised string to the list entry's own name.
 */
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// PartsEditorで利用する行情報データクラス(デバイス範囲＆直接指定)
	/// </summary>
	public class DevRangeItemInfoDevCombo
		: DevRangeItemInfoRange
	{
	#region コンストラクタ

		/// <summary>
		/// コントラクタ
		/// </summary>
		/// <param name="EventTransferInstance">
		/// イベント受渡しクラスのインスタンスへの参照。
		/// 呼び出し元でnewしたインスタンスを渡す。
		/// </param>
		public DevRangeItemInfoDevCombo( EventTransfer EventTransferInstance ) : base( EventTransferInstance )
		{
		}

	#endregion コンストラクタ

	#region メソッド
		/// <summary>
		/// 値の文字列を設定、チェックし、エラーコードを返す
		/// </summary>
		/// <param name="szString">値を設定する文字列</param>
		/// <param name="iCol">列インデックス</param>
		/// <param name="bMessage">メッセージ表示の有無:true、メッセージ非表示:false</param>
		/// <param name="szReviceString">チェック前の文字列</param>
		/// <returns>エラーコード(エラーなし:0)</returns>
		public override uint TryParse( string szString, int iCol, bool bMessage, ref string szReviceString )
		{
			uint iResult = base.TryParse( szString, iCol, bMessage, ref szReviceString );

			if( iResult == 0 )
			{
				// Plain string equality, so matching is case-sensitive and the first entry with
				// that name wins if names repeat.
				int iIndex = this.ComboInfo.FindIndex( (ST_PARAM_WNDINFO_COMBO stComboInfo) => szString == stComboInfo.szItemName );

				if( -1 == iIndex )
				{
					// 入力箇所に存在しない値を入力
					iResult = 1;
				}
				else
				{
					// This replaces whatever revised text the base parse produced, such as an
					// uppercased or rounded form, with the matched item name.
					szReviceString = this.ComboInfo[iIndex].szItemName;
				}
			}
			return iResult;
		}

	#endregion メソッド
	}
}
