/*
 * A POU cell for a function block. Instance and Title read and write straight through to the
 * wrapped FunctionBlock, and PublicVars returns the definition's own Publics list, so changes made
 * through this cell alter the shared model.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class FunctionBlockCell : PouCell
    {
        public Variable Instance
        {
            get
            {
                return FunctionBlock.Instance;
            }
            set
            {
                FunctionBlock.Instance = value;
            }
        }

        public String Title
        {
            get
            {
                return FunctionBlock.Title;
            }
            set
            {
                FunctionBlock.Title = value;
            }
        }

        public List<Variable> PublicVars
        {
            get
            {
                // There is no empty-list fallback here, unlike InputVars; FunctionBlockDef must be
                // non-null.
                return
                    FunctionBlock.FunctionBlockDef.Publics;
            }
        }

        public FunctionBlock FunctionBlock
        {
            get
            {
                // Yields null if Pou holds something other than a FunctionBlock, and then every
                // property above throws.
                return Pou as FunctionBlock;
            }
        }

        public FunctionBlockCell(FunctionBlock fb) :base(fb)
        {
        }
    }
}
