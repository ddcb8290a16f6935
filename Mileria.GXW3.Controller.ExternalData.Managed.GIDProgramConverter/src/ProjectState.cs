/*
 * Simple property holders: ImportState carries the line cursor, CPU type, SFC support flag,
 * content lines and a ProjectState, which its constructor always creates.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
	public class ProjectState
	{
		public string FilePath { get; set; }
		public int LinePosition { get; set; }
		public IList<string> Comment { get; set; }
	}

	public class ImportState
	{
		public int LineIndex { get; set; }
		public CpuType CpuType { get; set; }
		public bool OpenedProjectSfcSupport { get; set; }
		public IList<string> Content { get; set; }
		public ProjectState Project { get; set; }

		public ImportState()
		{
			this.Project = new ProjectState();
		}
	}
}
