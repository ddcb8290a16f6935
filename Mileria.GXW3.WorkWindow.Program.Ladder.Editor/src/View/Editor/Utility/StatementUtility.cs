
/*
 * Two small string helpers for the ladder editor: WrapUtility shifts the number inside a wrap
 * symbol, and StatementUtility adds or removes a localized section-statement prefix.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
	/// <summary>
	/// 折り返しシンボルユーティリティ
	/// </summary>
	internal class WrapUtility
	{
		internal static string IncDecWrapSymbol(string wrapSymbol, int val)
		{
			ushort number = 0;
			// The first character is skipped and the rest is parsed as ushort; if parsing fails,
			// the symbol comes back unchanged.
			if (!ushort.TryParse(wrapSymbol.Substring(1), out number)) {
				return wrapSymbol;
			}

			try {
				// Checked arithmetic throws for results below 0 or above 65535, so "K0" with -1
				// stays "K0", while "K5" with 3 gives "K8".
				number = checked((ushort)(number + val));
			}
			catch (System.OverflowException) {
				return wrapSymbol;
			}

			return "K" + number.ToString();
		}
	}

	/// <summary>
	/// コメントエディタユーティリティ
	/// </summary>
	internal class StatementUtility
	{
		/// <summary>
		/// ステートメントの切り替え
		/// </summary>
		private static readonly string SectionStatementTitle = ResourceControllerFactory.Instance.Create().GetString(Resource.StringTable.Managed.GXW3StringID.LDE_STR_SECTION_STATEMENT_STATEMENT);

		/// <summary>
		/// ステートメントが切り替えられているか判定
		/// </summary>
		/// <param name="statement">対象ステートメント</param>
		/// <returns>切り替えられている場合true</returns>
		internal static bool CheckSectionstatement(string statement)
		{
			bool ret = false;
			if (statement.StartsWith(SectionStatementTitle)) {
				ret = true;
			}
			else {
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// ステートメントを切り替えて返す
		/// </summary>
		/// <param name="statement">対象ステートメント</param>
		/// <returns>変換結果文字列</returns>
		internal static string ChangeStatement(string statement)
		{
			string retStr = string.Empty;
			if (CheckSectionstatement(statement)) {
				// The method strips the prefix when it is present and prepends it otherwise, so
				// calling it twice returns the original text.
				retStr = statement.Substring(SectionStatementTitle.Length);
			}
			else {
				retStr = SectionStatementTitle + statement;
			}
			return retStr;
		}
	}
}
