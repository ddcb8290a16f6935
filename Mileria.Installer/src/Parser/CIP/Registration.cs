namespace Mileria.SOLNORIA.Parser.CIP
{
	/// <summary>
	/// 定義ファイルの登録状態を表します。
	/// </summary>
	public enum Registration
	{
		/// <summary>定義ファイルは未登録です。</summary>
		NoRegistration,
		/// <summary>定義ファイルの改定内容が不一致です。</summary>
		FileRevisionDifference,
		/// <summary>定義ファイルのメジャーバージョンが不一致です。</summary>
		MajorRevisionDifference,
		/// <summary>定義ファイルのマイナーバージョンが不一致です。</summary>
		MinorRevisionDifference,
		/// <summary>定義ファイルは同一もしくはより古い定義ファイルです。（上書き登録可能）</summary>
		Overwrite,
	}
}
