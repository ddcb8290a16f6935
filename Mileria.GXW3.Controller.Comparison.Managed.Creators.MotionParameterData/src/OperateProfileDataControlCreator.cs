/*
 * Builds a new OperateProfileDataControl over a list presentation on each call to Create.
 */
using System;


namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    internal class OperateProfileDataControlCreator : MotionParameterDataControlCreator
    {
        /// <summary>
        /// The caller owns each returned view and must dispose it.
        /// </summary>
        public override IBaseControl Create()
        {
            return new OperateProfileDataControl<ListPresentation, OperateProfileDataAbstraction>();
        }
    }
}
