/*
 * Gives guidance-specific names to GXW3StringID values, so titles, tab names, detail labels and
 * messages are looked up in one place. Each field is const, so its value is compiled into the code
 * that reads it. GuidanceCommonDef maps category 100 to one of these IDs.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.DockingWindow.Guidance
{
	/// <summary>
	/// Has no access modifier, so it is internal to this assembly.
	/// </summary>
	class StringID
	{
		// ガイダンスドッキングウィンドウのタイトル
		public const GXW3StringID IDS_GUIDANCE_TITLE = GXW3StringID.IDS_GUIDANCE_1001;

		// CPUユニットのカテゴリ
		public const GXW3StringID IDS_GUIDANCE_BUILTLN_CPU = GXW3StringID.IDS_GUIDANCE_1003;

		// 全ガイダンス情報のリストのタブ名
		public const GXW3StringID IDS_GUIDANCE_TAB_GUIDELIST = GXW3StringID.IDS_GUIDANCE_1501;

		// 前提条件のフローを表示するタブ名
		public const GXW3StringID IDS_GUIDANCE_TAB_FLOW = GXW3StringID.IDS_GUIDANCE_1502;

		// 詳細度（標準）
		public const GXW3StringID IDS_GUIDANCE_DETAIL_KIND_OPTIONAL = GXW3StringID.IDS_GUIDANCE_14001;

		// 詳細度（詳細）
		public const GXW3StringID IDS_GUIDANCE_DETAIL_KIND_NECESSARY = GXW3StringID.IDS_GUIDANCE_14002;

		// ジャンプ先へ移動に失敗した時のメッセージ
		public const GXW3StringID IDS_GUIDANCE_MSG_ERR_JUMP = GXW3StringID.IDS_GUIDANCE_20000;

		// アプリケーション名、例外発生時のメッセージ
		public const GXW3StringID IDS_COMMON_APPNAME = GXW3StringID.IDS_COMMON_APPNAME;
		/// <summary>
		/// These common entries reuse the GXW3StringID member names as they stand.
		/// </summary>
		public const GXW3StringID IDS_COMMON_MSG_EXCEPTION = GXW3StringID.IDS_COMMON_MSG_EXCEPTION;
	}
}
