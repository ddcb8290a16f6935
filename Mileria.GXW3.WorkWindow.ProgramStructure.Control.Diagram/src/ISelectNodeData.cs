namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// One selected item of the diagram, a block (SelectBlockData) or a connector
    /// (SelectConnectorData), handed out together by GetSelectNodeDatas.
    /// </summary>
    public interface ISelectNodeData
    {
    }
}
