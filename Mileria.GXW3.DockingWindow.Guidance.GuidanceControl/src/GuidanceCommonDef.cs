/*
 * Holds the guidance control's shared constants and enums: a version pair, configuration values
 * (default culture name, guidance XML directory, item-data folder name, CPU type names), embedded
 * icon resource names, layout spacing and a resize wait bound. GuideItemCategoryDict turns a
 * numeric category ID into a string-table ID through StringID, so category captions come from the
 * string table. Category 100 is the only entry, and CategoryID_None (0) has no entry. Nothing here
 * holds per-instance state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl
{
	/// <summary>
	/// Declares no instance members, so callers use it only through its constants, static fields
	/// and nested enums.
	/// </summary>
	public class GuidanceCommonDef
	{
		//--------------------------------------------------------
		// versionNo.
		//--------------------------------------------------------
		// メジャーバージョン番号
		public const int GuidanceMajorVersion = 1;

		// マイナーバージョン番号
		public const int GuidanceMinorVersion = 0;

		//--------------------------------------------------------
		// Config.xml
		//--------------------------------------------------------
		// カテゴリマスター
		public static readonly Dictionary<ushort, GXW3StringID> GuideItemCategoryDict = new Dictionary<ushort, GXW3StringID>()
		{
			{ 100, StringID.IDS_GUIDANCE_BUILTLN_CPU },
		};

		// デフォルトの言語
		public const string DefaultLanguage = "en-US";

		// ガイダンスのXMLファイルがあるディレクトリパス
		public const string GIFD_Path = "\\Recipe\\GuidanceFXV";

		// ガイド定義のディレクトリ名前
		public const string DefaultItemData = "ItemData";

		// CPUユニット
		public const string CPU = "CPU";

		// FX5UCのCPU型名
		public const string FX5UC = "CPU_C";

		// カテゴリなしのカテゴリID
		public const UInt16 CategoryID_None = (UInt16)0;

		//--------------------------------------------------------
		// 画像のパス
		//--------------------------------------------------------
		// 無効な画像
		public const string DisableImgPath = @"Mileria.GXW3.DockingWindow.Guidance.GuidanceControl._Image.DisableGuidanceFlow.ico";

		// 有効な画像
		public const string EnableImgPath = @"Mileria.GXW3.DockingWindow.Guidance.GuidanceControl._Image.EnableGuidanceFlow.ico";

		// 現在選択中かつ有効な画像
		public const string CurrentOpenImgPath = @"Mileria.GXW3.DockingWindow.Guidance.GuidanceControl._Image.CurrentOpenGuidanceFlow.ico";

		// ガイダンスフローを含む幅
		public static readonly SizeF SafeSize = new SizeF(20f, 20f);

		// ガイダンスリストの表示の高さに加えるスペース
		public const int TreeViewItemHeightSpace = 4;

		// フロー図面へのスクロール位置調整
		public const int ResizeEvent_ThreadLoop_MaxCount = 500;
		/// <summary>
		/// Read with ResizeEvent_ThreadLoop_MaxCount: if a loop sleeps this long on each of up to
		/// 500 passes, the wait is bounded at 500 × 10 = 5000 in the sleep's unit.
		/// </summary>
		public const int ResizeEvent_ThreadLoop_SleepTime = 10;

		/// <summary>
		/// None is 0, so a DetailKind field that is never assigned reads as None rather than either
		/// real level.
		/// </summary>
		public enum DetailKind
		{
			/// <summary>
			/// Has no summary and no matching detail-kind string ID, unlike Optional and Required.
			/// </summary>
			None = 0,
			/// <summary>
			/// 標準
			/// </summary>
			Optional = 1,
			/// <summary>
			/// 詳細
			/// </summary>
			Required = 2
		}

		// グループ区分
		public enum GroupKind
		{
			/// <summary>
			/// 準備
			/// </summary>
			Prepare = 0,
			/// <summary>
			/// 設定
			/// </summary>
			Setting = 1,
		}

		// ジャンプ先種別
		public enum JumpKind
		{
			/// <summary>
			/// ジャンプ先無し
			/// </summary>
			None = 0,
			/// <summary>
			/// パラメータ設定画面にジャンプ
			/// </summary>
			ParameterJump = 1,
			/// <summary>
			/// メニューへジャンプ
			/// </summary>
			MenuJump = 2,
		}

		// 手順種別
		public enum ProcedureKind
		{
			/// <summary>
			/// 簡易
			/// </summary>
			Simply = 0,
			/// <summary>
			/// 詳細
			/// </summary>
			Detail = 1
		}

		// アイコン
		public enum IconType
		{
			/// <summary>
			/// No image path constant exists for None, so it means no icon.
			/// </summary>
			None = 0,
			/// <summary>
			/// Pairs by name with DisableImgPath.
			/// </summary>
			Disable = 1,
			/// <summary>
			/// Pairs by name with EnableImgPath.
			/// </summary>
			Enable = 2,
			/// <summary>
			/// Pairs by name with CurrentOpenImgPath.
			/// </summary>
			CurrentOpen = 3,
		}
	}
}
