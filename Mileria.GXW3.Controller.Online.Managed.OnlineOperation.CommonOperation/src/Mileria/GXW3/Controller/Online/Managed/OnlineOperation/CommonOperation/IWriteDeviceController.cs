using Mileria.GXW3.ServiceBus.Managed;
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    [ComVisible(true), Guid("9978B67C-9AD7-456d-92ED-B935EEE2758B")]
    public interface IWriteDeviceController : IService
    {
        /// <summary>
        /// IWriteDeviceController function
        /// <br />利用可能GX Works3バージョン:1.000Q～
        /// </summary>
        /// <param name="lGroupID">[In]所属する接続数グループ番号</param>
        /// <param name="lCnctID">[In]接続情報ID</param>
        /// <param name="strDeviceName">[In]デバイス名</param>
        /// <param name="iDeviceCode">[In]デバイスコード</param>
        /// <param name="arrayAfterValue">[In]デバイス値</param>
        /// <param name="bWriteLabelName">[In]デバイスを書き込んだ際にラベル名を更新するかどうか ※ラベル実体のないBlockNoは含まない</param>
        /// <param name="strSetLabelName">[In]ラベル名へ上書きする文字列</param>
        /// <param name="lReturnCode">[Out]エラーコード</param>
        /// <param name="wProgramID">[In]プログラムID　スマートスタート機能を使用する場合のみ使用</param>
        /// <param name="wProgramNo">[In]プログラムNo　スマートスタート機能を使用する場合のみ使用</param>
        /// <returns>処理結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool WriteDevice(int lGroupID, int lCnctID, string strDeviceName, int iDeviceCode, ushort[] arrayAfterValue, [MarshalAs(UnmanagedType.U1)] bool bWriteLabelName, string strSetLabelName,
                         out int lReturnCode, ushort wProgramID, ushort wProgramNo);

        /// <summary>
        /// SetInitialParameter function
        /// <br />利用可能GX Works3バージョン:1.000Q～
        /// </summary>
        /// <param name="lGroupID">[In]所属する接続数グループ番号</param>
        /// <param name="lCnctID">[In]接続情報ID</param>
        /// <param name="lReturnCode">[Out]エラーコード</param>
        /// <returns>処理結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetInitialParameter(int lGroupID, int lCnctID, out int lReturnCode);

        void Terminate();
        string GetLabelNameWhenDeviceWriting(string strLabelName, [MarshalAs(UnmanagedType.U1)] bool bVarTypeWString);
    };
}
