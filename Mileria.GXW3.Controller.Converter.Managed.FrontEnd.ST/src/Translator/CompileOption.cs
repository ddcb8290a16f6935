/*
 * Extends the shared translator compile options with the ST front end's flags, which callers set
 * directly as public fields. Each optimization sub-flag is read through an is... accessor that
 * also requires the master Optimize flag, so turning Optimize off disables all of them together.
 * OptimizeLevel2 is the exception: the constructor fills it once from the project's common options
 * and the controller machine type, and its accessor ignores Optimize.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator
{
    public partial class CompileOption : global::Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CompileOption
    {
        public bool UsedMultiBody;
        public bool ParseSfcTransition;
        public bool SuppressProgramEND;
        public bool EnableParamaterInImplicitCast;
        public bool EnableParamaterOutImplicitCast;
        public bool EnableFbVarInputRead;
        public bool EnableFbVarOutputWrite;
        public bool EnableArithmeticRangeWarning;
        public bool EnableImplicitCastWarning;
        public bool EnableParameterAnyImplicitCast;
        public bool EnableInheritAnyTypeFunction;
        public bool Optimize;
        public bool OptimizeReuseTemp;
        public bool Optimize2OperandInstruction;
        public bool OptimizeRedundantAssignment;
        public bool OptimizePeepholeAssignment;
        public bool OptimizeLogicalOperatorOrder;
        public bool OptimizeLogicalNotOperator;
        public bool OptimizeLogicalExprNormalize;
        public bool OptimizeLevel2;
        public bool ProcessExtensionForTagFb;
        public bool ProcessExtensionForGeneralProcessFb;
        public bool ProcessExtensionForTagAccessFb;
        public bool UserTagFbAvailable;

        public bool canOptimizeStForCondition; /** canOptimizeStForCondition: STコード中の条件式生成禁止フラグ */

        public bool applyCodeConvertService; /** applyCodeConvertService: FXVコンバートサービスを適用するかを示すフラグ */

        // ***** 冗長演算削減オプションフラグ確認用アクセサ *****
        public bool isOptimizeReuseTemp
        {
            // Example: Optimize false with OptimizeReuseTemp true gives false here, and only both
            // true gives true; the accessors below follow the same pattern.
            get { return Optimize && OptimizeReuseTemp; }
        }
        public bool isOptimize2OperandInstruction
        {
            get { return Optimize && Optimize2OperandInstruction; }
        }
        public bool isOptimizeRedundantAssignment
        {
            get { return Optimize && OptimizeRedundantAssignment; }
        }
        public bool isOptimizePeepholeAssignment
        {
            get { return Optimize && OptimizePeepholeAssignment; }
        }
        public bool isOptimizeLogicalOperatorOrder
        {
            get { return Optimize && OptimizeLogicalOperatorOrder; }
        }
        public bool isOptimizeLogicalNotOperator
        {
            get { return Optimize && OptimizeLogicalNotOperator; }
        }
        public bool isOptimizeLogicalExprNormalize
        {
            get { return Optimize && OptimizeLogicalExprNormalize; }
        }
        public bool isOptimizeLevel2
        {
            // Unlike the accessors above, level 2 is not gated by Optimize; it reflects the value
            // computed in the constructor or any later assignment to the field.
            get { return OptimizeLevel2; }
        }

        /// <summary>
        /// RootName: Function, FunctionBlock以外で使用される名称
        /// </summary>
        public string RootName
        {
            get { return rootName; }
            protected set { rootName = value; }
        }
        public string SfcTransitionName = "";

        public bool canSkipStElseLdSM400 = true;

        /// <summary>
        /// Default root name; the constructor overwrites it with its argument.
        /// </summary>
        protected string rootName = "Project";

        public CompileOption(string szRootName)
        {
            RootName = szRootName;
            // Level 2 is computed once here, so later changes to the project options are not seen
            // unless OptimizeLevel2 is reassigned.
            OptimizeLevel2 = IsOptimizeLevel2();
        }

       public bool IsOptimizeLevel2()
        {
            var optimzeLevel2 = false;
            IHWInfoProvider provider;
            // The hardware info provider comes from the service bus and is used only to read the
            // controller machine type.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out provider);
            int controllType = provider.GetSupportInfo(1, ControllerSupportInfo.MachineType);
            IOption commonOption = GetCommonOption();
            // Level 2 can only be reported when a common option set exists and its compile
            // optimization switch is on; otherwise the result stays false.
            if (commonOption != null && commonOption.get_BoolValue(OptionKey.CompileOptionOpt))
            {
                 int optLevel  = commonOption.get_IntValue(OptionKey.CompileOptionOptlevel);
                // For the FX5 machine type the general level is replaced: the FXV-specific level
                // is used when its own switch is on, and level 1 is forced when it is off, so an
                // FX5 with that switch off never gets level 2.
                if(ControllerType.MachineXCPU_FX5 == controllType)
                {
                    if (commonOption.get_BoolValue(OptionKey.CompileOptionOpt_FXV))
                    {
                        optLevel = commonOption.get_IntValue(OptionKey.CompileOptionOptlevel_FXV);
                    }
                    else
                    {
                        optLevel = StringID.IDS_OPT_CHILD_COMPILE_OPTIMIZE_LEVEL1;
                    }
                }
                 // Only an exact match with the level 2 ID yields true; any other level, including
                 // level 1, yields false.
                 if ( StringID.IDS_OPT_CHILD_COMPILE_OPTIMIZE_LEVEL2 == optLevel )
                 {
                     optimzeLevel2 = true;
                 }
            }
            return optimzeLevel2;
        }
    }
}
