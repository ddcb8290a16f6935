using System;

// The offline monitor's public interfaces, as 094's wrappers implement them. The first commit
// holds no caller of their members, so each carries only what the wrappers implement: Dispose.
namespace Mileria.GXW3.OffMon2.Standard
{
    /// <summary>Makes log readers; holds the native reader module while it lives.</summary>
    public interface ILogReaderFactory : IDisposable { }

    /// <summary>Reader of one offline monitor log file.</summary>
    public interface ILogReader : IDisposable { }

    /// <summary>One record of a log file.</summary>
    public interface ILogRecord : IDisposable { }

    /// <summary>A device a log records (held by readers and records, not owned).</summary>
    public interface IDevice { }

    /// <summary>Version of the native log reader.</summary>
    public interface IVersion : IDisposable { }
}

namespace Mileria.GXW3.OffMon2
{
    /// <summary>Comment of a logged device.</summary>
    public interface IDeviceComment : IDisposable { }

    /// <summary>Progress of a long log read.</summary>
    public interface IProgressInfo : IDisposable { }
}
