/*
 * Factory whose Create returns a new add-on parameter list control, closed over ListPresentation
 * and AddonParameterAbstraction, on each call.
 */
using System;


namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    internal class AddonParameterControlCreator : MotionParameterDataControlCreator
    {
        public override IBaseControl Create()
        {
            return new AddonParameterControl<ListPresentation, AddonParameterAbstraction>();
        }
    }
}
