using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// ファイルレジスタ専用ブロック保存を管理するクラス
    /// </summary>
    public interface IOnlineOperationPLCDataOperation : IElement
    {
        /// <summary>
        /// チェックボックスの状態取得
        /// </summary>
        /// <param name="p">ポインタ</param>
        void GetPcReadWriteDispSetData(bool[] p);

        /// <summary>
        /// チェックボックスの状態設定
        /// </summary>
        /// <param name="p">ポインタ</param>
        void SetPcReadWriteDispSetData(bool[] p);

        /// <summary>
        /// チェックボックスの状態取得
        /// </summary>
        /// <param name="p">ポインタ</param>
        void GetPcReadWriteDispItemData(bool[] p);

        /// <summary>
        /// チェックボックスの状態設定
        /// </summary>
        /// <param name="p">ポインタ</param>
        void SetPcReadWriteDispItemData(bool[] p);

        /// <summary>
        /// チェックボックスの状態取得
        /// </summary>
        /// <param name="p">ポインタ</param>
        void GetPcReadWriteFavoriteSetData(bool[] p);

        /// <summary>
        /// チェックボックスの状態設定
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
        /// チェックボックスの設定（「出力保持中、ソフトウェア操作中は表示を更新しない」）
        /// </summary>
        /// <param name="bSimPLCWriteConvertAllHoldFlag">bSimPLCWriteConvertAllHoldFlag</param>
        void SetSimPLCWriteConvertAllHoldFlag([MarshalAs(UnmanagedType.U1)] bool bSimPLCWriteConvertAllHoldFlag);

        /// <summary>
        /// チェックボックスの取得（「出力保持中、ソフトウェア操作中は表示を更新しない」）
        /// </summary>
        /// <returns>bSimPLCWriteConvertAllHoldFlag</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSimPLCWriteConvertAllHoldFlag();

        /// <summary>
        /// チェックボックスの設定
        /// </summary>
        /// <param name="bSimStartUpFlag">bSimStartUpFlag</param>
        void SetSimStartUpFlag([MarshalAs(UnmanagedType.U1)] bool bSimStartUpFlag);

        /// <summary>
        /// チェックボックスの取得
        /// </summary>
        /// <returns>bSimStartUpFlag</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSimStartUpFlag();

        /// <summary>
        /// チェックボックスの設定（「デバイスの自動書込みする」）
        /// </summary>
        /// <param name="bSimAutoWriteFlag">bSimAutoWriteFlag</param>
        void SetSimAutoWriteFlag([MarshalAs(UnmanagedType.U1)] bool bSimAutoWriteFlag);

        /// <summary>
        /// チェックボックスの取得（「デバイスの自動書込みする」）
        /// </summary>
        /// <returns>bSimAutoWriteFlag</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSimAutoWriteFlag();

        /// <summary>
        /// チェックボックスの設定
        /// </summary>
        /// <param name="bSimAllConvertLabelFlag">bSimAllConvertLabelFlag</param>
        void SetSimAllConvertLabelFlag([MarshalAs(UnmanagedType.U1)] bool bSimAllConvertLabelFlag);

        /// <summary>
        /// チェックボックスの取得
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

        /// <summary>
        /// プロジェクトから参照したセキュリティバージョンの設定
        /// </summary>
        /// <param name="iSecurityVersion">セキュリティバージョン</param>
        void SetSecurityVersionFromSourceInfo(int iSecurityVersion);

        /// <summary>
        /// プロジェクトから参照したセキュリティバージョンの取得
        /// </summary>
        /// <returns>セキュリティバージョン</returns>
        int GetSecurityVersionFromSourceInfo();

        /// <summary>
        /// 新規の読み出しか否かの設定
        /// </summary>
        /// <param name="bNewRead">新規の読み出しか否か</param>
        void SetPLCReadNewRead([MarshalAs(UnmanagedType.U1)] bool bNewRead);

        /// <summary>
        /// 新規の読み出しか否かの取得
        /// </summary>
        /// <returns>新規の読み出しか否か</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPLCReadNewRead();

        /// <summary>
        /// 仕様最大値演算プロファイル保持管理情報設定
        /// </summary>
        /// <param name="calcProfileMgmtData">仕様最大値演算プロファイル保持管理情報</param>
        void SetCalcProfileData(CalcProfileMgmtData calcProfileMgmtData);

        /// <summary>
        /// 仕様最大値演算プロファイル保持管理情報取得
        /// </summary>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="bForCpuFlag">対象CPU/共通ラベル: TRUE 二重化共通ラベル: FALSE</param>
        /// <param name="calcProfileMgmtData">仕様最大値演算プロファイル保持管理情報</param>
        /// <returns>取得成否</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetCalcProfileData(int iDriveNo, [MarshalAs(UnmanagedType.U1)] bool bForCpuFlag, out CalcProfileMgmtData calcProfileMgmtData);
        /// <summary>
        /// 仕様最大値演算プロファイル保持管理情報クリア
        /// </summary>
        void ClearCalcProfileData();
    }
}
