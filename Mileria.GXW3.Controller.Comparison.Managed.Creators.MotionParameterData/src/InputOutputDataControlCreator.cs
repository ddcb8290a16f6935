/*
 * Factory whose Create returns a new I/O data list control over ListPresentation and
 * InputOutputDataAbstraction on each call.
 */
using System;


namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    internal class InputOutputDataControlCreator : MotionParameterDataControlCreator
    {
        public override IBaseControl Create()
        {
            return new InputOutputDataControl<ListPresentation, InputOutputDataAbstraction>();
        }
    }
}
