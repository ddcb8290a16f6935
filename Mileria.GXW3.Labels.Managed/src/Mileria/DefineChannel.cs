namespace Mileria.GXW3.Labels.Managed
{
    /// <summary>
    /// A channel to the label definitions of one trace (tid) under one root (rid), opened by
    /// Repository.CreateDefineChannel in the given mode.
    /// </summary>
    public class DefineChannel
    {
        public DefineChannel(uint rid, ulong tid, ushort mode, bool exclusive)
        {
            RootId = rid;
            TraceId = tid;
            Mode = mode;
            Exclusive = exclusive;
        }

        public uint RootId { get; }

        public ulong TraceId { get; }

        public ushort Mode { get; }

        public bool Exclusive { get; }
    }

    public partial class Repository
    {
        public static DefineChannel CreateDefineChannel(uint rid, ulong tid, ushort mode, bool exclusive)
        {
            return new DefineChannel(rid, tid, mode, exclusive);
        }
    }
}
