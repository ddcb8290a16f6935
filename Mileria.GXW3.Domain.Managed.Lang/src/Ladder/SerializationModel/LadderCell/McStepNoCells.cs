// Written from its callers (the ladder editor's grid position converters): the serialization-model
// cells of a block's step-number column and of an MC/MCR block's nest and name columns. Like the other
// marker cells here they carry only what the converter hands them.
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell
{
    /// <summary>The step-number cell at the head of a block's first row.</summary>
    public class StepNoCell : LadderCellBase
    {
        public StepNoCell(Id blockId) { BlockId = blockId; }

        /// <summary>The block whose step number the cell shows.</summary>
        public Id BlockId { get; }
    }

    /// <summary>The nest-number cell of an MC/MCR range row.</summary>
    public class McNestNoCell : LadderCellBase
    {
        public McNestNoCell(CircuitElementArg nest) { Arg = nest; }

        /// <summary>The MC instruction's nest argument.</summary>
        public CircuitElementArg Arg { get; }

        /// <summary>The nest as the user reads it (e.g. "N0").</summary>
        public string name;
    }

    /// <summary>The name cell of an MC/MCR range row (the contact the range is switched by).</summary>
    public class McNameCell : LadderCellBase
    {
        public McNameCell(CircuitElementArg name) { Arg = name; }

        /// <summary>The MC instruction's contact argument.</summary>
        public CircuitElementArg Arg { get; }

        /// <summary>The name as the user reads it.</summary>
        public string name;
    }
}
