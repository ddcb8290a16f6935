/*
 * List control for motion system parameter results. Its base is closed over ListPresentation and
 * MotionSystemParameterAbstraction regardless of its type arguments. It shows that abstraction's
 * icon and groups rows by FuncKind.
 */
using System;

using System.Drawing;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    public class MotionSystemParameterControl<TPresentation, TAbstraction> : MotionParameterDataControl<ListPresentation, MotionSystemParameterAbstraction>
        where TPresentation : ListPresentation, new()
        where TAbstraction : MotionSystemParameterAbstraction, new()
    {
        public override Image Icon { get { return _abstraction.Icon; } }

        public MotionSystemParameterControl() { }

        protected override String GetGroupName(System.Collections.Generic.Dictionary<String, String> record)
        {
            // Throws KeyNotFoundException if the record lacks FuncKind.
            return record["FuncKind"];
        }

        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
        }
    }
}
