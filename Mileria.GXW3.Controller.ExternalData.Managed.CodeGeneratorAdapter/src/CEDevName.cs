/*
 * Mutable holder for two byte codes and four 16-bit numbers, passed along with a device string to
 * ChangeEDevCodeEX in the adapter interface.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter
{
    public class CEDevName
    {
        /// <summary>
        /// These assignments restate the zero defaults explicitly.
        /// </summary>
        public CEDevName()
        {
            DevCode = 0;
            ExtCode = 0;
            DevNo = 0;
            ExtNo = 0;
            DevMod = 0;
            ExtMod = 0;
        }
        public byte DevCode { get; set; }
        public byte ExtCode { get; set; }
        public ushort DevNo { get; set; }
        public ushort ExtNo { get; set; }
        public ushort DevMod { get; set; }
        public ushort ExtMod { get; set; }
    }
}
