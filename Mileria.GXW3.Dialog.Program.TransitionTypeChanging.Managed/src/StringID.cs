/*
 * Gives symbolic names to integer string identifiers by declaring constants of the enum type
 * GXW3StringID, numbered consecutively from 2000001 to 2000018. Other code refers to an entry by
 * its name instead of by its raw number. The class holds no state, so it needs no instance and no
 * call order.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Program.TransitionTypeChanging.Managed
{
    /// <summary>
    /// The class has no access modifier, so it is internal and its constants are visible only
    /// within this assembly.
    /// </summary>
    class StringID
    {
        /// <summary>
        /// The explicit cast is required because C# has no implicit conversion from a nonzero
        /// integer to an enum. Because the field is const, its value is compiled into each place
        /// that uses it.
        /// </summary>
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_DEFAULTTITLE                  =	(GXW3StringID)2000001;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_BUTTONOK                      =	(GXW3StringID)2000002;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_BUTTONCANCEL                  =	(GXW3StringID)2000003;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_DESCRIPTION                   =	(GXW3StringID)2000004;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_OPENHELP                      =	(GXW3StringID)2000005;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_TARGETBlOCK                   =	(GXW3StringID)2000006;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_ALLBlOCK                      =	(GXW3StringID)2000007;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_SELECTEDBlOCK                 =	(GXW3StringID)2000008;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_BlOCKNAME                     =	(GXW3StringID)2000009;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_CAUTION                       =	(GXW3StringID)2000010;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_TARGETCONTACT                 =	(GXW3StringID)2000011;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_ALLCONTACT                    =	(GXW3StringID)2000012;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_ACONTACT                      =	(GXW3StringID)2000013;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_BCONTACT                      =	(GXW3StringID)2000014;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_NOCONTACT                     =	(GXW3StringID)2000015;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_WHENNOCONTACT                 =	(GXW3StringID)2000016;
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_USETRUE                       =	(GXW3StringID)2000017;
        /// <summary>
        /// This is the highest value. Each value in the list is one above the previous, so no two
        /// names share an identifier.
        /// </summary>
        public const GXW3StringID IDS_TRANSITIOINTYPECHANGING_USESMTRUE                     =	(GXW3StringID)2000018;
    }
}
