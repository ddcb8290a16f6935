/*
 * Loads a whole file into one byte array and reports success as the first tuple item instead of
 * throwing.
 */
namespace Recording.DataAccessLayer.FileReadWriter.Online
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Packageデータ読込用リーダークラス
    /// </summary>
    internal static class BinaryFileReader
    {
        #region パブリック static メソッド

        /// <summary>
        /// ファイル読込
        /// </summary>
        /// <param name="path">読込Packageファイルパス</param>
        /// <returns>byte配列データ</returns>
        public static Tuple<bool, byte[]> GetBinaryFileData(string path)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // The buffer is sized from the stream length, so an empty file gives true with
                    // a zero-length array.
                    byte[] gotData = new byte[fs.Length];
                    fs.Position = 0;
                    fs.Read(gotData, 0, (int)fs.Length);

                    return new Tuple<bool, byte[]>(true, gotData);
                }
            }
            catch (Exception e) when (e != null)
            {
                // Every exception, such as a missing path or denied access, becomes false with a
                // null array, so callers must check the flag before using the data.
                return new Tuple<bool, byte[]>(false, null);
            }
        }

        #endregion
    }
}
