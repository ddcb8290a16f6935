/*
 * Holds a single static lookup table that turns a ladder view cell key into the text name of its
 * circuit symbol. The names come from calling ToString on the view's CircuitSymbol enum values, so
 * each string matches an enum member name. The table is filled by a collection initialiser when
 * the class is first used.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common
{
    /// <summary>
    /// Maps view cell keys to circuit symbol names. Keys not in this table have no name here, so
    /// lookups need TryGetValue or ContainsKey. Coil cells map to OUT.
    /// </summary>
    internal static class ModelerCommon
    {
        /// <summary>
        /// Twelve keys are listed, and every key except the coil key maps to the symbol with the
        /// same name, for example LDPCellKey gives "LDP". The readonly modifier fixes only the
        /// field reference, while the Dictionary itself remains an ordinary mutable collection.
        /// </summary>
        internal static readonly Dictionary<LadderViewCellCommon.ViewCellKey,string> ViewCelltoKeyName = new Dictionary<LadderViewCellCommon.ViewCellKey, string>()
        {
            {LadderViewCellCommon.ViewCellKey.LDCellKey,ViewCommon.CircuitSymbol.LD.ToString()},
            {LadderViewCellCommon.ViewCellKey.LDPCellKey,ViewCommon.CircuitSymbol.LDP.ToString()},
            {LadderViewCellCommon.ViewCellKey.LDFCellKey,ViewCommon.CircuitSymbol.LDF.ToString()},
            {LadderViewCellCommon.ViewCellKey.LDICellKey,ViewCommon.CircuitSymbol.LDI.ToString()},
            {LadderViewCellCommon.ViewCellKey.LDPICellKey,ViewCommon.CircuitSymbol.LDPI.ToString()},
            {LadderViewCellCommon.ViewCellKey.LDFICellKey,ViewCommon.CircuitSymbol.LDFI.ToString()},

            {LadderViewCellCommon.ViewCellKey.EGPCellKey,ViewCommon.CircuitSymbol.EGP.ToString()},
            {LadderViewCellCommon.ViewCellKey.EGFCellKey,ViewCommon.CircuitSymbol.EGF.ToString()},

            {LadderViewCellCommon.ViewCellKey.CoilCellKey,ViewCommon.CircuitSymbol.OUT.ToString()},

            {LadderViewCellCommon.ViewCellKey.MEPCellKey,ViewCommon.CircuitSymbol.MEP.ToString()},
            {LadderViewCellCommon.ViewCellKey.MEFCellKey,ViewCommon.CircuitSymbol.MEF.ToString()},

            {LadderViewCellCommon.ViewCellKey.INVCellKey,ViewCommon.CircuitSymbol.INV.ToString()}
        };
    }
}
