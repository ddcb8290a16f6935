/*
 * Groups string constants for jump information into two kinds: short keys that name the fields of
 * a jump request, and whole-word values for the jump type field.
 */
using System;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// ジャンプ先情報用クラス
    /// </summary>
    /// <remarks>
    /// GXW3内でのファンクション間のジャンプ情報として使用されます。
    /// GXW3ServiceBusを通した内部ファンクション間でのみ有効であり、相互運用機能では使用しません。
    /// </remarks>
    public class JumpInfo {
        public const string cnstJumpElementId = "ID"; // ジャンプ先ID
        public const string cnstJumpPosition = "PI"; // ジャンプ先位置情報
        public const string cnstSelect = "S"; // 選択するか否か／ジャンプ先位置情報を使用する場合は、位置指定有りのみ。
        public const string cnstJumpType = "T"; // ジャンプ先タイプ
        public const string cnstJumpTypeDetail = "TD"; // ジャンプ先詳細タイプ(Error/Warningのみ)
        /// <summary>
        /// These whole-word values fill the T key, while the TD key is used only when the type is
        /// Error or Warning.
        /// </summary>
        public const string cnstTypeError = "Error";
        public const string cnstTypeWarning = "Warning";
        public const string cnstTypeSearch = "Search";
        public const string cnstTypeReference = "Reference"; // 相互参照
        public const string cnstJumpHistoryInfo = "J"; // ジャンプ履歴情報
        public const string cnstJumpPositionType = "PT"; // ジャンプ位置情報のタイプ

    }
}
