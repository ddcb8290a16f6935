using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model
{
    /// <summary>
    /// 変数属性
    /// </summary>
    public enum LabelAttribute
    {
        /// <summary>
        /// The values are bit flags, so CONSTANT and RETAIN can be combined.
        /// </summary>
        NON = 0x0000,      // 属性なし
        CONSTANT = 0x0001,      // 定数
        RETAIN = 0x0002         // 保持
    }

    /// <summary>
    /// 変数クラス
    /// </summary>
    public enum LabelClass
    {
        VAR = 0,                // VAR 変数構造体
        VAR_INPUT,              // VAR_INPUT 入力
        VAR_OUTPUT,             // VAR_OUTPUT 出力
        VAR_IN_OUT,             // VAR_IN_OUT 入出力
        VAR_RETURN,             // 戻り値
        VAR_GLOBAL,             // VAR_GLOBAL グローバル
        VAR_EXTERNAL,           // VAR_EXTERNAL 外部
        VAR_PUBLIC,             // VAR_PUBLIC 公開
        VAR_MEMBER,             // VAR_MEMBER メンバ
        VAR_TEMP,               // 一時変数(for文/次数制限のインデックスなど)
        /// <summary>
        /// VAR_UNDEFINED is used only inside the compiler, and VAR_UNKNOWN marks debug information
        /// that could not be obtained.
        /// </summary>
        VAR_UNDEFINED,          // (未定義)コンパイラ内で使用
        VAR_UNKNOWN,            // 不明(部品関連リレーション参照失敗によるデバッグ情報取得失敗)
        
    }
}
