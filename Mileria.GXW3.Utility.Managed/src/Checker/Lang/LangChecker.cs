/*
 * Checks that a label or POU id is defined in a label database, and records an UndefinedLabel
 * error at the id's POU location when it is not; the shared base only stores the id and checks
 * nothing itself.
 */
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Checker.Lang
{
    public abstract class IdChecker
        : AbstractActiveChecker
    {
        protected Domain.Managed.Lang.Id id;

        /// <summary>
        /// The id is kept as given and read by the subclass Check overrides.
        /// </summary>
        public IdChecker(Domain.Managed.Lang.Id id)
        {
            this.id = id;
        }

        /// <summary>
        /// The base Check records nothing; subclasses override it with the actual lookup.
        /// </summary>
        public override void Check(Domain.Managed.Lang.Checker.IEditableResultSet results)
        {
        }
    }

    /// <summary>
    /// ラベルIDをチェックします。
    /// </summary>
    public class LabelIdChecker
        : IdChecker
    {
        protected AbstractLabelDatabase labelDatabase;

        /// <summary>
        /// データベース設定コンストラクタ。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="labelDatabase">ラベルデータベース</param>
        public LabelIdChecker(LabelId id, AbstractLabelDatabase labelDatabase)
            : base(id)
        {
            this.labelDatabase = labelDatabase;
        }

        /// <summary>
        /// ラベルIDが現在のプロジェクトファイル（ローカル・共有）で定義済みであることをチェックします。
        /// 未定義の場合は、致命的エラーでチェック処理が中断されます。
        /// </summary>
        public override void Check(Domain.Managed.Lang.Checker.IEditableResultSet results)
        {
            // The id is wrapped in a Label for the existence query; a found label leaves the
            // result set untouched.
            if (!this.labelDatabase.Exists(new Label(this.id)))
            {
                results.RecordError(CheckerErrorCode.UndefinedLabel, new PouLocation(this.id), true);
            }
        }
    }

    /// <summary>
    /// POU IDチェッカ。
    /// </summary>
    /// <remarks>
    /// Checker = Module + true/false.
    /// </remarks>
    public class PouIdChecker
        : IdChecker
    {
        protected AbstractLabelDatabase labelDatabase;

        /// <summary>
        /// データベース設定コンストラクタ。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="labelDatabase">ラベルデータベース</param>
        public PouIdChecker(Domain.Managed.Lang.PouId id, AbstractLabelDatabase labelDatabase)
            : base(id)
        {
            this.labelDatabase = labelDatabase;
        }

        public override void Check(Domain.Managed.Lang.Checker.IEditableResultSet results)
        {
            // A null domain from the id lookup counts as undefined and records the same
            // UndefinedLabel code used by LabelIdChecker.
            if (labelDatabase.LookupDomainById(this.id) == null)
            {
                results.RecordError(CheckerErrorCode.UndefinedLabel, new PouLocation(this.id), true);
            }
        }
    }
}
