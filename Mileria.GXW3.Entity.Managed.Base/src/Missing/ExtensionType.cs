/*
 * Gives each kind of item in the parts selection list an integer code, from 0 for don't care up to
 * 13 for units.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions
{
    /// <summary>The kinds of item the parts selection window lists, numbered in the order they are shown.</summary>
    public class ExtensionType
    {
        /// <summary>
        /// These are mutable static fields, not const, so they cannot serve as switch case labels
        /// or attribute arguments.
        /// </summary>
        public static int EXTENSION_TYPE_DONT_CARE = 0;
        public static int EXTENSION_TYPE_OPERATOR = 1;
        public static int EXTENSION_TYPE_CONSTRUCTION = 2;
        public static int EXTENSION_TYPE_INSTRUCTION = 3;
        public static int EXTENSION_TYPE_MLIB_FB = 4;
        public static int EXTENSION_TYPE_MLIB_FUN = 5;
        public static int EXTENSION_TYPE_SLIB_FB = 6;
        public static int EXTENSION_TYPE_SLIB_FUN = 7;
        public static int EXTENSION_TYPE_FB = 8;
        public static int EXTENSION_TYPE_FUN = 9;
        public static int EXTENSION_TYPE_LABEL = 10;
        public static int EXTENSION_TYPE_STRUCTURE = 11;
        public static int EXTENSION_TYPE_DEVICE = 12;
        public static int EXTENSION_TYPE_UNIT = 13;
    }
}
