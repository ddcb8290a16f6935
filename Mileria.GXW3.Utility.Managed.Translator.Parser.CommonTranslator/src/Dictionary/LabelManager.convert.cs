/*
 * Translates between the parser's label classes and attributes and the domain model's IoMode,
 * AccessModifier and Persistence values. Each method starts from a default and overrides it in a
 * switch, so any value without a case falls back to that default instead of failing. The pairs are
 * not all inverses: converting VAR to IoMode gives In, which converts back to VAR_INPUT.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
	using System.Collections.Generic;

	using Mileria.GXW3.Domain.Managed.Lang;
	using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
	
    /// <summary>
    /// 変数の管理を行うクラス
    /// </summary>
    public partial class LabelManager
	{
        /// <summary>
        /// Any class not listed, such as VAR or VAR_GLOBAL, maps to In.
        /// </summary>
        public static IoMode ConvertClassToIoMode(LabelClass lc)
        {
            IoMode im = IoMode.In;

            switch (lc)
            {
                case LabelClass.VAR_INPUT  : im = IoMode.In; break;
                case LabelClass.VAR_IN_OUT : im = IoMode.InOut; break;
                case LabelClass.VAR_OUTPUT : im = IoMode.Out; break;
                case LabelClass.VAR_RETURN : im = IoMode.Return; break;
            }

            return im;
        }

        /// <summary>
        /// VAR_PUBLIC and VAR_GLOBAL both map to Public, so the two cannot be told apart when
        /// converting back. All other classes become Private.
        /// </summary>
        public static AccessModifier ConvertClassToAccessModifier(LabelClass lc)
        {
            AccessModifier am = AccessModifier.Private;

            switch(lc)
            {
                case LabelClass.VAR         : am = AccessModifier.Private; break;
                case LabelClass.VAR_PUBLIC  : am = AccessModifier.Public; break;
                case LabelClass.VAR_GLOBAL  : am = AccessModifier.Public; break;
            }

            return am;
        }

        public static LabelClass ConvertClass( IoMode im )
        {
            // Any IoMode without a case becomes VAR.
            LabelClass lc = LabelClass.VAR;

            switch( im )
            {
                case IoMode.In   : lc = LabelClass.VAR_INPUT; break;
                case IoMode.InOut  : lc = LabelClass.VAR_IN_OUT; break;
                case IoMode.Out  : lc = LabelClass.VAR_OUTPUT; break;
                case IoMode.Return  : lc = LabelClass.VAR_RETURN; break;
			}

            return lc;
        }
        public static LabelClass ConvertClass(MemberLabelInfo info)
        {
		    LabelClass lc = LabelClass.VAR;

            switch (info.AccessModifier)
            {
                case AccessModifier.Public  : lc = LabelClass.VAR_PUBLIC; break;
                case AccessModifier.Private : lc = LabelClass.VAR; break;
            }

            // Example: a Public member becomes VAR_PUBLIC, but if its domain has global scope it
            // becomes VAR_GLOBAL, whatever its access modifier.
            if (info.DomainInfo.GetScope() == LabelScope.Global)
            {
                lc = LabelClass.VAR_GLOBAL;
            }

			return lc;
        }

        public static LabelAttribute ConvertAttribute(Persistence la)
        {
            // Unlisted Persistence values give NON; for the three listed values, this method and
            // the one below are inverses.
            LabelAttribute attr = LabelAttribute.NON;

            switch (la)
            {
                case Persistence.Constant   : attr = LabelAttribute.CONSTANT; break;
                case Persistence.Retain  : attr = LabelAttribute.RETAIN; break;
                case Persistence.Non     : attr = LabelAttribute.NON; break;
            }

            return attr;
        }
        public static Persistence ConvertAttribute(LabelAttribute la)
        {
            Persistence attr = Persistence.Non;

            switch(la)
            {
                case LabelAttribute.CONSTANT	: attr = Persistence.Constant; break;
                case LabelAttribute.RETAIN		: attr = Persistence.Retain; break;
                case LabelAttribute.NON			: attr = Persistence.Non; break;
            }

            return attr;
        }
	}
}
