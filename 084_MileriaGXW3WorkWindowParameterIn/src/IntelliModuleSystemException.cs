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
    }
}
