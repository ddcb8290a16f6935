/*
 * Builds the per-user folder layout for simulator data and temporary files, and supplies the LED
 * readouts for two controller model wrappers. Each user-side path is derived from
 * GetUserDirectory, ends in a backslash, and embeds system and unit numbers as two uppercase hex
 * digits. The install directory is read from the machine-wide registry instead. The two wrapper
 * classes differ only in how many LED indices they map: the R model adds a fourth index to the
 * three it shares with the FX model.
 */
#region using句
using System;
using RegistryManager.LocalMachine;
#endregion

namespace GXSysSim3
{
    #region [ 共通クラス ]

    /// <summary>
    /// ディレクトリ情報を格納する
    /// </summary>
    static class EVNORIXDirectory
    {
        #region [ インストールディレクトリを返す ]

        /// <summary>
        /// インストールディレクトリを返す
        /// </summary>
        /// <returns>ディレクトリ / </returns>
        public static string GetInstallDirectory()
        {

            // レジストリから、インストールパスを取得する
            string installdir = string.Empty;
            const string KeyName = @"SOFTWARE\\MELVIRIX\\SWnDN-GPPW3\\CurrentVersion";
            // The key is opened read-only under HKEY_LOCAL_MACHINE. A missing key leaves the
            // result as an empty string rather than throwing.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(KeyName))
            {
                if (key != null)
                {
                    installdir = key.GetValue("InstallPath") as string;
                    // The subfolder is appended directly, so the stored install path is expected
                    // to end with a separator.
                    installdir += "GXSimulator3\\";
                }
            }
            return installdir;
        }

        #endregion

        #region [ ユーザディレクトリを返す ]

        /// <summary>
        /// ユーザディレクトリを返す
        /// </summary>
        /// <returns>ディレクトリ / </returns>
        public static string GetUserDirectory()
        {
            // This is the root of every data and temp path below. The fixed suffix ends in a
            // backslash so that callers can append names directly.
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MITSUBISHI\GXSimulator3\";
        }

        #endregion

        #region [ データ格納ディレクトリを返す ]

        /// <summary>
        /// データ格納ディレクトリを返す
        /// </summary>
        /// <returns>ディレクトリ / </returns>
        public static string GetDataDirectory()
        {
            return GetUserDirectory() + @"data\";
        }

        #endregion

        #region [ システムごとのデータ格納ディレクトリを返す ]

        /// <summary>
        /// システムごとのデータ格納ディレクトリを返す
        /// </summary>
        /// <returns>システムデータ格納先ディレクトリ / </returns>
        public static string GetSystemDataDirectory(byte sys)
        {
            // X2 renders the byte as two uppercase hex digits, so sys 10 gives data\SYS0A\. A byte
            // never needs more than two digits.
            return string.Format("{0}data\\SYS{1:X2}\\", GetUserDirectory(), sys);
        }

        #endregion

        #region [ テンポラリフォルダを返す ]

        /// <summary>
        /// テンポラリフォルダを返す
        /// </summary>
        /// <returns>テンポラリフォルダ / </returns>
        public static string GetTempDirectory()
        {
            return GetUserDirectory() + @"temp\";
        }

        #endregion

        #region [ システム ごとのテンポラリフォルダを返す ]

        /// <summary>
        /// システム ごとのテンポラリフォルダを返す
        /// </summary>
        /// <returns>テンポラリフォルダ / </returns>
        public static string GetSystemTempDirectory(byte sys)
        {
            // Mirrors GetSystemDataDirectory under temp instead of data, so sys 1 gives
            // temp\SYS01\.
            return string.Format("{0}temp\\SYS{1:X2}\\", GetUserDirectory(), sys);
        }

        #endregion

        #region [ ユニットデータ格納ディレクトリを返す ]

        /// <summary>
        /// ユニットデータ格納ディレクトリを返す
        /// </summary>
        /// <param name="sys">システム番号</param>
        /// <param name="phs">ユニット番号</param>
        /// <returns>ユニットデータ格納ディレクトリ / </returns>
        public static string GetUnitDataDirectory(byte sys, byte phs)
        {
            // Nests the unit folder inside the system folder, so sys 1 and phs 31 give
            // data\SYS01\PHS1F\.
            return String.Format("{0}data\\SYS{1:X2}\\PHS{2:X2}\\", GetUserDirectory(), sys, phs);
        }

        #endregion

        #region [ ソフトウェアブリッジのディレクトリを返す ]

