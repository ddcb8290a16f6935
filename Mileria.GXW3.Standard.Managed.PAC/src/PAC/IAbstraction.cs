/*
 * Contract for the data part, which keeps a link to its control.
 */
namespace Mileria.GXW3.Standard.Managed.PAC
{
	public interface IAbstraction {
		IControl Control { get; set; }
	}
}
