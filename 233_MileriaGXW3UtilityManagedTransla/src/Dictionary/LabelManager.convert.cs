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
        /// Any class not listed, such as VAR or VAR_GLOBAL, maps to INPUT.
        /// </summary>
        public static IoMode ConvertClassToIoMode(LabelClass lc)
        {
            IoMode im = IoMode.INPUT;

            switch (lc)
            {
                case LabelClass.VAR_INPUT  : im = IoMode.INPUT; break;
                case LabelClass.VAR_IN_OUT : im = IoMode.IN_OUT; break;
                case LabelClass.VAR_OUTPUT : im = IoMode.OUTPUT; break;
                case LabelClass.VAR_RETURN : im = IoMode.RETURN; break;
            }

            return im;
        }

        /// <summary>
        /// VAR_PUBLIC and VAR_GLOBAL both map to GLOBAL, so the two cannot be told apart when
        /// converting back. All other classes become PRIVATE.
        /// </summary>
        public static AccessModifier ConvertClassToAccessModifier(LabelClass lc)
        {
            AccessModifier am = AccessModifier.PRIVATE;

            switch(lc)
            {
                case LabelClass.VAR         : am = AccessModifier.PRIVATE; break;
                case LabelClass.VAR_PUBLIC  : am = AccessModifier.GLOBAL; break;
                case LabelClass.VAR_GLOBAL  : am = AccessModifier.GLOBAL; break;
            }

            return am;
        }

        /// <summary>
        /// An IO mode that is not listed becomes a plain VAR.
        /// </summary>
        public static LabelClass ConvertClass( IoMode im )
        {
            LabelClass lc = LabelClass.VAR;

            switch( im )
            {
                case IoMode.INPUT   : lc = LabelClass.VAR_INPUT; break;
                case IoMode.IN_OUT  : lc = LabelClass.VAR_IN_OUT; break;
                case IoMode.OUTPUT  : lc = LabelClass.VAR_OUTPUT; break;
                case IoMode.RETURN  : lc = LabelClass.VAR_RETURN; break;
			}

            return lc;
        }
        /// <summary>
        /// Global scope overrides the access modifier, so any member of a global-scope domain
        /// becomes VAR_GLOBAL even if it is private.
        /// </summary>
        public static LabelClass ConvertClass(MemberLabelInfo info)
        {
		    LabelClass lc = LabelClass.VAR;

            switch (info.AccessModifier)
            {
                case AccessModifier.GLOBAL  : lc = LabelClass.VAR_PUBLIC; break;
                case AccessModifier.PRIVATE : lc = LabelClass.VAR; break;
            }

            if (info.DomainInfo.GetScope() == LabelScope.GLOBAL)
            {
                lc = LabelClass.VAR_GLOBAL;
            }

			return lc;
        }

        /// <summary>
        /// A value that is not listed maps to NON. The mapping is the reverse of the overload below
        /// for CONST, RETAIN and NON.
        /// </summary>
        public static LabelAttribute ConvertAttribute(Persistence la)
        {
            LabelAttribute attr = LabelAttribute.NON;

            switch (la)
            {
                case Persistence.CONST   : attr = LabelAttribute.CONSTANT; break;
                case Persistence.RETAIN  : attr = LabelAttribute.RETAIN; break;
                case Persistence.NON     : attr = LabelAttribute.NON; break;
            }

            return attr;
        }
        public static Persistence ConvertAttribute(LabelAttribute la)
        {
            Persistence attr = Persistence.NON;

            switch(la)
            {
                case LabelAttribute.CONSTANT	: attr = Persistence.CONST; break;
                case LabelAttribute.RETAIN		: attr = Persistence.RETAIN; break;
                case LabelAttribute.NON			: attr = Persistence.NON; break;
            }

            return attr;
        }
	}
}
