/*
 * Fixed string-resource IDs for this assembly, each a GXW3StringID enum value cast from an
 * integer. IDs 1 and 2 are display texts that LdPositionConverter's constructor loads through the
 * string table. The remaining IDs form an error-message range starting at 1000. Because these are
 * const fields, their values are compiled into any code that uses them, so renumbering one
 * requires rebuilding its users.
 */
namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
	using Mileria.GXW3.Resource.StringTable.Managed;

	/// <summary>
	/// gennstr.comで生成される文字列IDのStringID.cs(DLL番号固定)
	/// </summary>
	internal class StringID
	{
	    /// <summary>
	    /// Loaded once into a static field of LdPositionConverter and used there as a string.Format
	    /// template, filled with the step count or with "-" when a translated block yields no step.
	    /// </summary>
	    public const GXW3StringID IDS_SYMBOLPOS_LD_DISPLAY_POS                          = (GXW3StringID)(1);                    // "ステップ＝%1"
	    /// <summary>
	    /// Loaded the same way, and returned unchanged by Convert when the target block has not
	    /// been translated, so it takes no format argument.
	    /// </summary>
	    public const GXW3StringID IDS_SYMBOLPOS_LD_DISPLAY_NONSTEP                      = (GXW3StringID)(2);                    // "ステップ＝</>"
	    /// <summary>
	    /// The error IDs form a range that starts at 1000, kept apart from the display IDs; the
	    /// numbering has a gap at 1002, which has no entry here.
	    /// </summary>
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_READONLY               = (GXW3StringID)(1000);                 // "読出し専用コイルには置換できません。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_LIMIT_CHAR             = (GXW3StringID)(1001);                 // "値の上限を超えています。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_IMPOSSIBILITY          = (GXW3StringID)(1003);                 // "置換できない箇所があります。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_RESERVED_WORD          = (GXW3StringID)(1004);                 // "命令語に使用できない予約語です。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_SAME_SECTION_STATEMENT = (GXW3StringID)(1005);                 // "最終行に同じ区間種別が入力されています。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_CANNOT_TARGET          = (GXW3StringID)(1006);                 // "対象外の記号にマーカーが付いています。インデックス修飾している可能性があります。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_CANNOT_INST            = (GXW3StringID)(1007);                 // "BMOV命令またはCOPY命令またはFMOV命令ではありません。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_OVER_SIZE_SECTION_PROGRAM = (GXW3StringID)(1008);             // "セクション内プログラムが最大コード数を超えています。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_OVER_SIZE_SECTION_PROJECT = (GXW3StringID)(1009);             // "セクション内プログラムが総コード数を超えています。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_INST_INPUT             = (GXW3StringID)(1010);                 // "%1の命令入力のため置換できません。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_DIFF_INST_INPUT        = (GXW3StringID)(1011);
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_NOTE_LENGTH_OVER       = (GXW3StringID)(1012);                 // "ノートが最大入力長を超えています。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_STATEMENT_LENGTH_OVER  = (GXW3StringID)(1013);                 // "ST文が最大入力長を超えています。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_SECTION_STATEMENT_LENGTH_OVER = (GXW3StringID)(1014);         // "区間種別が最大入出長を超えています。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_DEVICE_RANGE_OVER      = (GXW3StringID)(1015);                 // "デバイス点数が置換後の範囲を超えています。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_NONE_SECTIONNAME       = (GXW3StringID)(1016);                 // "区間プログラム名が指定されていません。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_SECTIONKAIGYO          = (GXW3StringID)(1017);                 // "記号位置または記号の真下のセルか真上のセルに区間種別が入っていないため、置換できません。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_SECTION_IN_SFC         = (GXW3StringID)(1018);                 // "ステップの真上に区間種別が入っていないため、置換できません。"
	    /// <summary>
	    /// Named as a search error, unlike the replace errors that come before and after it in the
	    /// same range.
	    /// </summary>
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_SEARCH_ILLEGAL_SELECTION       = (GXW3StringID)(1019);                 // "検索条件が選択されていません。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_CANNOT_TARGET_WRAP     = (GXW3StringID)(1020);                 // "折り返しの位置により、対象外の記号にマーカーが付いています。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_FB_INSTANCE            = (GXW3StringID)(1021);                 // "FBインスタンス式のため置換できません。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_FB_FUN_LABEL           = (GXW3StringID)(1022);                 // "FB・POU式、FUN式またはラベルのため置換できません。"
	    public const GXW3StringID IDS_SYMBOLPOS_LD_ERROR_REPLACE_COMMENT                = (GXW3StringID)(1023);                 // "コメントのため置換できません。"
	}
}
