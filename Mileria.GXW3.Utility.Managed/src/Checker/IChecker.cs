/*
 * Defines the checker base types: an active checker runs Check against an editable result set, and
 * CheckAndProcess wraps that call so that a fatal entry in the set becomes a
 * CheckerFatalErrorException carrying the set. The concrete checkers here do one of four things:
 * nothing, record one preset error, forward to a target built by Setup, or hold sub-checkers in a
 * public list and run any one of them through CheckWith.
 */
namespace Mileria.GXW3.Utility.Managed.Checker
{
    using Mileria.GXW3.Domain.Managed;
	using Mileria.GXW3.Domain.Managed.Lang.Checker;
	using System.Collections.Generic;

	public abstract class AbstractActiveChecker
		: IActiveChecker
	{
		public abstract void Check( IEditableResultSet results );

		/// <summary>
		/// The fatal test reads the whole result set passed in, so fatal entries recorded before
		/// this call also cause the throw; the set travels with the exception for the caller to
		/// inspect.
		/// </summary>
		public void CheckAndProcess( IEditableResultSet results )
		{
			this.Check( results );

			if ( results.HasFatal )
			{
				throw new CheckerFatalErrorException( results );
			}
		}
	}

	public class NullChecker
		: AbstractActiveChecker
	{
		/// <summary>
		/// Records nothing, so CheckAndProcess on this checker throws only when the set already
		/// holds a fatal entry.
		/// </summary>
		public override void Check( IEditableResultSet results )
		{
			// 何もしない
		}
	}

    public abstract class PrimitiveChecker
        : IChecker
    {
    }

	public class FailingChecker
		: AbstractActiveChecker
	{
		uint ErrorCode;
		Domain.Managed.Lang.Location Loc;
		Domain.Managed.Lang.Location SourceLoc;
		bool Fatal;

		public FailingChecker( uint errorCode,
			Mileria.GXW3.Domain.Managed.Lang.Location loc,
			bool fatal = false,
			Mileria.GXW3.Domain.Managed.Lang.Location sloc = null )
		{
			ErrorCode = errorCode;
			Loc = loc;
			SourceLoc = sloc;
			Fatal = fatal;
		}

		public override void Check( IEditableResultSet results )
		{
			// Each call adds one more result built from the stored fields, so running the same
			// instance twice records it twice.
			results.RecordError( new Result( ErrorCode, Loc, true, Fatal, SourceLoc, null ) );
		}
	}

    /// <summary>
	/// プロキシチェッカ。
	/// </summary>
    public abstract class ProxyChecker : AbstractActiveChecker
    {
        protected AbstractActiveChecker TargetChecker;

        protected abstract void Setup();

        public override void Check(IEditableResultSet results)
        {
            // Setup runs on every Check and must leave TargetChecker assigned. The target's Check
            // is called directly, so its fatal entries raise the exception only when this proxy is
            // run through CheckAndProcess.
            this.Setup();
            this.TargetChecker.Check(results);
        }
    }

    public abstract class CompositeChecker
        : IChecker
    {
        public void CheckWith(IActiveChecker ac, IEditableResultSet results)
        {
            // Going through CheckAndProcess instead of Check means a fatal result from the
            // sub-checker stops the composite run by exception.
            ac.CheckAndProcess(results);
        }
        public List<IChecker> SubCheckers = new List<IChecker>();
    }

    public abstract class ActiveCompositeChecker
        : CompositeChecker, IActiveChecker
    {
        public abstract void CheckAndProcess(IEditableResultSet results);
        protected virtual void SetupSubCheckers() { }
    }


#region CheckerException

	/// <summary>
	/// チェッカ実行中の例外。
	/// </summary>
	public class CheckerException
		: CommonException
	{
        /// <summary>
        /// 結果セットを取得あるいは設定します。
        /// </summary>
        public IResultSet Results { get; set; }
        
        /// <summary>
		/// エラーコードと結果セットを取るコンストラクタ。
		/// </summary>
		/// <param name="errorCode">エラーコード</param>
		/// <param name="rs">結果セット</param>
        public CheckerException(uint errorCode, IResultSet rs)
            : base(errorCode)
        {
            this.Results = rs;
        }
    }


	/// <summary>
	/// チェッカ実行中の致命的例外。
	/// </summary>
	public class CheckerFatalErrorException
		: CheckerException
	{
		/// <summary>
		/// 結果セットを取るコンストラクタ。
		/// </summary>
		/// <param name="rs">結果セット</param>
        public CheckerFatalErrorException(IResultSet rs)
            : base(CheckerErrorCode.FatalException, rs)
		{
		}
	}


#endregion
}
