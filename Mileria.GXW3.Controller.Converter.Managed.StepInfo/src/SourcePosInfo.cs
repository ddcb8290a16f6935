/*
 * Data holder tying a block id and a mil id to a source position string; lists of these feed
 * AddSourcePosList.
 */
using System;
using System.Xml.Serialization;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.ServiceBus.Managed;


namespace Mileria.GXW3.Controller.Converter.Managed.StepInfo
{
    public class SourcePosInfo
    {
        public GuidId BlockId { get; set; }
        public int MilId { get; set; }
        public string SoucePos { get; set; }
    }
}
