namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// A UserDatas entry held back while the diagram's updates are suspended; each kind of entry
    /// (a connector's, ConnectorAddInfo) derives from it and is added once suspension ends.
    /// </summary>
    internal abstract class UserDatasAddInfo
    {
    }
}
