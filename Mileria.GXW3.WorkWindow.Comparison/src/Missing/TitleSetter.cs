namespace Mileria.GXW3.WorkWindow.Comparison
{
    /// <summary>
    /// Sets the title of the window that hosts the comparison frame (its host hands one in).
    /// </summary>
    public delegate void TitleSetter(string title);
}
