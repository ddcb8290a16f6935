/*
 * List control for axis group data comparison results. Its base is fixed to ListPresentation and
 * AxisGroupDataAbstraction whatever the type arguments are, and its icon comes from that
 * abstraction.
 */
using System;

using System.Drawing;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    public class AxisGroupDataControl<TPresentation, TAbstraction> : MotionParameterDataControl<ListPresentation, AxisGroupDataAbstraction>
        where TPresentation : ListPresentation, new()
        where TAbstraction : AxisGroupDataAbstraction, new()
    {
        public override Image Icon { get { return _abstraction.Icon; } }

        public AxisGroupDataControl() { }

        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
        }
    }
}
