/*
 * Option objects for the translators: a base type and a derived one holding boolean switches, all
 * false unless set, with each type exposing a static default instance.
 */
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang {
    public class TranslatorOption {
        public static TranslatorOption DefaultOption = new TranslatorOption();
    }

    public class CommonTranslatorOption : TranslatorOption {
        /// <summary>
        /// One shared, mutable instance; UserStringToVariableTranslator falls back to it.
        /// </summary>
        public static CommonTranslatorOption DefaultOption = new CommonTranslatorOption();

        public bool DeviceNameUpperCase;
        public bool EnableDeviceLabelName;
        public bool EnableDeviceTypeSpec;
        public bool EnableTypeANY64;
        public bool EnableNameSensitiveCase;
        public bool EnableLoadMember;
        public bool ReuseDomainDictonarys;
        public bool EnableVarLabel;
        public bool IgnoredErrorMemberAccess = false;
    }
}
