/*
 * Routes a Location to the ladder, ST or MIL id-string translator according to its runtime type,
 * with all three translators built on one shared context; any other type, null included, raises
 * LocationSerializerUnsupportedItemException.
 */
using Mileria.GXW3.Utility.Managed.Translator.Lang.St;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang {
    /// <summary>
    /// Carries LocationSerializerErrorCode.UnsupportedItem and is thrown when no translator
    /// matches.
    /// </summary>
    public class LocationSerializerUnsupportedItemException : TranslatorUnsupportedItemException {
        public LocationSerializerUnsupportedItemException()
            : base(LocationSerializerErrorCode.UnsupportedItem) {
        }
    }


    public class LocationToIdStringTranslator {
        private LadderLocationToIdStringTranslator ll2is;
        private StLocationToIdStringTranslator sl2is;
        private Mileria.GXW3.Utility.Managed.Translator.Mil.MilLocationToIdStringTranslator ml2is;

        /// <summary>
        /// Every construction builds all three sub-translators, even if only one location kind is
        /// ever passed in.
        /// </summary>
        public LocationToIdStringTranslator(TranslatorContext context) {
            sl2is = new StLocationToIdStringTranslator(context);
            ll2is = new LadderLocationToIdStringTranslator(context);
            ml2is = new Translator.Mil.MilLocationToIdStringTranslator(context);
        }

        /// <summary>
        /// The is tests match the exact or a derived type and run ladder first, then ST, then MIL,
        /// so a type that belongs to two groups goes to the earlier one. A null loc fails every
        /// test and reaches the throw.
        /// </summary>
        public string Translate(Location loc) {
            if (loc is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation ||
                loc is Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel.LadderTreeLocation ||
                loc is Mileria.GXW3.Domain.Managed.Lang.Ladder.AbsoluteLadderLocation) {
                return ll2is.Translate(loc);                      // ladder
            }

            if (loc is Mileria.GXW3.Domain.Managed.Lang.St.StLocation ||
                loc is Mileria.GXW3.Domain.Managed.Lang.St.AbsoluteStLocation) {
                return sl2is.Translate(loc);                      // st
            }

            if (loc is Mileria.GXW3.Domain.Managed.Mil.MilLocation ||
                loc is Mileria.GXW3.Domain.Managed.Mil.AbsoluteMilLocation) {
                return ml2is.Translate(loc);                      // mil
            }

            throw new LocationSerializerUnsupportedItemException();
        }
    }
}
