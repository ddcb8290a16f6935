/*
 * List control for axis data comparison results. Its base is closed over ListPresentation and
 * AxisDataAbstraction regardless of its own type arguments, and it shows that abstraction's icon.
 */
using System;

using System.Drawing;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    public class AxisDataControl<TPresentation, TAbstraction> : MotionParameterDataControl<ListPresentation, AxisDataAbstraction>
        where TPresentation : ListPresentation, new()
        where TAbstraction : AxisDataAbstraction, new()
    {
        public override Image Icon { get { return _abstraction.Icon; } }

        public AxisDataControl() { }

        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
        }
    }
}
