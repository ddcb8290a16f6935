/*
 * Builds one camera's information from a 500-word block read from the recorder unit's buffer
 * memory. The static ADDRESS, SIZE, ALLSIZE and OFFSET fields give the layout of the four camera
 * blocks, which the reader uses to fetch all four at once and slice them. The constructor picks
 * fields at fixed word positions: a valid flag, an IP address stored as ASCII, and three names
 * stored as UTF-16, plus four numeric settings. Each word is cut to 16 bits before text decoding,
 * and trailing NUL characters are removed from every string.
 */
using System;

namespace Recording.BusinessLogicLayer.Model.Online.Monitor
{
    /// <summary>
    /// ネットワークカメラ情報ディレクトリ
    /// </summary>
    internal class NetworkCamInfo
    {
        /// <summary>
        /// ネットワークカメラ情報ディレクトリのアドレス
        /// </summary>
        public static readonly ushort[] ADDRESS = new ushort[] { 34000, 34500, 35000, 35500 };

        /// <summary>
        /// ネットワークカメラ情報ディレクトリ（1カメラ）のサイズ
        /// </summary>
        public static readonly ushort SIZE = 500;

        /// <summary>
        /// ネットワークカメラ情報ディレクトリ（4カメラ）のサイズ
        /// </summary>
        public static readonly ushort ALLSIZE = (ushort)(NetworkCamInfo.SIZE * 4);

        /// <summary>
        /// ネットワークカメラ情報ディレクトリオフセット値
        /// </summary>
        public static readonly ushort[] OFFSET = new ushort[] { (ushort)0, (ushort)(ADDRESS[1] - ADDRESS[0]), (ushort)(ADDRESS[2] - ADDRESS[0]), (ushort)(ADDRESS[3] - ADDRESS[0]) };

        /// <summary>
        /// 使用フラグ
        /// </summary>
        public bool Valid { get; set; }

        /// <summary>
        /// IPアドレスプロパティを取得または設定します。
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// カメラ説明（任意名称）プロパティを取得または設定します。
        /// </summary>
        public string CamComment { get; set; }

        /// <summary>
        /// メーカー名プロパティを取得または設定します。
        /// </summary>
        public string MakerName { get; set; }

        /// <summary>
        /// 型名プロパティを取得または設定します。
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 解像度プロパティを取得または設定します。
        /// </summary>
        public ulong Resolution { get; set; }

        /// <summary>
        /// フレームレートプロパティを取得または設定します。
        /// </summary>
        public ulong FrameRate { get; set; }

        /// <summary>
        /// コーデックプロパティを取得または設定します。
        /// </summary>
        public ulong Codec { get; set; }

        /// <summary>
        /// 画質プロパティを取得または設定します。
        /// </summary>
        public ulong Quality { get; set; }

        /// <summary>
        /// ネットワークカメラ情報クラスのコンストラクタ
        /// </summary>
        /// <param name="val">ネットワークカメラ情報</param>
        public NetworkCamInfo(ulong[] val)
        {
            int index = 0;

            Valid = false;
            // Only a word 0 value of exactly 1 marks the entry valid; 0 and any other value leave
            // it invalid.
            if (1 == val[index])
            {
                Valid = true;
            }

            index = 1;
            // Words 1 to 8 hold the IP address, two ASCII characters per word, at most 16
            // characters; words 9 to 15 are not read.
            ulong[] wk1 = new ulong[8];
            Array.Copy(val, index, wk1, 0, wk1.Length);
            IpAddress = GetASCIIString(wk1);

            index = 16;
            // Words 16 to 47 hold the camera comment, one UTF-16 code unit per word, at most 32
            // characters.
            ulong[] wk2 = new ulong[32];
            Array.Copy(val, index, wk2, 0, wk2.Length);
            CamComment = GetUnicodeString(wk2);

            index = 48;
            // Words 48 to 79 hold the maker name in the same UTF-16 layout.
            ulong[] wk3 = new ulong[32];
            Array.Copy(val, index, wk3, 0, wk3.Length);
            MakerName = GetUnicodeString(wk3);

            index = 80;
            // Words 80 to 111 hold the model name in the same UTF-16 layout.
            ulong[] wk4 = new ulong[32];
            Array.Copy(val, index, wk4, 0, wk4.Length);
            ModelName = GetUnicodeString(wk4);

            index = 226;
            // The numeric fields are stored as read, without conversion; val must have at least
            // 231 words, and ReadCameraDetailInfo passes 500.
            Resolution = val[index];

            index = 227;
            FrameRate = val[index];

            index = 228;
            Codec = val[index];

            index = 230;
            // Word 229 is skipped; quality comes from word 230.
            Quality = val[index];
        }

        /// <summary>
        /// ASCII文字列変換処理
        /// </summary>
        /// <param name="src">変換前データ</param>
        /// <returns>文字列</returns>
        private string GetASCIIString(ulong[] src)
        {
            ushort[] dat = new ushort[src.Length];
            for (int i = 0; i < src.Length; i++)
            {
                // The cast keeps only the low 16 bits of each word, since the buffer memory values
                // arrive as ulong.
                dat[i] = (ushort)src[i];
            }

            byte[] bytes = new byte[dat.Length * 2];
            // BlockCopy keeps the machine's byte order, so on a little-endian host the word 0x2E31
            // becomes the bytes 0x31, 0x2E, which decode as "1.".
            Buffer.BlockCopy(dat, 0, bytes, 0, bytes.Length);

            // ASCII decoding turns bytes above 0x7F into '?'; TrimEnd removes only trailing NULs,
            // so an 11-character address drops its 5 padding bytes.
            return System.Text.Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        /// <summary>
        /// UNICODE_文字列変換処理
        /// </summary>
        /// <param name="src">変換前データ</param>
        /// <returns>文字列</returns>
        private string GetUnicodeString(ulong[] src)
        {
            ushort[] dat = new ushort[src.Length];
            for (int i = 0; i < src.Length; i++)
            {
                // Each word is one UTF-16 code unit, cut to its low 16 bits.
                dat[i] = (ushort)src[i];
            }

            byte[] bytes = new byte[dat.Length * 2];
            Buffer.BlockCopy(dat, 0, bytes, 0, bytes.Length);

            // Encoding.Unicode reads little-endian UTF-16, which matches the BlockCopy byte order
            // on a little-endian host; trailing NUL padding is trimmed.
            return System.Text.Encoding.Unicode.GetString(bytes).TrimEnd('\0');
        }
    }
}
