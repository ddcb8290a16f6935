using Microsoft.Win32;
using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// EIP通信レジストリクラス（全ユーザによる共通値）
    /// </summary>
    internal class MILALIADataMachineSetting : SOLNORIADataBase
    {
        //-----------------------------------------------------------------------------------
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MILALIADataMachineSetting()
        {
        }
        #endregion
        /// <summary>
        /// レジストリから値を取得する。
        /// </summary>
        /// <param name="strProgramData">ProgramData値を取得するためのポインタ。 </param>
        /// <returns>処理結果。</returns>
        public static uint GetProgramData(out string strProgramData)
        {
            // Reads from HKEY_LOCAL_MACHINE through the private overload below, so the value is
            // shared by all users of the machine. The result is the SOLNORIAReturnCode from the base
            // class, and strProgramData is only meaningful when it is SUCCESS.
            return GetRegistryValue(SUBKEY_APP, NAME_PROGRAM_DATA, out strProgramData);
            
        }
        /// <summary>
        /// レジストリから値を取得する。
        /// </summary>
        /// <param name="strCopyright">Copyright値を取得するためのポインタ。</param>
        /// <returns>処理結果。</returns>
        public static uint GetCopyright(out string strCopyright)
        {
            return GetRegistryValue(SUBKEY_CURRENT_VERSION, NAME_COPYRIGHT, out strCopyright);
        }
        /// <summary>
        /// レジストリから値を取得する。
        /// </summary>
        /// <param name="uiMajorVersion"> アプリケーションのメジャーバージョン情報を取得するポインタ。</param>
        /// <returns>処理結果。</returns>
        public static uint GetMajorVersion(out uint uiMajorVersion)
        {
            // MajorVersion is read through the uint overload, while MinorVersion below is read as
            // a string. A caller combining them has to handle the two types separately.
            return GetRegistryValue(SUBKEY_CURRENT_VERSION, NAME_MAJOR_VERSION, out uiMajorVersion);
         
        }
  
        /// <summary>
        /// レジストリから値を取得する。
        /// </summary>
        /// <param name="strMinorVersion"> アプリケーションのマイナーバージョン情報を取得するポインタ。 </param>
        /// <returns>処理結果。</returns>
        public static uint GetMinorVersion(out string strMinorVersion)
        {
            return GetRegistryValue(SUBKEY_CURRENT_VERSION, NAME_MINOR_VERSION, out strMinorVersion);
        }

        /// <summary>
        /// Reads AppMain from the e-Manual Viewer subkey rather than this application's own
        /// subkeys, so the result depends on that viewer's registry entry on the machine.
        /// </summary>
        public static uint GetEManualLocation(out string strEManualLocation)
        {
            return GetRegistryValue(SUBKEY_MANUAL, NAME_APPMAIN, out strEManualLocation);
        }
        /// <summary>
        /// レジストリから値を取得する。
        /// </summary>
        /// <param name="szSubKey">レジストリのキー情報。</param>
        /// <param name="szKeyName">レジストリの値情報。</param>
        /// <param name="szKeyValue">レジストリから取得した値。</param>
        /// <returns>処理結果。</returns>
        private static uint GetRegistryValue(string szSubKey, string szKeyName, out string szKeyValue)
        {
            // Both private overloads pin the hive to Registry.LocalMachine. Every public getter in
            // this class is therefore machine-wide, unlike MILALIADataUserSetting, which uses
            // CurrentUser.
            return SOLNORIADataBase.GetRegistryValue(Registry.LocalMachine, szSubKey, szKeyName, out szKeyValue);
        }

        /// <summary>
        /// レジストリから値を取得する。
        /// </summary>
        /// <param name="szSubKey"> レジストリのキー情報。</param>
        /// <param name="szKeyName">レジストリの値情報。 </param>
        /// <param name="uiKeyValue">レジストリから取得した値。</param>
        /// <returns>処理結果。</returns>
        private static uint GetRegistryValue(string szSubKey, string szKeyName, out uint uiKeyValue)
        {
            return SOLNORIADataBase.GetRegistryValue(Registry.LocalMachine, szSubKey, szKeyName, out uiKeyValue);
        }

        //-----------------------------------------------------------------------------------
        #region private フィールド
        #region 【レジストリキー情報】

		/// <summary>
		/// Software\\MELVIRIX\\MNCforEIP\\App
		/// </summary>
        private static readonly string SUBKEY_APP = "Software\\MELVIRIX\\MNCforEIP\\App";

        /// <summary>
        /// Software\\MELVIRIX\\MNCforEIP\\CurrentVersion
        /// </summary>
        private static readonly string SUBKEY_CURRENT_VERSION = "Software\\MELVIRIX\\MNCforEIP\\CurrentVersion";
                 
        #endregion

        #region 【レジストリ値キー情報】

		/// <summary>
		/// ProgramData
		/// </summary>
        private static readonly string NAME_PROGRAM_DATA = "ProgramData";

		/// <summary>
		/// Copyright
		/// </summary>
        private static readonly string NAME_COPYRIGHT = "Copyright";

		/// <summary>
		/// MajorVersion
		/// </summary>
        private static readonly string NAME_MAJOR_VERSION = "MajorVersion";

		/// <summary>
		/// MinorVersion
		/// </summary>
        private static readonly string NAME_MINOR_VERSION = "MinorVersion";

        /// <summary>
        /// Software\\MELVIRIX\\e-Manual Viewer
        /// </summary>
        private static readonly string SUBKEY_MANUAL = "Software\\MELVIRIX\\e-Manual Viewer";
        
        /// <summary>
        /// レジストリ情報(AppMainキー値) NAME_APPMAIN
        /// </summary>
        private static readonly string NAME_APPMAIN = "AppMain";
        

        #endregion
        #endregion
    }
}
