/*
 * Defines an exception base class whose Code property reports an ErrorCode value, plus three
 * subclasses that each set Code to one category: system, application or not-implemented. Each
 * constructor passes its optional message to System.Exception. The base constructor sets Code to
 * Unknown before the subclass constructor body overwrites it. Code has a protected setter, so only
 * these classes and other derived types can change it after construction.
 */
using System;

namespace Mileria.GXW3.Exception.Managed
{
	//-------------------------------------------------------------------------
	// <summary>
	// ErrorCodeのデフォルト値を返すオーバーライド済み例外のベース
	// </summary>
	//-------------------------------------------------------------------------
	[Serializable]
	public class Gxw3Exception : System.Exception
	{
		//-------------------------------------------------------------------------
		// <summary> 
		// ErrorCode
		// </summary>
		//-------------------------------------------------------------------------
	    public int Code
	    {
	        get; 
	        // Protected so that only derived constructors and members can replace the code.
	        protected set;
	    }

		//-------------------------------------------------------------------------
		// <summary> 
		// コンストラクタ
		// </summary>
		//-------------------------------------------------------------------------
        public Gxw3Exception()
        {
            // Default for a plain Gxw3Exception; derived constructors run after this body and
            // overwrite it.
            Code = ErrorCode.Unknown;
        }

		//-------------------------------------------------------------------------
		// <summary> 
		// コンストラクタ
		// </summary>
		//-------------------------------------------------------------------------
        public Gxw3Exception(string message) : base(message)
        {
            // The message becomes System.Exception.Message; Code is set the same way as in the
            // parameterless form.
            Code = ErrorCode.Unknown;
        }
	}

	//-------------------------------------------------------------------------
	// <summary>
	// SystemExceptionのECode要素追加版
	// </summary>
	//-------------------------------------------------------------------------
	[Serializable]
	public class Gxw3SystemException : Gxw3Exception
	{
		//-------------------------------------------------------------------------
		// <summary> 
		// コンストラクタ
		// </summary>
		//-------------------------------------------------------------------------
        public Gxw3SystemException() : base()
        {
            // Runs after the base constructor has set Unknown, so this is the value callers read.
            Code = ErrorCode.SystemError;
        }

		//-------------------------------------------------------------------------
		// <summary> 
		// コンストラクタ
		// </summary>
		//-------------------------------------------------------------------------
        public Gxw3SystemException(string message) : base(message)
        {
            // Same code whether or not a message is given.
            Code = ErrorCode.SystemError;
        }
	}

	//-------------------------------------------------------------------------
	// <summary>
	// ApplicationExceptionのECode要素追加版
	// </summary>
	//-------------------------------------------------------------------------
	[Serializable]
	public class Gxw3ApplicationException : Gxw3Exception
	{
		//-------------------------------------------------------------------------
		// <summary> 
		// コンストラクタ
		// </summary>
		//-------------------------------------------------------------------------
        public Gxw3ApplicationException() : base()
        {
            // Marks the exception as an application-level error in place of Unknown.
            Code = ErrorCode.ApplicationError;
        }

		//-------------------------------------------------------------------------
		// <summary> 
		// コンストラクタ
		// </summary>
		//-------------------------------------------------------------------------
		public Gxw3ApplicationException(string message) : base(message)
		{
		    // Message-carrying form, giving the same code as the parameterless constructor.
		    Code = ErrorCode.ApplicationError;
		}
	}

	//-------------------------------------------------------------------------
	// <summary>
	// NotImplementedExceptionのECode要素追加版
	// </summary>
	//-------------------------------------------------------------------------
	[Serializable]
	public class Gxw3NotImplementedException : Gxw3Exception
	{
		//-------------------------------------------------------------------------
		// <summary> 
		// コンストラクタ
		// </summary>
		//-------------------------------------------------------------------------
        public Gxw3NotImplementedException() : base()
        {
            // Replaces the base default, so callers checking Code can tell not-implemented
            // failures from unknown ones.
            Code = ErrorCode.NotImplementedError;
        }

		//-------------------------------------------------------------------------
		// <summary> 
		// コンストラクタ
		// </summary>
		//-------------------------------------------------------------------------
		public Gxw3NotImplementedException(string message) : base(message)
		{
		    // Message-carrying form; Code ends as NotImplementedError, just as without a message.
		    Code = ErrorCode.NotImplementedError;
		}
	}
}
