/*
 * Defines the uint result codes that the library's operations return, such as
 * SvnAdmin.CreateRepository, which returns ERR_SUCCESS or ERR_SVN_GENERAL. Codes are grouped by a
 * base value in the high bits: protocol codes from 0, client codes from 0x01000000, Subversion
 * codes from 0x02000000 and version-management codes from 0x80000000. Each code is its group's
 * base plus a small offset. Success is 1, not 0, so callers must compare against ERR_SUCCESS
 * rather than test for zero.
 */
namespace Mileria.Svn.Managed
{
    /// <summary>
    /// Every member is const, so the compiler copies its value into each assembly that refers to
    /// it, and a changed number reaches other assemblies only once they are rebuilt. The offsets
    /// within a group are not contiguous; for example, the client codes use only +12, +25 and +32,
    /// so a code cannot be derived from a position or a count. The top byte tells the group:
    /// shifting a code right by 24 gives 0x00, 0x01, 0x02 or 0x80, as with ERR_SVN_GET_LOGS =
    /// 0x0200000C, which gives 0x02.
    /// </summary>
    public class ErrDef
    {
        #region プロトコル関連

        /// <summary>
        /// エラーベース番号
        /// </summary>
        public const uint ERR_PT_BASE = 0;

        /// <summary>
        /// 成功
        /// </summary>
        public const uint ERR_SUCCESS = (ERR_PT_BASE + 1);
        #endregion

        #region クライアント関連

        /// <summary>
        /// エラーベース番号
        /// </summary>
        public const uint ERR_CL_BASE = 0x01000000;

        /// <summary>
        /// 処理オブジェクトがコンフリクト状態の為に処理出来ません。
        /// </summary>
        public const uint ERR_SVN_CONFLICT_OBJECT = (ERR_CL_BASE + 12);    // 16777228

        /// <summary>
        /// 作業領域が編集・取込可能な標準状態ではありません。
        /// </summary>
        public const uint ERR_SVN_WORKAREA_NOT_UPDATE = (ERR_CL_BASE + 25);    // 16777241

        /// <summary>
        /// ディレクトリ生成に失敗しました
        /// </summary>
        public const uint ERR_SVN_CREATE_FAILED_DIRECTORY = (ERR_CL_BASE + 32);    // 16777248
        #endregion

        #region Subversion関連

        /// <summary>
        /// Base of the Subversion-subsystem group, so each code below is this base plus an offset;
        /// for example, ERR_SVN_CHECKOUT = 0x02000000 + 4 = 0x02000004. The version-management
        /// group further down starts at 0x80000000, which sets the sign bit, so its values exceed
        /// int.MaxValue. An unchecked cast to int turns ERR_SVN_CANCELLED (0x8000000C) into
        /// -2147483636, and a checked cast throws OverflowException. ERR_SVN_ARGUMENT and
        /// ERR_SVN_PASS_EMPTY share the value 0x80000001, so comparing a result against either one
        /// matches both, and a switch cannot give them separate case labels.
        /// </summary>
        public const uint ERR_SVN_BASE = 0x02000000;

        /// <summary>
        /// Subversionに接続出来ません
        /// </summary>
        public const uint ERR_SVN_NOTCONNECT = (ERR_SVN_BASE + 1);    // 33554433

        /// <summary>
        /// Subversionサブシステムで予期しないエラーを検出しました。
        /// </summary>
        public const uint ERR_SVN_GENERAL = (ERR_SVN_BASE + 3);    // 33554435

        /// <summary>
        /// 指定の作業領域のチェックアウトでエラーが発生しました。
        /// </summary>
        public const uint ERR_SVN_CHECKOUT = (ERR_SVN_BASE + 4);    // 33554436

        /// <summary>
        /// ファイル/ディレクトリの追加でエラーが発生しました。
        /// </summary>
        public const uint ERR_SVN_REGISTRATION = (ERR_SVN_BASE + 5);    // 33554437

        /// <summary>
        /// プロパティ設定でエラーが発生しました。
        /// </summary>
        public const uint ERR_SVN_SET_PROPERTY = (ERR_SVN_BASE + 7);    // 33554439

        /// <summary>
        /// revert操作でエラーが発生しました。
        /// </summary>
        public const uint ERR_SVN_REVERT_CHANGES = (ERR_SVN_BASE + 10);    // 33554442

        /// <summary>
        /// クリーンアップ操作でエラーが発生しました。
        /// </summary>
        public const uint ERR_SVN_CLEANUP = (ERR_SVN_BASE + 11);    // 33554443

        /// <summary>
        /// リポジトリのログ取得操作でエラーが発生しました。
        /// </summary>
        public const uint ERR_SVN_GET_LOGS = (ERR_SVN_BASE + 12);    // 33554444

        /// <summary>
        /// 作業領域のステータス取得操作でエラーが発生しました。
        /// </summary>
        public const uint ERR_SVN_GET_STATUS = (ERR_SVN_BASE + 13);    // 33554445

        /// <summary>
        /// プロパティ取得操作でエラーが発生しました。
        /// </summary>
        public const uint ERR_SVN_GET_PROPERTY = (ERR_SVN_BASE + 14);    // 33554446

