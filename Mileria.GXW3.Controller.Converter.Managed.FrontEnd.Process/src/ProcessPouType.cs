/*
 * Lists process POU kinds with explicit values 0 to 3, so each integer stays fixed if members are
 * reordered.
 */
namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    /// <summary>
    /// プロセス系POU種別
    /// </summary>
    public enum ProcessPouType
    {
        SystemHeader = 0,       // 常時/高速/中速/低速/インターバル実行プログラム
        SystemFooter = 1,       // 常時/高速/中速/低速/インターバル実行トレイラ
        PouHeaderFooter = 2,    // ユーザ定義POUヘッダ/トレイラ
        NotProcessType = 3,     // 出力しないPOU種別
    }
}
