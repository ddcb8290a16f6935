// Written from its callers (the add-on management dialog): the header fields of an add-on
// package file that the dialog checks (archive option bits, target platform bits).
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public class ApkFileHeaderInfo
    {
        public ulong Option { get; set; }
        public ulong TargetPlatform { get; set; }
        public uint CompanyId { get; set; }
        public ushort HeaderVersion { get; set; }
    }
}
