/*
 * A cell keyed "Pou" that wraps a POU. DataName, InputVars and OutputVars read from the POU's
 * definition and fall back to an empty string or a new empty list when PouDef is null; subclasses
 * cast Pou to their own type.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class PouCell: LadderCellBase
    {
        internal static string Name = "Pou";
        public String DataName
        {
            get
            {
                if (Pou.PouDef != null)
                {
                    return Pou.PouDef.DataName;
                }
                return string.Empty;
            }
        }

        public List<Variable> InputVars
        {
            get
            {
                if (Pou.PouDef != null)
                {
                    // Returns the definition's own list, so adding to it changes the definition;
                    // the fallback list is new on each call, so anything added to it is lost.
                    return Pou.PouDef.Ins;
                }
                else
                {
                    return new List<Variable>();
                }
            }
        }

        public List<Variable> OutputVars
        {
            get
            {
                if (Pou.PouDef != null)
                {
                    return Pou.PouDef.Outs;
                }
                else
                {
                    return new List<Variable>();
                }
            }
        }


        /// <summary>
        /// Must be non-null before the properties above are read, since they test PouDef but not
        /// Pou.
        /// </summary>
        public Pou Pou
        {
            get;
            set;
        }

        public PouCell(Pou fb)
        {
            Pou = fb;
            Key=Name;
        }
    }
}
