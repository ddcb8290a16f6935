/*
 * Holds one HTML attribute as a name and value pair, both of which can be set freely.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html {
	class Attribute {
		public string Name;
		public string Value;
		public Attribute( string name, string value ) {
			this.Name = name;
			this.Value = value;
		}
	}
}
