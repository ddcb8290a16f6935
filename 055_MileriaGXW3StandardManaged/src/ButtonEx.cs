namespace Mileria.GXW3.Standard.Managed
{
    /// <summary>The suite's button; its screens use it as a plain Windows Forms button.</summary>
    public class ButtonEx : System.Windows.Forms.Button
    {
    }
}
