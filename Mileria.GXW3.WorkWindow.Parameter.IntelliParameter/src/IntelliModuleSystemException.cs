using Mileria.GXW3.Exception.Managed;
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    class IntelliModuleSystemException : Gxw3SystemException
    {
        /// <summary>
        /// System Exceptionのコンストラクタ
        /// </summary>
        /// <param name="code">エラーコード</param>
        public IntelliModuleSystemException(int code)
        {
            // Set after the base constructor has run, so it never sees this code.
            base.Code = code;
        }

        /// <summary>The intelligent parameter window's own system error codes (after ErrorCode's).</summary>
        public static class ExceptionKind
        {
            /// <summary>A profile or parameter file could not be read.</summary>
            public const int FailAccessFile = 5;
        }
    }
}
