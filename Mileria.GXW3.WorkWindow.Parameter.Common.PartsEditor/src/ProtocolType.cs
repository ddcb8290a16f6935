namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// モジュール設定
    /// </summary>
    /// <remarks>
    /// プロトコル
    /// </remarks>
    public enum ProtocolType
    {
        /// <summary>インバータ通信</summary>
        Inverter = 5,
        /// <summary>かんたんPCリンク通信</summary>
        EasyPcLink = 6,
        /// <summary>並列リンク</summary>
        ParallelLink = 7,
    }
}
