/*
 * List control for add-on parameter comparison results. Its base type is fixed to ListPresentation
 * and AddonParameterAbstraction whatever its own type arguments are. It takes its icon from that
 * abstraction and groups rows by the FuncKind field of each record.
 */
using System;

using System.Drawing;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    public class AddonParameterControl<TPresentation, TAbstraction> : MotionParameterDataControl<ListPresentation, AddonParameterAbstraction>
        where TPresentation : ListPresentation, new()
        where TAbstraction : AddonParameterAbstraction, new()
    {
        public override Image Icon { get { return _abstraction.Icon; } }

        public AddonParameterControl() { }

        protected override String GetGroupName(System.Collections.Generic.Dictionary<String, String> record)
        {
            // A record without a FuncKind entry makes the dictionary indexer throw
            // KeyNotFoundException.
            return record["FuncKind"];
        }

        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
        }
    }
}
