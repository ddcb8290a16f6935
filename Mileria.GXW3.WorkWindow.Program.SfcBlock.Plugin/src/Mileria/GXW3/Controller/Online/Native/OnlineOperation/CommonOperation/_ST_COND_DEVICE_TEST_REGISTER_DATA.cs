using System.Runtime.InteropServices;


namespace Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation
{
    /// <summary>
    /// 条件付デバイス・ラベル試験機能　条件付デバイス／ラベルテスト登録時参照用データ格納構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 68)]
    internal unsafe struct _ST_COND_DEVICE_TEST_REGISTER_DATA
    {
    }
}
