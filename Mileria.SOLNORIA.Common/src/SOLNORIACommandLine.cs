/*
 * Parses startup arguments by position into read-only properties. Four arguments are required:
 * application path, temporary directory path, language, and the caller's window handle in
 * hexadecimal. When more are given, positions 4 to 7 supply a protocol name, a "1"/"0"/empty flag,
 * a hex session number and a hex session ID. Parse reports results through SOLNORIAReturnCode and
 * turns any exception into SYSTEM_ERROR. Fields keep their defaults until Parse sets them, and a
 * failure partway through leaves the earlier fields already assigned.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Common
{
  public class SOLNORIACommandLine
  {
    /// <summary>
    /// Arguments beyond this count are optional, but once any extra is present, positions 4 to 7
    /// are all read.
    /// </summary>
    private static readonly int REQUIRED_PARAMETER_COUNT = 4;   /* 起動引数に必要な 申し送り事項の個数 */

    private static readonly int INDEX_APPLICATION_PATH = 0;   /* 起動引数の 申し送り事項: アプリケーションパス のインデックス */
    private static readonly int INDEX_TEMPORARY_DIRECTORY_PATH = 1;   /* 起動引数の 申し送り事項: テンポラリディレクトリパス のインデックス */
    private static readonly int INDEX_LANGUAGE = 2;   /* 起動引数の 申し送り事項: 言語情報 のインデックス */
    private static readonly int INDEX_GXW3_HANDLE = 3;   /* 起動引数の 申し送り事項: 呼出し元プロセスハンドル のインデックス */
    private static readonly int INDEX_SOLNORIA_PROTOCOL = 4;   /* 起動引数の追加された場合の申し送り事項: MNCプロトコル名称 のインデックス */
    private static readonly int INDEX_CS_REGSTRY_FLAG = 5;   /* 起動引数の追加された場合の申し送り事項: CSレジストリ有無フラグ のインデックス */
    private static readonly int INDEX_SESSION_NO = 6;   /* 起動引数の追加された場合の申し送り事項: セッション番号情報 のインデックス */
    /// <summary>
    /// Position of the session ID, given as two hex digits per byte.
    /// </summary>
    private static readonly int INDEX_SESSION_ID = 7;
    private static readonly int RADIX_GXW3_HANDLE = 16; /* 呼出し元プロセスハンドルの基数 */
    private static readonly int RADIX_SESSION_INFO = 16;// セッション番号情報の基数
    private string m_strApplicationPath = string.Empty;/* アプリケーションパス */
    private string m_strTemporaryDirectoryPath = string.Empty;/* テンポラリディレクトリパス */
    private string m_strLanguage = string.Empty;/* 言語情報 */
    /// <summary>
    /// Stays IntPtr.Zero until Parse succeeds in reading position 3.
    /// </summary>
    private IntPtr m_hGXW3Wnd = IntPtr.Zero;/* 呼出し元プロセスのメインフレームのハンドル */
    private string m_strProtocol= string.Empty;/* MNCプロトコル名称 */
    private bool m_bCSRegistryFlg;/* CSレジストリ有無 */
    /// <summary>
    /// Keeps DEFAULT_SESSION_NO when no extras are given or the argument is empty.
    /// </summary>
    private UInt16 m_usSessionNo = SOLNORIADetectDeviceDataCtrl.DEFAULT_SESSION_NO;/* セッション番号 */
    /// <summary>
    /// Allocated once and zero-filled; it is overwritten only by a non-empty ID argument. The
    /// property returns this same array.
    /// </summary>
    private byte[] m_byteSessionIDArray = new byte[SOLNORIADetectDeviceDataCtrl.LENGTH_SESSION_ID];

    #region プロパティ

    /// <summary>
    /// アプリケーションパス プロパティ
    /// </summary>
    public string strApplicationPath { get { return this.m_strApplicationPath; } }

    /// <summary>
    /// テンポラリディレクトリパス プロパティ
    /// </summary>
    public string strTemporaryDirectoryPath { get { return this.m_strTemporaryDirectoryPath; } }

    /// <summary>
    /// 言語情報 プロパティ
    /// </summary>
    public string strLanguage { get { return this.m_strLanguage; } }

    /// <summary>
    /// 呼出し元プロセスのメインフレームのハンドル プロパティ
    /// </summary>
    public IntPtr hGXW3Wnd { get { return this.m_hGXW3Wnd; } }

    /// <summary>
    /// MNCプロトコル名称 プロパティ
    /// </summary>
    public string strProtocol { get { return this.m_strProtocol; } }

    /// <summary>
    /// CSレジストリ有無 プロパティ
    /// </summary>
    public bool bCSRegistryFlg { get { return this.m_bCSRegistryFlg; } }

    /// <summary>
    /// セッション番号情報 プロパティ
    /// </summary>
    public UInt16 usSessionNo { get { return this.m_usSessionNo; } }

    /// <summary>
    /// セッションID プロパティ
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1819:Properties should not return arrays")]
    public byte[] byteSessionIDArray { get { return this.m_byteSessionIDArray; } }
    

    #endregion プロパティ

    #region コンストラクタ

    /// <summary> インスタンスを生成します。</summary>
    public SOLNORIACommandLine()
    {
    }

    #endregion コンストラクタ

    /// <summary>
    /// 解析
    /// </summary>
    /// <param name="strArgs">起動引数</param>
    /// <returns>処理結果</returns>
    public uint Parse(string[] strArgs)
    {
      try
      {
        // Too few arguments returns INVALID_ARGS before any field changes.
        if ((null == strArgs) || (strArgs.Length < REQUIRED_PARAMETER_COUNT))
        {
          return SOLNORIAReturnCode.INVALID_ARGS;
        }
        this.m_strApplicationPath = strArgs[INDEX_APPLICATION_PATH];
        this.m_strTemporaryDirectoryPath = strArgs[INDEX_TEMPORARY_DIRECTORY_PATH];
        this.m_strLanguage = strArgs[INDEX_LANGUAGE];

        // Reads base 16, so "1A2B" gives 6699. Text that is not hex throws, and Parse returns
        // SYSTEM_ERROR.
        Int32 Gxw3Handle = Convert.ToInt32(strArgs[INDEX_GXW3_HANDLE], RADIX_GXW3_HANDLE);
        this.m_hGXW3Wnd = new IntPtr(Gxw3Handle);

        // With extras present, indexes up to 7 are read, so five to seven arguments make the index
        // access throw and Parse returns SYSTEM_ERROR.
        if (REQUIRED_PARAMETER_COUNT < strArgs.Length)
        {
          //MNCプロトコル名称の設定
          this.m_strProtocol = strArgs[INDEX_SOLNORIA_PROTOCOL];

          //CSレジストリ有無
          string strCSRegistryFlg = strArgs[INDEX_CS_REGSTRY_FLAG];
          // Only "1", "0" or empty is accepted. Any other value returns SYSTEM_ERROR after the
          // protocol has already been stored.
          if ("1" == strCSRegistryFlg)
          {
            this.m_bCSRegistryFlg = true;
          }
          else if ("0" == strCSRegistryFlg)
          {
            this.m_bCSRegistryFlg = false;
          }
          else if (string.Empty == strCSRegistryFlg)
          {
            this.m_bCSRegistryFlg = false;
          }
          else
          {
            return SOLNORIAReturnCode.SYSTEM_ERROR;
          }

          //セッション番号
          string strSessionNo = strArgs[INDEX_SESSION_NO];
          if (string.Empty != strSessionNo)
          {
            // Reads base 16, so "10" gives 16. A value above FFFF overflows UInt16, and Parse
            // returns SYSTEM_ERROR.
            this.m_usSessionNo = Convert.ToUInt16(strSessionNo, RADIX_SESSION_INFO);
          }
          else
          {
            this.m_usSessionNo = SOLNORIADetectDeviceDataCtrl.DEFAULT_SESSION_NO;
          }
          //セッションID
          string strSessionID = strArgs[INDEX_SESSION_ID];
          if (string.Empty != strSessionID)
          {
            // Exactly two hex digits per byte are required; any other length is rejected before
            // the array is touched.
            if (2 * SOLNORIADetectDeviceDataCtrl.LENGTH_SESSION_ID != strSessionID.Length)
            {
              return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            for (int IdIndex = 0; IdIndex < SOLNORIADetectDeviceDataCtrl.LENGTH_SESSION_ID; IdIndex++)
            {
              // Takes each two-digit pair in order, so "0A" stores byte 10 at that position.
              string oneByteSessionID = strSessionID.Substring(2 * IdIndex, 2);
              this.m_byteSessionIDArray[IdIndex] = Convert.ToByte(oneByteSessionID, RADIX_SESSION_INFO);
            }
          }
        }
      }
      catch
      {
        return SOLNORIAReturnCode.SYSTEM_ERROR;
      }

      return SOLNORIAReturnCode.SUCCESS;
    }

  }
}
