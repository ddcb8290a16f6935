namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Every generic list below holds its own tag, so a generic accepts itself. A composite built
    /// by Union also takes in the tags of its parts, so a wider generic accepts a narrower one. For
    /// example, ANY_INT holds ANY_SIGNED. Static readonly fields are initialized in textual order,
    /// so each composite must be declared below every list it unions. A part declared later would
    /// still be null, Union would throw ArgumentNullException, and the type initializer would fail
    /// on first use of the class. AcceptList is declared last for the same reason.
    /// </summary>
    public static class VariableTypeHelper
    {
        /// <summary>Generalized array and any type</summary>
        // ANYBIT_ARRAY := ANYBIT_ARRAY or BIT_ARRAY or BDEVICE (SDM371KA)
        private static readonly List<VariableType> ANYBIT_ARRAY = new List<VariableType> { VariableType.ANYBIT_ARRAY, VariableType.BIT_ARRAY, VariableType.BDEVICE, VariableType.DUMMYDEVICE };

        // ANY_BOOL := ANY_BOOL or BOOL or BDEVICE or TIMER or MODULE STAGE (SDM371KA)
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        // Long Timer, Long Counter, and Long Retentive Timer classes are removed at v1.61. (Timer, Counter, and Retentive Timer accepts long timer.)
        private static readonly List<VariableType> ANY_BOOL = new List<VariableType> { VariableType.ANY_BOOL, VariableType.BOOL, VariableType.BDEVICE, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY_BITADDR := ANY_BOOL or ANYBIT_ARRAY or MODULERIO  (SDM371KA)
        private static readonly List<VariableType> ANY_BITADDR = new List<VariableType> { }.Union(ANYBIT_ARRAY).Union(ANY_BOOL).Union(new List<VariableType> { VariableType.ANY_BITADDR }).ToList();

        // ANYSTRING := ANYSTRING_SINGLE or ANYSTRING_DOUBLE or MODULEPERIPHERAL or MODULERIO  (SDM371KA)
        // KBIT types are added at v1.41
        // WDEVICE is added at v1.52
        // TIMER, COUNTER, and RETENTIVETIMER added at v1.61
        // LONGTIMER, LONGNCOUNTER, and LONGRETENTIVETIMER are removed at v1.61
        // These are note inteded be used from user code.
        private static readonly List<VariableType> ANYSTRING_SINGLE = new List<VariableType> { VariableType.ANYSTRING_SINGLE, VariableType.STRING, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };
        /// <summary>
        /// This mirrors ANYSTRING_SINGLE with WSTRING in place of STRING. The device, KBIT and
        /// timer/counter entries therefore sit in both lists, and ANY_STRING relies on Union to
        /// drop the duplicates.
        /// </summary>
        private static readonly List<VariableType> ANYSTRING_DOUBLE = new List<VariableType> { VariableType.ANYSTRING_DOUBLE, VariableType.WSTRING, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };
        /// <summary>
        /// Union keeps the first occurrence of each value and drops later repeats, so the result
        /// has no duplicates and follows the order of its sources. The empty seed list only gives
        /// the chain a starting sequence. This list also holds ANYSTRING_SINGLE and
        /// ANYSTRING_DOUBLE themselves, so either narrower tag is accepted where ANY_STRING is
        /// declared.
        /// </summary>
        private static readonly List<VariableType> ANY_STRING = new List<VariableType> { }.Union(ANYSTRING_SINGLE).Union(ANYSTRING_DOUBLE).Union(new List<VariableType> { VariableType.ANY_STRING }).ToList();

        // ANY_SIGNED := ANY_SIGNED or INT or DINT or WDEVICE  (SDM371KA)
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY_SIGNED = new List<VariableType> { VariableType.ANY_SIGNED, VariableType.INT, VariableType.DINT, VariableType.LINT, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE };

        // ANY_UNSIGNED := ANY_UNSIGNED or UINT or UDINT or WDEVICE  (SDM371KA)
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY_UNSIGNED = new List<VariableType> { VariableType.ANY_UNSIGNED, VariableType.UINT_WORD, VariableType.UDINT_DWORD, VariableType.ULINT_LWORD, VariableType.KBIT64, VariableType.KBIT32, VariableType.KBIT16, VariableType.WDEVICE, VariableType.DUMMYDEVICE };

        // ANY_INT := ANY_INT or ANY_SIGNED or ANY_UNSIGNED or WDEVICE  (SDM371KA)
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY_INT = new List<VariableType> { }.Union(ANY_SIGNED).Union(ANY_UNSIGNED).Union(new List<VariableType> { VariableType.ANY_INT }).ToList();

        // ANYREAL_64 := ANYREAL_64 or REAL_64 or WDEVICE or TIMER or MODULE STAGE  (SDM371KA)
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        // Long Timer, Long Counter, and Long Retentive Timer classes are removed at v1.61. (Timer, Counter, and Retentive Timer accepts long timer.)
        private static readonly List<VariableType> ANYREAL_64 = new List<VariableType> { VariableType.ANYREAL_64, VariableType.LREAL, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANYREAL_32 := ANYREAL_32 or REAL_32 or WDEVICE or TIMER or MODULE STAGE  (SDM371KA)
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        // Long Timer, Long Counter, and Long Retentive Timer classes are removed at v1.61. (Timer, Counter, and Retentive Timer accepts long timer.)
        private static readonly List<VariableType> ANYREAL_32 = new List<VariableType> { VariableType.ANYREAL_32, VariableType.REAL, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY_REAL := ANY_REAL or ANYREAL_64 or ANYREAL_32 or WDEVICE or TIMER or MODULE STAGE  (SDM371KA)
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY_REAL = new List<VariableType> { }.Union(ANYREAL_64).Union(ANYREAL_32).Union(new List<VariableType> { VariableType.ANY_REAL }).ToList();

        // ANY_NUM := ANY_NUM or ANY_INT or ANY_REAL or TIMER or MODULE STAGE  (SDM371KA)
        // Timer and Counter Class are removed at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY_NUM = new List<VariableType> { }.Union(ANY_INT).Union(ANY_REAL).Union(new List<VariableType> { VariableType.ANY_NUM }).ToList();

        // ANY_MAGNITUDE := ANY_MAGNITUDE or ANY_NUM or TIMER or MODULE STAGE
        // Timer and Counter Class are removed at v1.40
        private static readonly List<VariableType> ANY_MAGNITUDE = new List<VariableType> { }.Union(ANY_NUM).Union(new List<VariableType> { VariableType.TIME, VariableType.ANY_MAGNITUDE }).ToList();

        // ANY_BIT := ANY_BIT or BOOL or UINT or UDINT or WDEVICE  (SDM371KA)
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        private static readonly List<VariableType> ANY_BIT = new List<VariableType> { VariableType.ANY_BIT, VariableType.BOOL, VariableType.UINT_WORD, VariableType.UDINT_DWORD, VariableType.ULINT_LWORD, VariableType.WDEVICE, VariableType.KBIT64, VariableType.KBIT32, VariableType.KBIT16, VariableType.DUMMYDEVICE, VariableType.BDEVICE };

        // ANY_ELEMENTARY := ANY_MAGNITUDE or ANY_BIT or ANY_STRING(_S/_D)  (IEC 61131-3)
        // Timer and Counter Class are removed at v1.40
        private static readonly List<VariableType> ANY_ELEMENTARY_IEC = new List<VariableType> { }.Union(ANY_MAGNITUDE).Union(ANY_BIT).Union(ANY_STRING).Union(new List<VariableType> { VariableType.ANY_ELEMENTARY_IEC }).ToList();

        // ANY16_S := ANY16_U or INT or TIMER or RETENTIVETIMER or MODULE STAGE or WDEVICE or DUMMYDEVICE (SDM371KA)
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        private static readonly List<VariableType> ANY16_S = new List<VariableType> { VariableType.ANY16_S, VariableType.INT, VariableType.WDEVICE, VariableType.KBIT16, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.COUNTER, VariableType.RETENTIVETIMER };

        // ANY16_U := ANY16_U or UINT or TIMER or RETENTIVETIMER or MODULE STAGE or WDEVICE or DUMMYDEVICE (SDM371KA)
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY16_U = new List<VariableType> { VariableType.ANY16_U, VariableType.UINT_WORD, VariableType.WDEVICE, VariableType.KBIT16, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.COUNTER, VariableType.RETENTIVETIMER };

        // ANY16 := ANY16_S or ANY16_U or INT or TIMER or RETENTIVETIMER or MODULE STAGE or WDEVICE or DUMMYDEVICE (SDM371KA)
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        private static readonly List<VariableType> ANY16 = new List<VariableType> { }.Union(ANY16_S).Union(ANY16_U).Union(new List<VariableType> { VariableType.ANY16 }).ToList();

        // ANY32_S := ANY32_S or DINT or TIMER or LONGTIMER or RETENTIVETIMER or LONGRETENTIVETIMER or MODULE STAGE or WDEVICE or TIME or DUMMYDEVICE (SDM371KA)
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        private static readonly List<VariableType> ANY32_S = new List<VariableType> { VariableType.ANY32_S, VariableType.DINT, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.DUMMYDEVICE, VariableType.TIME, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY32_U := ANY32_U or UDINT or TIMER or LONGTIMER or RETENTIVETIMER or LONGRETENTIVETIMER or MODULE STAGE or WDEVICE or DUMMYDEVICE (SDM371KA)
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        private static readonly List<VariableType> ANY32_U = new List<VariableType> { VariableType.ANY32_U, VariableType.UDINT_DWORD, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY32 := ANY32_S or ANY32_U or DINT or TIMER or LONGTIMER or RETENTIVETIMER or LONGRETENTIVETIMER or MODULE STAGE or WDEVICE or TIME or DUMMYDEVICE (SDM371KA)
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        private static readonly List<VariableType> ANY32 = new List<VariableType> { }.Union(ANY32_S).Union(ANY32_U).Union(new List<VariableType> { VariableType.ANY32 }).ToList();

        // ANY64_S := ANY64_S or LINT or TIMER or LONGTIMER or RETENTIVETIMER or LONGRETENTIVETIMER or MODULE STAGE or WDEVICE or DUMMYDEVICE (SDM371KA)
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        private static readonly List<VariableType> ANY64_S = new List<VariableType> { VariableType.ANY64_S, VariableType.LINT, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY64_U := ANY64_U or ULINT or TIMER or LONGTIMER or RETENTIVETIMER or LONGRETENTIVETIMER or MODULE STAGE or WDEVICE or DUMMYDEVICE (SDM371KA)
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        private static readonly List<VariableType> ANY64_U = new List<VariableType> { VariableType.ANY64_U, VariableType.ULINT_LWORD, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY64 := ANY64_S or ANY64_U or LINT or TIMER or LONGTIMER or RETENTIVETIMER or LONGRETENTIVETIMER or MODULE STAGE or WDEVICE or DUMMYDEVICE (SDM371KA)
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        private static readonly List<VariableType> ANY64 = new List<VariableType> { }.Union(ANY64_S).Union(ANY64_U).Union(new List<VariableType> { VariableType.ANY64 }).ToList();

        // ANY_WORDADDR := ANY_STRING or ANY_REAL or ANY64_S or ANY64_U or ANY32_S or ANY32_U or ANY16_S or ANY16_U or MODULE_RETENTIVETIMER32 or MODULE_RETENTIVETIMER16- or MODULE_TIMER or MODULE_COUNTER or MODULE_SPECIALBIT or MODULE_DFM or MODULEPERIPHERAL or MODULERIO  (SDM371KA)
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY_WORDADDR = new List<VariableType> { }.Union(ANY_STRING).Union(ANY_REAL).Union(ANY64).Union(ANY32).Union(ANY16).Union(new List<VariableType> { VariableType.ANY_WORDADDR }).ToList();

        // ANY_ELEMENTARY := ANY_WORDADDR or BOOL or BDEVICE or PULSE  (SDM371KA)
        // PULSE or MODULEPULSEx2 or DFM are removed at v1.61.
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY_ELEMENTARY = new List<VariableType> { }.Union(ANY_WORDADDR).Union(new List<VariableType> { VariableType.BOOL, VariableType.BDEVICE }).ToList();

        // ANY16_S_ARRAY := ANY16_S_ARRAY or INT_ARRAY or WDEVICE  (SDM371KA)
        // WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY16_S_ARRAY = new List<VariableType> { VariableType.ANY16_S_ARRAY, VariableType.INT_ARRAY, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY16_U_ARRAY := ANY16_U_ARRAY or UINT_ARRAY or WDEVICE
        // WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY16_U_ARRAY = new List<VariableType> { VariableType.ANY16_U_ARRAY, VariableType.UINT_WORD_ARRAY, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY16_ARRAY := ANY16_S_ARRAY or ANY16_U_ARRAY or INT_ARRAY or WDEVICE  (SDM371KA)
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY16_ARRAY = new List<VariableType> { }.Union(ANY16_S_ARRAY).Union(ANY16_U_ARRAY).Union(new List<VariableType> { VariableType.ANY16_ARRAY }).ToList();

        // ANY32_S_ARRAY := ANY32_S_ARRAY or DINT_ARRAY or WDEVICE  (SDM371KA)
        // WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY32_S_ARRAY = new List<VariableType> { VariableType.ANY32_S_ARRAY, VariableType.DINT_ARRAY, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY32_U_ARRAY := ANY32_U_ARRAY or UDINT_ARRAY or WDEVICE  (SDM371KA)
        // WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY32_U_ARRAY = new List<VariableType> { VariableType.ANY32_U_ARRAY, VariableType.UDINT_DWORD_ARRAY, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY32_ARRAY := ANY32_S_ARRAY or ANY32_U_ARRAY or DINT_ARRAY or WDEVICE
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY32_ARRAY = new List<VariableType> { }.Union(ANY32_S_ARRAY).Union(ANY32_U_ARRAY).Union(new List<VariableType> { VariableType.ANY32_ARRAY }).ToList();

        // ANY64_S_ARRAY := ANY64_S_ARRAY or LINT_ARRAY or WDEVICE  (SDM371KA)
        // WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY64_S_ARRAY = new List<VariableType> { VariableType.ANY64_S_ARRAY, VariableType.LINT_ARRAY, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY64_U_ARRAY := ANY64_U_ARRAY or ULINT_ARRAY or WDEVICE
        // WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY64_U_ARRAY = new List<VariableType> { VariableType.ANY64_U_ARRAY, VariableType.ULINT_LWORD_ARRAY, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY64_ARRAY := ANY64_S_ARRAY or ANY64_U_ARRAY or LINT_ARRAY or WDEVICE  (SDM371KA)
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY64_ARRAY = new List<VariableType> { }.Union(ANY64_S_ARRAY).Union(ANY64_U_ARRAY).Union(new List<VariableType> { VariableType.ANY64_ARRAY }).ToList();

        // ANY_REAL_32_ARRAY := ANY_REAL_32_ARRAY or REAL_ARRAY or WDEVICE  (SDM371KA)
        // WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY_REAL_32_ARRAY = new List<VariableType> { VariableType.ANY_REAL_32_ARRAY, VariableType.REAL_ARRAY, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY_REAL_64_ARRAY := ANY_REAL_64_ARRAY or LREAL_ARRAY or WDEVICE
        // WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY_REAL_64_ARRAY = new List<VariableType> { VariableType.ANY_REAL_64_ARRAY, VariableType.LREAL_ARRAY, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY_REAL_ARRAY := ANY_REAL_32_ARRAY or ANY_REAL_64_ARRAY or REAL_ARRAY or WDEVICE  (SDM371KA)
        // Ignore, WDEVICE is added at v1.40
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANY_REAL_ARRAY = new List<VariableType> { }.Union(ANY_REAL_64_ARRAY).Union(ANY_REAL_32_ARRAY).Union(new List<VariableType> { VariableType.ANY_REAL_ARRAY }).ToList();

        // ANYSTRING_SINGLE_ARRAY := ANYSTRING_SINGLE_ARRAY or STRING_ARRAY or ANY16_S_ARRAY or ANY16_U_ARRAY (SDM371KA)
        // KBIT types are added at v1.41
        // WDEVICE is added at v1.40
        // WDEVICE is added at v1.52
        private static readonly List<VariableType> ANYSTRING_SINGLE_ARRAY = new List<VariableType> { VariableType.ANYSTRING_SINGLE_ARRAY, VariableType.STRING_ARRAY, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANYSTRING_DOUBLE_ARRAY := ANYSTRING_DOUBLE_ARRAY or WSTRING_ARRAY  (SDM371KA)
        // KBIT types are added at v1.41
        // WDEVICE is added at v1.40
        // WDEVICE is added at v1.52
        private static readonly List<VariableType> ANYSTRING_DOUBLE_ARRAY = new List<VariableType> { VariableType.ANYSTRING_DOUBLE_ARRAY, VariableType.WSTRING_ARRAY, VariableType.WDEVICE, VariableType.KBIT16, VariableType.KBIT32, VariableType.KBIT64, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY_STRING_ARRAY := ANYSTRING_SINGLE_ARRAY or ANYSTRING_DOUBLE_ARRAY
        private static readonly List<VariableType> ANY_STRING_ARRAY = new List<VariableType> { }.Union(ANYSTRING_SINGLE_ARRAY).Union(ANYSTRING_DOUBLE_ARRAY).Union(new List<VariableType> { VariableType.ANY_STRING_ARRAY }).ToList();

        // ANYWORD_ARRAY := ANY16_ARRAY or ANY32_ARRAY or ANY64_ARRAY or ANY_REAL_ARRAY or ANY_STRING_ARRAY or TIME_ARRAY  (SDM371KA)
        // KBIT types are added at v1.41
        private static readonly List<VariableType> ANYWORD_ARRAY = new List<VariableType> { }.Union(ANY16_ARRAY).Union(ANY32_ARRAY).Union(ANY64_ARRAY).Union(ANY_REAL_ARRAY).Union(ANY_STRING_ARRAY).Union(new List<VariableType> { VariableType.ANYWORD_ARRAY, VariableType.TIME_ARRAY }).ToList();

        // ANY_STRUCT := ANY_STRUCT or [derived-struct] or TIMER or LONGTIMER or RETENTIVETIMER or LONGRETENTIVETIMER or _SYS_COUNTER_ or MODULE  (IEC 61131-3)
        // Timer and Counter Class are removed at v1.40
        // PULSE, DFM, DFMBASE, and MODULEPULSEx2 are removed at v1.61.
        // Extended Specific Device Class is added at the v1.44.
        // DFMMOVECONTEXT is removed at v1.44.1
        // RETENTIVETIMER and LONGRETENTIVETIMER are added at v1.46
        // Long Timer, Long Counter, and Long Retentive Timer classes are removed at v1.61. (Timer, Counter, and Retentive Timer accepts long timer.)
        private static readonly List<VariableType> ANY_STRUCT = new List<VariableType> { VariableType.ANY_STRUCT, VariableType.STRUCT, VariableType.STRUCT_ARRAY, VariableType.DUMMYDEVICE, VariableType.TIMER, VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER, VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER };

        // ANY_DERIVED := ANY_STRUCT, ANYWORD_ARRAY  (SDM371KA)
        // Device classes (these are ANY_DERIVED, but compatible only with ANY and ANY_DERIVED) are merged by v1.40.
        // Extended Specific Device Class is added at the v1.44.
        // DFMMOVECONTEXT is removed at v1.44.1
        private static readonly List<VariableType> ANY_DERIVED = new List<VariableType> { }.Union(ANYWORD_ARRAY).Union(ANY_STRUCT).Union(new List<VariableType> { VariableType.ANY_DERIVED, VariableType.DUMMYDEVICE }).ToList();

        // ANY_DT := ANY16_S or ANY16_U (SDM713KA)
        // KBIT types are added at v1.41
        // WDEVICE is added at v1.40
        private static readonly List<VariableType> ANY_DT = ANY16;

        // ANY_TM := ANY16_S or ANY16_U (SDM713KA)
        // KBIT types are added at v1.41
        // WDEVICE is added at v1.40
        private static readonly List<VariableType> ANY_TM = ANY16;

        // ANY16_OR_STRING_SINGLE := ANY16 or ANYSTRING_SINGLE or TIMER or COUNTER or RETENTIVETIMER  (SDM371KA)
        // KBIT types are added at v1.41
        // Timer and Counter Class are removed at v1.40
        // Retentive Timer class is added at v1.46
        private static readonly List<VariableType> ANY16_OR_STRING_SINGLE = new List<VariableType> { }.Union(ANY16).Union(ANYSTRING_SINGLE).ToList();

        // ANY_BOOL_OR_POINTER := ANY_BOOL or POINTER  (SDM371KA)
        // Timer and Counter Class are removed at v1.40
        private static readonly List<VariableType> ANY_BOOL_OR_POINTER = new List<VariableType> { }.Union(ANY_BOOL).Union(new List<VariableType> { VariableType.ANY_BOOL_OR_POINTER, VariableType.POINTER }).ToList();

        // ANY := ANY_BITADDR or ANY_WORDADDR or ANYWORD_ARRAY or ANY_STRUCT
        // Timer and Counter Class are removed at v1.40
        // PULSE, DFM, DFMBASE, and MODULEPULSEx2 are removed at v1.61. (covered by ANY_WORDADD)
        // Extended Specific Device Class is added at the v1.44.
        // RETENTIVETIMER is added at v1.46
        // KBIT types are added at v1.41
        // WDEVICE is added at v1.52
        private static readonly List<VariableType> ANY = new List<VariableType> { }.Union(ANY_BITADDR).Union(ANY_WORDADDR).Union(ANYWORD_ARRAY).Union(ANY_STRUCT).Union(new List<VariableType> { VariableType.ANY }).ToList();

        // The following device classes accept all devices of the same class
        // TIMER, LONGTIMER, COUNTER, LONGCOUNTER, RETENTIVETIMER, LONGRETENTIVETIMER

        private static readonly Dictionary<VariableType, List<VariableType>> AcceptList = new Dictionary<VariableType, List<VariableType>>
        {
            { VariableType.ANYBIT_ARRAY, ANYBIT_ARRAY },
            { VariableType.ANY_BOOL, ANY_BOOL },
            { VariableType.ANY_BITADDR, ANY_BITADDR },
            { VariableType.ANYSTRING_SINGLE, ANYSTRING_SINGLE },
            { VariableType.ANYSTRING_DOUBLE, ANYSTRING_DOUBLE },
            { VariableType.ANY_STRING, ANY_STRING },
            { VariableType.ANY_SIGNED, ANY_SIGNED },
            { VariableType.ANY_UNSIGNED, ANY_UNSIGNED },
            { VariableType.ANY_INT, ANY_INT },
            { VariableType.ANYREAL_64, ANYREAL_64 },
            { VariableType.ANYREAL_32, ANYREAL_32 },
            { VariableType.ANY_REAL, ANY_REAL },
            { VariableType.ANY_NUM, ANY_NUM },
            { VariableType.ANY_MAGNITUDE, ANY_MAGNITUDE },
            { VariableType.ANY_BIT, ANY_BIT },
            { VariableType.ANY_ELEMENTARY_IEC, ANY_ELEMENTARY_IEC },
            { VariableType.ANY16_S, ANY16_S },
            { VariableType.ANY16_U, ANY16_U },
            { VariableType.ANY16, ANY16 },
            { VariableType.ANY32_S, ANY32_S },
            { VariableType.ANY32_U, ANY32_U },
            { VariableType.ANY32, ANY32 },
            { VariableType.ANY64_S, ANY64_S },
            { VariableType.ANY64_U, ANY64_U },
            { VariableType.ANY64, ANY64 },
            { VariableType.ANY_WORDADDR, ANY_WORDADDR },
            { VariableType.ANY_ELEMENTARY, ANY_ELEMENTARY },
            { VariableType.ANY16_S_ARRAY, ANY16_S_ARRAY },
            { VariableType.ANY16_U_ARRAY, ANY16_U_ARRAY },
            { VariableType.ANY16_ARRAY, ANY16_ARRAY },
            { VariableType.ANY32_S_ARRAY, ANY32_S_ARRAY },
            { VariableType.ANY32_U_ARRAY, ANY32_U_ARRAY },
            { VariableType.ANY32_ARRAY, ANY32_ARRAY },
            { VariableType.ANY64_S_ARRAY, ANY64_S_ARRAY },
            { VariableType.ANY64_U_ARRAY, ANY64_U_ARRAY },
            { VariableType.ANY64_ARRAY, ANY64_ARRAY },
            { VariableType.ANY_REAL_32_ARRAY, ANY_REAL_32_ARRAY },
            { VariableType.ANY_REAL_64_ARRAY, ANY_REAL_64_ARRAY },
            { VariableType.ANY_REAL_ARRAY, ANY_REAL_ARRAY },
            { VariableType.ANYSTRING_SINGLE_ARRAY, ANYSTRING_SINGLE_ARRAY },
            { VariableType.ANYSTRING_DOUBLE_ARRAY, ANYSTRING_DOUBLE_ARRAY },
            { VariableType.ANY_STRING_ARRAY, ANY_STRING_ARRAY },
            { VariableType.ANYWORD_ARRAY, ANYWORD_ARRAY },
            { VariableType.ANY_STRUCT, ANY_STRUCT },
            { VariableType.ANY_DERIVED, ANY_DERIVED },
            { VariableType.ANY_DT, ANY_DT },
            { VariableType.ANY_TM, ANY_TM },
            { VariableType.ANY16_OR_STRING_SINGLE, ANY16_OR_STRING_SINGLE },
            { VariableType.ANY_BOOL_OR_POINTER, ANY_BOOL_OR_POINTER },
            { VariableType.ANY, ANY },
        };

        /// <summary>
        /// Checks whether the type input can be accepted as define.
        /// <para>
        /// For example passing an INT to a VariableType 'ANYSTRING_SINGLE' would be illegal.
        /// </para>
        /// </summary>
        /// <param name="input">See above</param>
        /// <param name="define">Type to compare agains</param>
        /// <returns></returns>
        public static bool Accepts(this VariableType input, VariableType define)
        {
            // Decides whether a value of type input may be passed where define is declared. The
            // relation is one-way. Accepts(ANY_SIGNED, ANY_INT) is true because ANY_INT holds the
            // ANY_SIGNED tag, while Accepts(ANY_INT, ANY_SIGNED) is false. A define with no
            // AcceptList entry accepts nothing but itself. That covers every concrete type,
            // timer/counter classes and ANY_EMIF, so Accepts(INT, DINT) is false.
            var result = false;
            List<VariableType> types;
            // The lookup runs before the equality test, and types stays null when it fails. The
            // final branch that reads types is reached only when isAcceptable is true, so this
            // order must stay as it is.
            var isAcceptable = AcceptList.TryGetValue(define, out types);

            // Equality is checked first so that a type with no list still accepts itself. For
            // example, Accepts(TIMER, TIMER) is true even though TIMER is not a key.
            if (input == define)
            {
                // Any and the input are the same type
                result = true;
            }
            else if (!isAcceptable)
            {
                // Any is not supported type
                result = false;
            }
            else
            {
                // Check whether input is in Any
                result = types.Contains(input);
            }

            return result;
        }

        /// <summary>
        /// Derives what two types have in common.
        /// </summary>
        /// <param name="type0"></param>
        /// <param name="type1"></param>
        /// <returns></returns>
        public static List<VariableType> Intersect(VariableType type0, VariableType type1)
        {
            // Returns the types accepted by both generics. It returns null, not an empty list,
            // when either argument has no AcceptList entry, and that includes any concrete type.
            // Intersect(INT, ANY_INT) is therefore null. An empty list means both are generics
            // with no common type, so callers must tell null apart from empty.
            List<VariableType> typeList0;
            List<VariableType> typeList1;

            if (AcceptList.TryGetValue(type0, out typeList0) && AcceptList.TryGetValue(type1, out typeList1))
            {
                // Enumerable.Intersect yields distinct items in the order of typeList0, and ToList
                // gives the caller a fresh list, so the shared tables are never handed out. Worked
                // example: ANY16_S and ANY16_U give six items: WDEVICE, KBIT16, DUMMYDEVICE,
                // TIMER, COUNTER, RETENTIVETIMER. Neither own tag survives. ANY16_S with ANY16
                // gives all eight entries of ANY16_S, because ANY16 contains that whole list.
                return typeList0.Intersect(typeList1).ToList();
            }
            else
            {
                // Null is returned when either argument is not a key, whichever of the two it is.
                return null;
            }
        }

        public static bool IsTimerCounter(VariableType vt)
        {
            // True only for the six timer and counter classes, long forms included. This set is
            // spelled out again in IsSystemStructure and both give the same answers today. Each
            // copy must be edited on its own, since a change to one does not reach the other.
            bool result = false;
            switch (vt)
            {
                case VariableType.COUNTER:
                case VariableType.RETENTIVETIMER:
                case VariableType.TIMER:
                case VariableType.LONGTIMER:
                case VariableType.LONGCOUNTER:
                case VariableType.LONGRETENTIVETIMER:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        public static bool IsSystemStructure(VariableType vt)
        {
            // This covers the same six cases as IsTimerCounter, kept as a separate list. Any class
            // added to either method has to be added here as well if the two are to agree.
            bool result = false;
            switch (vt)
            {
                case VariableType.COUNTER:
                case VariableType.RETENTIVETIMER:
                case VariableType.TIMER:
                case VariableType.LONGTIMER:
                case VariableType.LONGCOUNTER:
                case VariableType.LONGRETENTIVETIMER:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        //IsANY判定
        public static bool IsANY(ref VariableType vt)
        {
            // Returns true for the generic tags listed here. The parameter is passed by ref but
            // never written, so callers must pass an assignable variable and it comes back
            // unchanged. This set is not the AcceptList key set. ANY_EMIF is true here but has no
            // list. Keys such as ANY16_S, ANY_BOOL, ANY_STRUCT, ANY_WORDADDR or the array generics
            // give false here.
            bool bRet = false;
            switch (vt)
            {
                case VariableType.ANY:
                case VariableType.ANY16:
                case VariableType.ANY32:
                case VariableType.ANY64:
                case VariableType.ANY_INT:
                case VariableType.ANY_SIGNED:
                case VariableType.ANY_UNSIGNED:
                case VariableType.ANY_REAL:
                case VariableType.ANYREAL_32:
                case VariableType.ANYREAL_64:
                case VariableType.ANY_NUM:
                case VariableType.ANY_MAGNITUDE:
                case VariableType.ANY_BIT:
                case VariableType.ANYBIT_ARRAY:
                case VariableType.ANY_BITADDR:
                case VariableType.ANYSTRING_SINGLE:
                case VariableType.ANYSTRING_DOUBLE:
                case VariableType.ANY_STRING:
                case VariableType.ANY_ELEMENTARY:
                case VariableType.ANY_DERIVED:
                // ANY_EMIF has no AcceptList entry. As a define in Accepts it therefore accepts
                // only ANY_EMIF, and Intersect returns null for it.
                case VariableType.ANY_EMIF:
                    bRet = true;
                    break;
                default:
                    bRet = false;
                    break;
            }
            return bRet;
        }

        /// <summary>符号反転した符号型を返す</summary>
        /// <param name="vtIn">符号型の変数型</param>
        /// <returns>符号反転した符号型</returns>
        public static VariableType getDiffSignedType(VariableType vtIn)
        {
            // Swaps signed and unsigned within the same width, for scalars and their arrays.
            // Applying it twice returns the input: DINT goes to UDINT_DWORD and back to DINT.
            // Every other type gives NONE, including REAL, LREAL, TIME, BOOL and all generics.
            // Callers must check for NONE before using the result.
            VariableType vt = VariableType.NONE;

            switch (vtIn)
            {
                case VariableType.INT:
                    vt = VariableType.UINT_WORD;
                    break;
                case VariableType.UINT_WORD:
                    vt = VariableType.INT;
                    break;
                case VariableType.DINT:
                    vt = VariableType.UDINT_DWORD;
                    break;
                case VariableType.UDINT_DWORD:
                    vt = VariableType.DINT;
                    break;
                case VariableType.LINT:
                    vt = VariableType.ULINT_LWORD;
                    break;
                case VariableType.ULINT_LWORD:
                    vt = VariableType.LINT;
                    break;
                case VariableType.INT_ARRAY:
                    vt = VariableType.UINT_WORD_ARRAY;
                    break;
                case VariableType.UINT_WORD_ARRAY:
                    vt = VariableType.INT_ARRAY;
                    break;
                case VariableType.DINT_ARRAY:
                    vt = VariableType.UDINT_DWORD_ARRAY;
                    break;
                case VariableType.UDINT_DWORD_ARRAY:
                    vt = VariableType.DINT_ARRAY;
                    break;
                case VariableType.LINT_ARRAY:
                    vt = VariableType.ULINT_LWORD_ARRAY;
                    break;
                case VariableType.ULINT_LWORD_ARRAY:
                    vt = VariableType.LINT_ARRAY;
                    break;
                default:
                    vt = VariableType.NONE;
                    break;
            }
            return vt;
        }

        /// <summary>
        /// 変数型の配列型を返す
        /// </summary>
        /// <param name="vtIn">変数型</param>
        /// <returns>変数型の配列型</returns>
        public static VariableType getArrayType(VariableType vtIn)
        {
            // Maps a scalar to its one-dimensional array type. Any type without a mapping comes
            // back unchanged, not as NONE. getArrayType(INT_ARRAY) is INT_ARRAY, and
            // getArrayType(KBIT16) is KBIT16. Comparing result with input therefore does not tell
            // an array that was already one apart from a type that has no array form; IsArray is
            // needed for that.
            VariableType vt = VariableType.NONE;

            switch (vtIn)
            {
                case VariableType.BOOL:
                    vt = VariableType.BIT_ARRAY;
                    break;
                case VariableType.FB:
                    vt = VariableType.FB_ARRAY;
                    break;
                case VariableType.STRUCT:
                    vt = VariableType.STRUCT_ARRAY;
                    break;
                case VariableType.STRING:
                    vt = VariableType.STRING_ARRAY;
                    break;
                case VariableType.WSTRING:
                    vt = VariableType.WSTRING_ARRAY;
                    break;
                case VariableType.LINT:
                    vt = VariableType.LINT_ARRAY;
                    break;
                case VariableType.ULINT_LWORD:
                    vt = VariableType.ULINT_LWORD_ARRAY;
                    break;
                case VariableType.DINT:
                    vt = VariableType.DINT_ARRAY;
                    break;
                case VariableType.UDINT_DWORD:
                    vt = VariableType.UDINT_DWORD_ARRAY;
                    break;
                case VariableType.INT:
                    vt = VariableType.INT_ARRAY;
                    break;
                case VariableType.UINT_WORD:
                    vt = VariableType.UINT_WORD_ARRAY;
                    break;
                case VariableType.REAL:
                    vt = VariableType.REAL_ARRAY;
                    break;
                case VariableType.LREAL:
                    vt = VariableType.LREAL_ARRAY;
                    break;
                case VariableType.TIME:
                    vt = VariableType.TIME_ARRAY;
                    break;
                // Returning the input here is what makes repeated calls idempotent. The NONE set
                // at the start is always overwritten and never returned.
                default:
                    vt = vtIn;
                    break;
            }
            return vt;
        }

        /// <summary>
        /// 変数型の一次元型を返す
        /// </summary>
        /// <param name="vtIn">変数型</param>
        /// <returns>変数型の一次元型</returns>
        public static VariableType getBasicType(VariableType vtIn)
        {
            // This is the inverse of getArrayType for the same fourteen pairs, so
            // getBasicType(getArrayType(x)) == x for each scalar mapped there. For example,
            // BIT_ARRAY maps to BOOL.
            VariableType vt = VariableType.NONE;

            switch (vtIn)
            {
                case VariableType.BIT_ARRAY:
                    vt = VariableType.BOOL;
                    break;
                case VariableType.FB_ARRAY:
                    vt = VariableType.FB;
                    break;
                case VariableType.STRUCT_ARRAY:
                    vt = VariableType.STRUCT;
                    break;
                case VariableType.STRING_ARRAY:
                    vt = VariableType.STRING;
                    break;
                case VariableType.WSTRING_ARRAY:
                    vt = VariableType.WSTRING;
                    break;
                case VariableType.LINT_ARRAY:
                    vt = VariableType.LINT;
                    break;
                case VariableType.ULINT_LWORD_ARRAY:
                    vt = VariableType.ULINT_LWORD;
                    break;
                case VariableType.DINT_ARRAY:
                    vt = VariableType.DINT;
                    break;
                case VariableType.UDINT_DWORD_ARRAY:
                    vt = VariableType.UDINT_DWORD;
                    break;
                case VariableType.INT_ARRAY:
                    vt = VariableType.INT;
                    break;
                case VariableType.UINT_WORD_ARRAY:
                    vt = VariableType.UINT_WORD;
                    break;
                case VariableType.REAL_ARRAY:
                    vt = VariableType.REAL;
                    break;
                case VariableType.LREAL_ARRAY:
                    vt = VariableType.LREAL;
                    break;
                case VariableType.TIME_ARRAY:
                    vt = VariableType.TIME;
                    break;
                // Generic array tags such as ANY16_ARRAY come back unchanged here, even though
                // IsArray reports them as arrays. A result equal to the input therefore does not
                // mean the type is not an array.
                default:
                    vt = vtIn;
                    break;
            }
            return vt;
        }

        /// <summary>
        /// 配列かどうか
        /// </summary>
        /// <param name="vtIn">判定する変数型</param>
        /// <returns>true：配列である</returns>
        public static bool IsArray(VariableType vtIn)
        {
            // True for the concrete array types and for the generic array tags. ANYBIT_ARRAY is
            // not in this set and yields false. BIT_ARRAY, which getArrayType produces for BOOL,
            // yields true.
            bool isArray = false;

            switch (vtIn)
            {
                case VariableType.BIT_ARRAY:
                case VariableType.INT_ARRAY:
                case VariableType.DINT_ARRAY:
                case VariableType.REAL_ARRAY:
                case VariableType.FB_ARRAY:
                case VariableType.STRING_ARRAY:
                case VariableType.STRUCT_ARRAY:
                case VariableType.UINT_WORD_ARRAY:
                case VariableType.UDINT_DWORD_ARRAY:
                case VariableType.TIME_ARRAY:
                case VariableType.LINT_ARRAY:
                case VariableType.ULINT_LWORD_ARRAY:
                case VariableType.LREAL_ARRAY:
                case VariableType.WSTRING_ARRAY:
                // From here down are generic array tags, not concrete arrays. They have no mapping
                // in getArrayType or getBasicType.
                case VariableType.ANY16_S_ARRAY:
                case VariableType.ANY16_U_ARRAY:
                case VariableType.ANY16_ARRAY:
                case VariableType.ANY32_S_ARRAY:
                case VariableType.ANY32_U_ARRAY:
                case VariableType.ANY32_ARRAY:
                case VariableType.ANY64_S_ARRAY:
                case VariableType.ANY64_U_ARRAY:
                case VariableType.ANY64_ARRAY:
                case VariableType.ANY_REAL_32_ARRAY:
                case VariableType.ANY_REAL_64_ARRAY:
                case VariableType.ANY_REAL_ARRAY:
                case VariableType.ANYSTRING_SINGLE_ARRAY:
                case VariableType.ANYSTRING_DOUBLE_ARRAY:
                case VariableType.ANY_STRING_ARRAY:
                case VariableType.ANYWORD_ARRAY:
                    isArray = true;
                    break;
                default:
                    isArray = false;
                    break;
            }
            return isArray;
        }

        /// <summary>
        /// エラーメッセージ用の文字列を出す
        /// </summary>
        /// <param name="vt"></param>
        /// <returns></returns>
        public static string ToMessageString(VariableType vt)
        {
            // Gives the name shown in error messages. The merged unsigned/bit-string members are
            // shown by their bit-string names, so UINT_WORD prints as "WORD" and UDINT_DWORD as
            // "DWORD".
            switch (vt)
            {
                case VariableType.UINT_WORD: return VariableType.WORD.ToString();
                case VariableType.UDINT_DWORD: return VariableType.DWORD.ToString();
                case VariableType.ULINT_LWORD: return VariableType.LWORD.ToString();
                // The array forms have no matching enum member to call ToString on here, so their
                // names are written as literals. They must be kept in step with the scalar names
                // above by hand.
                case VariableType.UINT_WORD_ARRAY: return "WORD_ARRAY";
                case VariableType.UDINT_DWORD_ARRAY: return "DWORD_ARRAY";
                case VariableType.ULINT_LWORD_ARRAY: return "LWORD_ARRAY";
                // Every other type uses its enum member name. Enum.ToString on a value with no
                // named member returns its number as text.
                default: return vt.ToString();
            }
        }
    }
}
