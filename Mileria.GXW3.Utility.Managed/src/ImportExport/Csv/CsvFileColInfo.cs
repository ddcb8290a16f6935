namespace Mileria.GXW3.Utility.Managed.ImportExport.Csv
{
    /// <summary>
    /// CSVインポートの1行あたりの項目を格納するカラムを
    /// 表す列挙型です
    /// </summary>
    internal enum CsvFileColInfo
    {
        /// <summary>
        /// Members are column indexes in this order, from StepNo = 0 through Note = 6. Max equals
        /// the column count, 7, and changes when a column is added.
        /// </summary>
        StepNo,				//!< 行番号を格納するカラム ステップ番号格納(初期化時にステップ番号をセットし、出力時にステップ番号を出力)
		Statement,			//!< ステートメントを格納するカラム
		Instruction,		//!< 命令設定カラム
		IODevice,			//!< I/O設定カラム
		Blank,				//!< ブランク行の場合に文字列として扱うカラム(大本の行に格納する)
		PIStatement,		//!< ラダー・命令列構造ステートメントを格納するカラム
		Note,				//!< デバイスコメントを格納するカラム
        Max
    }
}
