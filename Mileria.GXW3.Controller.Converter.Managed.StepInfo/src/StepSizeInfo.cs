/*
 * Data holder recording an int step size for one mil of a block, along with its double position
 * and an FBMacroId, all as settable properties.
 */
using System;
using System.Xml.Serialization;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.ServiceBus.Managed;


namespace Mileria.GXW3.Controller.Converter.Managed.StepInfo
{
    public class StepSizeInfo
    {
        public double Pos { get; set; }
        public GuidId BlockId { get; set; }
        public ulong FBMacroId { get; set; }
        public int MilId { get; set; }
        public int StepSize { get; set; }
    }
}
