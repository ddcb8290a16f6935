/*
 * Reads and writes per-user EtherNet/IP window settings and one connection flag in the
 * HKEY_CURRENT_USER registry hive. The unit catalog getters build an array of typed value
 * descriptors whose callbacks write into a fresh MILALIAUnitCatalogSize, pass it to the base
 * GetValue, and hand the object out only when that call returns SUCCESS. The setters flatten the
 * same three sizes into DWORD descriptors for the base SetValue. The EtherNetIPConfig and
 * ModuleConfig method pairs are identical except for their subkey, so a change to one pair usually
 * needs the same change in the other.
 */
using Microsoft.Win32;
using Mileria.SOLNORIA.Common;


namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// EIP通信用のユーザ設定クラス
    /// </summary>
    internal class MILALIADataUserSetting : SOLNORIADataBase
    {
        //-----------------------------------------------------------------------------------
        /// <summary>
        /// ユニットカタログサイズ構造体
        /// </summary>
        public class MILALIAUnitCatalogSize
        {
            /// <summary>
            /// ウインドウ幅取得/設定プロパティ
            /// </summary>
            public uint uiWindowsWidth
            {
                // The properties are plain storage with no range check. A new instance holds 256,
                // 121 and 24, which is what a getter returns for any field its callback never
                // writes.
                get { return m_uiWindowsWidth; }
                set { m_uiWindowsWidth = value; }
            }

            /// <summary>
            /// カラム幅(１列目)取得/設定プロパティ
            /// </summary>
            public uint uiColumnWidth1
            {
                get { return m_uiColumnWidth1; }
                set { m_uiColumnWidth1 = value; }
            }

            /// <summary>
            /// カラム幅(２列目)取得/設定プロパティ
            /// </summary>
            public uint uiColumnWidth2
            {
                get { return m_uiColumnWidth2; }
                set { m_uiColumnWidth2 = value; }
            }

            /// <summary>
            /// ウインドウ幅
            /// </summary>
            private uint m_uiWindowsWidth = 256;

            /// <summary>
            /// カラム幅１列目
            /// </summary>
            private uint m_uiColumnWidth1 = 121;

            /// <summary>
            /// カラム幅２列目
            /// </summary>
            private uint m_uiColumnWidth2 = 24;
        }

        //-----------------------------------------------------------------------------------
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MILALIADataUserSetting()
        {
        }
        #endregion


        #region public static メソッド（アクセサ）
        /// <summary>
        /// EIP Config画面のユニットカタログサイズ取得
        /// </summary>
        /// <param name="cUnitCatalogSize">ユニットカタログサイズ情報を取得するポインタ</param>
        /// <returns>処理結果。</returns>
        public static uint GetUnitCatalogSizeForEIPConfig(out MILALIAUnitCatalogSize cUnitCatalogSize)
        {
            // Clearing the out parameter first means every early return and the catch path leave
            // the caller with null rather than a half-filled object.
            cUnitCatalogSize = null;
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            MILALIAUnitCatalogSize UnitCatalogSize = null;
            try
            {
                UnitCatalogSize = new MILALIAUnitCatalogSize();

                // Each descriptor's lambda captures the local UnitCatalogSize, so values delivered
                // by GetValue land directly on that object. The int-to-uint cast runs unchecked by
                // default, so a stored DWORD of -1 becomes 4294967295 instead of throwing.
                SOLNORIADataValueForGetBase[] cGetData = new SOLNORIADataValueForGetBase[]
                {
                    new SOLNORIADataValueForGet<int>( NAME_UNIT_CATALOG_WINDOW_WIDTH,  RegistryValueKind.DWord,   
                                                (iValue) => UnitCatalogSize.uiWindowsWidth = (uint)iValue, RegistryValueOptions.None ),
                    new SOLNORIADataValueForGet<int>( NAME_UNIT_CATALOG_COLUMN_WIDTH1,  RegistryValueKind.DWord,   
                                                (iValue) => UnitCatalogSize.uiColumnWidth1 = (uint)iValue, RegistryValueOptions.None ),
                    new SOLNORIADataValueForGet<int>( NAME_UNIT_CATALOG_COLUMN_WIDTH2,  RegistryValueKind.DWord,   
                                                (iValue) => UnitCatalogSize.uiColumnWidth2 = (uint)iValue, RegistryValueOptions.None ),

                };

                // The array is passed by ref, so GetValue may replace it. The key is read from the
                // current user's hive, which keeps the settings separate for each Windows account.
                uiRet = GetValue(
                                    Registry.CurrentUser, SUBKEY_EIP_CONFIG, ref cGetData);

                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    // This method builds every argument to GetValue itself, so INVALID_ARGS from
                    // the base cannot be the caller's fault and is reported as SYSTEM_ERROR. Other
                    // failure codes pass through unchanged.
                    if (SOLNORIAReturnCode.INVALID_ARGS == uiRet)
                    {
                        uiRet = SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    return uiRet;
                }

                // The object is published only after a successful read, so a failed read never
                // exposes partly written fields.
                cUnitCatalogSize = UnitCatalogSize;
            }
            catch
            {
                // Any exception from building the descriptors or from the registry access becomes
                // SYSTEM_ERROR, and the out value stays null.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// EIP Config画面のユニットカタログサイズ設定
        /// </summary>
        /// <returns>処理結果。</returns>
        public static uint SetUnitCatalogSizeForEIPConfig(MILALIAUnitCatalogSize cUnitCatalogSize)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;
            try
            {
                // nullチェック
                if (null == cUnitCatalogSize)
                {
                    // This is the only path on which a caller sees INVALID_ARGS, because an
                    // INVALID_ARGS code from SetValue is remapped below.
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }


                // A uint above int.MaxValue wraps to a negative int. For example, 3000000000 is
                // stored as -1294967296. The 32-bit pattern in the DWORD is unchanged, so the
                // matching getter's uint cast restores 3000000000.
                SOLNORIADataValueForSet[] cSetData = new SOLNORIADataValueForSet[]
                {
                    new SOLNORIADataValueForSet( NAME_UNIT_CATALOG_WINDOW_WIDTH,  RegistryValueKind.DWord, (int)cUnitCatalogSize.uiWindowsWidth),
                    new SOLNORIADataValueForSet( NAME_UNIT_CATALOG_COLUMN_WIDTH1,  RegistryValueKind.DWord,  (int)cUnitCatalogSize.uiColumnWidth1 ),
                    new SOLNORIADataValueForSet( NAME_UNIT_CATALOG_COLUMN_WIDTH2,  RegistryValueKind.DWord,  (int)cUnitCatalogSize.uiColumnWidth2 )
                 
                };

                // The three values go to the current user's EtherNetIPConfig subkey in one
                // SetValue call. This method does not show whether a failure part-way leaves some
                // of the values written.
                uiRet = SetValue(Registry.CurrentUser, SUBKEY_EIP_CONFIG, cSetData );

                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    // INVALID_ARGS from SetValue is folded into SYSTEM_ERROR for the same reason
                    // as in the getter: the descriptor array is built here, not by the caller.
                    if (SOLNORIAReturnCode.INVALID_ARGS == uiRet)
                    {
                        uiRet = SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    return uiRet;
                }
            }
            catch
            {
                // An exception thrown by the property reads or by SetValue is returned as
                // SYSTEM_ERROR, not propagated.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }


            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ユニット設定画面のユニットカタログサイズ取得
        /// </summary>
        /// <param name="cUnitCatalogSize">ユニットカタログサイズ情報を取得するポインタ</param>
        /// <returns>処理結果。</returns>
        public static uint GetUnitCatalogSizeForModuleConfig(out MILALIAUnitCatalogSize cUnitCatalogSize)
        {
            // This is the ModuleConfig counterpart of GetUnitCatalogSizeForEIPConfig. Only the
            // subkey passed to GetValue differs, so both screens start from the same 256, 121 and
            // 24 defaults.
            cUnitCatalogSize = null;
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            MILALIAUnitCatalogSize UnitCatalogSize = null;
            try
            {
                UnitCatalogSize = new MILALIAUnitCatalogSize();

                SOLNORIADataValueForGetBase[] cGetData = new SOLNORIADataValueForGetBase[]
                {
                    new SOLNORIADataValueForGet<int>( NAME_UNIT_CATALOG_WINDOW_WIDTH,  RegistryValueKind.DWord,   
                                                (iValue) => UnitCatalogSize.uiWindowsWidth = (uint)iValue, RegistryValueOptions.None ),
                    new SOLNORIADataValueForGet<int>( NAME_UNIT_CATALOG_COLUMN_WIDTH1,  RegistryValueKind.DWord,   
                                                (iValue) => UnitCatalogSize.uiColumnWidth1 = (uint)iValue, RegistryValueOptions.None ),
                    new SOLNORIADataValueForGet<int>( NAME_UNIT_CATALOG_COLUMN_WIDTH2,  RegistryValueKind.DWord,   
                                                (iValue) => UnitCatalogSize.uiColumnWidth2 = (uint)iValue, RegistryValueOptions.None ),

                };

                // The values come from the ModuleConfig subkey, so the two screens keep
                // independent sizes under the same user.
                uiRet = GetValue(
                                    Registry.CurrentUser, SUBKEY_MODULE_CONFIG, ref cGetData);

                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    if (SOLNORIAReturnCode.INVALID_ARGS == uiRet)
                    {
                        uiRet = SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    return uiRet;
                }

                // As in the EIP getter, the out value is set only on SUCCESS.
                cUnitCatalogSize = UnitCatalogSize;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ユニット設定画面のユニットカタログサイズ設定
        /// </summary>
        /// <returns>処理結果。</returns>
        public static uint SetUnitCatalogSizeForModuleConfig(MILALIAUnitCatalogSize cUnitCatalogSize)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;
            try
            {
                // nullチェック
                if (null == cUnitCatalogSize)
                {
                    // A null argument is rejected before any registry access.
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }


                SOLNORIADataValueForSet[] cSetData = new SOLNORIADataValueForSet[]
                {
                    new SOLNORIADataValueForSet( NAME_UNIT_CATALOG_WINDOW_WIDTH,  RegistryValueKind.DWord, (int)cUnitCatalogSize.uiWindowsWidth),
                    new SOLNORIADataValueForSet( NAME_UNIT_CATALOG_COLUMN_WIDTH1,  RegistryValueKind.DWord,  (int)cUnitCatalogSize.uiColumnWidth1 ),
                    new SOLNORIADataValueForSet( NAME_UNIT_CATALOG_COLUMN_WIDTH2,  RegistryValueKind.DWord,  (int)cUnitCatalogSize.uiColumnWidth2 )
                 
                };

                // The values are written to the ModuleConfig subkey. The casts and the error
                // mapping are the same as in SetUnitCatalogSizeForEIPConfig.
                uiRet = SetValue(Registry.CurrentUser, SUBKEY_MODULE_CONFIG, cSetData);

                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    if (SOLNORIAReturnCode.INVALID_ARGS == uiRet)
                    {
                        uiRet = SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    return uiRet;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }


            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// 専用消費時の接続確立可否取得
        /// </summary>
        /// <param name="uiExclusiveOwnerDuplicate">専用消費時の接続確立可否を取得するポインタ。以下の値を設定。(0=不許可、1=許可)</param>
        /// <returns>処理結果。</returns>
        public static uint GetExclusiveOwnerDuplicate(out uint uiExclusiveOwnerDuplicate)
        {
            // No registry value is read here: the out value is always 1, which the parameter
            // description lists as "allowed", and the method always returns SUCCESS.
            uiExclusiveOwnerDuplicate = 1;
            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// コンフィグ自動取得可否取得
        /// </summary>
        /// <param name="uiConfigurationImport">コンフィグ自動取得可否を取得するポインタ。以下の値を設定。(0=不許可、1=許可)</param>
        /// <returns>処理結果。</returns>
        public static uint GetConfigurationImport(out uint uiConfigurationImport)
        {
            // The flag is read as an unsigned DWORD from the current user's ConnectionConfig
            // subkey through the private overload below. Its status code is returned unchanged,
            // with no INVALID_ARGS remapping.
            return GetRegistryValue(SUBKEY_CONNECTION_CONFIG, NAME_ENABLE_CONFIGURATION_IMPORT, out uiConfigurationImport);
        }

        #endregion


        #region private static メソッド
        /// <summary>
        /// レジストリから値を取得する。
        /// </summary>
        /// <param name="szSubKey"> レジストリのキー情報。</param>
        /// <param name="szKeyName">レジストリの値情報。 </param>
        /// <param name="uiKeyValue">レジストリから取得した値。</param>
        /// <returns>処理結果。</returns>
        private static uint GetRegistryValue(string szSubKey, string szKeyName, out uint uiKeyValue)
        {
            // The hive is fixed to Registry.CurrentUser. That makes every value in this class
            // per-user, unlike MILALIADataMachineSetting, which reads LocalMachine.
            return SOLNORIADataBase.GetRegistryValue(Registry.CurrentUser, szSubKey, szKeyName, out uiKeyValue);

        }

        #endregion


        //-----------------------------------------------------------------------------------
        #region private フィールド
        #region 【レジストリキー情報】

        /// <summary>
        /// Software\MELVIRIX\MNCforEIP\WindowSettings\EtherNetIPConfig
        /// </summary>
        private static readonly string SUBKEY_EIP_CONFIG = "Software\\MELVIRIX\\MNCforEIP\\WindowSettings\\EtherNetIPConfig";

        /// <summary>
        /// Software\MELVIRIX\MNCforEIP\WindowSettings\ModuleConfig
        /// </summary>
        private static readonly string SUBKEY_MODULE_CONFIG = "Software\\MELVIRIX\\MNCforEIP\\WindowSettings\\ModuleConfig";
       
        /// <summary>
        /// SubKeyの定義
        /// </summary>
        private static readonly string SUBKEY_CONNECTION_CONFIG = "Software\\MELVIRIX\\MNCforEIP\\ConnectionConfig";

        #endregion


        #region 【レジストリ値キー情報】

        /// <summary>
        /// UnitCatalogWindowWidth
        /// </summary>
        private static readonly string NAME_UNIT_CATALOG_WINDOW_WIDTH = "UnitCatalogWindowWidth";

        /// <summary>
        /// UnitCatalogColumnWidth1
        /// </summary>
        private static readonly string NAME_UNIT_CATALOG_COLUMN_WIDTH1 = "UnitCatalogColumnWidth1";

        /// <summary>
        /// UnitCatalogColumnWidth2
        /// </summary>
        private static readonly string NAME_UNIT_CATALOG_COLUMN_WIDTH2 = "UnitCatalogColumnWidth2";

        /// <summary>
        /// NAME_ENABLE_CONFIGURATION_IMPORT
        /// </summary>
        private static readonly string NAME_ENABLE_CONFIGURATION_IMPORT = "EnableConfigurationImport";

        #endregion
        #endregion
    }
}
