namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// マルチCPU システムのベースNo
	/// </summary>
	internal static class SafetyCommunicationBaseNo		
	  {
	    /// <summary>本体ベース時の値</summary>
	    public const int MAIN = 0;
		
	    /// <summary>拡張ベース1時の値</summary>
	    public const int Extension1 = 1;
		
	    /// <summary>拡張ベース2時の値</summary>
	    public const int Extension2 = 2;
		
	    /// <summary>拡張ベース3時の値</summary>
	    public const int Extension3 = 3;
		
	    /// <summary>拡張ベース4時の値</summary>
	    public const int Extension4 = 4;
		
	    /// <summary>拡張ベース5時の値</summary>
	    public const int Extension5 = 5;
		
	    /// <summary>拡張ベース6時の値</summary>
	    public const int Extension6 = 6;
		
	    /// <summary>拡張ベース7時の値</summary>
	    public const int Extension7 = 7;
	}
}
