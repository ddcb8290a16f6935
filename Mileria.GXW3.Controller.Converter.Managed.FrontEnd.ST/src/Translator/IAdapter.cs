/*
 * Turns a checker Location into either a jump-spec string or a domain AbsoluteLocation, and
 * implementers supply both conversions.
 */
using System;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator {
    public interface IAdapter {
        /// <summary>
        /// The select argument is optional, and 0 is passed when a caller leaves it out.
        /// </summary>
        String TranslateJumpSpec(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location location, Int32 select = 0);
        Domain.Managed.Lang.AbsoluteLocation TranslateSourceLocation(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location location);
    }
}
