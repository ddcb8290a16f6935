namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>Raised by a text document to ask the project about a device or label name.</summary>
    public delegate void QueryDeviceOrLabelEventHandler(object sender, QueryDeviceOrLabelEventArgs e);

    /// <summary>Raised by a text document to ask the project for the argument list of a POU.</summary>
    public delegate void QueryArgumentListEventHandler(object sender, QueryArgumentListEventArgs e);
}