        /// <summary>
        /// 作業領域の更新操作でエラーが発生しました。
        /// </summary>
        public const uint ERR_SVN_UPDATE_WORKING_COPY = (ERR_SVN_BASE + 18);    // 33554450

        /// <summary>
        /// 指定の作業領域は既に運用されています。
        /// </summary>
        public const uint ERR_SVN_WORKAREA_USED = (ERR_SVN_BASE + 20);    // 33554452

        /// <summary>
        /// Windows 拒否されたためフォルダを削除できません。
        /// </summary>
        public const uint ERR_SVN_WIN_ACCESS_DENIED = (ERR_SVN_BASE + 21);    // 33554453

        /// <summary>
        /// ファイルまたはディレクトリの操作に失敗しました。このエラーは基本的にIO例外エラーが返されます。
        /// </summary>
        public const uint ERR_SVN_IO_EXCEPTION = (ERR_SVN_BASE + 22);    // 33554454

        /// <summary>
        /// ワーキングコピーパスの取得中にエラーが発生しました。
        /// </summary>
        public const uint ERR_SVN_GET_WORKING_COPY_PATH = (ERR_SVN_BASE + 23);    // 33554455

        /// <summary>
        /// 名前が重複するファイルが多くて作成できませんでした
        /// </summary>
        public const uint ERR_SVN_UNIQUE_NAMES_EXHAUSTED = (ERR_SVN_BASE + 24);    // 33554456
        #endregion

        #region バージョン管理関連

        /// <summary>
        /// エラーベース番号
        /// </summary>
        public const uint ERR_VER_MAN_BASE = 0x80000000;

        /// <summary>
        /// バージョン管理API用エラー
        /// </summary>
        public const uint ERR_SVN_ARGUMENT = (ERR_VER_MAN_BASE + 1);    // 2147483649

        /// <summary>
        /// 指定のファイルやディレクトリパスが空です。
        /// </summary>
        public const uint ERR_SVN_PASS_EMPTY = (ERR_VER_MAN_BASE + 1);    // 2147483649

        /// <summary>
        /// 指定のファイルやディレクトリパスが見つかりません。
        /// </summary>
        public const uint ERR_SVN_PASS_NOT_FOUND = (ERR_VER_MAN_BASE + 2);    // 2147483650

        /// <summary>
        /// 指定のパスはディレクトリではありません
        /// </summary>
        public const uint ERR_SVN_PASS_NOT_DIRECTORY = (ERR_VER_MAN_BASE + 3);    // 2147483651

        /// <summary>
        /// 指定のディレクトリパスが空です
        /// </summary>
        public const uint ERR_SVN_PASS_EMPTY_DIRECTORY = (ERR_VER_MAN_BASE + 4);   // 2147483652

        /// <summary>
        /// 指定のディレクトリパスが空ではありません
        /// </summary>
        public const uint ERR_SVN_PASS_NOT_EMPTY_DIRECTORY = (ERR_VER_MAN_BASE + 5);   // 2147483653

        /// <summary>
        /// 指定のリポジトリ・ディレクトリがパスではありません
        /// </summary>
        public const uint ERR_SVN_PASS_REPOSITORY = (ERR_VER_MAN_BASE + 6);    // 2147483654

        /// <summary>
        /// 指定のリポジトリ登録情報が見つかりません。
        /// </summary>
        public const uint ERR_SVN_URI_NOT_FOUND = (ERR_VER_MAN_BASE + 7);    // 2147483655

        /// <summary>
        /// 指定のリポジトリはロックされています
        /// </summary>
        public const uint ERR_SVN_REPOSITORY_LOCKED = (ERR_VER_MAN_BASE + 8);    // 2147483656

        /// <summary>
        /// 指定のリポジトリはロックされていません。
        /// </summary>
        public const uint ERR_SVN_REPOSITORY_UNLOCKED = (ERR_VER_MAN_BASE + 9);    // 2147483657

        /// <summary>
        /// 指定の作業領域はロックされています
        /// </summary>
        public const uint ERR_SVN_WORKAREA_LOCKED = (ERR_VER_MAN_BASE + 0xA);   // 2147483658

        /// <summary>
        /// 指定の作業領域はロックされていません。
        /// </summary>
        public const uint ERR_SVN_WORKAREA_UNLOCKED = (ERR_VER_MAN_BASE + 0xB);   // 2147483659

        /// <summary>
        /// バージョン管理システム-キャンセル
        /// </summary>
        public const uint ERR_SVN_CANCELLED = (ERR_VER_MAN_BASE + 0xC);    // 2147483660

        /// <summary>
        /// バージョン管理システム-キャンセル可能状態を指定エラー
        /// </summary>
        public const uint ERR_SVN_CANCEL_ENABLED = (ERR_VER_MAN_BASE + 0xD);    // 2147483661

        /// <summary>
        /// バージョン管理システム-キャンセル不可能状態を指定エラー         
        /// </summary>
        public const uint ERR_SVN_CANCEL_DISABLED = (ERR_VER_MAN_BASE + 0xE);    // 2147483662
        #endregion
    }
}
