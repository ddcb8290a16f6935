/*
 * Carries a method name and arguments that a control's SendCommand invokes by reflection.
 */
namespace Mileria.GXW3.Standard.Managed.PAC
{
	public class Command {
		public Command() {
		}

		public Command(string name, params object[] args) : this() {
			this.Name = name;
			this.Args = args;
		}

		public string Name { get; set; }
		public object[] Args { get; set; }
	}
}
