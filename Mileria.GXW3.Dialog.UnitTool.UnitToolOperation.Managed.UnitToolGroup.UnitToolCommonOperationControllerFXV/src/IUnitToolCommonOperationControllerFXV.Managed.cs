/*
 * A mutable holder whose three public fields start at zero or an empty string.
 */
using System;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV
{
	public class IntelliUnitInfoMng
	{
		public UInt32	wAdpNo					= 0;			// アドレス
		public UInt32	wChCnt					= 0;			// 接続チャンネル数
		public	string	szUnitName				= "";			// ユニット型名
	}
}
