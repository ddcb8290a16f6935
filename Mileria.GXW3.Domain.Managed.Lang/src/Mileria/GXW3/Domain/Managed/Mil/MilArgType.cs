namespace Mileria.GXW3.Domain.Managed.Mil
{
	/// <summary>
	/// MIL引数の型
	/// </summary>
	public enum MilArgType
	{
		/// <summary>(プログラム・デバイス型)ＳたとえばX1等。ＮofpointにＳが指定されている場合はこれ</summary>
		S = 0,
		/// <summary>(プログラム・デバイス型)ＤたとえばX1等。ＮofpointにＤが指定されている場合はこれ</summary>
		D = 1,
		/// <summary>(プログラム・デバイス型)ｎたとえばX1等。ＮofpointにｎまたはＮが指定されている場合はこれ</summary>
		n = 2,
		/// <summary>(プログラム・デバイス型)ｍたとえばX1等。Ｍofpointにｍまたは１が指定されている場合はこれ</summary>
		m = 3,
		/// <summary>(プログラム・デバイス型)ＵｎたとえばX1等。ＮofpointにＵｎが指定されている場合はこれ</summary>
		Un = 4,
		/// <summary>(プログラム・デバイス型)ＨｎたとえばX1等。ＮofpointにＨｎが指定されている場合はこれ</summary>
		Hn = 5,
		/// <summary>(プログラム・デバイス型)ＪｎたとえばX1等。ＮofpointにＪｎが指定されている場合はこれ</summary>
		Jn = 6,
		/// <summary>(プログラム・デバイス型)ＵｎＨｎたとえばX1等。ＮofpointにＵｎＨｎが指定されている場合はこれ</summary>
		UnHn = 7,
		/// <summary>(プログラム・デバイス型)ＪｎＵｎたとえばX1等。ＮofpointにＪｎＵｎが指定されている場合はこれ</summary>
		JnUn = 8,
		/// <summary>(プログラム・デバイス型)ＰｎたとえばX1等。ＮofpointにＰｎが指定されている場合はこれ</summary>
		Pn = 9,
		/// <summary>(プログラム・デバイス型)ＦＩＬＥたとえばX1等。</summary>
		FILE = 10,
		/// <summary>(プログラム・デバイス型)ＤＥＶＩＣＥたとえばX1等。</summary>
		DEVICE = 11,
		/// <summary>(プログラム・デバイス型)ＩｎたとえばX1等。</summary>
		In = 12,
		/// <summary>
		/// Values 0 to 14 are written out explicitly, so reordering does not change them.
		/// </summary>
		SetValue = 13,			// set値, Kn/Hの符号付き値 
		None = 14,		    // 情報なし
		// Members below were added at the end so that no earlier value moves.
		/// <summary>Argument given by the user as written in the ladder (ladder translators).</summary>
		Constant = 15,
		/// <summary>Argument typed by the user (comparison and contact operators).</summary>
		USER = 16,
		/// <summary>Abstract variable argument of a generic (ANY) operator form.</summary>
		AbstVar = 17,
		// An argument that takes an address (not a pointer), as the ladder editor's circuit edit (089) names it.
		Address = 18,
		// Argument kinds of the GID ladder import (132), appended.
		I = 19,
		W = 20,
		SD = 21,
		SW = 22,
		P = 23,
		Label = 24,
		Deci = 25,
		Hex = 26,
		Float = 27,
		String = 28,
		EString = 29,
	}
}
