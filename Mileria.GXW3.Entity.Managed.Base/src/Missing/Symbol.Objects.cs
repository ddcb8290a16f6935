/*
 * Builds one native symbol object per call. Each Create method fills a SymbolRecord with its
 * SymbolKind and the fields that kind carries, then returns the pointer SymbolObjects.Create gives
 * for it. DeleteSymbol releases such a pointer through SymbolObjects.Delete. A field that a method
 * does not set stays as SymbolRecord's own initialization leaves it.
 */
using System;
using Mileria.GXW3.Entity.Native;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols
{
    /// <summary>
    /// The symbol functions the program indexers call: each makes one native symbol object and
    /// returns its pointer, which the indexer puts in a SymbolRequest's add list or hands back to
    /// DeleteSymbol.
    /// </summary>
    public partial class Symbol
    {
        /// <summary>
        /// Device records take face name, used type, range and access type but no bit index; only
        /// the two label methods set BitIndex.
        /// </summary>
        public static IntPtr CreateDevice(string symbolName, ulong elemId, string position, string faceName, int usedType, int range, int accessType)
        {
            return SymbolObjects.Create(new SymbolRecord { Kind = SymbolKind.Device, Name = symbolName, ElementId = elemId, Position = position, FaceName = faceName, UsedType = usedType, Range = range, AccessType = accessType });
        }

        /// <summary>
        /// Global and local labels take the same fields and differ only in the Kind written to the
        /// record.
        /// </summary>
        public static IntPtr CreateGlobalLabel(string symbolName, ulong elemId, string position, string faceName, int usedType, int range, int bitIndex, int accessType)
        {
            return SymbolObjects.Create(new SymbolRecord { Kind = SymbolKind.GlobalLabel, Name = symbolName, ElementId = elemId, Position = position, FaceName = faceName, UsedType = usedType, Range = range, BitIndex = bitIndex, AccessType = accessType });
        }

        public static IntPtr CreateLocalLabel(string symbolName, ulong elemId, string position, string faceName, int usedType, int range, int bitIndex, int accessType)
        {
            return SymbolObjects.Create(new SymbolRecord { Kind = SymbolKind.LocalLabel, Name = symbolName, ElementId = elemId, Position = position, FaceName = faceName, UsedType = usedType, Range = range, BitIndex = bitIndex, AccessType = accessType });
        }

        /// <summary>
        /// Constants, instructions and functions carry only the name, element ID and position.
        /// </summary>
        public static IntPtr CreateStringConstant(string symbolName, ulong elemId, string position)
        {
            return SymbolObjects.Create(new SymbolRecord { Kind = SymbolKind.StringConstant, Name = symbolName, ElementId = elemId, Position = position });
        }

        public static IntPtr CreateNumericConstant(string symbolName, ulong elemId, string position)
        {
            return SymbolObjects.Create(new SymbolRecord { Kind = SymbolKind.NumericConstant, Name = symbolName, ElementId = elemId, Position = position });
        }

        public static IntPtr CreateInstruction(string symbolName, ulong elemId, string position)
        {
            return SymbolObjects.Create(new SymbolRecord { Kind = SymbolKind.Instruction, Name = symbolName, ElementId = elemId, Position = position });
        }

        public static IntPtr CreateFunction(string symbolName, ulong elemId, string position)
        {
            return SymbolObjects.Create(new SymbolRecord { Kind = SymbolKind.Function, Name = symbolName, ElementId = elemId, Position = position });
        }

        /// <summary>
        /// Releases a pointer that one of the Create methods returned, through
        /// SymbolObjects.Delete.
        /// </summary>
        public static void DeleteSymbol(IntPtr ptr)
        {
            SymbolObjects.Delete(ptr);
        }
    }
}
