/*
 * Defines the target reference dialog's string resource identifiers as GXW3StringID constants,
 * each cast from an integer literal. Because they are const, their values are compiled directly
 * into any code that uses them.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
    /// <summary>
    /// 文字列IDリスト（TargetRefDialogMSG.StringDefine.cs)の関数を用いて生成
    /// </summary>
    class StringID
    {
		/// <summary>
		/// The dialog text IDs run without gaps from 2000001 to 2000015.
		/// </summary>
		public const GXW3StringID IDS_DLG_TARGETREF_TITLE = (GXW3StringID)2000001;
		public const GXW3StringID IDS_DLG_TARGETREF_GRID_TITLE_ITEM = (GXW3StringID)2000002;
		public const GXW3StringID IDS_DLG_TARGETREF_GRID_TITLE_SETTING = (GXW3StringID)2000003;
		public const GXW3StringID IDS_DLG_TARGETREF_GRID_TITLE_SOURCETYPE = (GXW3StringID)2000004;
		public const GXW3StringID IDS_DLG_TARGETREF_GRID_TITLE_SOURCE = (GXW3StringID)2000005;
		public const GXW3StringID IDS_DLG_TARGETREF_GRID_TITLE_SOURCEKIND = (GXW3StringID)2000006;
		public const GXW3StringID IDS_DLG_TARGETREF_BTN_OK = (GXW3StringID)2000007;
		public const GXW3StringID IDS_DLG_TARGETREF_BTN_CANCEL = (GXW3StringID)2000008;
		/// <summary>
		/// The source combo-box entries take 2000009 through 2000015, and LABEL is declared last at
		/// 2000015.
		/// </summary>
		public const GXW3StringID IDS_DLG_TARGETREF_CMB_SOURCE_LINK = (GXW3StringID)2000009;
		public const GXW3StringID IDS_DLG_TARGETREF_CMB_SOURCE_GLOBAL = (GXW3StringID)2000010;
		public const GXW3StringID IDS_DLG_TARGETREF_CMB_SOURCE_CAN = (GXW3StringID)2000011;
		public const GXW3StringID IDS_DLG_TARGETREF_CMB_SOURCE_DEV = (GXW3StringID)2000012;
		public const GXW3StringID IDS_DLG_TARGETREF_CMB_SOURCE_CONST = (GXW3StringID)2000013;
		public const GXW3StringID IDS_DLG_TARGETREF_CMB_SOURCE_ADDR = (GXW3StringID)2000014;
		public const GXW3StringID IDS_DLG_TARGETREF_CMB_SOURCE_LABEL = (GXW3StringID)2000015;
		/// <summary>
		/// The error message ID starts a separate range at 3000001 instead of continuing the dialog
		/// sequence.
		/// </summary>
		public const GXW3StringID IDS_ERRMSG_TARGETREF_SOURCE_CHARNUM_OVER = (GXW3StringID)3000001;
    }
}
