// Stand-in for the SharpSvn library (the Subversion client binding). NuGet serves SharpSvn, but its
// mixed-mode native code aborts Mono on this machine, so this plain stand-in keeps the types and
// members Mileria.Svn.Managed calls. Enums, event arguments and exceptions.
using System;
using System.Collections.ObjectModel;
using System.Net;

namespace SharpSvn
{
    public enum SvnChangeAction { None = 0, Add = 1, Delete = 2, Modify = 3, Replace = 4 }
    public enum SvnDepth { Unknown = -2, Empty = 0, Files = 1, Children = 2, Infinity = 3 }
    public enum SvnNodeKind { None = 0, File = 1, Directory = 2, Unknown = 3 }
    public enum SvnStatus { Zero = 0, None = 1, NotVersioned = 2, Normal = 3, Added = 4, Missing = 5, Deleted = 6, Replaced = 7, Modified = 8, Merged = 9, Conflicted = 10, Ignored = 11, Obstructed = 12, External = 13, Incomplete = 14 }
    public enum SvnCommandType { Unknown = 0, Add, CheckOut, CleanUp, Commit, CreateDirectory, Delete, GetProperty, Info, Log, PropertyList, Revert, SetProperty, SetRevisionProperty, Status, Update }

    public enum SvnErrorCode
    {
        None = 0,
        SVN_ERR_IO_UNIQUE_NAMES_EXHAUSTED = 135002,
        SVN_ERR_WC_OBSTRUCTED_UPDATE = 155000,
        SVN_ERR_WC_NOT_WORKING_COPY = 155007,
        SVN_ERR_WC_NOT_UP_TO_DATE = 155011,
        SVN_ERR_FS_NOT_FOUND = 160013,
        SVN_ERR_CLIENT_UNRELATED_RESOURCES = 195012,
        SVN_ERR_CANCELLED = 200015,
    }

    public enum SvnWindowsErrorCode
    {
        None = 0,
        ERROR_ACCESS_DENIED = 5,
        WSAECONNREFUSED = 10061,
        WSAEHOSTUNREACH = 10065,
    }

    public class SvnException : Exception
    {
        public SvnException(string message, SvnErrorCode code = SvnErrorCode.None, Exception inner = null) : base(message, inner) { SvnErrorCode = code; }
        public SvnErrorCode SvnErrorCode { get; set; }
        public int SubversionErrorCode => (int)SvnErrorCode;
        public int AprErrorCode { get; set; }
        public SvnWindowsErrorCode WindowsErrorCode { get; set; }
        public Exception RootCause { get { Exception e = this; while (e.InnerException != null) e = e.InnerException; return e; } }
    }

    public class SvnEventArgs : EventArgs { }
    public class SvnCancelEventArgs : SvnEventArgs { public bool Cancel { get; set; } }
    public class SvnCommittedEventArgs : SvnEventArgs { public long Revision { get; internal set; } }
    public class SvnProcessingEventArgs : SvnEventArgs { public SvnCommandType CommandType { get; internal set; } }

    public class SvnLogEventArgs : SvnEventArgs
    {
        public long Revision { get; internal set; }
        public string LogMessage { get; internal set; }
        public DateTime Time { get; internal set; }
        public string Author { get; internal set; }
    }

    public class SvnStatusEventArgs : SvnEventArgs
    {
        public string FullPath { get; internal set; }
        public SvnStatus LocalNodeStatus { get; internal set; }
        public SvnStatus LocalContentStatus { get; internal set; }
        public SvnNodeKind NodeKind { get; internal set; }
    }

    public class SvnInfoEventArgs : SvnEventArgs
    {
        public long LastChangeRevision { get; internal set; }
        public long Revision { get; internal set; }
        public Uri Uri { get; internal set; }
    }

    public class SvnPropertyValue
    {
        public SvnPropertyValue(string key, byte[] value) { Key = key; RawValue = value; }
        public string Key { get; }
        public byte[] RawValue { get; }
    }

    public class SvnPropertyCollection : KeyedCollection<string, SvnPropertyValue>
    {
        protected override string GetKeyForItem(SvnPropertyValue item) => item.Key;
    }

    public class SvnTargetPropertyCollection : Collection<SvnPropertyValue> { }

    public class SvnPropertyListEventArgs : SvnEventArgs
    {
        public SvnPropertyCollection Properties { get; } = new SvnPropertyCollection();
    }

    public class SvnUpdateResult { public long Revision { get; internal set; } }
    public class SvnCommitResult { public long Revision { get; internal set; } }

    public class SvnRevision
    {
        public SvnRevision(long revision) { Revision = revision; }
        public long Revision { get; }
    }

    public class SvnRevisionRange
    {
        public SvnRevisionRange(long start, long end) { StartRevision = new SvnRevision(start); EndRevision = new SvnRevision(end); }
        public SvnRevision StartRevision { get; }
        public SvnRevision EndRevision { get; }
    }

    public partial class SvnUriTarget
    {
        public SvnUriTarget(string uri) : this(new Uri(uri)) { }
        public SvnUriTarget(Uri uri) { Uri = uri; }
        public Uri Uri { get; }
    }

    /// <summary>
    /// Every args class here starts at depth Infinity. In SharpSvn, SvnRevertArgs starts at Empty,
    /// so a revert that leaves Depth unset acts on the whole tree under this stub but only on the
    /// named target in SharpSvn.
    /// </summary>
    public class SvnClientArgs { public SvnDepth Depth { get; set; } = SvnDepth.Infinity; public SvnRevision Revision { get; set; } }
    public class SvnCheckOutArgs : SvnClientArgs { }
    public class SvnUpdateArgs : SvnClientArgs { }
    public class SvnCommitArgs : SvnClientArgs { public string LogMessage { get; set; } }
    public class SvnRevertArgs : SvnClientArgs { }
    public class SvnStatusArgs : SvnClientArgs { }
    public class SvnGetPropertyArgs : SvnClientArgs { }
    public class SvnPropertyListArgs : SvnClientArgs { }
    public class SvnCreateDirectoryArgs : SvnClientArgs { public string LogMessage { get; set; } }
    public class SvnDeleteArgs : SvnClientArgs { public bool Force { get; set; } public bool KeepLocal { get; set; } }
    public class SvnLogArgs : SvnClientArgs
    {
        public SvnLogArgs() { }
        public SvnLogArgs(SvnRevisionRange range) { Range = range; }
        public SvnRevisionRange Range { get; set; }
        public bool RetrieveChangedPaths { get; set; }
        public bool RetrieveAllProperties { get; set; }
        public int Limit { get; set; }
    }

    public class SvnAuthentication { public ICredentials DefaultCredentials { get; set; } }
}
