namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    /// <summary>
    /// 割込み可能な処理を制御するアクセッサーのインターフェースです。
    /// </summary>
    public interface IInterruptibleAccessor
    {
        /// <summary>
        /// 割込み要求を確認します。
        /// </summary>
        void InterruptTest();

        /// <summary>
        /// 指定の時間だけ待機します。
        /// </summary>
        /// <param name="milliSecond">待機時間（ミリ秒）</param>
        void Wait(uint milliSecond);

        /// <summary>
        /// 割込み要求確認のハンドラを設定します。
        /// </summary>
        /// <param name="handler">割込み要求確認のハンドラ</param>
        void SetInterruptTestHandler(InterruptTestHandler handler);
    }
}
