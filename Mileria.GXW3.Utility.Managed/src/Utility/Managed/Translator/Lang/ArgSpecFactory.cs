using System;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Utility.Managed.Translator.Lang
{
    /// <summary>
    /// Defines the Argument Spec for the operators.
    /// </summary>
    public class ArgSpecFactory
    {
        /// <summary>
        /// Argument Spec of Bool Source.
        /// </summary>
        public static readonly MilArgSpec ANY_BOOL_SRC = new MilArgSpec(VariableType.BOOL, -1, MilArgType.S);
        
        /// <summary>
        /// Argument Spec of Bool Destination.
        /// </summary>
        public static readonly MilArgSpec ANY_BOOL_DST = new MilArgSpec(VariableType.BOOL, -1, MilArgType.D);
        
        /// <summary>
        /// Argument Spec of Any word data type source.
        /// </summary>
        public static readonly MilArgSpec ANY16_SRC = new MilArgSpec(VariableType.ANY16, -1, MilArgType.S);
        
        /// <summary>
        /// Argument Spec of Any double word data type source.
        /// </summary>
        public static readonly MilArgSpec ANY32_SRC = new MilArgSpec(VariableType.ANY32, -1, MilArgType.S);

        /// <summary>
        /// Argument Spec of Any Single Integer data type source.
        /// </summary>
        public static readonly MilArgSpec ANY16_S_SRC = new MilArgSpec(VariableType.ANY16_S, -1, MilArgType.S);
        
        /// <summary>
        /// Argument Spec of Any double word Integer data type source.
        /// </summary>
        public static readonly MilArgSpec ANY32_S_SRC = new MilArgSpec(VariableType.ANY32_S, -1, MilArgType.S);

        /// <summary>
        /// Argument Spec of Any Single Unsigned Data type source.
        /// </summary>
        public static readonly MilArgSpec ANY16_U_SRC = new MilArgSpec(VariableType.ANY16_U, -1, MilArgType.S);
        
        /// <summary>
        /// Argument Spec of Any double word Unsigned Data type source.
        /// </summary>
        public static readonly MilArgSpec ANY32_U_SRC = new MilArgSpec(VariableType.ANY32_U, -1, MilArgType.S);

        /// <summary>
        /// Argument Spec of Any Single Real Data type source.
        /// </summary>
        public static readonly MilArgSpec ANYREAL_32_SRC = new MilArgSpec(VariableType.ANYREAL_32, -1, MilArgType.S);
        
        /// <summary>
        /// Argument Spec of Any double word Real Data type source.
        /// </summary>
        public static readonly MilArgSpec ANYREAL_64_SRC = new MilArgSpec(VariableType.ANYREAL_64, -1, MilArgType.S);
        
        /// <summary>
        /// Argument Spec of Any Single String Data type source.
        /// </summary>
        public static readonly MilArgSpec ANYSTRING_SINGLE_SRC = new MilArgSpec(VariableType.ANYSTRING_SINGLE, -1, MilArgType.S);
        
        /// <summary>
        /// Argument Spec of Any time source.
        /// </summary>
        public static readonly MilArgSpec ANY_TM_SRC = new MilArgSpec(VariableType.ANY_TM, -1, MilArgType.S);
        
        /// <summary>
        /// Argument Spec of Any date source.
        /// </summary>
        public static readonly MilArgSpec ANY_DT_SRC = new MilArgSpec(VariableType.ANY_DT, -1, MilArgType.S);

        /// <summary>
        /// Arguments of Void.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_NONE = new MilArgSpec[] { };
        
        /// <summary>
        /// Arguments of Bool Source.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANY_BOOL_SRC = new MilArgSpec[] { ANY_BOOL_SRC };
        
        /// <summary>
        /// Arguments of Bool Destination.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANY_BOOL_DST = new MilArgSpec[] { ANY_BOOL_DST };
        
        /// <summary>
        /// Arguments of two Any Single Integer data type sources.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANY16_S_SRC_ANY16_S_SRC = new MilArgSpec[] { ANY16_S_SRC, ANY16_S_SRC };
        
        /// <summary>
        /// Arguments of two Any Single Unsigned data type sources.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANY16_U_SRC_ANY16_U_SRC = new MilArgSpec[] { ANY16_U_SRC, ANY16_U_SRC };
        
        /// <summary>
        /// Arguments of two Any double word Integer data type sources.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANY32_S_SRC_ANY32_S_SRC = new MilArgSpec[] { ANY32_S_SRC, ANY32_S_SRC };
        
        /// <summary>
        /// Arguments of two Any double word Unsigned data type sources.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANY32_U_SRC_ANY32_U_SRC = new MilArgSpec[] { ANY32_U_SRC, ANY32_U_SRC };
        
        /// <summary>
        /// Arguments of two Any Single Real data type sources.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANYREAL_32_SRC_ANYREAL_32_SRC = new MilArgSpec[] { ANYREAL_32_SRC,ANYREAL_32_SRC };
        
        /// <summary>
        /// Arguments of two Any double word Real data type sources.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANYREAL_64_SRC_ANYREAL_64_SRC = new MilArgSpec[] { ANYREAL_64_SRC, ANYREAL_64_SRC };
        
        /// <summary>
        /// Arguments of two Any Single String data type sources.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANYSTRING_SINGLE_SRC_ANYSTRING_SINGLE_SRC = new MilArgSpec[] { ANYSTRING_SINGLE_SRC, ANYSTRING_SINGLE_SRC };
        
        /// <summary>
        /// Arguments of two Any time sources and an Any word data type source.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANY_TM_SRC_ANY_TM_SRC_ANY16_SRC = new MilArgSpec[] { ANY_TM_SRC, ANY_TM_SRC, ANY16_SRC };
        
        /// <summary>
        /// Arguments of two Any date sources and an Any word data type source.
        /// </summary>
        public static readonly MilArgSpec[] ARGSPECS_ANY_DT_SRC_ANY_DT_SRC_ANY16_SRC = new MilArgSpec[] { ANY_DT_SRC, ANY_DT_SRC, ANY16_SRC };
    }
}
