using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions
{
    /// <summary>
    /// Window表示状態
    /// </summary>
    public enum ViewStatusValues
    { 
        /// <summary>
        /// The numbers are set explicitly, so each state keeps a fixed integer (normal 0, maximised
        /// 1, minimised 2). Anything that stores this integer or compares it with another
        /// window-state code relies on these values, so reordering or inserting members must not
        /// renumber them.
        /// </summary>
        VIEWSTATUS_NORMAL = 0,  //通常表示
        /// <summary>
        /// GetViewStatus and SetViewStatus carry only this enum, so a new window state has to be
        /// added here before either method can report or accept it.
        /// </summary>
        VIEWSTATUS_MAX    = 1,  //最大化
        /// <summary>
        /// No member here counts the states or marks an unknown one. Code that checks whether a
        /// stored integer is a valid state must do so itself.
        /// </summary>
        VIEWSTATUS_MIN    = 2   //最小化
    }

    /// <summary>
    /// メインフレーム情報を管理するクラス
    /// </summary>
    public interface IMainframe : IElement
    {
        /// <summary>
        /// Window表示状態の取得
        /// </summary>
        /// <returns>Window表示状態</returns>
        ViewStatusValues GetViewStatus();

        /// <summary>
        /// Window表示状態の変更
        /// </summary>
        /// <param name="enumViewStatus">Window表示状態</param>
        /// <returns>true: OK, false:NG</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetViewStatus(ViewStatusValues enumViewStatus);

        /// <summary>
        /// Windowの左座標取得
        /// </summary>
        /// <returns>Windowの左座標</returns>
        int GetWindowLeft();

        /// <summary>
        /// Windowの左座標変更
        /// </summary>
        /// <param name="iWindowLeft">Windowの左座標</param>
        /// <returns>true: OK, false:NG</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetWindowLeft(int iWindowLeft);

        /// <summary>
        /// Windowの上座標取得
        /// </summary>
        /// <returns>Windowの上座標</returns>
        int GetWindowTop();

        /// <summary>
        /// Windowの上座標変更
        /// </summary>
        /// <param name="iWindowTop">Windowの上座標</param>
        /// <returns>true: OK, false:NG</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetWindowTop(int iWindowTop);

        /// <summary>
        /// Windowの右座標取得
        /// </summary>
        /// <returns>Windowの右座標</returns>
        int GetWindowRight();

        /// <summary>
        /// Windowの右座標変更
        /// </summary>
        /// <param name="iWindowRight">Windowの右座標</param>
        /// <returns>true: OK, false:NG</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetWindowRight(int iWindowRight);

        /// <summary>
        /// Windowの下座標取得
        /// </summary>
        /// <returns>Windowの下座標</returns>
        int GetWindowBottom();

        /// <summary>
        /// Windowの下座標変更
        /// </summary>
        /// <param name="iWindowBottom">Windowの下座標</param>
        /// <returns>true: OK, false:NG</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetWindowBottom(int iWindowBottom);

        /// <summary>
        /// 読み取り専用状態変更
        /// </summary>
        /// <param name="bReadOnly">readonlyかどうか</param>
        void SetReadOnly([MarshalAs(UnmanagedType.U1)] bool bReadOnly);

        /// <summary>
        /// 読み取り専用状態取得
        /// </summary>
        /// <returns>取得結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsReadonly();

        /// <summary>
        /// 外部ソフトウェアから起動された状態を取得
        /// </summary>
        /// <returns>起動された状態</returns>
        StartupMode GetOpenIF();

        /// <summary>
        /// 外部ソフトウェアから起動時のエラーコードを取得
        /// </summary>
        /// <returns>起動時のエラーコード</returns>
        uint GetErrorCodeOpenIF();

        /// <summary>
        /// 外部ソフトウェアから起動時のエラーコードを設定
        /// </summary>
        /// <param name="iErrorCodeOpenIF">起動時のエラーコード</param>
        /// <returns>true: OK false: NG</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetErrorCodeOpenIF(uint iErrorCodeOpenIF);

        /// <summary>
        /// 続行可能時/Fatal時/未定義時のエラーコードを取得
        /// </summary>
        /// <returns>エラーコード</returns>
        uint GetContinueErrorCodeOpenIF();
        /// <summary>
        /// 続行可能時/Fatal時/未定義時のエラーコードを設定
        /// </summary>
        /// <param name="uiErrorCodeOpenIF">エラーコード</param>
        void SetContinueErrorCodeOpenIF(uint uiErrorCodeOpenIF);

        /// <summary>
        /// 外部ソフトウェアから起動時のCallIDを取得
        /// </summary>
        /// <returns>起動時のCallID</returns>
        int GetOpenIFCallID();

        /// <summary>
        /// 外部ソフトウェアから起動された状態を設定
        /// </summary>
        /// <param name="enumStartupMode">起動された状態</param>
        void SetOpenIF(StartupMode enumStartupMode);
    }

    /// <summary>
    /// 起動状態
    /// </summary>
    public enum StartupMode
    {
        /// <summary>
        /// Only NORMAL has an explicit value. OPENIF_SHOWMODE follows as 1 and OPENIF_HIDDENMODE as
        /// 2, so inserting a member above either one shifts its number. GetOpenIF and SetOpenIF
        /// exchange these values.
        /// </summary>
        NORMAL = 0,         //通常起動
        OPENIF_SHOWMODE,    //外部ソフトウェアから起動（Showメソッドを監視する）
        /// <summary>
        /// Both OPENIF modes mean the tool was started by external software and differ only in how
        /// Show is watched. A check for "started externally" therefore has to accept both, not just
        /// one.
        /// </summary>
        OPENIF_HIDDENMODE,  //外部ソフトウェアから起動（Showメソッドを監視を微小時間停止）

    }
}
