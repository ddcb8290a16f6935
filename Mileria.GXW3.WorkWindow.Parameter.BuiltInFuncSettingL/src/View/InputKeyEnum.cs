namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    /// <summary>
    /// 値を受けるツールチップ用enumタイプ
    /// </summary>
    public enum InputKeyEnum
    {
	    /// <summary>
        /// 共通データ
        /// </summary>
        CommonData,

        /// <summary>
        /// 入力信号機能選択
        /// </summary>
        InputSignalFunc,

        /// <summary>
        /// 入力信号応答時間
        /// </summary>
        InputSignalResponse,

        /// <summary>
        /// 出力信号機能選択
        /// </summary>
        OutputSignalFunc,

        /// <summary>
        /// エラー出力形態
        /// </summary>
        ErrorOutputMode,

        /// <summary>
        /// 内蔵LED設定
        /// </summary>
        LEDSetting,

        /// <summary>
        /// 軸1での使用機能の設定
        /// </summary>
        AXIS1_Func,

        /// <summary>
        /// 軸1での位置決め設定デフォルト
        /// </summary>
        AXIS1_Basic,

        /// <summary>
        /// 軸1での原点復帰設定
        /// </summary>
        AXIS1_Return,

        /// <summary>
        /// 軸2での使用機能の設定
        /// </summary>
        AXIS2_Func,

        /// <summary>
        /// 軸2での位置決め設定デフォルト
        /// </summary>
        AXIS2_Basic,

        /// <summary>
        /// 軸2での原点復帰設定
        /// </summary>
        AXIS2_Return,

        /// <summary>
        /// 軸1 位置決めデータ番号1のデータ
        /// </summary>
        AXIS1_No1,

        /// <summary>
        /// 軸1 位置決めデータ番号2のデータ
        /// </summary>
        AXIS1_No2,

        /// <summary>
        /// 軸1 位置決めデータ番号3のデータ
        /// </summary>
        AXIS1_No3,

        /// <summary>
        /// 軸1 位置決めデータ番号4のデータ
        /// </summary>
        AXIS1_No4,

        /// <summary>
        /// 軸1 位置決めデータ番号5のデータ
        /// </summary>
        AXIS1_No5,

        /// <summary>
        /// 軸1 位置決めデータ番号6のデータ
        /// </summary>
        AXIS1_No6,

        /// <summary>
        /// 軸1 位置決めデータ番号7のデータ
        /// </summary>
        AXIS1_No7,

        /// <summary>
        /// 軸1 位置決めデータ番号8のデータ
        /// </summary>
        AXIS1_No8,

        /// <summary>
        /// 軸1 位置決めデータ番号9のデータ
        /// </summary>
        AXIS1_No9,

        /// <summary>
        /// 軸1 位置決めデータ番号10のデータ
        /// </summary>
        AXIS1_No10,

        /// <summary>
        /// 軸2 位置決めデータ番号1のデータ
        /// </summary>
        AXIS2_No1,

        /// <summary>
        /// 軸2 位置決めデータ番号2のデータ
        /// </summary>
        AXIS2_No2,

        /// <summary>
        /// 軸2 位置決めデータ番号3のデータ
        /// </summary>
        AXIS2_No3,

        /// <summary>
        /// 軸2 位置決めデータ番号4のデータ
        /// </summary>
        AXIS2_No4,

        /// <summary>
        /// 軸2 位置決めデータ番号5のデータ
        /// </summary>
        AXIS2_No5,

        /// <summary>
        /// 軸2 位置決めデータ番号6のデータ
        /// </summary>
        AXIS2_No6,

        /// <summary>
        /// 軸2 位置決めデータ番号7のデータ
        /// </summary>
        AXIS2_No7,

        /// <summary>
        /// 軸2 位置決めデータ番号8のデータ
        /// </summary>
        AXIS2_No8,

        /// <summary>
        /// 軸2 位置決めデータ番号9のデータ
        /// </summary>
        AXIS2_No9,

        /// <summary>
        /// 軸2 位置決めデータ番号10のデータ
        /// </summary>
        AXIS2_No10,

        /// <summary>
        /// CH1のチャンネル使用の有無
        /// </summary>
        CH1_Func,

        /// <summary>
        /// CH1のカウンタ装置の基本の設定
        /// </summary>
        CH1_Basic,

        /// <summary>
        /// CH1のカウンタ装置の応用の設定
        /// </summary>
        CH1_App,

        /// <summary>
        /// CH2のチャンネル使用の有無
        /// </summary>
        CH2_Func,

        /// <summary>
        /// CH2のカウンタ装置の基本の設定
        /// </summary>
        CH2_Basic,

        /// <summary>
        /// CH2のカウンタ装置の応用の設定
        /// </summary>
        CH2_App,
    }
}
