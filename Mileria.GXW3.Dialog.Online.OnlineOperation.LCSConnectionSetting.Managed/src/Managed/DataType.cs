namespace Mileria.GXW3.Dialog.Online.OnlineOperation.LCSConnectionSetting.Managed
{
	/// <summary>
	/// Numbering starts at 1, so a default zero value matches no member.
	/// </summary>
	public enum DataType
	{
		Series = 1,					// シリーズ名
		Code = 2,					// コード
		ExCode = 3,					// 拡張コード
		Kind = 4,					// CPUタイプ
		Io = 5,						// I/O番号
		CpuNo = 6,					// CPU番号
	}
}
