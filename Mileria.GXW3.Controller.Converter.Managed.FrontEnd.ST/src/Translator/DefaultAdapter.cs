/*
 * Converts checker locations for the translator: jump specs are built from jumpElementId plus the
 * ST position, and source locations wrap the ST position with the POU and block locations held in
 * the public fields, which callers set before translating.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.St;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator
{
    public class DefaultAdapter : IAdapter
    {
        public ulong jumpElementId = 0;
        public PouLocation pouLocation;
        public BlockLocation blockLocation;

        public virtual String TranslateJumpSpec(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location location, int select = 0)
        {
            // Both methods cast to StLocation, so any other location type throws
            // InvalidCastException.
            return LocationTranslator.TransrateJumpStyle(jumpElementId, (StLocation)location, select);
        }

        public virtual AbsoluteLocation TranslateSourceLocation(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location location)
        {
            return new AbsoluteStLocation(pouLocation, blockLocation, (StLocation)location);
        }
    }
}
