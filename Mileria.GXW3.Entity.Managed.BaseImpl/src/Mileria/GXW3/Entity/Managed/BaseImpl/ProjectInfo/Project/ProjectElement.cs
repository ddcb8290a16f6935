using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// The project element (Types.Project) under the "Project" root: the controller series, type
    /// and mode the project was made for, its file and work area. No class of the first commit
    /// implements IProject; each value is kept on the element in the project database under its
    /// name, put there by whoever creates or opens the project (0 or empty until then).
    /// </summary>
    public class Project : Framework.Element, IProject
    {
        public virtual int PCType { get { return GetValue("PCType", 0); } }
        public virtual int ExecMode { get { return GetValue("ExecMode", 0); } }
        public virtual int PCSeries { get { return GetValue("PCSeries", 0); } }
        public virtual string PCTypeString { get { return GetValue("PCTypeString", string.Empty); } }
        public virtual string FilePathName { get { return GetValue("FilePathName", string.Empty); } }
        public virtual int ProjectMode { get { return GetValue("ProjectMode", 0); } }
        public virtual string GetWorkAreaPath() { return GetValue("WorkAreaPath", string.Empty); }
        public virtual bool ReadOnly { get { return GetValue("ReadOnly", false); } }
        public virtual long GXW2FXVConvertAddUnitNumber { get { return GetValue("GXW2FXVConvertAddUnitNumber", 1L); } }
        public virtual SaveTypes SaveType { get { return (SaveTypes)GetValue("SaveType", (int)SaveTypes.File); } }
    }
}
