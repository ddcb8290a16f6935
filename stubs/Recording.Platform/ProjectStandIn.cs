// Stand-in for the suite's open project as the recording parts see it through the entity
// callback (Recording.CallbackIF.IEntityCallback): project data, file list and unit parameters
// kept in memory.
using System.Collections.Generic;
using Recording.CallbackIF;
using Recording.InterfaceData;

namespace Recording.Platform
{
    public class ProjectStandIn : IEntityCallback
    {
        public EntityData EntityData { get; set; } = new EntityData { Culture = "en-US", Caption = "Project" };
        public FileList FileList { get; set; } = new FileList();
        public bool ProjectOpen { get; set; } = true;
        public CollectTargetInfoList CollectTargetInfoList { get; set; } = new CollectTargetInfoList();
        public UnitMonitorItemInfoList UnitMonitorItemInfoList { get; set; } = new UnitMonitorItemInfoList();
        public Dictionary<ushort, EntityDataForCamera> CameraData { get; } = new Dictionary<ushort, EntityDataForCamera>();
        /// <summary>Unit parameter values by "IONumber/partLabel/label[x,y]".</summary>
        public Dictionary<string, string> UnitParameters { get; } = new Dictionary<string, string>();

        public static string ParameterKey(ushort ioNumber, string partLabel, string label, int x, int y) => $"{ioNumber}/{partLabel}/{label}[{x},{y}]";

        public void GetEntityData(out EntityData entityData) => entityData = EntityData;
        public void GetCollectTargetInfo(List<ushort> programNumbers, List<ushort> slotNumbers, out CollectTargetInfoList collectTargetInfoList) => collectTargetInfoList = CollectTargetInfoList;
        public void GetUnitMonitorItemInfo(List<ushort> ioNumbers, out UnitMonitorItemInfoList unitMonitorItemInfoList) => unitMonitorItemInfoList = UnitMonitorItemInfoList;
        public void GetFileList(out FileList fileList) => fileList = FileList;
        public bool IsProjectOpen() => ProjectOpen;

        public bool GetUnitParameterData(ushort IONumber, string partLabel, string label, int dataArrayIndexX, int dataArrayIndexY, out string data)
            => UnitParameters.TryGetValue(ParameterKey(IONumber, partLabel, label, dataArrayIndexX, dataArrayIndexY), out data);

        public EntityDataForCamera GetEntityDataForCamera(ushort IONumber) => CameraData.TryGetValue(IONumber, out var d) ? d : null;
    }
}
