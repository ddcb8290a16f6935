using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// ファイルレジスタ専用ブロック保存を管理するクラス
    /// </summary>
    public interface IOnlineOperationDevMemRangeRW : IElement
    {
        /// <summary>
        /// 情報更新要求
        /// </summary>
        /// <param name="p">ポインタ</param>
        void GetPcReadWriteDispSetData(bool[] p);

        /// <summary>
        /// 情報更新要求
        /// </summary>
        /// <param name="p">ポインタ</param>
        void SetPcReadWriteDispSetData(bool[] p);

        /// <summary>
        /// 情報更新要求
        /// </summary>
        /// <param name="p">ポインタ</param>
        void GetPcReadWriteDispItemData(bool[] p);

        /// <summary>
        /// 情報更新要求
        /// </summary>
        /// <param name="p">ポインタ</param>
        void SetPcReadWriteDispItemData(bool[] p);

        /// <summary>
        /// 情報更新要求
        /// </summary>
        /// <param name="p">ポインタ</param>
        void GetPcReadWriteFavoriteSetData(bool[] p);

        /// <summary>
        /// 情報更新要求
        /// </summary>
        /// <param name="p">ポインタ</param>
        void SetPcReadWriteFavoriteSetData(bool[] p);

        /// <summary>
        /// 読み取り情報の取得
        /// </summary>
        /// <param name="ReadWriteInfo">Read/Writeファイル保持構造体</param>
        void GetPlcReadInformation(out PcReadWriteItemDataList ReadWriteInfo);

        /// <summary>
        /// 読み取り情報の設定
        /// </summary>
        /// <param name="ReadWriteInfo">Read/Writeファイル保持構造体</param>
        void SetPlcReadInformation(PcReadWriteItemDataList ReadWriteInfo);

        /// <summary>
        /// 書き込み情報の取得
        /// </summary>
        /// <param name="ReadWriteInfo">Read/Writeファイル保持構造体</param>
        void GetPlcWriteInformation(out PcReadWriteItemDataList ReadWriteInfo);

        /// <summary>
        /// 書き込み情報の設定
        /// </summary>
        /// <param name="ReadWriteInfo">Read/Writeファイル保持構造体</param>
        void SetPlcWriteInformation(PcReadWriteItemDataList ReadWriteInfo);

        /// <summary>
        /// 残量を読むか否かを取得
        /// </summary>
        /// <param name="bReadLeftCapacity">残量を読むか否か</param>
        void GetReadingLeftCapacitySetData(out bool bReadLeftCapacity);

        /// <summary>
        /// 残量を読むか否かを設定
        /// </summary>
        /// <param name="bReadLeftCapacity">残量を読むか否か</param>
        void SetReadingLeftCapacitySetData([MarshalAs(UnmanagedType.U1)] bool bReadLeftCapacity);

        /// <summary>
        /// ディスク残量計算結果ダイアログパラメータの取得
        /// </summary>
        /// <param name="iDispOption">iDispOption</param>
        /// <param name="ulOfflineSDCardSize">ulOfflineSDCardSize</param>
        void GetMemoryCapacityCalcResultDlgData(out int iDispOption, out ulong ulOfflineSDCardSize);

        /// <summary>
        /// ディスク残量計算結果ダイアログパラメータの設定
        /// </summary>
        /// <param name="iDispOption">iDispOption</param>
        /// <param name="ulOfflineSDCardSize">ulOfflineSDCardSize</param>
        void SetMemoryCapacityCalcResultDlgData(int iDispOption, ulong ulOfflineSDCardSize);

        /// <summary>
        /// Long値の取得
        /// </summary>
        /// <returns>当たり判定</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPLCProgressAutoClose();

        /// <summary>
        /// Long値の設定
        /// </summary>
        /// <param name="bPLCProgressAutoClose">値</param>
        void SetPLCProgressAutoClose([MarshalAs(UnmanagedType.U1)] bool bPLCProgressAutoClose);

        /// <summary>
        /// PLC読取り中フラグの設定
        /// </summary>
        /// <param name="bPLCReadingFlg">当たり判定</param>
        /// <param name="bExecutePLCRead">当たり判定</param>
        /// <param name="ulLastError">値</param>
        void SetPLCReadingFlg([MarshalAs(UnmanagedType.U1)] bool bPLCReadingFlg, [MarshalAs(UnmanagedType.U1)] bool bExecutePLCRead, uint ulLastError);

        /// <summary>
        /// PLC読取り中フラグの取得
        /// </summary>
        /// <returns>当たり判定</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPLCReadingFlg();

        /// <summary>
        /// MemCardPath設定
        /// </summary>
        /// <param name="stProjectID">ProjectID構造体</param>
        /// <param name="szPath">ファイルパス</param>
        void SetMemCardPath(ulong stProjectID, string szPath);

        /// <summary>
        /// MemCardPath取得
        /// </summary>
        /// <param name="stProjectID">ProjectID構造体</param>
        /// <param name="szPath">ファイルパス</param>
        void GetMemCardPath(ulong stProjectID, out string szPath);

        /// <summary>
        /// チェックボックスの設定（「表示を更新しない」）
        /// </summary>
        /// <param name="bSimPLCWriteConvertAllFlag">bSimPLCWriteConvertAllFlag</param>
        void SetSimPLCWriteConvertAllFlag([MarshalAs(UnmanagedType.U1)] bool bSimPLCWriteConvertAllFlag);

        /// <summary>
        /// チェックボックスの取得（「表示を更新しない」）
        /// </summary>
        /// <returns>bSimPLCWriteConvertAllFlag</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSimPLCWriteConvertAllFlag();

        /// <summary>
        /// チェックボックスの設定（「出力保持中は表示を更新しない」）
        /// </summary>
        /// <param name="bSimPLCWriteConvertAllHoldFlag">bSimPLCWriteConvertAllHoldFlag</param>
        void SetSimPLCWriteConvertAllHoldFlag([MarshalAs(UnmanagedType.U1)] bool bSimPLCWriteConvertAllHoldFlag);

        /// <summary>
        /// チェックボックスの取得（「出力保持中は表示を更新しない」）
        /// </summary>
        /// <returns>bSimPLCWriteConvertAllHoldFlag</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSimPLCWriteConvertAllHoldFlag();

        /// <summary>
        /// チェックボックスの設定（「デフォルトでは同様のラベルの値を更新する」）
        /// </summary>
        /// <param name="bSimStartUpFlag">bSimStartUpFlag</param>
        void SetSimStartUpFlag([MarshalAs(UnmanagedType.U1)] bool bSimStartUpFlag);

        /// <summary>
        /// チェックボックスの取得（「デフォルトでは同様のラベルの値を更新する」）
        /// </summary>
        /// <returns>bSimStartUpFlag</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSimStartUpFlag();

        /// <summary>
        /// チェックボックスの設定（「デバイスの自動書込み」）
        /// </summary>
        /// <param name="bSimAllConvertLabelFlag">bSimAllConvertLabelFlag</param>
        void SetSimAllConvertLabelFlag([MarshalAs(UnmanagedType.U1)] bool bSimAllConvertLabelFlag);

        /// <summary>
        /// チェックボックスの取得（「デバイスの自動書込み」）
        /// </summary>
        /// <returns>bSimAllConvertLabelFlag</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSimAllConvertLabelFlag();


        /// <summary>
        /// 安全プログラム記録リストの取得
        /// </summary>
        /// <param name="list">安全プログラム記録リスト</param>
        void GetSafetyProgramSettingList(ref List<string> list);

        /// <summary>
        /// 安全プログラム記録リストの設定
        /// </summary>
        /// <param name="list">安全プログラム記録リスト</param>
        void SetSafetyProgramSettingList(List<string> list);
    }
}
