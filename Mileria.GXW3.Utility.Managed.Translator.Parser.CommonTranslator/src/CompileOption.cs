/*
 * Holds a set of independent boolean switches as public, mutable fields that callers set directly
 * before use.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator
{
    public class CompileOption
    {
        public bool DeviceNameUpperCase;
        /// <summary>
        /// These two start enabled, while every other flag starts false, so a fresh instance turns
        /// on only these.
        /// </summary>
        public bool EnableParserDeviceCache = true;
        public bool EnableLoadMember = true;
        public bool EnableDeviceLabelName;
        public bool EnableDeviceTypeSpec;
        public bool EnableLiteralTypeSpec;
        public bool EnableTypeANY64;
        public bool EnableNameSensitiveCase;
        public bool EnableWordReferenceArrayItem;
        public bool EnableDump;
        public bool EnableVarLabel;
        public bool IgnoredErrorMemberAccess;
    }
}
