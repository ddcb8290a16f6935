/*
 * Supplies image indexes for the connection tree's nodes, using a caller-owned ImageList that
 * Initialize fills with eleven fixed icons whose order matches the index constants 0 through 10.
 * Initialize must run before either GetIndex overload, because both read the stored ImageList. The
 * station overload keys icons by the device's icon name and appends any unseen icon after the
 * fixed ones, so the list grows as new device icons appear. The connection overload looks the
 * setting up in a static dictionary built once per process. Both overloads return index 0, the
 * error icon, rather than -1 when input is missing, a lookup fails or an exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// ツリー表示用ImageListを管理するクラス
    /// </summary>
    class MILALIAConnectionListViewImageListManager
    {
        /// <summary>
        /// エラーのアイコンのインデックス
        /// </summary>
        private static readonly int INDEX_ERROR_DUMMY = 0;
        /// <summary>
        /// スキャンリストのスキャナのアイコンのインデックス
        /// </summary>
        public static readonly int INDEX_SCANLIST_SCANNER = 1;
        /// <summary>
        /// スキャンリストのアダプタのアイコンのインデックス
        /// </summary>
        public static readonly int INDEX_SCANLIST_ADAPTER = 2;
        /// <summary>
        /// スキャンリストのタグのアイコンのインデックス
        /// </summary>
        public static readonly int INDEX_SCANLIST_TAG = 3;
        /// <summary>
        /// コネクション設定のスキャナのアイコンのインデックス(Class1Instance)
        /// </summary>
        private static readonly int INDEX_CONNECTION_SCANNER_CLASS1_INSTANCE = 4;
        /// <summary>
        /// コネクション設定のスキャナのアイコンのインデックス(Class1Tag)
        /// </summary>
        private static readonly int INDEX_CONNECTION_SCANNER_CLASS1_TAG = 5;
        /// <summary>
        /// コネクション設定のスキャナのアイコンのインデックス(Class3Message)
        /// </summary>
        private static readonly int INDEX_CONNECTION_SCANNER_CLASS3_MESSAGE = 6;
        /// <summary>
        /// コネクション設定のスキャナのアイコンのインデックス(Class3Tag)
        /// </summary>
        private static readonly int INDEX_CONNECTION_SCANNER_CLASS3_TAG = 7;
        /// <summary>
        /// コネクション設定のアダプタのアイコンのインデックス(AdapterInstance)
        /// </summary>
        private static readonly int INDEX_CONNECTION_ADAPTER_INSTANCE = 8;
        /// <summary>
        /// コネクション設定のアダプタのアイコンのインデックス(Class1Tag)
        /// </summary>
        private static readonly int INDEX_CONNECTION_ADAPTER_TAG = 9;
        /// <summary>
        /// コネクション設定のタグのアイコンのインデックス
        /// </summary>
        private static readonly int INDEX_CONNECTION_TAG = 10;

        /// <summary>
        /// インデックスの返却用の定数
        /// システムエラー発生、もしくは該当アイコンを使用しない場合に返却する
        /// </summary>
        private static readonly int INDEX_EMPTY = -1;

        /// <summary>
        /// コネクション種別とImageIndex(コネクション設定)対応Dictionary
        /// </summary>
        private static Dictionary<MILALIAConnectionEnableParamSettings.MILALIASettingBase, int> m_cConnectionIndexDictionary = null;

        /// <summary>
        /// 管理対象ImageList
        /// </summary>
        private ImageList m_cImageList;

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static MILALIAConnectionListViewImageListManager()
        {
            // Eight setting objects map to seven icons, because ScannerClass3Tag and
            // ScannerClass3TagWithModule share index 7. Any other setting object finds no entry
            // and falls back to the error icon.
            m_cConnectionIndexDictionary = new Dictionary<MILALIAConnectionEnableParamSettings.MILALIASettingBase, int>()
            {
                {MILALIAConnectionEnableParamSettings.ScannerClass1Instance, INDEX_CONNECTION_SCANNER_CLASS1_INSTANCE},
                {MILALIAConnectionEnableParamSettings.ScannerClass1Tag, INDEX_CONNECTION_SCANNER_CLASS1_TAG},
                {MILALIAConnectionEnableParamSettings.ScannerClass3Message, INDEX_CONNECTION_SCANNER_CLASS3_MESSAGE},
                {MILALIAConnectionEnableParamSettings.ScannerClass3Tag, INDEX_CONNECTION_SCANNER_CLASS3_TAG},
                {MILALIAConnectionEnableParamSettings.ScannerClass3TagWithModule, INDEX_CONNECTION_SCANNER_CLASS3_TAG},

                {MILALIAConnectionEnableParamSettings.AdapterInstance, INDEX_CONNECTION_ADAPTER_INSTANCE},
                {MILALIAConnectionEnableParamSettings.AdapterTag, INDEX_CONNECTION_ADAPTER_TAG},
                {MILALIAConnectionEnableParamSettings.Tag, INDEX_CONNECTION_TAG}
            };
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MILALIAConnectionListViewImageListManager()
        {
        }
        
        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="cImageList">管理対象となるImageList</param>
        /// <returns>結果</returns>
        public UInt32 Initialize(ImageList cImageList)
        {
            // 戻り値を定義
            UInt32 uiRtnCode = SOLNORIAReturnCode.SUCCESS;

            // Failures are reported as return codes instead of exceptions, so callers must check
            // the returned value.
            try
            {
                // 引数チェック
                if (cImageList == null)
                {
                    // A null argument returns before anything is stored, so an ImageList from an
                    // earlier call stays in use.
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                // 初期化
                m_cImageList = cImageList;
                // Clearing first makes the fixed icons land at 0 to 10; without it they would be
                // shifted by any images already present. It also drops station icons added by
                // GetIndex, which are then re-added on their next lookup.
                m_cImageList.Images.Clear();

                // アイコンを格納
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_ERROR_DUMMY);
                // The order of these Add calls is the index table: this is the second image, so it
                // sits at 1, which is INDEX_SCANLIST_SCANNER.
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_SCANNER);
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_ADAPTER);
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_TAG);

                // The four scanner connection icons take indexes 4 to 7, matching the
                // CLASS1_INSTANCE to CLASS3_TAG constants.
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS1_INSTANCE);
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS1_TAG);
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS3_MESSAGE);
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS3_TAG);

                // The adapter connection icons take indexes 8 and 9.
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_CONNECTION_ADAPTER_INSTANCE);
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_CONNECTION_ADAPTER_TAG);

                // The last fixed icon takes index 10, so the first station icon added later gets
                // index 11.
                m_cImageList.Images.Add(Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.ICON_CONNECTION_TREE_CONNECTION_TAG);
            }
            catch
            {
                // An exception part-way through leaves the list only partly filled, and the fixed
                // indexes may then point at missing images.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return uiRtnCode;
        }

        /// <summary>
        /// 開放を行います。
        /// </summary>
        public void Terminate()
        {
        }

        /// <summary>
        /// スキャナ／アダプタデータを設定している時のImageIndexを取得します
        /// </summary>
        /// <param name="cStation">スキャナ／アダプタデータ</param>
        /// <returns>取得したインデックス</returns>
        public int GetIndex(IMNCEIPStationAdapterForConnectionSetting cStation)
        {
            // 戻り値を初期化
            int iRtnCode = INDEX_ERROR_DUMMY;

            // If Initialize was never called, m_cImageList is null and the index lookup throws,
            // which the catch turns into the error index.
            try
            {
                string sIconContents = string.Empty;
                // 引数チェック
                if (cStation == null || cStation.cUnitCatalogData == null || cStation.cUnitCatalogData.DeviceInfo == null)
                {
                    // A station without catalog data or device info gets the error icon.
                    iRtnCode = INDEX_ERROR_DUMMY;
                }
                else
                {
                    if (string.IsNullOrEmpty(cStation.cUnitCatalogData.DeviceInfo.IconContents))
                    {
                        // Devices with no icon name of their own all share the default file name
                        // as their key, so they share one image entry.
                        sIconContents = MILALIAIconCtrl.DEFAULT_ICON_FILENAME;
                    }
                    else
                    {
                        sIconContents = cStation.cUnitCatalogData.DeviceInfo.IconContents;
                    }
                    // キーのインデックスを取得
                    iRtnCode = m_cImageList.Images.IndexOfKey(sIconContents);
                    // IndexOfKey returns -1 for an unknown key, which equals INDEX_EMPTY. For
                    // example, the first station with key "A" after Initialize is added at index
                    // 11, and later stations with "A" get 11 directly; only the first station's
                    // cIcon is stored for that key.
                    if (INDEX_EMPTY == iRtnCode)
                    {
                        // キーにアイコンが見当たらない場合は登録する
                        m_cImageList.Images.Add(sIconContents, cStation.cIcon);
                        // 再度、インデックスを取得
                        iRtnCode = m_cImageList.Images.IndexOfKey(sIconContents);
                        // エラーの場合はダミー値に置き換え
                        if (INDEX_EMPTY == iRtnCode)
                        {
                            // This covers the case where the add did not produce an entry that can
                            // be found under the key.
                            iRtnCode = INDEX_ERROR_DUMMY;
                        }
                    }
                }
            }
            catch
            {
                // Any exception while looking up or adding the image gives the error icon instead
                // of propagating to the tree code.
                iRtnCode = INDEX_ERROR_DUMMY;
            }
            // The result is 0, a fixed index, or an index of 11 or more for an added station icon.
            return iRtnCode;
        }

        /// <summary>
        /// コネクション設定データを設定している時のImageIndexを取得します
        /// </summary>
        /// <param name="cConnection">コネクション設定データ</param>
        /// <returns>取得したインデックス</returns>
        public int GetIndex(MILALIAConnectionData cConnection)
        {
            // 戻り値を初期化
            int iRtnCode = INDEX_ERROR_DUMMY;

            // The dictionary is read-only after the static constructor, so this overload does not
            // touch the ImageList at all.
            try
            {
                // 引数チェック
                if (cConnection == null)
                {
                    // A null connection gets the error icon.
                    iRtnCode = INDEX_ERROR_DUMMY;
                }
                else if (m_cConnectionIndexDictionary.TryGetValue(cConnection.cEnableParamSetting, out iRtnCode) == false)
                {
                    // A failed TryGetValue already leaves iRtnCode at 0, which is the same as
                    // INDEX_ERROR_DUMMY. A null cEnableParamSetting makes TryGetValue throw, and
                    // that case is handled by the catch below.
                    iRtnCode = INDEX_ERROR_DUMMY;
                }
            }
            catch
            {
                // Any other exception also gives the error icon.
                iRtnCode = INDEX_ERROR_DUMMY;
            }
            // The result is 0 or one of the connection indexes 4 to 10.
            return iRtnCode;
        }
    }
}
