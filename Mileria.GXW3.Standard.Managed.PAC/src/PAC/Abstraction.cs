/*
 * Base abstraction part that holds a settable link to its owning control.
 */
namespace Mileria.GXW3.Standard.Managed.PAC
{
	public class Abstraction : IAbstraction {
		public virtual IControl Control { get; set; }
	}
}
