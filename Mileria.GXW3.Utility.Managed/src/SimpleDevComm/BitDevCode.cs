using System;

namespace Mileria.GXW3.Utility.Managed.SimpleDevComm
{
    /// <summary>
    /// 接点デバイスコードです。
    /// 注意!!!：必ずdefine.hとの整合をとること！！！
    /// </summary>
    public enum BitDevCode : byte
    {
        /// <summary>
        /// X - 入力
        /// </summary>
        X = 0x10,
        /// <summary>
        /// Y - 出力
        /// </summary>
        Y = 0x11,
        /// <summary>
        /// M - 内部リレー
        /// </summary>
        M = 0x01,
        /// <summary>
        /// L - ラッチ
        /// </summary>
        L = 0x03,
        /// <summary>
        /// B - リンクリレー
        /// </summary>
        B = 0x14,
        /// <summary>
        /// SB - リンク特殊リレー
        /// </summary>
        SB = 0x15,
        /// <summary>
        /// SM - 特殊リレー
        /// </summary>
        SM = 0x02
    }


    /// <summary>
    /// 数値データのコード文字です。
    /// </summary>
    public enum CodeCharacter : byte
    {
        /// <summary>
        /// 「－」の文字なし
        /// </summary>
        None,
        /// <summary>
        /// 「－」の文字
        /// </summary>
        Sign,
        /// <summary>
        /// 「＋」の文字
        /// </summary>
        Plus,
        /// <summary>
        /// 「０」の文字
        /// </summary>
        Zero,
        /// <summary>
        /// 空白（マスク）
        /// </summary>
        Space
    }


    /// <summary>
    /// 数値データの表示での16進/10進の選択です。
    /// </summary>
    public enum Conversion : byte
    {
        /// <summary>
        /// 16進
        /// </summary>
        Hexadecimal,
        /// <summary>
        /// 10進
        /// </summary>
        Decimal
    }


    /// <summary>
    /// 数値データの表示での変換サイズです。
    /// </summary>
    public enum ConversionSize : byte
    {
        /// <summary>
        /// ワード整数[符号あり/無し]
        /// </summary>
        Word,
        /// <summary>
        /// ダブルワード整数[符号あり/無し]
        /// </summary>
        DoubleWord,
        /// <summary>
        /// 単精度浮動小数
        /// </summary>
        Single,
        /// <summary>
        /// 倍精度浮動小数
        /// </summary>
        Double
    }


    /// <summary>
    /// デバイスデータのサイズ単位です。
    /// </summary>
    public enum DataStorageUnit : byte
    {
        /// <summary>
        /// 上位/下位指定有り[ビットデバイス] or ダブルワード[ワードデバイス]
        /// </summary>
        LowerAndUpper,
        /// <summary>
        /// 下位のみ[ビットデバイス] or ワード[ワードデバイス]
        /// </summary>
        LowerOnly
    }


    /// <summary>
    /// 表示小数点桁数です。
    /// </summary>
    public enum DecimalPointDigit : byte
    {
        /// <summary>
        /// 指定なし（3桁で折り返し）
        /// </summary>
        NoDecimalPoint,
        /// <summary>
        /// One to Fourteen keep their numeric values equal to the digit count, for example Three =
        /// 3. Reordering these members breaks that match.
        /// </summary>
        One,
        Two,
        Three,
        Four,
        Five,
        Six,
        Seven,
        Eight,
        Nine,
        Ten,
        Eleven,
        Twelve,
        Thirteen,
        Fourteen,
        /// <summary>
        /// 可変
        /// </summary>
        Variable
    }


    /// <summary>
    /// デバイスが配列の場合の区切文字です。
    /// </summary>
    public enum Delimiter : byte
    {
        /// <summary>
        /// 区切り無し
        /// </summary>
        None,
        /// <summary>
        /// 「，」で区切る
        /// </summary>
        Comma,
        /// <summary>
        /// 「空白」で区切る
        /// </summary>
        Space
    }


    /// <summary>
    /// 数値データの表示での表示桁数です。
    /// </summary>
    public enum NumberOfDigits : byte
    {
        /// <summary>
        /// Variable is 0, and One to Sixteen equal their digit count, for example Four = 4.
        /// </summary>
        Variable,
        One,
        Two,
        Three,
        Four,
        Five,
        Six,
        Seven,
        Eight,
        Nine,
        Ten,
        Eleven,
        Twelve,
        Thirteen,
        Fourteen,
        Fifteen,
        Sixteen
    }
}
