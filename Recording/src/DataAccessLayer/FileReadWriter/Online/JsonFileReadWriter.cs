/*
 * Reads and writes JSON text files in UTF-16 (Encoding.Unicode), so a file written here reads back
 * unchanged only through the same encoding. Each method first passes its arguments to
 * ArgumentChecker, then reports handled failures as a false return rather than an exception. A
 * failed write tries to remove its partial output so no half-written file remains. Exceptions
 * other than the caught types reach the caller.
 */
namespace Recording.DataAccessLayer.FileReadWriter.Online
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Recording.Utility.Checker;

    internal static class JsonFileReadWriter
    {
        /// <summary>JSONデータファイルと同じディレクトリのファイル出力場所となるディレクトリ名</summary>
        public const string JSON_FILE_DIR = "RFS";

        /// <summary>
        /// 指定されたファイルを読み込み、Jsonデータに変換する。
        /// </summary>
        /// <param name="path">Json情報を含むファイルのパス</param>
        /// <returns>Jsonデータ</returns>
        public static bool ReadJsonFile(
            string path,
            out string data)
        {
            ArgumentChecker.IsNullOrEmpty(path);

            // 返却データ初期化
            data = null;

            // 正当性確認
            //   - ファイルが存在しているか否か確認
            if (File.Exists(path))
            {
                try
                {
                    // ファイルを読み込む
                    using (StreamReader sr = new StreamReader(path, Encoding.Unicode))
                    {
                        // If reading fails, data stays null, so a false result always comes with
                        // null data.
                        data = sr.ReadToEnd();
                    }
                }
                // Exceptionはキャッチした上で、falseを返却する
                catch (Exception e) when (e is OutOfMemoryException || e is IOException)
                {
                    return false;
                }

                // 成功
                return true;
            }

            // ファイルが存在しない場合はfalse
            return false;
        }

        /// <summary>
        /// 指定されたデータに対して、指定されたファイルパスへ上書きする。
        /// </summary>
        /// <param name="path">出力先のJSONデータ保存ファイル</param>
        /// <param name="data">Jsonデータ</param>
        /// <returns>成功=true, 失敗=false</returns>
        public static bool WriteJsonFile(string path, string data)
        {
            ArgumentChecker.IsNullOrEmpty(path);
            ArgumentChecker.IsNullOrEmpty(data);

            // 処理本体
            try
            {
                // 指定されたファイルパスのディレクトリが存在しない場合は作成する
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    // CreateDirectory also creates any missing parent directories.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }

                // The false argument means overwrite, so an existing file is truncated and a
                // missing file is created.
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.Unicode))
                {
                    // 指定されたデータを書き込む（上書き）
                    sw.Write(data);
                }
            }
            catch (OutOfMemoryException)
            {
                // ファイルが存在していたら削除する
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                // 出力先のディレクトリに中身がない場合、削除する
                if (!Directory.GetFiles(Path.GetDirectoryName(path)).Any())
                {
                    Directory.Delete(Path.GetDirectoryName(path));
                }

                return false;
            }
            catch (IOException)
            {
                // ファイルが存在していたら削除する
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                return false;
            }

            // 成功
            return true;
        }
    }
}
