/*
 * Checks a variable expression by choosing a checker from the runtime type of a Variable.
 * VariableChecker is the entry point. The checkers for modified variables, block variables, array
 * members and instance members pass each of their parts back to a new VariableChecker. Checking
 * therefore recurses through nested expressions until it reaches labels or element ids, which go
 * to LabelIdChecker or PouIdChecker. Every checker writes into the one IEditableResultSet passed
 * in, and the same label database is handed down to every level.
 */
using System;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Checker.Lang
{
    public class VariableChecker : AbstractActiveChecker
    {
        protected Variable v;
        /// <summary>
        /// Held only to pass on to the checkers that look labels or element ids up, or that recurse
        /// into sub-variables.
        /// </summary>
        protected AbstractLabelDatabase labelDatabase;

        public VariableChecker(Variable v, AbstractLabelDatabase labelDatabase)
        {
            this.v = v;
            this.labelDatabase = labelDatabase;
        }

        /// <summary>
        /// The type tests run top to bottom, and only the first one that matches runs. Moving a
        /// branch changes which checker handles any type that would pass more than one test. A
        /// Variable of any type not listed throws NotImplementedException instead of being skipped.
        /// </summary>
        public override void Check(IEditableResultSet results)
        {
            if (v is AbstractDevice)
                new AbstractDeviceChecker(v as AbstractDevice)
                    .Check(results);
            else if (v is TempLabel)
                new TempLabelChecker(v as TempLabel)
                    .Check(results);
            else if (v is Label || v is PseudoLabel)
                new DefinedLabelChecker(v as DefinedLabel, labelDatabase)
                    .Check(results);
            else if (v is UndefinedLabel)
                new UndefinedLabelChecker(v as UndefinedLabel)
                    .Check(results);
            else if (v is ModifiedVariable)
                new ModifiedVariableChecker(v as ModifiedVariable, labelDatabase)
                    .Check(results);
            else if (v is BlockVariable)
                new BlockVariableChecker(v as BlockVariable, labelDatabase)
                    .Check(results);
            else if (v is ArrayMember)
                new ArrayMemberChecker(v as ArrayMember, labelDatabase)
                    .Check(results);
            else if (v is InstanceMember)
                new InstanceMemberChecker(v as InstanceMember, labelDatabase)
                    .Check(results);
            else if (v is DefinedElementId)
                new DefinedElementIdChecker(v as DefinedElementId, labelDatabase)
                    .Check(results);
            else throw new NotImplementedException();
        }
    }

    public class AbstractDeviceChecker : AbstractActiveChecker
    {
        protected AbstractDevice v;

        public AbstractDeviceChecker(AbstractDevice v)
        {
            this.v = v;
        }

        public override void Check(IEditableResultSet results)
        {

        }
    }

    public class TempLabelChecker : AbstractActiveChecker
    {
        protected TempLabel v;

        public TempLabelChecker(TempLabel v)
        {
            this.v = v;
        }

        public override void Check(IEditableResultSet results)
        {
           
        }
    }

    public class DefinedLabelChecker : AbstractActiveChecker
    {
        protected DefinedLabel v;
        protected AbstractLabelDatabase labelDatabase;

        public DefinedLabelChecker(DefinedLabel v, AbstractLabelDatabase labelDatabase)
        {
            this.v = v;
            this.labelDatabase = labelDatabase;
        }

        public override void Check(IEditableResultSet results)
        {
            // Only the label's id, taken as a LabelId, is checked against the label database.
            new LabelIdChecker(v.Id as LabelId, labelDatabase)
                .Check(results);
        }
    }

    public class UndefinedLabelChecker : AbstractActiveChecker
    {
        protected UndefinedLabel v;

        public UndefinedLabelChecker(UndefinedLabel v)
        {
            this.v = v;
        }

        public override void Check(IEditableResultSet results)
        {
           
        }
    }

    public class ModifiedVariableChecker : AbstractActiveChecker
    {
        protected ModifiedVariable v;
        protected AbstractLabelDatabase labelDatabase;

        public ModifiedVariableChecker(ModifiedVariable v, AbstractLabelDatabase labelDatabase)
        {
            this.v = v;
            this.labelDatabase = labelDatabase;
        }

        /// <summary>
        /// Base is checked before Modifier, so any results for the base are added to the set before
        /// those for the modifier. Either part may itself be a composite variable and recurse
        /// further.
        /// </summary>
        public override void Check(IEditableResultSet results)
        {
            new VariableChecker(v.Base, labelDatabase)
                .Check(results);
            new VariableChecker(v.Modifier, labelDatabase)
                .Check(results);
        }
    }

    public class BlockVariableChecker : AbstractActiveChecker
    {
        protected BlockVariable v;
        protected AbstractLabelDatabase labelDatabase;

        public BlockVariableChecker(BlockVariable v, AbstractLabelDatabase labelDatabase)
        {
            this.v = v;
            this.labelDatabase = labelDatabase;
        }

        /// <summary>
        /// Block is checked first, then Entry, each through the full dispatch.
        /// </summary>
        public override void Check(IEditableResultSet results)
        {
            new VariableChecker(v.Block, labelDatabase)
                .Check(results);
            new VariableChecker(v.Entry, labelDatabase)
                .Check(results);
        }
    }

    public class ArrayMemberChecker : AbstractActiveChecker
    {
        protected ArrayMember v;
        protected AbstractLabelDatabase labelDatabase;

        public ArrayMemberChecker(ArrayMember v, AbstractLabelDatabase labelDatabase)
        {
            this.v = v;
            this.labelDatabase = labelDatabase;
        }

        /// <summary>
        /// The array expression is checked first. Then each index is checked in the order of
        /// Indices, and every index is a Variable in its own right. For example, an array indexed
        /// by another array member recurses into that member's array and indices. An empty Indices
        /// adds only the array's results.
        /// </summary>
        public override void Check(IEditableResultSet results)
        {
            new VariableChecker(v.Array, labelDatabase)
                .Check(results);

            foreach (var x in v.Indices)
                new VariableChecker(x, labelDatabase)
                    .Check(results);
        }
    }

    public class InstanceMemberChecker : AbstractActiveChecker
    {
        protected InstanceMember v;
        protected AbstractLabelDatabase labelDatabase;

        public InstanceMemberChecker(InstanceMember v, AbstractLabelDatabase labelDatabase)
        {
            this.v = v;
            this.labelDatabase = labelDatabase;
        }

        /// <summary>
        /// The block part is checked before the member part, both through the full dispatch.
        /// </summary>
        public override void Check(IEditableResultSet results)
        {
            new VariableChecker(v.Block, labelDatabase)
                .Check(results);
            new VariableChecker(v.Member, labelDatabase)
                .Check(results);
        }
    }

    public class DefinedElementIdChecker : AbstractActiveChecker
    {
        protected DefinedElementId v;
        protected AbstractLabelDatabase labelDatabase;

        public DefinedElementIdChecker(DefinedElementId v, AbstractLabelDatabase labelDatabase)
        {
            this.v = v;
            this.labelDatabase = labelDatabase;
        }

        public override void Check(IEditableResultSet results)
        {
            // Only the element id is checked, taken as a PouId, with the label database passed to
            // PouIdChecker.
            new PouIdChecker(v.ElementId as PouId, labelDatabase)
                .Check(results);
        }
    }
}
