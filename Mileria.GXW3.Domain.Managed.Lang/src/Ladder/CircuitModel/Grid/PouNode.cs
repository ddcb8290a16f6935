/*
 * Ladder tree leaf that holds a Pou. It always reports itself as a coil, contains no elements and
 * does nothing when normalised. Each read of Properties returns a new empty dictionary, so entries
 * added to it are not kept.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class PouNode : LadderTreeLeafNode
    { 
        public Pou Pou { get; set; }

        public PouDef PouDef
        {
            get { return Pou.PouDef;  }
        }

        public PouNode(Pou pou)
        {
            Pou = pou;
        }

        public override bool IsCoil()
        {
            return true;
        }

        public override void Normalize()
        {
        }

        public override bool HasElement(string op)
        {
            return false;
        }

        public override List<LadderTreeElementNode> GetElements(String p)
        {
            return new List<LadderTreeElementNode>();
        }

        public override Dictionary<string,string> Properties
        {
            get { return new Dictionary<string,string>(); }
        }
   }
}
