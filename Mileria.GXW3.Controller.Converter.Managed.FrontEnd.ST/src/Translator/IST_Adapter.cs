/*
 * Adapter variant whose jump specs carry ldJumpHeader followed by the ST position after
 * ",ISTJump="; source locations are built as in DefaultAdapter.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.St;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator
{
    public class IST_Adapter : DefaultAdapter
    {
        public String ldJumpHeader;

        public override String TranslateJumpSpec(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location location, int select = 0)
        {
            return LocationTranslator.TransrateJumpStyle(jumpElementId, ldJumpHeader, (StLocation)location, select);
        }
    }
}
