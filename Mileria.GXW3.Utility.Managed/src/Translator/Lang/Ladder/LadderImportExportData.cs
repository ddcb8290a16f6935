namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
	/// <summary>
	/// LadderImportExportData Class
	/// </summary>
	public class LadderImportExportData
	{
		/// <summary>
		/// 歩番
		/// </summary>
		public string StepNo;
		/// <summary>
		/// ステートメント
		/// </summary>
		public string Statement;
		/// <summary>
		/// 命令
		/// </summary>
		public string Instruction;
		/// <summary>
		/// デバイス
		/// </summary>
		public string Device;
		/// <summary>
		/// ブランク
		/// </summary>
		public string BlankSpace;
		/// <summary>
		/// ＰＩステートメント
		/// </summary>
		public string PIStatement;
		/// <summary>
		/// 注釈
		/// </summary>
		public string Note;
		/// <summary>
		/// ステートメントタイプ
		/// </summary>
		public string StatementType;

		/// <summary>
		/// 出力対象
		/// </summary>
		public bool IstBody;


		 /// <summary>
        /// コンストラクタ定義
        /// </summary>
		public LadderImportExportData()
		{
			// Every text field starts as an empty string rather than null, so code that reads a
			// partly filled row can concatenate or compare fields without null checks.
			StepNo = string.Empty;
			Statement = string.Empty;
			Instruction = string.Empty;
			Device = string.Empty;
			BlankSpace = string.Empty;
			PIStatement = string.Empty;
			Note = string.Empty;
			StatementType = string.Empty;
			// A new row is not marked for output until a caller sets this flag.
			IstBody = false;
		}
	}
}
