/*
 * Plain data holder with settable properties that pairs a block, identified by GuidId together
 * with a body id, with a double position and an int step size.
 */
using System;
using System.Xml.Serialization;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.ServiceBus.Managed;


namespace Mileria.GXW3.Controller.Converter.Managed.StepInfo
{
    public class BlockStepSizeInfo
    {
        public double Pos { get; set; }
        public ulong BodyId { get; set; }
        public GuidId BlockId { get; set; }
        public int StepSize { get; set; }
    }
}
