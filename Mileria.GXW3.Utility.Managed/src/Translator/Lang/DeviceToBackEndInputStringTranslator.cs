/*
 * Turns devices and constants into the text form fed to the back end, handing most rendering to a
 * DeviceToUserStringTranslator set to skip display strings and to double-quote string constants.
 * The public Translate overloads pick an option set and pass it to the private TryTranslate. They
 * throw BackEndInputStringSerializerInvalidFormatException when the result is null. The overloads
 * that take an operator first look in a table built by the constructor, so for operators listed
 * there the table's option wins over any option the caller passes. Each option flag picks a
 * special path for certain device kinds and falls back to the option-free TryTranslate for
 * everything else.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    /// <summary>
    /// Thrown by the Translate overloads when translation yields null; its only constructor passes
    /// BackEndInputStringSerializerErrorCode.InvalidFormat.
    /// </summary>
    public class BackEndInputStringSerializerInvalidFormatException : TranslatorInvalidFormatException
    {
        public BackEndInputStringSerializerInvalidFormatException() : base(BackEndInputStringSerializerErrorCode.InvalidFormat) { }
    }

    /// <summary>
    /// Flags that steer TryTranslate, checked in the order GXW2CompatibleConstant,
    /// OmitDeviceTypeSuffix, IgnoreBooleanString; only the first flag that is set takes effect.
    /// </summary>
    public class DeviceToBackEndInputStringTranslatorOption : TranslatorOption
    {
        /// <summary>
        /// Returns a new instance on every read with all three flags false, so a caller can change
        /// it without affecting anyone else.
        /// </summary>
        public static DeviceToBackEndInputStringTranslatorOption DefaultOption
        {
            get{ return new DeviceToBackEndInputStringTranslatorOption(); }
        }

        public bool GXW2CompatibleConstant;

        public bool OmitDeviceTypeSuffix;

        public bool IgnoreBooleanString;

        /// <summary>
        /// Leaves IgnoreBooleanString false.
        /// </summary>
        public DeviceToBackEndInputStringTranslatorOption(bool gxw2CompatibleConstant, bool omitDeviceTypeSuffix)
        {
            this.GXW2CompatibleConstant = gxw2CompatibleConstant;
            this.OmitDeviceTypeSuffix = omitDeviceTypeSuffix;
        }

        public DeviceToBackEndInputStringTranslatorOption(bool gxw2CompatibleConstant, bool omitDeviceTypeSuffix, bool ignoreBooleanString) : this(gxw2CompatibleConstant, omitDeviceTypeSuffix)
        {
            this.IgnoreBooleanString = ignoreBooleanString;
        }
        public DeviceToBackEndInputStringTranslatorOption()
        {
        }
    }


    public class DeviceToBackEndInputStringTranslator
    {
        private const string TRUE = "TRUE";
        private const string FALSE = "FALSE";

        /// <summary>
        /// Shared renderer used by every path, always called with the option held in
        /// DeviceToUserStringTranslatorOption.
        /// </summary>
        DeviceToUserStringTranslator d2us;

        VariableToUserStringTranslatorOption DeviceToUserStringTranslatorOption;

        /// <summary>
        /// Per-operator options, filled once by the constructor; an entry here overrides the
        /// caller's option in Translate(MilOperatorArg, ...).
        /// </summary>
        Dictionary<MilOperatorArg, DeviceToBackEndInputStringTranslatorOption> DefinedTranslatorOptions;

        public DeviceToBackEndInputStringTranslator()
        {
            d2us = new DeviceToUserStringTranslator();
            DeviceToUserStringTranslatorOption = new VariableToUserStringTranslatorOption
            {
                IgnoreDisplayString = true,
                UseDoubleQuoteForStringConstant = true
            };

            // Building the table translates mnemonics, which throws if one is not recognized, so
            // construction fails instead of leaving a partial table.
            InitializeBackEndInputStringTranslatorOptions();
        }

        public string Translate(AbstractDevice v)
        {
            return Translate(v, null);
        }

        public string Translate(AbstractDevice v, DeviceToBackEndInputStringTranslatorOption option)
        {
            // A null option becomes the all-false default, so TryTranslate takes its plain path.
            option = (option == null) ? DeviceToBackEndInputStringTranslatorOption.DefaultOption : option;
            string s = TryTranslate(v, option);
            if (s == null)
            {
                throw new BackEndInputStringSerializerInvalidFormatException();
            }

            return s;
        }

        /// <summary>
        /// Option precedence is the table entry for ope, then givenOption, then the default. For
        /// example, an operator matching the MOV entry always uses GXW2-compatible constants even
        /// if the caller asks for OmitDeviceTypeSuffix, and one matching an OUT entry always runs
        /// with every flag off.
        /// </summary>
        public string Translate(MilOperatorArg ope, AbstractDevice dev, DeviceToBackEndInputStringTranslatorOption givenOption)
        {
            DeviceToBackEndInputStringTranslatorOption option;
            DeviceToBackEndInputStringTranslatorOption actualOption;

            if (DefinedTranslatorOptions.TryGetValue(ope, out option))
            {
                // defined option
                actualOption = option;
            }
            else if (givenOption != null)
            {
                // not defined option : use given option if it is not null
                actualOption = givenOption;
            }
            else
            {
                // not defined option : default option
                actualOption = DeviceToBackEndInputStringTranslatorOption.DefaultOption;
            }

            string s = TryTranslate(dev, actualOption);
            if (s == null)
            {
                throw new BackEndInputStringSerializerInvalidFormatException();
            }

            return s;
        }

        public string Translate(MilOperatorArg ope, AbstractDevice dev)
        {
            return Translate(ope, dev, null);
        }

        /// <summary>
        /// Rendering without options. A Device whose Text is exactly TRUE or FALSE is emitted as it
        /// stands. A StringConst's Value is wrapped in double quotes here rather than by d2us.
        /// Every other case, the EeConst/EnConst types included, goes to d2us, and a null from d2us
        /// is passed back unchanged.
        /// </summary>
        private string TryTranslate(AbstractDevice v)
        {
            string s;
            if (v is Device)
            {
                if ((v.Text == TRUE) || (v.Text == FALSE))
                {
                    s = v.Text;
                }
                else
                {
                    s = d2us.TryTranslate(v, DeviceToUserStringTranslatorOption);
                }
            }
            else if ((v is EeConst32) || (v is EeConst64) || (v is EnConst32) || (v is EnConst64))
            {
                s = d2us.TryTranslate(v, DeviceToUserStringTranslatorOption);
            }
            else if (v is StringConst)
            {
                string n = (v as StringConst).Value;
                s = "\"" + n + "\"";
            }
            else
            {
                s = d2us.TryTranslate(v, DeviceToUserStringTranslatorOption);
            }

            return s;
        }

        /// <summary>
        /// Types that the active flag does not handle fall through to the option-free TryTranslate,
        /// so the TRUE/FALSE and quoting rules still apply to them.
        /// </summary>
        private string TryTranslate(AbstractDevice v, DeviceToBackEndInputStringTranslatorOption option)
        {
            string s;
            if (option.GXW2CompatibleConstant)
            {
                if (v is KConst16U)
                {
                    s = TranslateGXW2CompatibleConstant(v as KConst16U);
                }
                else if (v is KConst32U)
                {
                    s = TranslateGXW2CompatibleConstant(v as KConst32U);
                }
                else
                {
                    s = TryTranslate(v);
                }
            }
            else if (option.OmitDeviceTypeSuffix)
            {
                if (v is Device)
                {
                    s = TranslateOmitDeviceTypeSuffix(v as Device);
                }
                else
                {
                    s = TryTranslate(v);
                }
            }
            else if (option.IgnoreBooleanString)
            {
                // Unlike the plain path, a Device goes straight to d2us here, so TRUE or FALSE
                // text is not copied through as it stands.
                if (v is Device)
                {
                    s = d2us.TryTranslate(v as Device, DeviceToUserStringTranslatorOption);
                }
                else
                {
                    s = TryTranslate(v);
                }
            }
            else
            {
                s = TryTranslate(v);
            }

            return s;
        }

        /// <summary>
        /// A value above the maximum reported by KConst16S.GXW3PositiveMaximumNumber is rendered as
        /// an HConst16U with the same value; any other value is rendered as the KConst16U itself.
        /// </summary>
        internal string TranslateGXW2CompatibleConstant(KConst16U kconst)
        {
            string s;
            if (kconst.Value > KConst16S.GXW3PositiveMaximumNumber())
            {
                HConst16U hconst = new HConst16U(kconst.Value);
                s = d2us.TryTranslate(hconst, DeviceToUserStringTranslatorOption);
            }
            else
            {
                s = d2us.TryTranslate(kconst, DeviceToUserStringTranslatorOption);
            }

            return s;
        }

        /// <summary>
        /// The same rule for 32-bit constants, using KConst32S's maximum and HConst32U.
        /// </summary>
        internal string TranslateGXW2CompatibleConstant(KConst32U kconst)
        {
            string s;
            if (kconst.Value > KConst32S.GXW3PositiveMaximumNumber())
            {
                HConst32U hconst = new HConst32U(kconst.Value);
                s = d2us.TryTranslate(hconst, DeviceToUserStringTranslatorOption);
            }
            else
            {
                s = d2us.TryTranslate(kconst, DeviceToUserStringTranslatorOption);
            }

            return s;
        }

        /// <summary>
        /// Renders a Device as if its VariableType were ANY_INT. A device of another type is copied
        /// from its Symbol, Address and Local only, and the copy is retyped, so the input device is
        /// left unchanged. A device that is already ANY_INT takes the plain path, including the
        /// TRUE/FALSE check.
        /// </summary>
        internal string TranslateOmitDeviceTypeSuffix(Device device)
        {
            string s;

            if (device.VariableType != VariableType.ANY_INT)
            {
                Device newDevice = new Device(device.Symbol, device.Address, device.Local);
                
                newDevice.VariableType = VariableType.ANY_INT;

                s = d2us.TryTranslate(newDevice, DeviceToUserStringTranslatorOption);
            }
            else
            {
                s = TryTranslate(device);
            }

            return s;
        }

        /// <summary>
        /// Keys are built from a mnemonic with an argument count of 2. MOV and DMOV get
        /// GXW2CompatibleConstant. The OUT-family entries have every flag off, which pins them to
        /// the plain path whatever the caller passes. Adding a key equal to an existing one would
        /// make Dictionary.Add throw.
        /// </summary>
        private void InitializeBackEndInputStringTranslatorOptions()
        {
            UserStringToMilOperatorTranslator t = new UserStringToMilOperatorTranslator();

            DefinedTranslatorOptions = new Dictionary<MilOperatorArg, DeviceToBackEndInputStringTranslatorOption>();
            DefinedTranslatorOptions.Add(t.Translate("MOV", 2), new DeviceToBackEndInputStringTranslatorOption(true, false));
            DefinedTranslatorOptions.Add(t.Translate("DMOV", 2), new DeviceToBackEndInputStringTranslatorOption(true, false));
            DefinedTranslatorOptions.Add(t.Translate("OUT__16", 2), new DeviceToBackEndInputStringTranslatorOption(false, false));
            DefinedTranslatorOptions.Add(t.Translate("OUT__32", 2), new DeviceToBackEndInputStringTranslatorOption(false, false));
            DefinedTranslatorOptions.Add(t.Translate("OUTH__16", 2), new DeviceToBackEndInputStringTranslatorOption(false, false));
            DefinedTranslatorOptions.Add(t.Translate("OUTHS__16", 2), new DeviceToBackEndInputStringTranslatorOption(false, false));
        }
    }
}
