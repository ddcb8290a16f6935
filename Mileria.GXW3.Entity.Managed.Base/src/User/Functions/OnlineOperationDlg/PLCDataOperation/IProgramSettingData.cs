using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// プログラム設定情報を管理するクラス
    /// </summary>
    public interface IProgramSettingData : IElement
    {
        /// <summary>
        /// プログラム情報の取得
        /// </summary>
        /// <param name="iKind">種別</param>
        /// <param name="ProgramInfo">プログラム情報</param>
        void GetProgramData(int iKind, out ProgramItemDataList ProgramInfo);

        /// <summary>
        /// プログラム情報の設定
        /// </summary>
        /// <param name="iKind">種別</param>
        /// <param name="ProgramInfo">プログラム情報</param>
        void SetProgramData(int iKind, ProgramItemDataList ProgramInfo);
    }
}
