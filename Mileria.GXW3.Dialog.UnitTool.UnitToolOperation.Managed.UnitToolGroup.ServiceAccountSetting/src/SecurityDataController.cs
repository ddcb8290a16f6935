/*
 * Encodes and decodes the service flags and account strings held in the binary settings areas, and
 * defines the byte sizes, default texts and flag values the other settings classes share. Service
 * encoding widens two flag bytes into eight bytes mixed with random words; account encoding pads
 * UTF-8 text to a fixed size with a zero terminator and random filler. Both then apply SwapData
 * and a per-byte bit permutation. Decoding runs the inverse permutation, the same SwapData call,
 * which undoes itself for these arguments, and the matching extraction step. Because of the random
 * bytes, two encodings of the same value normally differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting
{
    /// <summary>
    /// データ数
    /// </summary>
    public struct ByteCount
    {
        /// <summary>
        /// コモンエリア  ：  オフセットアドレス情報データ数
        /// </summary>
        public const int ByteCount_Common_OffsetAddr = 4;

        /// <summary>
        /// コモンエリア  ：  ブロックコード情報データ数
        /// </summary>
        public const int ByteCount_Common_BlockCode = 2;

        /// <summary>
        /// コモンエリア  ：  属性情報データ数
        /// </summary>
        public const int ByteCount_Common_Property = 2;

        /// <summary>
        /// サービス設定エリア  ：  サービス設定情報データ数
        /// </summary>
        public const int ByteCount_ServiceSetting = 8;

        /// <summary>
        /// パスワード設定エリア  ：  パスワード設定情報データ数
        /// </summary>
        public const int ByteCount_SecurityPassword = 32;

        /// <summary>
        /// アカウント設定エリア  ：　ログイン名情報データ数
        /// </summary>
        public const int ByteCount_AccountLoginName = 24;

        /// <summary>
        /// アカウント設定エリア  ：　パスワード情報データ数
        /// </summary>
        public const int ByteCount_AccountPassword = 64;
    }

    /// <summary>
    /// デフォルトの初期値
    /// </summary>
    public struct DefaultValue
    {
        /// <summary>
        /// ログイン名
        /// </summary>
        public const string LoginName = "target";

        /// <summary>
        /// 初期化用デフォルトパスワード
        /// </summary>
        public const string Password = "password";
    }

    /// <summary>
    /// 有効／無効値
    /// </summary>
    public struct EnabledValue
    {
        /// <summary>有効</summary>
        public const byte Enabled = 0x01;
        /// <summary>無効</summary>
        public const byte Disabled = 0x00;
    }

    /// <summary>
    /// サービス設定の設定フラグ
    /// </summary>
    [Flags]
    public enum SWITCHFLAGS
    {
        /// <summary>
        /// サービス有効 
        /// </summary>
        ENABLED = 0x01,

        /// <summary>
        /// サービス無効 
        /// </summary>
        DISABLED = 0x00,
    }
    /// <summary>
    /// セキュリティデータ変換用コントローラ
    /// </summary>
    public class SecurityDataController
    {
        #region Property
        /// <summary>
        /// 文字列の終端子
        /// </summary>
        private const string EndWord = "\0";

        #endregion

        #region Function
        #region 暗号化
        /// <summary>
        /// サービス設定情報の暗号化
        /// </summary>
        /// <param name="src">データ(暗号化する値)</param>
        /// <returns>データ(暗号化したデータ)</returns>
        public List<byte> EncryptService(List<byte> src)
        {
            List<byte> data = new List<byte>();

            // 設定されているサービス情報は２バイトのハズ
            if (2 != src.Count)
            {
                // Input of any other length comes back unencrypted as the very same list, so the
                // caller keeps its own byte count.
                return src;
            }

            // 内容物を乱数と合わせて差し替え
            List<byte> dataCorrectDataService = new List<byte>();
            // Two service bytes become eight: the OR term, the AND term and two random words.
            dataCorrectDataService = CorrectDataServiceEncryption(src);

            // 内容物をスワップ
            dataCorrectDataService = SwapData(dataCorrectDataService, 2, 0, 3);

            // ビットシフト処理を行う
            foreach (byte data1 in dataCorrectDataService)
            {
                // SwapData(2, 0, 3) turned [s0..s7] into [s3,s1,s5,s0,s7,s2,s6,s4], and each byte
                // is now bit-permuted. The two steps commute, so DecryptService can run them in
                // the opposite order.
                byte correctByte = BitReplaceEncryption(data1);
                data.Add(correctByte);
            }

            return data;
        }

        /// <summary>
        /// サービス設定情報内容物差し替え
        /// </summary>
        /// <param name="src">データ(暗号化する値)</param>
        /// <returns>データ(差し替え内容物)</returns>
        private List<byte> CorrectDataServiceEncryption(List<byte> src)
        {
            // 設定に使う乱数初期化
            List<byte> data = new List<byte>();
            // A new generator per call supplies four random bytes, read as two 16-bit words, low
            // byte first.
            RNGCryptoServiceProvider r = new RNGCryptoServiceProvider();
            byte[] randomBytes = new byte[4];
            r.GetBytes(randomBytes);
            ushort ushRandomValue1 = (ushort) (randomBytes[0] | (randomBytes[1] << 8));
            ushort ushRandomValue2 = (ushort) (randomBytes[2] | (randomBytes[3] << 8));
            
            // サービス設定の２バイトを乱数と合わせて差し替え
            ushort ushServicesValue = (ushort) (src[src.Count - 1] << 8);
            // src[1] becomes the high byte and src[0] the low byte, e.g. [0xB7,0x01] gives 0x01B7.
            ushServicesValue |= src[src.Count - 2];
            // 論理和
            ushort ushConvertData1 = (ushort) (ushServicesValue | ushRandomValue1);
            // 論理積
            ushort ushConvertData2 = (ushort) (ushServicesValue & ushRandomValue1);

            // カスタムデータ加工
            byte[] fixData = new byte[8]
                {
                    (byte) (ushConvertData1 & 0xFF), 
                    (byte) ((ushConvertData1 & 0xFF00) >> 8), 
                    (byte) (ushConvertData2 & 0xFF), 
                    (byte) ((ushConvertData2 & 0xFF00) >> 8), 
                    (byte) (ushRandomValue1 & 0xFF), 
                    (byte) ((ushRandomValue1 & 0xFF00) >> 8), 
                    (byte) (ushRandomValue2 & 0xFF), 
                    (byte) ((ushRandomValue2 & 0xFF00) >> 8)
                };
            // Layout, each word low byte first: OR of services and random1, AND of services and
            // random1, random1, random2. Decoding recovers the services as (OR xor random1) | AND,
            // and random2 only pads. Example: services 0x01B7 and random1 0x00FF give OR 0x01FF
            // and AND 0x00B7, and (0x01FF ^ 0x00FF) | 0x00B7 = 0x01B7.
            data.AddRange(fixData);

            return data;
        }

        /// <summary>
        /// パスワード設定情報
        /// </summary>
        /// <param name="src">データ(暗号化する値)</param>
        /// <param name="iMaxByte">使用可能バイト数</param>
        /// <returns>データ(ハッシュ化したデータ)</returns>
        public List<byte> EncryptPassword(string src, int iMaxByte)
        {
            // ハッシュ値を返す
            List<byte> data = new List<byte>();
            // Hands the text and the maximum byte count to a new HashController.
            HashController hashConroller = new HashController();
            data = hashConroller.GetHashValue(src, iMaxByte);

            return data;
        }

        /// <summary>
        /// アカウント設定情報
        /// </summary>
        /// <param name="src">添付データ(暗号化する値)</param>
        /// <param name="iMaxByte">使用可能バイト数</param>
        /// <returns>データ(暗号化したデータ)</returns>
        public List<byte> EncryptAccount(string src, int iMaxByte)
        {
            List<byte> data = new List<byte>();

            // 差し替えする内容物を用意する
            List<byte> dataCorrectDataAccount = new List<byte>();
            // The result always has exactly iMaxByte bytes.
            dataCorrectDataAccount = CorrectDataAccountEncryption(src, iMaxByte);

            // 内容物をスワップ
            dataCorrectDataAccount = SwapData(dataCorrectDataAccount, 8, 0, 4);

            // ビットシフト処理を行う
            foreach (byte data1 in dataCorrectDataAccount)
            {
                // SwapData(8, 0, 4) exchanged byte 0 with byte 4 in every full group of eight,
                // e.g. bytes 0/4, 8/12 and 16/20 for a 24-byte login name.
                byte correctByte = BitReplaceEncryption(data1);
                data.Add(correctByte);
            }

            return data;
        }

        /// <summary>
        /// アカウント設定情報内容物差し替え
        /// </summary>
        /// <param name="src">添付データ(暗号化する値)</param>
        /// <param name="iMaxByte">使用可能バイト数</param>
        /// <returns>データ(差し替え内容物)</returns>
        private List<byte> CorrectDataAccountEncryption(string src, int iMaxByte)
        {
            List<byte> corrrctConverData = new List<byte>();
            RNGCryptoServiceProvider r = new RNGCryptoServiceProvider();

            // UTF-8 bytes of the text, which can outnumber its characters.
            byte[] convertData = Encoding.UTF8.GetBytes(src);
            for (int index = 0; index < iMaxByte; index++)
            {
                // Positions up to iMaxByte take, in order, text bytes, then one zero terminator,
                // then random filler. For "target" and 24 bytes: 6 text bytes, a 0 at index 6,
                // then 17 random bytes. Text of iMaxByte bytes or more is cut at iMaxByte with no
                // terminator, which can split a multi-byte character.
                if (index < convertData.Count())
                {
                    // Input情報を随時格納する
                    corrrctConverData.Add(convertData[index]);
                }
                else if (index == convertData.Count())
                {
                    // 文字列の終端
                    byte[] byData = Encoding.UTF8.GetBytes(EndWord);
                    // EndWord encodes to the single byte 0.
                    corrrctConverData.Add(byData[0]);
                }
                else
                {
                    // 乱数を格納する
                    byte[] randByte = new byte[1];
                    r.GetBytes(randByte);

                    // 乱数格納
                    corrrctConverData.Add(randByte[0]);
                }
            }

            return corrrctConverData;
        }
        #endregion

        #region 共通暗号化
        /// <summary>
        /// byteデータの入替
        /// </summary>
        /// <param name="src">データ(入替対象データ)</param>
        /// <param name="radix">入替間隔</param>
        /// <param name="swapSrc">入替もとサンプルID</param>
        /// <param name="swapDst">入替さきサンプルID</param>
        /// <returns>データ(入替データ)</returns>
        private List<byte> SwapData(List<byte> src, int radix, int swapSrc, int swapDst)
        {
            List<byte> dst = new List<byte>();
            
            // When swapDst is not after swapSrc nothing is exchanged and the very same list comes
            // back.
            if (0 >= swapDst - swapSrc)
            {
                // 入替対象がないため、指定したデータを返す
                return src;
            }

            // 記憶用HashTable作成
            Dictionary<int, byte> swapTable = new Dictionary<int, byte>();

            // 入替処理
            int count = 0;
            // count numbers the groups. At each group start the byte at the swap target is
            // emitted, and the start byte is remembered under the target index to be emitted on
            // reaching it. A group whose target lies past the end is left as it is.
            for (int index = 0; index < src.Count; index++)
            {
                if ((index == ((radix * count) + swapSrc)) && (((radix * count) + swapDst) < src.Count))
                {
                    // サンプル位置に達した場合、記憶用HashTableへ追加し、入替対象を追加
                    swapTable.Add(((radix * count) + swapDst), src[index]);
                    dst.Add(src[(radix * count) + swapDst]);
                    count++;
                }
                else if ((0 < swapTable.Count) && (swapTable.ContainsKey(index)))
                {
                    // 記憶用HashTableに記憶されている場合、記憶情報から取得
                    byte saveByte;
                    // The remembered start byte is emitted and then removed, so the table is empty
                    // once the scan passes the last target.
                    swapTable.TryGetValue(index, out saveByte);
                    dst.Add(saveByte);

                    // 記憶情報の削除
                    swapTable.Remove(index);
                }
                else
                {
                    // 上記以外の場合、通常の出力
                    dst.Add(src[index]);
                }
            }
            // For the argument sets used in this class, a second call with the same arguments
            // restores the input order, which is how the decrypt methods undo the exchange.
            return dst;
        }
        
        /// <summary>
        /// ビットスワッピング(暗号化)
        /// </summary>
        /// <param name="src">データ(スワッピングするbyteデータ)</param>
        /// <returns>データ(スワッピングしたデータ)</returns>
        private byte BitReplaceEncryption(byte src)
        {
            // Bits 7 and 0 stay and the others move as noted per line; BitReplaceDecryption
            // applies the inverse, e.g. 0x40 encrypts to 0x08 and 0x08 decrypts back to 0x40.
            byte dst = 0;

            // ビットスワッピング処理
            dst |= (byte)(src & 0x80); // bit 7 、 そのまま残す
            dst |= (byte)((src & 0x40) >> 3); // bit 6 -> bit 3
            dst |= (byte)((src & 0x20) << 1); // bit 5 -> bit 6
            dst |= (byte)((src & 0x10) >> 2); // bit 4 -> bit 2
            dst |= (byte)((src & 0x08) << 2); // bit 3 -> bit 5
            dst |= (byte)((src & 0x04) >> 1); // bit 2 -> bit 1
            dst |= (byte)((src & 0x02) << 3); // bit 1 -> bit 4
            dst |= (byte)(src & 0x01); // bit 0 ,そのまま残す

            return dst;
        }
        #endregion

        #region 復号化
        /// <summary>
        /// サービス設定情報の復号化
        /// </summary>
        /// <param name="src">データ(復号化する値)</param>
        /// <returns>データ(復号化したデータ)</returns>
        public List<byte> DecryptService(List<byte> src)
        {
            List<byte> data = new List<byte>();

            // ビットシフトを元に戻して、入替対象のデータを準備する
            List<byte> dataCorrectDataService = new List<byte>();
            foreach (byte data1 in src)
            {
                // The bit permutation is undone first; since it works per byte, its order relative
                // to SwapData makes no difference.
                byte correctByte = BitReplaceDecryption(data1);
                dataCorrectDataService.Add(correctByte);
            }

            // 内容物のスワップを戻す
            dataCorrectDataService = SwapData(dataCorrectDataService, 2, 0, 3);

            // 取得したデータから、サービス用の情報を取得する
            data = CorrectDataServiceDecryption(dataCorrectDataService);

            return data;
        }

        /// <summary>
        /// サービス設定情報内容物差し替え
        /// </summary>
        /// <param name="src">データ(復号化する値)</param>
        /// <returns>データ(サービス設定情報)</returns>
        private List<byte> CorrectDataServiceDecryption(List<byte> src)
        {
            List<byte> data = new List<byte>();

            // Reads bytes 0 to 5 only, so the input must hold at least six, and bytes 6 and 7 are
            // ignored. ushRandomValue1 receives the AND term from bytes 2-3, and ushRandomValue2
            // receives the first random word from bytes 4-5.
            ushort ushConvertData = (ushort) (src[1] << 8);
            ushConvertData |= src[0];
            ushort ushRandomValue1 = (ushort) (src[3] << 8);
            ushRandomValue1 |= src[2];
            ushort ushRandomValue2 = (ushort) (src[5] << 8);
            ushRandomValue2 |= src[4];

            // XOR with the random word clears the bits it added to the OR term, leaving the
            // service bits where the random word was 0; OR with the AND term restores the rest.
            ushort ushRecoverData = (ushort) (ushConvertData ^ ushRandomValue2);
            ushRecoverData |= ushRandomValue1;

            byte[] fixData = new byte[2]
                {
                    (byte) (ushRecoverData & 0xFF), 
                    (byte) ((ushRecoverData & 0xFF00) >> 8)
                };
            // Always two bytes, low byte first, the count GetOriginalServiceData requires.
            data.AddRange(fixData);

            return data;
        }
        
        /// <summary>
        /// アカウント設定情報差し替え復号化
        /// </summary>
        /// <param name="src">データ(復号化する値)</param>
        /// <returns>データ(アカウント設定情報)</returns>
        public string DecryptAccount(List<byte> src)
        {
            string data = string.Empty;

            // ビットシフトを元に戻して、入替対象のデータを準備する
            List<byte> dataCorrectDataAccount = new List<byte>();
            foreach (byte data1 in src)
            {
                byte correctByte = BitReplaceDecryption(data1);
                dataCorrectDataAccount.Add(correctByte);
            }

            // 内容物のスワップを戻す
            dataCorrectDataAccount = SwapData(dataCorrectDataAccount, 8, 0, 4);
            
            // 取得したデータから、アカウント用の情報を取得する
            data = CorrectDataAccountDecryption(dataCorrectDataAccount);

            return data;
        }

        /// <summary>
        /// アカウント設定情報内容物差し替え
        /// </summary>
        /// <param name="src">添付データ(復号化する値)</param>
        /// <returns>データ(アカウント設定情報)</returns>
        private string CorrectDataAccountDecryption(List<byte> src)
        {
            string data;
            List<byte> asciiCode = new List<byte>();

            for (int index = 0; index < src.Count; index++)
            {
                // Each byte is decoded on its own, and only a 0 byte decodes to EndWord, since a
                // byte at or above 0x80 decodes to a replacement character. The scan stops at the
                // first 0 byte, so the random filler after it is never read.
                string szData = Encoding.UTF8.GetString(src.ToArray(), index, 1);
                if (EndWord == szData)
                {
                    break;
                }
                else
                {
                    asciiCode.Add(src[index]);
                }
            }

            // The kept bytes are decoded together, so multi-byte characters come back intact; with
            // no 0 byte at all, every byte is decoded.
            data = Encoding.UTF8.GetString(asciiCode.ToArray());

            return data;
        }
        #endregion

        #region 共通復号化
        /// <summary>
        /// ビットスワッピング(復号化)
        /// </summary>
        /// <param name="src">データ(スワッピングするbyteデータ)</param>
        /// <returns>データ(スワッピングしたデータ)</returns>
        private byte BitReplaceDecryption(byte src)
        {
            byte dst = 0;

            // ビットスワッピング処理
            dst |= (byte) (src & 0x80); // bit 7 、 そのまま残す
            // Each move here reverses one in BitReplaceEncryption, e.g. bit 6 to bit 5 undoes bit
            // 5 to bit 6.
            dst |= (byte) ((src & 0x40) >> 1); // bit 6 -> bit 5
            dst |= (byte) ((src & 0x20) >> 2); // bit 5 -> bit 3
            dst |= (byte) ((src & 0x10) >> 3); // bit 4 -> bit 1
            dst |= (byte) ((src & 0x08) << 3); // bit 3 -> bit 6
            dst |= (byte) ((src & 0x04) << 2); // bit 2 -> bit 4
            dst |= (byte) ((src & 0x02) << 1); // bit 1 -> bit 2
            dst |= (byte) (src & 0x01); // bit 0 ,そのまま残す

            return dst;
        }
        #endregion
        #endregion
    }
}
