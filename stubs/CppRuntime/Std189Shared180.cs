// Stand-in for the C++ runtime types that both the search services' mixed assembly (189, 191)
// and the real-time monitor's (180, Std180RealTimeMonitor.cs on another branch) name: plain value
// types they take pointers to. Where Std180RealTimeMonitor.cs is merged, this file goes.

namespace boost.exception_detail
{
    public struct error_info_container { }
}

namespace std
{
    public struct lu { }
    public struct lw { }
    public struct lx { }
    public struct ly { }
    public struct mv { }
    public struct pv { }
}
