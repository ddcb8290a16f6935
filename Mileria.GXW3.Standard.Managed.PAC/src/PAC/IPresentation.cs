/*
 * Contract for the display part, which keeps a link to its control.
 */
namespace Mileria.GXW3.Standard.Managed.PAC
{
	public interface IPresentation {
		IControl Control { get; set; }
	}
}
