namespace Mileria.GXW3.Utility.Managed.ImportExport.Csv
{
    /// <summary>
    /// CSVインポートで使用する行を判別する列挙型です
    /// </summary>
    internal enum CsvFileRowInfo
    {
        /// <summary>
        /// Values are 1-based CSV row numbers. Rows 1 to 3 are header rows, and list code starts at
        /// row 4.
        /// </summary>
        ProjectName = 1,	///< n行目にプロジェクト名を記述する(nがこの値のとき)
		CPUInfo = 2,        ///< n行目にCPU情報を記述する(nがこの値のとき)
		Title = 3,			///< n行目にタイトルを記述する(nがこの値のとき)
		ListCodeStart = 4,	///< n行目からリストコードを記述する(nがこの値のとき)
    }
}
