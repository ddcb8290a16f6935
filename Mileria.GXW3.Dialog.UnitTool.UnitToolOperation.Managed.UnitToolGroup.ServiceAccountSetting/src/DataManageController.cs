/*
 * Holds the service, password and account settings in two shapes and converts between them:
 * ST_ORIGINAL with plain integers, flags and strings, and ST_BINARY with fixed-size byte arrays.
 * In the binary shape the service and account parts are encoded by SecurityDataController and the
 * password part is a hash from HashController. DataManageController keeps one of each:
 * SaveBinaryData supplies the data that GetOriginalData decodes, and SaveOriginalData supplies the
 * data that GetBinaryData encodes. Initialize must run first, because every Get method uses the
 * two controllers and the byte arrays it creates. Both Get methods build fresh structs and leave
 * the stored data as it was.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting
{
    /// <summary>
    /// サービス/アカウント設定データ
    /// </summary>
    public struct ST_ORIGINAL_COMMON
    {
        /// <summary>
        /// Common header values for one settings block; the binary form holds them in 4, 2 and 2
        /// bytes.
        /// </summary>
        public int iOffsetAddr;
        public ushort iBlockCode;
        public ushort iProperty;

        public void Initialize()
        {
            iOffsetAddr = 0x00;
            iBlockCode = 0x00;
            iProperty = 0x00;
        }
    }
    
    /// <summary>
    /// サービス設定データ
    /// </summary>
    public struct ST_ORIGINAL_SERVICE
    {
        public ST_ORIGINAL_COMMON stCommon;
        /// <summary>
        /// Each service flag becomes one bit of the two plain service bytes built in
        /// GetBinaryServiceData.
        /// </summary>
        public SWITCHFLAGS iTelnet;
        public SWITCHFLAGS iFTP;
        public SWITCHFLAGS iWDB;
        public SWITCHFLAGS iDHCP;
        public SWITCHFLAGS iMelsecCommunicationFunction;
        public SWITCHFLAGS iMemoryCardAccess;
        public SWITCHFLAGS iMemoryCardScriptRun;

        public void Initialize()
        {
            stCommon = new ST_ORIGINAL_COMMON();
            stCommon.Initialize();
            // Every service starts enabled, whereas decoding an all-zero binary service area gives
            // every flag DISABLED, since each bit read is 0.
            iTelnet = SWITCHFLAGS.ENABLED;
            iFTP = SWITCHFLAGS.ENABLED;
            iWDB = SWITCHFLAGS.ENABLED;
            iDHCP = SWITCHFLAGS.ENABLED;
            iMelsecCommunicationFunction = SWITCHFLAGS.ENABLED;
            iMemoryCardAccess = SWITCHFLAGS.ENABLED;
            iMemoryCardScriptRun = SWITCHFLAGS.ENABLED;
        }
    }

    /// <summary>
    /// パスワード設定データ
    /// </summary>
    public struct ST_ORIGINAL_PASSWORD
    {
        public ST_ORIGINAL_COMMON stCommon;
        public string szPassword;
        /// <summary>
        /// Hash bytes already held for the password; GetBinaryPasswordData falls back to them only
        /// when szPassword is null or empty.
        /// </summary>
        public byte[] listPassword;//書き込みパスワード情報

        public void Initialize()
        {
            stCommon = new ST_ORIGINAL_COMMON();
            stCommon.Initialize();
            // szPassword starts non-empty, so a freshly initialized struct makes
            // GetBinaryPasswordData hash the default text; listPassword starts as 32 zero bytes.
            szPassword = DefaultValue.Password;
            listPassword = new byte[ByteCount.ByteCount_SecurityPassword];
        }
    }
    
    /// <summary>
    /// アカウント設定データ
    /// </summary>
    public struct ST_ORIGINAL_ACCOUNT
    {
        public ST_ORIGINAL_COMMON stCommon;
        public string szLoginName;
        public string szPassword;

        public void Initialize()
        {
            stCommon = new ST_ORIGINAL_COMMON();
            stCommon.Initialize();
            // Both start as the DefaultValue texts, which EncryptAccount pads to 24 and 64 bytes.
            szLoginName = DefaultValue.LoginName;
            szPassword = DefaultValue.Password;
        }
    }

    /// <summary>
    /// サービス/アカウント設定データ ( オリジナルフォーマット )
    /// </summary>
    public struct ST_ORIGINAL
    {
        public ST_ORIGINAL_SERVICE stService;
        public ST_ORIGINAL_PASSWORD stPassword;
        public ST_ORIGINAL_ACCOUNT stAccount;
        /// <summary>
        /// Initialize sets this to false, and GetOriginalData and GetBinaryData leave it at that
        /// value.
        /// </summary>
        public bool haveData;

        public void Initialize()
        {
            // The parts are value fields, so Initialize can run on them in place without assigning
            // new instances first.
            stService.Initialize();
            stPassword.Initialize();
            stAccount.Initialize();
            haveData = false;
        }
    }

    /// <summary>
    /// サービス/アカウント設定データ ( バイナリフォーマット )
    /// </summary>
    public struct ST_BINARY_COMMON
    {
        public byte[] byOffsetAddr;
        public byte[] byBlockCode;
        public byte[] byProperty;

        public void Initialize()
        {
            // Sizes come from ByteCount: 4 bytes of offset, 2 of block code, 2 of property.
            byOffsetAddr = new byte[ByteCount.ByteCount_Common_OffsetAddr];
            byBlockCode = new byte[ByteCount.ByteCount_Common_BlockCode];
            byProperty = new byte[ByteCount.ByteCount_Common_Property];
        }
    }

    /// <summary>
    /// サービス設定データ
    /// </summary>
    public struct ST_BINARY_SERVICE
    {
        public ST_BINARY_COMMON stCommon;
        public byte[] listServiceSetting;//サービス情報

        public void Initialize()
        {
            stCommon = new ST_BINARY_COMMON();
            stCommon.Initialize();
            // Eight bytes, the length EncryptService produces from two service bytes.
            listServiceSetting = new byte[ByteCount.ByteCount_ServiceSetting];
        }
    }

    /// <summary>
    /// パスワード設定データ
    /// </summary>
    public struct ST_BINARY_PASSWORD
    {
        public ST_BINARY_COMMON stCommon;
        public byte[] listPasswordSetting;

        public void Initialize()
        {
            stCommon = new ST_BINARY_COMMON();
            stCommon.Initialize();
            // 32 bytes, the count also passed to HashController when a password is hashed.
            listPasswordSetting = new byte[ByteCount.ByteCount_SecurityPassword];
        }
    }

    /// <summary>
    /// アカウント設定データ
    /// </summary>
    public struct ST_BINARY_ACCOUNT
    {
        public ST_BINARY_COMMON stCommon;
        public byte[] listLoginName;
        public byte[] listPassword;

        public void Initialize()
        {
            stCommon = new ST_BINARY_COMMON();
            stCommon.Initialize();
            // 24 and 64 bytes, matching the iMaxByte values GetBinaryAccountData passes to
            // EncryptAccount.
            listLoginName = new byte[ByteCount.ByteCount_AccountLoginName];
            listPassword = new byte[ByteCount.ByteCount_AccountPassword];
        }
    }

    /// <summary>
    /// サービス/アカウント設定データ  ( バイナリフォーマット )
    /// </summary>
    public struct ST_BINARY
    {
        public ST_BINARY_SERVICE stService;
        public ST_BINARY_PASSWORD stPassword;
        public ST_BINARY_ACCOUNT stAccount;
        public bool haveData;

        public void Initialize()
        {
            stService = new ST_BINARY_SERVICE();
            stService.Initialize();
            stPassword = new ST_BINARY_PASSWORD();
            stPassword.Initialize();
            stAccount = new ST_BINARY_ACCOUNT();
            stAccount.Initialize();
            haveData = false;
        }
    }

    /// <summary>
    /// データ管理用コントローラ
    /// </summary>
    public class DataManageController
    {
        #region Property
        /// <summary>
        /// セキュリティデータ変換用コントローラ
        /// </summary>
        private SecurityDataController m_SecurityDataController;

        /// <summary>
        /// ハッシュ処理用コントローラ
        /// </summary>
        private HashController m_HashController;

        /// <summary>
        /// オリジナルフォーマットで保持するデータ
        /// </summary>
        private ST_ORIGINAL m_OriginalData;

        /// <summary>
        /// バイナリフォーマットで保持するデータ
        /// </summary>
        private ST_BINARY m_BinaryData;
        #endregion

        #region Function
        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // Until this runs both controllers are null and every Get method throws on its first
            // use of them.
            m_SecurityDataController = new SecurityDataController();
            m_HashController = new HashController();
            
            // m_OriginalData then holds the defaults with every service enabled, and m_BinaryData
            // holds zero-filled arrays.
            m_OriginalData = new ST_ORIGINAL();
            m_OriginalData.Initialize();

            m_BinaryData = new ST_BINARY();
            m_BinaryData.Initialize();
        }

        /// <summary>
        /// オリジナルフォーマット格納データ保存
        /// </summary>
        /// <param name="originalData">保存対象のデータ(オリジナル)</param>
        public virtual void SaveOriginalData(ST_ORIGINAL originalData)
        {
            // The struct is copied, but the arrays inside it, such as listPassword, still refer to
            // the caller's arrays.
            m_OriginalData = originalData;
        }

        /// <summary>
        /// バイナリフォーマット格納データ保存
        /// </summary>
        /// <param name="binaryData">保存対象のデータ(バイナリ)</param>
        public void SaveBinaryData(ST_BINARY binaryData)
        {
            // Keeps references to the caller's byte arrays, so later changes the caller makes to
            // them show up in the next GetOriginalData.
            m_BinaryData = binaryData;
        }

        /// <summary>
        /// オリジナルフォーマットデータ取得
        /// </summary>
        /// <returns>取得データ(オリジナル)</returns>
        public ST_ORIGINAL GetOriginalData()
        {
            // Starts from defaults, so haveData is false and any part a helper leaves alone keeps
            // its default value.
            ST_ORIGINAL originalData = new ST_ORIGINAL();
            originalData.Initialize();

            // Each helper reads only m_BinaryData; m_OriginalData plays no part here.
            originalData.stService = GetOriginalServiceData();
            originalData.stPassword = GetOriginalPasswordData();
            originalData.stAccount = GetOriginalAccountData();

            return originalData;
        }

        /// <summary>
        /// サービスオリジナルフォーマットデータ取得
        /// </summary>
        /// <returns>取得データ(サービス設定)</returns>
        private ST_ORIGINAL_SERVICE GetOriginalServiceData()
        {
            ST_ORIGINAL_SERVICE originalData = new ST_ORIGINAL_SERVICE();
            originalData.Initialize();

            // コモンエリア
            originalData.stCommon.iOffsetAddr = m_BinaryData.stService.stCommon.byOffsetAddr[0] << 24;
            // Byte 0 is taken as the most significant: [0x12,0x34,0x56,0x78] gives 0x12345678, and
            // a first byte of 0x80 or more makes the int negative.
            originalData.stCommon.iOffsetAddr |= m_BinaryData.stService.stCommon.byOffsetAddr[1] << 16;
            originalData.stCommon.iOffsetAddr |= m_BinaryData.stService.stCommon.byOffsetAddr[2] << 8;
            originalData.stCommon.iOffsetAddr |= m_BinaryData.stService.stCommon.byOffsetAddr[3];
            // Block code and property are read the same way, first byte high: [0x01,0x02] gives
            // 0x0102.
            originalData.stCommon.iBlockCode = (ushort) (m_BinaryData.stService.stCommon.byBlockCode[0] << 8);
            originalData.stCommon.iBlockCode |= (ushort) (m_BinaryData.stService.stCommon.byBlockCode[1]);
            originalData.stCommon.iProperty = (ushort) (m_BinaryData.stService.stCommon.byProperty[0] << 8);
            originalData.stCommon.iProperty |= (ushort) (m_BinaryData.stService.stCommon.byProperty[1]);

            // サービス設定情報

            // 暗号化されている情報を復号化する
            byte[] byData = m_BinaryData.stService.listServiceSetting;
            // The stored bytes go through DecryptService as a list and come back as an array;
            // DecryptService reads bytes 0 to 5, so a shorter array throws there.
            byte[] decryptData = ChangeBinaryData(m_SecurityDataController.DecryptService(ChangeBinaryData(byData)));
            // Any result that is not exactly two bytes leaves all service flags at their enabled
            // defaults.
            if (2 != decryptData.Count())
            {
                return originalData;
            }
            // 復号化された情報を、データに展開する
            originalData.iTelnet = GetOriginalServiceData(decryptData[0]);
            // Byte 0 holds iTelnet at bit 0, iFTP at bit 1, iWDB at bit 2, iDHCP at bit 4,
            // iMelsecCommunicationFunction at bit 5 and iMemoryCardAccess at bit 7; byte 1 bit 0
            // holds iMemoryCardScriptRun. Each shift brings the wanted bit down to bit 0 for the
            // helper.
            originalData.iFTP = GetOriginalServiceData((byte)(decryptData[0] >> 1));
            originalData.iWDB = GetOriginalServiceData((byte)(decryptData[0] >> 2));
            originalData.iDHCP = GetOriginalServiceData((byte)(decryptData[0] >> 4));
            originalData.iMelsecCommunicationFunction = GetOriginalServiceData((byte)(decryptData[0] >> 5));
            originalData.iMemoryCardAccess = GetOriginalServiceData((byte)(decryptData[0] >> 7));
            originalData.iMemoryCardScriptRun = GetOriginalServiceData(decryptData[1]);

            return originalData;
        }

        /// <summary>
        /// サービスの変換処理
        /// </summary>
        /// <param name="src">データ(復号化されたもの)</param>
        /// <returns>データ(サービスの変換処理)</returns>
        private SWITCHFLAGS GetOriginalServiceData(byte src)
        {
            // Only bit 0 counts: 0xB7 gives ENABLED and 0xB6 gives DISABLED, whatever the higher
            // bits hold.
            if (EnabledValue.Enabled == (byte)(src & 0x01))
            {
                return SWITCHFLAGS.ENABLED;
            }

            return SWITCHFLAGS.DISABLED;
        }

        /// <summary>
        /// パスワードオリジナルフォーマットデータ取得
        /// </summary>
        /// <returns>取得データ(パスワード設定)</returns>
        private ST_ORIGINAL_PASSWORD GetOriginalPasswordData()
        {
            ST_ORIGINAL_PASSWORD originalData = new ST_ORIGINAL_PASSWORD();
            originalData.Initialize();

            // コモンエリア
            originalData.stCommon.iOffsetAddr = m_BinaryData.stPassword.stCommon.byOffsetAddr[0] << 24;
            // Common area decoded as in GetOriginalServiceData, first byte most significant.
            originalData.stCommon.iOffsetAddr |= m_BinaryData.stPassword.stCommon.byOffsetAddr[1] << 16;
            originalData.stCommon.iOffsetAddr |= m_BinaryData.stPassword.stCommon.byOffsetAddr[2] << 8;
            originalData.stCommon.iOffsetAddr |= m_BinaryData.stPassword.stCommon.byOffsetAddr[3];
            originalData.stCommon.iBlockCode = (ushort) (m_BinaryData.stPassword.stCommon.byBlockCode[0] << 8);
            originalData.stCommon.iBlockCode |= (ushort) (m_BinaryData.stPassword.stCommon.byBlockCode[1]);
            originalData.stCommon.iProperty = (ushort) (m_BinaryData.stPassword.stCommon.byProperty[0] << 8);
            originalData.stCommon.iProperty |= (ushort) (m_BinaryData.stPassword.stCommon.byProperty[1]);

            // パスワード設定情報
            originalData.listPassword = m_BinaryData.stPassword.listPasswordSetting;

            // listPassword shares the array held in m_BinaryData, and szPassword keeps the default
            // text set by Initialize rather than anything read back.
            return originalData;
        }

        /// <summary>
        /// アカウントオリジナルフォーマットデータ取得
        /// </summary>
        /// <returns>取得データ(アカウント設定)</returns>
        private ST_ORIGINAL_ACCOUNT GetOriginalAccountData()
        {
            ST_ORIGINAL_ACCOUNT originalData = new ST_ORIGINAL_ACCOUNT();
            originalData.Initialize();

            // コモンエリア
            originalData.stCommon.iOffsetAddr = m_BinaryData.stAccount.stCommon.byOffsetAddr[0] << 24;
            // Common area decoded the same way as the other two blocks.
            originalData.stCommon.iOffsetAddr |= m_BinaryData.stAccount.stCommon.byOffsetAddr[1] << 16;
            originalData.stCommon.iOffsetAddr |= m_BinaryData.stAccount.stCommon.byOffsetAddr[2] << 8;
            originalData.stCommon.iOffsetAddr |= m_BinaryData.stAccount.stCommon.byOffsetAddr[3];
            originalData.stCommon.iBlockCode = (ushort) (m_BinaryData.stAccount.stCommon.byBlockCode[0] << 8);
            originalData.stCommon.iBlockCode |= (ushort) (m_BinaryData.stAccount.stCommon.byBlockCode[1]);
            originalData.stCommon.iProperty = (ushort) (m_BinaryData.stAccount.stCommon.byProperty[0] << 8);
            originalData.stCommon.iProperty |= (ushort) (m_BinaryData.stAccount.stCommon.byProperty[1]);

            // アカウント情報

            // 暗号化されている情報を復号化する
            byte[] byData = m_BinaryData.stAccount.listLoginName;
            // Each string goes through DecryptAccount, which undoes the bit and byte shuffles and
            // stops at the first zero byte.
            originalData.szLoginName = m_SecurityDataController.DecryptAccount(ChangeBinaryData(byData));

            byData = m_BinaryData.stAccount.listPassword;
            originalData.szPassword = m_SecurityDataController.DecryptAccount(ChangeBinaryData(byData));

            return originalData;
        }

        /// <summary>
        /// バイナリフォーマットデータ取得
        /// </summary>
        /// <returns>取得データ(バイナリ)</returns>
        public ST_BINARY GetBinaryData()
        {
            ST_BINARY binaryData = new ST_BINARY();
            binaryData.Initialize();

            // Each helper reads only m_OriginalData; the password helper may also reuse the hash
            // array held there.
            binaryData.stService = GetBinaryServiceData();
            binaryData.stPassword = GetBinaryPasswordData();
            binaryData.stAccount = GetBinaryAccountData();

            return binaryData;
        }

        /// <summary>
        /// サービスバイナリフォーマットデータ取得
        /// </summary>
        /// <returns>取得データ(サービス設定)</returns>
        private ST_BINARY_SERVICE GetBinaryServiceData()
        {
            ST_BINARY_SERVICE binaryData = new ST_BINARY_SERVICE();
            binaryData.Initialize();

            // コモンエリア
            binaryData.stCommon.byOffsetAddr[0] = (byte) ((m_OriginalData.stService.stCommon.iOffsetAddr & 0xFF000000) >> 24);
            binaryData.stCommon.byOffsetAddr[1] = (byte) ((m_OriginalData.stService.stCommon.iOffsetAddr & 0x00FF0000) >> 16);
            binaryData.stCommon.byOffsetAddr[2] = (byte) ((m_OriginalData.stService.stCommon.iOffsetAddr & 0x0000FF00) >> 8);
            binaryData.stCommon.byOffsetAddr[3] = (byte) (m_OriginalData.stService.stCommon.iOffsetAddr & 0x000000FF);
            // ChangeEndian reverses the four bytes just written, so 0x12345678 is stored as
            // [0x78,0x56,0x34,0x12].
            binaryData.stCommon.byOffsetAddr = ChangeEndian(binaryData.stCommon.byOffsetAddr);
            
            binaryData.stCommon.byBlockCode[0] = (byte) ((m_OriginalData.stService.stCommon.iBlockCode & 0xFF00) >> 8);
            binaryData.stCommon.byBlockCode[1] = (byte) (m_OriginalData.stService.stCommon.iBlockCode & 0x00FF);
            // The same reversal for two bytes: block code 0x0102 is stored as [0x02,0x01].
            binaryData.stCommon.byBlockCode = ChangeEndian(binaryData.stCommon.byBlockCode);

            binaryData.stCommon.byProperty[0] = (byte) ((m_OriginalData.stService.stCommon.iProperty & 0xFF00) >> 8);
            binaryData.stCommon.byProperty[1] = (byte) (m_OriginalData.stService.stCommon.iProperty & 0x00FF);
            binaryData.stCommon.byProperty = ChangeEndian(binaryData.stCommon.byProperty);

            // サービス設定情報

            // 画面の情報をビットに振り分け
            // １byte目
            byte[] decryptData = new byte[2];
            // Byte 0 packs the flags at bits 0, 1, 2, 4, 5 and 7, the positions
            // GetOriginalServiceData reads back; with every flag ENABLED it is 0xB7. The casts
            // work because ENABLED is 1 and DISABLED is 0, so each shift sets at most one bit.
            decryptData[0] = (byte) (m_OriginalData.stService.iTelnet);
            decryptData[0] |= (byte) ((byte)m_OriginalData.stService.iFTP << 1);
            decryptData[0] |= (byte) ((byte)m_OriginalData.stService.iWDB << 2);
            decryptData[0] |= (byte) ((byte)m_OriginalData.stService.iDHCP << 4);
            decryptData[0] |= (byte) ((byte)m_OriginalData.stService.iMelsecCommunicationFunction << 5);
            decryptData[0] |= (byte) ((byte)m_OriginalData.stService.iMemoryCardAccess << 7);
            // ２byte目
            decryptData[1] |= (byte) (m_OriginalData.stService.iMemoryCardScriptRun);

            // Byte 1 holds only the script run flag at bit 0; the two bytes go to EncryptService
            // as a list and come back as the eight stored bytes.
            List<byte> origin = new List<byte>();
            origin.AddRange(decryptData);
            // 情報を暗号化する
            binaryData.listServiceSetting = ChangeBinaryData(m_SecurityDataController.EncryptService(origin));
            
            return binaryData;
        }

        /// <summary>
        /// パスワードバイナリフォーマットデータ取得
        /// </summary>
        /// <returns>取得データ(パスワード設定)</returns>
        private ST_BINARY_PASSWORD GetBinaryPasswordData()
        {
            ST_BINARY_PASSWORD binaryData = new ST_BINARY_PASSWORD();
            binaryData.Initialize();

            // コモンエリア
            binaryData.stCommon.byOffsetAddr[0] = (byte) ((m_OriginalData.stPassword.stCommon.iOffsetAddr & 0xFF000000) >> 24);
            binaryData.stCommon.byOffsetAddr[1] = (byte) ((m_OriginalData.stPassword.stCommon.iOffsetAddr & 0x00FF0000) >> 16);
            binaryData.stCommon.byOffsetAddr[2] = (byte) ((m_OriginalData.stPassword.stCommon.iOffsetAddr & 0x0000FF00) >> 8);
            binaryData.stCommon.byOffsetAddr[3] = (byte) (m_OriginalData.stPassword.stCommon.iOffsetAddr & 0x000000FF);
            // Same layout and byte reversal as in GetBinaryServiceData.
            binaryData.stCommon.byOffsetAddr = ChangeEndian(binaryData.stCommon.byOffsetAddr);
            
            binaryData.stCommon.byBlockCode[0] = (byte) ((m_OriginalData.stPassword.stCommon.iBlockCode & 0xFF00) >> 8);
            binaryData.stCommon.byBlockCode[1] = (byte) (m_OriginalData.stPassword.stCommon.iBlockCode & 0x00FF);
            binaryData.stCommon.byBlockCode = ChangeEndian(binaryData.stCommon.byBlockCode);

            binaryData.stCommon.byProperty[0] = (byte) ((m_OriginalData.stPassword.stCommon.iProperty & 0xFF00) >> 8);
            binaryData.stCommon.byProperty[1] = (byte) (m_OriginalData.stPassword.stCommon.iProperty & 0x00FF);
            binaryData.stCommon.byProperty = ChangeEndian(binaryData.stCommon.byProperty);

            // パスワード設定情報

            // 暗号化されているパスワードを取得する
            // ハッシュ取得
            string szExternalPassword = m_OriginalData.stPassword.szPassword;
            // Order of precedence: a non-empty szPassword is hashed; otherwise the held
            // listPassword array is reused as it is; only when that array is null is the default
            // text hashed. A caller that wants to keep the stored hash must clear szPassword,
            // because Initialize fills it with the default text.
            if(string.IsNullOrEmpty(szExternalPassword))
            {
                // 外部から受け取ったパスワード値が空の場合は保持しているパスワードまたはデフォルト値を利用する。
                if (m_OriginalData.stPassword.listPassword != null)
                {
                    // パスワードが存在している場合はそのまま格納する
                    binaryData.listPasswordSetting = m_OriginalData.stPassword.listPassword;
                }
                else
                {
                    // パスワードが存在していない場合はデフォルトを設定する
                    binaryData.listPasswordSetting = ChangeBinaryData(m_HashController.GetHashValue(DefaultValue.Password, ByteCount.ByteCount_SecurityPassword));
                }
            }
            else
            {
                // 外部から受け取ったパスワード値をハッシュに変換して保存する
                binaryData.listPasswordSetting = ChangeBinaryData(m_HashController.GetHashValue(szExternalPassword, ByteCount.ByteCount_SecurityPassword));
            }

            return binaryData;
        }

        /// <summary>
        /// アカウントバイナリフォーマットデータ取得
        /// </summary>
        /// <returns>取得データ(アカウント設定)</returns>
        private ST_BINARY_ACCOUNT GetBinaryAccountData()
        {
            ST_BINARY_ACCOUNT binaryData = new ST_BINARY_ACCOUNT();
            binaryData.Initialize();

            // コモンエリア
            binaryData.stCommon.byOffsetAddr[0] = (byte) ((m_OriginalData.stAccount.stCommon.iOffsetAddr & 0xFF000000) >> 24);
            binaryData.stCommon.byOffsetAddr[1] = (byte) ((m_OriginalData.stAccount.stCommon.iOffsetAddr & 0x00FF0000) >> 16);
            binaryData.stCommon.byOffsetAddr[2] = (byte) ((m_OriginalData.stAccount.stCommon.iOffsetAddr & 0x0000FF00) >> 8);
            binaryData.stCommon.byOffsetAddr[3] = (byte) (m_OriginalData.stAccount.stCommon.iOffsetAddr & 0x000000FF);
            // Same layout and byte reversal as the other two blocks.
            binaryData.stCommon.byOffsetAddr = ChangeEndian(binaryData.stCommon.byOffsetAddr);
            
            binaryData.stCommon.byBlockCode[0] = (byte) ((m_OriginalData.stAccount.stCommon.iBlockCode & 0xFF00) >> 8);
            binaryData.stCommon.byBlockCode[1] = (byte) (m_OriginalData.stAccount.stCommon.iBlockCode & 0x00FF);
            binaryData.stCommon.byBlockCode = ChangeEndian(binaryData.stCommon.byBlockCode);

            binaryData.stCommon.byProperty[0] = (byte) ((m_OriginalData.stAccount.stCommon.iProperty & 0xFF00) >> 8);
            binaryData.stCommon.byProperty[1] = (byte) (m_OriginalData.stAccount.stCommon.iProperty & 0x00FF);
            binaryData.stCommon.byProperty = ChangeEndian(binaryData.stCommon.byProperty);

            // アカウント情報

            // 暗号化されている情報にして格納
            string szKeyValue = m_OriginalData.stAccount.szLoginName;
            // EncryptAccount pads the text to the area size with a zero byte and random bytes, so
            // the stored bytes differ between calls even for the same name.
            binaryData.listLoginName = ChangeBinaryData(m_SecurityDataController.EncryptAccount(szKeyValue, ByteCount.ByteCount_AccountLoginName));

            szKeyValue = m_OriginalData.stAccount.szPassword;
            // The password uses the 64-byte area size.
            binaryData.listPassword = ChangeBinaryData(m_SecurityDataController.EncryptAccount(szKeyValue, ByteCount.ByteCount_AccountPassword));

            return binaryData;
        }

        /// <summary>
        /// byte配列に変換して返す
        /// </summary>
        /// <param name="src">データ(変換対象のデータ)</param>
        /// <returns>データ(byte配列に変換したもの)</returns>
        private byte[] ChangeBinaryData(List<byte> src)
        {
            // Copies the list into a new array of the same count; an empty list gives an empty
            // array.
            byte[] data = new byte[src.Count];

            int count = 0;
            foreach (byte word in src)
            {
                data[count] = word;
                count++;
            }

            return data;
        }

        /// <summary>
        /// List<byte>に変換して返す
        /// </summary>
        /// <param name="src">データ(変換対象のデータ)</param>
        /// <returns>データ(List<byte>に変換したもの)</returns>
        private List<byte> ChangeBinaryData(byte[] src)
        {
            List<byte> data = new List<byte>();
            // Copies the array into a new list for the SecurityDataController methods, which take
            // lists.
            data.AddRange(src);

            return data;
        }

        /// <summary>
        /// エンディアンを変更して返す
        /// </summary>
        /// <param name="src">変換するデータ</param>
        /// <returns>変更したデータ</returns>
        public byte[] ChangeEndian(byte[] src)
        {
            // A null input returns null rather than throwing.
            byte[] dst = null;
            
            if (null != src)
            {
                dst = new byte[src.Count()];

                int sCount = 0;
                // Two cursors walk from opposite ends: for [1,2,3,4], dst[3]=1, dst[2]=2,
                // dst[1]=3, dst[0]=4. A new array is returned and the input is left unchanged.
                int eCount = src.Count() - 1;
                while (sCount < src.Count())
                {
                    dst[eCount] = src[sCount];
                    sCount++;
                    eCount--;
                }
            }

            return dst;
        }

        #endregion
    }
}
