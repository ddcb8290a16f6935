using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;


namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// 二重化操作ダイアログ情報を管理するクラス
    /// </summary>
    public interface IOnlineOperationDuplexOperation : IElement
    {
        /// <summary>
        /// 起動時表示
        /// </summary>
        /// <param name="stProjectID">プロジェクトID構造体</param>
        /// <param name="lControl">処系ラジオボタン</param>
        /// <param name="lControlCombo">処系コンボボックス</param>
        void SetLastDisplayDuplexOperation(ulong stProjectID, int lControl, int lControlCombo);

        /// <summary>
        /// 起動時表示
        /// </summary>
        /// <param name="stProjectID">プロジェクトID構造体</param>
        /// <param name="lControl">処系ラジオボタン</param>
        /// <param name="lControlCombo">処系コンボボックス</param>
        void GetLastDisplayDuplexOperation(ulong stProjectID, out int lControl, out int lControlCombo);

        /// <summary>
        /// PLC->SD/CF面への読み出しを行いた設定
        /// </summary>
        /// <param name="stProjectID">プロジェクトID構造体</param>
        /// <param name="bDriveCopyFlag">面間コピーONフラグ</param>
        void SetDriveCopyFlag(ulong stProjectID, [MarshalAs(UnmanagedType.U1)] bool bDriveCopyFlag);

        /// <summary>
        /// PLC->SD/CF面への読み出しを行いた取得
        /// </summary>
        /// <param name="stProjectID">プロジェクトID構造体</param>
        /// <param name="bDriveCopyFlag">面間コピーONフラグ</param>
        void GeDriveCopyFlag(ulong stProjectID, out bool bDriveCopyFlag);

    }
}
