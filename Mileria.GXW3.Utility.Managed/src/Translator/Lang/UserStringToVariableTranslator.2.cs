/*
 * Converts user-entered text into a Variable against a label database by wrapping the
 * implementation-layer translator of the same name. Each constructor copies the option's flags,
 * except ReuseDomainDictonarys, into a CompileOption once; ReuseDomainDictonarys is instead read
 * on every Translate call. Before delegating, Translate checks whether the text names the current
 * domain when that domain is a struct, and if so returns a label for it directly. Error results
 * are read from the inner translator's Error object.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using usv = Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl;
using stv = Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser;
using CommonTranslator = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang {
    public class UserStringToVariableTranslator {
        private Mileria.GXW3.Domain.Managed.Lang.AbstractLabelDatabase LabelDatabase;
        /// <summary>
        /// Never null after construction; a null option falls back to the shared default.
        /// </summary>
        private CommonTranslatorOption Option { get; set; }
        private usv.UserStringToVariableTranslator us2v;

        public UserStringToVariableTranslator(Domain.Managed.Lang.AbstractLabelDatabase db, CommonTranslatorOption option) {
            this.LabelDatabase = db;
            this.Option = option == null ? CommonTranslatorOption.DefaultOption : option;

            // Changes made to the option object's flags after this point do not reach the inner
            // translator.
            var opt = new CommonTranslator.CompileOption();
            opt.DeviceNameUpperCase = this.Option.DeviceNameUpperCase;
            opt.EnableDeviceLabelName = this.Option.EnableDeviceLabelName;
            opt.EnableDeviceTypeSpec = this.Option.EnableDeviceTypeSpec;
            opt.EnableNameSensitiveCase = this.Option.EnableNameSensitiveCase;
            opt.EnableTypeANY64 = this.Option.EnableTypeANY64;
            opt.EnableLoadMember = this.Option.EnableLoadMember;
            opt.EnableVarLabel = this.Option.EnableVarLabel;
            opt.IgnoredErrorMemberAccess = this.Option.IgnoredErrorMemberAccess;
            us2v = new Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.UserStringToVariableTranslator(this.LabelDatabase, opt);
        }
        /// <summary>
        /// Behaves the same as passing a null option to the other constructor.
        /// </summary>
        public UserStringToVariableTranslator(Domain.Managed.Lang.AbstractLabelDatabase db) {
            this.LabelDatabase = db;
            this.Option = CommonTranslatorOption.DefaultOption;

            var opt = new CommonTranslator.CompileOption();
            opt.DeviceNameUpperCase = this.Option.DeviceNameUpperCase;
            opt.EnableDeviceLabelName = this.Option.EnableDeviceLabelName;
            opt.EnableDeviceTypeSpec = this.Option.EnableDeviceTypeSpec;
            opt.EnableNameSensitiveCase = this.Option.EnableNameSensitiveCase;
            opt.EnableTypeANY64 = this.Option.EnableTypeANY64;
            opt.EnableLoadMember = this.Option.EnableLoadMember;
            opt.EnableVarLabel = this.Option.EnableVarLabel;
            opt.IgnoredErrorMemberAccess = this.Option.IgnoredErrorMemberAccess;
            us2v = new Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.UserStringToVariableTranslator(this.LabelDatabase, opt);
        }

        /// <summary>
        /// Example: if the current domain is a struct named Motor and us is "motor", the
        /// culture-aware upper-case forms match, and a Label for the struct's element id with block
        /// -1 is returned without consulting the inner translator.
        /// </summary>
        public Variable Translate(string us, VariableType vt) {
            // HIMO 44 103934 ナビゲートで #パス名 がおかしい
            DomainInfo dom = LabelDatabase.LookupDomainById(LabelDatabase.DomainId);
            if (dom != null &&
                dom.Type == DomainType.Struct &&
                dom.Name.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(us.ToUpper(GXW3CultureInfo.CurrentCulture)) )
                return new Label(new LabelId((dom.DomainId as PouId).ElementId, -1 /* block=-1 means Dut */));
            // The third argument is true unless ReuseDomainDictonarys is set; the fourth is fixed
            // at false.
            return us2v.Translate(us, vt, !Option.ReuseDomainDictonarys, false);
        }

        public Variable Translate(string us) {
            // HIMO 44 103934 ナビゲートで #パス名 がおかしい
            DomainInfo dom = LabelDatabase.LookupDomainById(LabelDatabase.DomainId);
            if (dom != null &&
                dom.Type == DomainType.Struct &&
                dom.Name.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(us.ToUpper(GXW3CultureInfo.CurrentCulture)) )
                return new Label(new LabelId((dom.DomainId as PouId).ElementId, -1 /* block=-1 means Dut */));
            // Same as the typed overload called with VariableType.NONE.
            return us2v.Translate(us, VariableType.NONE, !Option.ReuseDomainDictonarys, false);
        }

        /// <summary>
        /// num is passed unchanged to the inner error collection.
        /// </summary>
        public Result GetResult(int num) {
            return us2v.Error.GetResult(num);
        }

        public int GetErrorCount() {
            return us2v.Error.ErrorCount;
        }
    }

}
