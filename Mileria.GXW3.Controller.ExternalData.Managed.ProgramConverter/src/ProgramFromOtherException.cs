/*
 * Defines an exception that carries a settable Code from a six-value enum; its only constructor
 * takes no arguments, so Code must be assigned after construction.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    [global::System.Serializable]
    class ProgramFromOtherException : global::System.Exception
    {
        public ProgramFromOtherException() { }

        /// <summary>
        /// Defaults to ProgramConvertException, the enum's zero value, until assigned.
        /// </summary>
        public ProgramFromOtherException.ErrorCode Code { get; set; }

        public enum ErrorCode
        {
            ProgramConvertException,
            FBBlockConvertException,
            ISTBlockConvertException,
            CircuitBlockConvertException,
            StorageOperatorExecption,
            CodeGeneratorAdapterException
        }
    }
}
