namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// 開いているアプリケーションウィンドウを閉じる可能性のある
    /// メソッドに渡す特定な値を宣言しているクラス
    /// アプリケーション間の接続で使用する
    /// </summary>
    public class DZDefAAB
    {
        #region 定数

        /// <summary>
        /// Dummy Open
        /// </summary>
        public readonly static uint OPEN_DUMMY = 0xFFFFFFFF;

        /// <summary>
        /// アプリケーション種別：GD
        /// </summary>
        public readonly static uint APP_TYPE_GD = 1;

        /// <summary>
        /// アプリケーション種別：GD2
        /// </summary>
        public readonly static uint APP_TYPE_GD2 = 1;

        /// <summary>
        /// アプリケーション種別：PMW2
        /// </summary>
        public readonly static uint APP_TYPE_ELVIVIA_GXW2 = APP_TYPE_GD2;

        /// <summary>
        /// アプリケーション種別：ELVIVIA NAVIGATOR
        /// </summary>
        public readonly static uint APP_TYPE_ELVIVIA_NAVIGATOR = 2;

        /// <summary>
        /// アプリケーション種別：ELVIVIA FC
        /// </summary>
        public readonly static uint APP_TYPE_ELVIVIA_FC = 3;

        /// <summary>
        /// アプリケーション種別：MTD2
        /// </summary>
        public readonly static uint APP_TYPE_ELVIVIA_MTD2 = 4;

        /// <summary>
        /// アプリケーション種別：GT Designer2
        /// </summary>
        public readonly static uint APP_TYPE_ELVIVIA_GTD2 = 5;

        /// <summary>
        /// アプリケーション種別：PX Navigator
        /// </summary>
        public readonly static uint APP_TYPE_ELVIVIA_PXNAVIGATOR = 6;

        /// <summary>
        /// アプリケーション種別：GT Designer3
        /// </summary>
        public readonly static uint APP_TYPE_ELVIVIA_GTD3 = 7;

        /// <summary>
        /// アプリケーション種別：GX GX Works3
        /// </summary>
        public readonly static uint APP_TYPE_ELVIVIA_GXW3 = 13;

        /// <summary>
        /// アプリケーション種別：GT Designer3(GOT2000)
        /// </summary>
        public readonly static uint APP_TYPE_ELVIVIA_GTD3_GOT2000 = 15;

        /// <summary>
        /// アプリケーション種別：MR Configurator2
        /// </summary>
        public readonly static uint APP_TYPE_ELVIVIA_RT2 = 8;

        #endregion
    }
}
