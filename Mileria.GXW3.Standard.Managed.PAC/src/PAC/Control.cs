/*
 * Generic control that owns one presentation and one abstraction and routes commands to its own
 * public methods. Initialize must run first so both parts exist and point back here. SendCommand
 * then finds a public method on the runtime type by name and invokes it with the arguments.
 */
using Reflection = System.Reflection;

namespace Mileria.GXW3.Standard.Managed.PAC
{
	public class Control<TPresentation, TAbstraction> : IControl
	where TPresentation : class, IPresentation, new()
	where TAbstraction : class, IAbstraction, new()
	{
		protected TPresentation _presentation;
		protected TAbstraction _abstraction;

		public IPresentation Presentation {
			get {
				return (IPresentation)_presentation;
			}
		}

		public IAbstraction Abstraction {
			get {
				return (IAbstraction)_abstraction;
			}
		}

		public void Initialize(IPresentation pr = null, IAbstraction ab = null) {
			if (this.Presentation == null) {
				// A part of the wrong type fails the as cast, so a new one is created. An existing
				// part is never replaced.
				_presentation = pr as TPresentation ?? new TPresentation();
				_presentation.Control = this;
			}
			if (this.Abstraction == null) {
				_abstraction = ab as TAbstraction ?? new TAbstraction();
				_abstraction.Control = this;
			}
		}

		public virtual object SendCommand(Command cmd) {
			if (cmd == null || cmd.Name == null) {
				return false;
			}
			Reflection.MethodInfo mi = GetType().GetMethod(cmd.Name);
			if (null == mi) {
				return false;
			}
			return mi.Invoke(this, cmd.Args);
		}
	}
}
