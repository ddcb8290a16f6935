/*
 * Builds a span tag whose class and style attributes both take the given className, and stores the
 * two optional delegates in DelIsDevice and DelDevice; the one-argument form leaves both null.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html {
	class tagMonitorSpanTag : Tag {
		public tagMonitorSpanTag( string className ): this( className, null, null ) {
		}

		public tagMonitorSpanTag( string className, devIsDevice delIsDevice, devDevice device): base("span") {
			Attribute = new List<Attribute>();
			Attribute.Add( new Attribute( "class" , className ) );
			Attribute.Add( new Attribute( "style" , className ) );
			DelIsDevice = delIsDevice;
			DelDevice = device;


		}

	}
}
