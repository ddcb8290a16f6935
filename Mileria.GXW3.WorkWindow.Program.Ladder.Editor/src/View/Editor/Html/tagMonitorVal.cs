/*
 * Builds a div tag carrying a single class attribute set to the given className.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html {
	class tagMonitorVal : Tag {
		public tagMonitorVal(string className): base("div") {
			Attribute = new List<Attribute>();
			Attribute.Add( new Attribute( "class" , className ) );

		}
	}
}
