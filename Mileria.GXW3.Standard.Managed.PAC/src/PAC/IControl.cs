/*
 * Joins a presentation and an abstraction; set up by Initialize, driven by SendCommand.
 */
namespace Mileria.GXW3.Standard.Managed.PAC
{
	public interface IControl {
		IPresentation Presentation { get; }
		IAbstraction Abstraction { get; }

		void Initialize(IPresentation pr = null, IAbstraction ab = null);
		object SendCommand(Command msg);
	}
}
