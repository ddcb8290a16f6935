namespace Mileria.GXW3.Standard.Managed.PAC
{
	/// <summary>
	/// Base presentation: the view of a triad, a user control with an overridable back-reference to
	/// its control.
	/// </summary>
	public class Presentation : System.Windows.Forms.UserControl, IPresentation {
		public virtual IControl Control { get; set; }
	}
}
