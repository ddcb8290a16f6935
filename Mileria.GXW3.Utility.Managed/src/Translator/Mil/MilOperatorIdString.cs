/*
 * Short tag strings used as object names, property names and property values when MIL operators
 * are written as id strings. The same letters recur across groups, such as "as" for ArgSpec and
 * Args, and "a" for Always and AND. A tag therefore has to be read together with its group.
 */
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    class MilOperatorIdString
    {
        public class ObjName
        {
            public const string LoaContact                = "lct";
            public const string SetContact                = "sct";
            public const string Coil                      = "cl";
            public const string Extended                  = "ex";
            public const string Misc                      = "m";
            public const string ArgSpec                   = "as";
        }
        public class PropName {	
            public const string Operator = "op";	
            public const string LoaType  = "lt";	
            public const string CondType = "ct";	
            public const string Step     = "st";	
            public const string Name     = "n";
            public const string Args     = "as";
            public const string VariableType = "vt";
        }	
        /// <summary>
        /// Always, Pulse and Fall describe a trigger kind; LD, AND, OR and None describe a
        /// combination kind.
        /// </summary>
        public class PropValue {	
            public const string Always = "a";	
            public const string Pulse  = "p";	
            public const string Fall   = "f";	

            public const string LD = "l";
            public const string AND = "a";
            public const string OR = "o";
            public const string None = "n";
        }
    }
}