        /// <summary>
        /// ユニットデータ格納ディレクトリを返す
        /// </summary>
        /// <param name="sys">システム番号</param>
        /// <param name="phs">ユニット番号</param>
        /// <returns>ユニットデータ格納ディレクトリ / </returns>
        public static string GetUnitDataDriveDirectory(byte sys, byte phs)
        {
            // Same layout as GetUnitDataDirectory with a Drive subfolder added at the end.
            return String.Format("{0}data\\SYS{1:X2}\\PHS{2:X2}\\Drive\\", GetUserDirectory(), sys, phs);
        }

        #endregion
    }

    #endregion

    #region [ 各モデルクラス ]

    #region [ FX演算ハードモデル ]

    /// <summary>
    /// Maps LED indices 0 to 2 onto the inherited _ctrl flags, with MODE and RUN shown green and
    /// ERR shown red.
    /// </summary>
    internal class RuntimeControlWrapperFX : RuntimeControlWrapper
    {
        /// <summary>
        ///	コンストラクタ
        /// </summary>
        /// <param name="sys">ユニットのシステムアドレス(0xNNNN)</param>
        /// <param name="phs">ユニットのフェーズアドレス(0xNNNN)</param>
        /// <param name="cpu">ユニットのモデル(0xNNNN)</param>
        public RuntimeControlWrapperFX(ushort sys, ushort phs, ushort cpu) : base(sys, phs, cpu)
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~RuntimeControlWrapperFX()
        {
        }

        /// <summary>
        /// LED状態の取得
        /// </summary>
        /// <param name="n">LEDのインデックス(0～2)</param>
        /// <returns>LED状態</returns>
        public override LEDState GetLEDState(int n)
        {
            LEDState state = new LEDState();
            // Each index picks one flag for on or off and a fixed colour. Any other index matches
            // no case and returns the state exactly as newly constructed.
            switch (n)
            {
            case 0: //MODE
                state.OnOff = _ctrl.R_IGMODE ? LEDState.LEDOnOff.On : LEDState.LEDOnOff.Off;
                state.Color = LEDState.LEDColor.Green;
                break;

            case 1: //ERR.
                state.OnOff = _ctrl.R_IGERR ? LEDState.LEDOnOff.On : LEDState.LEDOnOff.Off;
                state.Color = LEDState.LEDColor.Red;
                break;

            case 2: //RUN
                state.OnOff = _ctrl.R_IGRUN ? LEDState.LEDOnOff.On : LEDState.LEDOnOff.Off;
                state.Color = LEDState.LEDColor.Green;
                break;
            }

            return (state);
        }
    }

    #endregion

    #region [ Rモデル ]

    /// <summary>
    /// Same mapping as the FX wrapper, plus index 3 for the red USER LED.
    /// </summary>
    internal class RuntimeControlWrapperR : RuntimeControlWrapper
    {
        /// <summary>
        ///	コンストラクタ
        /// </summary>
        /// <param name="sys">ユニットのシステムアドレス(0xNNNN)</param>
        /// <param name="phs">ユニットのフェーズアドレス(0xNNNN)</param>
        /// <param name="cpu">ユニットのモデル(0xNNNN)</param>
        public RuntimeControlWrapperR(ushort sys, ushort phs, ushort cpu) : base(sys, phs, cpu)
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~RuntimeControlWrapperR()
        {
        }

        /// <summary>
        /// LED状態の取得
        /// </summary>
        /// <param name="n">LEDのインデックス(0～3)</param>
        /// <returns>LED状態</returns>
        public override LEDState GetLEDState(int n)
        {
            LEDState state = new LEDState();
            // Indices outside 0 to 3 match no case and return the new state unchanged.
            switch (n)
            {
            case 0: //MODE
                state.OnOff = _ctrl.R_IGMODE ? LEDState.LEDOnOff.On : LEDState.LEDOnOff.Off;
                state.Color = LEDState.LEDColor.Green;
                break;

            case 1: //ERR.
                state.OnOff = _ctrl.R_IGERR ? LEDState.LEDOnOff.On : LEDState.LEDOnOff.Off;
                state.Color = LEDState.LEDColor.Red;
                break;

            case 2: //RUN
                state.OnOff = _ctrl.R_IGRUN ? LEDState.LEDOnOff.On : LEDState.LEDOnOff.Off;
                state.Color = LEDState.LEDColor.Green;
                break;

            case 3: //USER
                state.OnOff = _ctrl.R_IGUSR ? LEDState.LEDOnOff.On : LEDState.LEDOnOff.Off;
                state.Color = LEDState.LEDColor.Red;
                break;
            }

            return (state);
        }
    }


    #endregion

    #endregion
}
