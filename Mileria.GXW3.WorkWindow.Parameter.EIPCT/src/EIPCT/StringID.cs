/*
 * Holds the string table IDs for the launched tool: its executable name, its English executable
 * name, and the message shown when launching fails.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.EIPCT
{
    class StringID
    {
		#region AUTO_GENERATE_SOURCE

		/// <summary>
		/// EIP-CTツール名
		/// </summary>
		public const GXW3StringID IDS_EXE_TOOL_NAME = (GXW3StringID) 10000;
		/// <summary>
		/// EIP-CTツール(En)名
		/// </summary>
		public const GXW3StringID IDS_EXE_TOOL_NAME_EN = (GXW3StringID) 10001;
		/// <summary>
		/// EIP-CTツールの実行ファイルが存在しない場合に表示するメッセージ
		/// </summary>
		public const GXW3StringID IDS_MISSING_EXE_FILE = (GXW3StringID) 20000;

		#endregion
	}
}
