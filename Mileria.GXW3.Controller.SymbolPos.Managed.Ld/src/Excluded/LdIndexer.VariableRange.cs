// Left out of the build (see the csproj): LdIndexer's variable range table, written against
// another version's VariableType (about 45 members, e.g. PIECE_TIMER, ZERO_CLEAR_COUNTER, that
// no enum holds); nothing in the first commit calls it. Moved here whole from LdIndexer.cs.
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    public partial class LdIndexer
    {
        /// <summary>
        /// レンジの取得
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private int GetVariableRange(VariableType type)
        {
            // 使用しないアドレスへの対応
            int range = RangeDefault;
            // The range depends on the type alone; no instance state is read. Each group sets one
            // value and breaks. The compiler does not require every VariableType member to be
            // listed, so a type placed in the wrong group, or left out, silently gets a different
            // range.
            switch (type)
            {
                case VariableType.BIT:
                case VariableType.BOOL:
                case VariableType.COIL:
                case VariableType.COUNTER:
                case VariableType.DEVICE:
                case VariableType.DIRECT_INPUT:
                case VariableType.DIRECT_OUTPUT:
                case VariableType.FILE_REGISTER:
                case VariableType.PIECE_DEVICE:
                case VariableType.PIECE_EDGE_CONSTANT:
                case VariableType.PIECE_EDGE_COUNTER:
                case VariableType.PIECE_LOCAL_LABEL:
                case VariableType.PIECE_SIGNED_COUNTER:
                case VariableType.PIECE_SIGNED_TIMER:
                case VariableType.PIECE_TIMER:
                case VariableType.POINTER:
                case VariableType.RETENTIVE_COUNTER:
                case VariableType.RETENTIVE_TIMER:
                case VariableType.SIGNED_COUNTER:
                case VariableType.SIGNED_TIMER:
                case VariableType.TIMER:
                case VariableType.WORD:
                case VariableType.ZERO_CLEAR_COUNTER:
                case VariableType.ZERO_CLEAR_TIMER:
                    // Bit, word, counter, timer, pointer and direct input and output types share
                    // range 2, including their piece, signed, retentive and zero-clear forms.
                    range = 2;
                    break;

                case VariableType.INTEGER:
                case VariableType.SINGLE_LONG:
                case VariableType.UNCHARTED_POINTER:
                    // Only these three types take range 3.
                    range = 3;
                    break;

                case VariableType.BIT_STRING:
                case VariableType.BOOLEAN:
                case VariableType.BYTE:
                case VariableType.BYTE_STRING:
                case VariableType.CHAR:
                case VariableType.CHAR_STRING:
                case VariableType.DOUBLE_PRECISION:
                case VariableType.LABEL:
                case VariableType.LONG:
                case VariableType.LONG_TIME:
                case VariableType.NORMAL_POINTER:
                case VariableType.REAL:
                case VariableType.REAL_CONSTANT:
                case VariableType.RESULT:
                case VariableType.ROUTINE:
                case VariableType.SHORT_INTEGER:
                case VariableType.SHORT_REAL:
                case VariableType.STRING:
                case VariableType.STRUCT:
                case VariableType.TIME_OF_DAY:
                case VariableType.VOID:
                case VariableType.WCHAR:
                case VariableType.WCHAR_STRING:
                    // Data types such as strings, reals, structures, times and characters take
                    // range 4.
                    range = 4;
                    break;

                // Any type not named above keeps the RangeDefault set before the switch.
                default:
                    break;
            }

            return range;
        }
    }
}
