/*
 * Factory whose Create builds a fresh axis data list control over ListPresentation and
 * AxisDataAbstraction on every call.
 */
using System;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    internal class AxisDataControlCreator : MotionParameterDataControlCreator
    {
        public override IBaseControl Create()
        {
            return new AxisDataControl<ListPresentation, AxisDataAbstraction>();
        }
    }
}
