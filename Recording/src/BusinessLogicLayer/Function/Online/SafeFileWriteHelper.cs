/*
 * Replaces a destination directory with a source directory so that a failed replacement leaves the
 * earlier destination in place. MoveDirectory first renames any existing destination to a randomly
 * named sibling from CreateTempFileName, then moves the source into place, and finally deletes the
 * backup, restoring it instead if the move fails. Random names come from one shared Random
 * instance guarded by a lock in GetNext.
 */
namespace Recording.BusinessLogicLayer.Function.Online
{
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// ファイルを安全に書き込む機能を提供する静的クラス
    /// </summary>
    internal static class SafeFileWriteHelper
    {
        /// <summary>
        /// テンポラリファイル名の生成に使用する乱数生成器
        /// </summary>
        private static readonly System.Random RandomGenerator = new System.Random();

        /// <summary>
        /// 指定されたパスのディレクトリを移動する
        /// </summary>
        /// <param name="srcPath">移動対象のパス</param>
        /// <param name="dstPath">移動先のパス</param>
        /// <returns>移動成否</returns>
        internal static bool MoveDirectory(string srcPath, string dstPath)
        {
            var backupDirPath = string.Empty;

            bool dstPathExists = true;
            try
            {
                // This call serves only as an existence probe: any exception, whether the path is
                // missing or access is denied, is treated as no existing destination.
                File.GetAccessControl(dstPath);
            }
            catch (System.Exception)
            {
                dstPathExists = false;
            }

            if (dstPathExists)
            {
                // 置き換え先にすでにファイルが存在している場合
                // ファイルの移動先がドライブをまたがっていると例外になる
                // ファイルのバックアップを兄弟ディレクトリにする
                try
                {
                    backupDirPath = SafeFileWriteHelper.CreateTempFileName(Directory.GetParent(dstPath).FullName);
                    Directory.Move(dstPath, backupDirPath);
                }
                catch (System.Exception)
                {
                    // Failing here returns before the source has been moved.
                    return false;
                }
            }

            try
            {
                // 保存処理を上書き
                Directory.Move(srcPath, dstPath);
            }
            catch (System.Exception)
            {
                try
                {
                    // A partial move may have created the destination, so it is removed to let the
                    // backup be renamed back to the original name.
                    if (dstPathExists && Directory.Exists(dstPath))
                    {
                        Directory.Delete(dstPath, true);
                    }

                    // 保存処理が失敗した場合はバックアップを復元
                    Directory.Move(backupDirPath, dstPath);
                }
                catch (System.Exception)
                {
                    return false;
                }

                // The method reports failure whether or not the backup was restored, so the caller
                // cannot tell these cases apart from the return value.
                return false;
            }

            // A backup exists only when a destination existed. If deleting it throws, the
            // hex-named directory stays beside the destination and the move still counts as
            // successful.
            if (dstPathExists)
            {
                try
                {
                    // バックアップを削除
                    Directory.Delete(backupDirPath, true);
                }
                catch (System.Exception)
                {
                    // バックアップの削除に失敗してもエラーにはしない
                }
            }

            return true;
        }

        /// <summary>
        /// テンポラリファイルのファイル名を生成する
        /// </summary>
        /// <param name="parentPath">ファイルの作成先になる親ディレクトリのパス</param>
        /// <returns>テンポラリファイルのファイル名</returns>
        internal static string CreateTempFileName(string parentPath)
        {
            string path;

            // Draws again while File.Exists reports an entry at the candidate path.
            do
            {
                // Random.Next returns a non-negative int, formatted as eight lowercase hex digits.
                // For example, 255 becomes 000000ff, so names range from 00000000 to 7fffffff.
                var fileName = string.Format(CultureInfo.InvariantCulture, "{0:x8}", SafeFileWriteHelper.GetNext());
                path = Path.Combine(parentPath, fileName);
            }
            while (File.Exists(path));

            return path;
        }

        /// <summary>
        /// Randomクラスで使用する擬似乱数を取得する
        /// </summary>
        /// <returns>取得した擬似乱数</returns>
        private static int GetNext()
        {
            // System.Random is not thread-safe, so concurrent callers are serialized on the shared
            // instance.
            lock (SafeFileWriteHelper.RandomGenerator)
            {
                return SafeFileWriteHelper.RandomGenerator.Next();
            }
        }
    }
}
