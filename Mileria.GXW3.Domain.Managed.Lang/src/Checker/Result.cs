/*
 * Result records one checker finding: where it occurred, the decoded error code, and flags whose
 * warning/error split comes from that code's error type. MessageResult adds a text that replaces
 * the code in ToString.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
	/// <summary>
	/// エラーオブジェクトです。
	/// </summary>
	public class Result
	{
		/// <summary>エラー発生位置</summary>
		public Location Location;
		/// <summary>値の始まり位置（エラーが発生した場所/エラーの原因）</summary>
		public Location SourceLocation;
        /// <summary>エラー箇所解析基準</summary>
        public string LocationText;
		/// <summary>エラー注目文字列リスト</summary>
		public List<string> ErrorAnnotationToken;

		/// <summary>
		/// 致命的エラーであるかどうか
		/// </summary>
		public virtual bool IsFatal { get; set; }
		public virtual bool IsError { get; set; }
		public virtual bool IsWarning { get; set; }
		
		/// <summary>
		/// エラーコード
		/// </summary>
		public ErrorCode ErrorCode { get; set; }

        /// <summary>
        /// The setters are virtual, so an override in a subclass already runs from this
        /// constructor, before the subclass's own constructor body.
        /// </summary>
        public Result(uint errorCode, Location loc, bool isError = true, bool isFatal = false, Location viewloc = null, List<string> annoToken = null)
        {
            this.ErrorCode = ErrorCode.Decode(errorCode);
			this.Location = loc;
			this.IsError = isError;
			this.IsFatal = isFatal;
			this.SourceLocation = viewloc;
			this.ErrorAnnotationToken = annoToken;

			this.IsWarning = this.ErrorCode.ErrorType.Equals(ErrorCode.ErrorTypeDef.Warning);
			// IsError is recomputed from the decoded type, so the isError argument assigned above
			// never survives construction. Only isFatal keeps the value passed in.
			this.IsError = !this.IsWarning;
        }
		public override string ToString()
		{
			return this.ErrorCode.ToString();
		}
	}

    public class MessageResult : Result
    {
        public string Message;

		public MessageResult(uint errorCode, Location loc, bool isError = true, bool isFatal = false, Location viewloc = null, List<string> annoToken = null)
			: base(errorCode, loc, isError, isFatal, viewloc, annoToken)
		{
		}
        public MessageResult(uint errorCode, Location loc, string message, bool isError = true, bool isFatal = false, Location viewloc = null, List<string> annoToken = null)
            : base(errorCode, loc, isError, isFatal, viewloc, annoToken)
        {
            this.Message = message;
        }
        public override string ToString()
        {
            // Message stays null when the constructor without a message is used, so ToString then
            // returns null.
            return this.Message;
        }
    }
}
