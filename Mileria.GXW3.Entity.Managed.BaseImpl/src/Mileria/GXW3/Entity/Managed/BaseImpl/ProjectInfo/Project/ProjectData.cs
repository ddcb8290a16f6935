using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// The element every project data class derives from: its values are kept on the element in
    /// the project database.
    /// </summary>
    public class ProjectData : Framework.Element, IProjectData
    {
        public ProjectData() : base() { }

        /// <summary>The title shown for the element; its name until one is set.</summary>
        public virtual string Title
        {
            get { return GetValue("Title", Name); }
            set { SetValue("Title", value); }
        }

        /// <summary>The comment of the element; empty until one is set.</summary>
        public virtual string Comment
        {
            get { return GetValue("Comment", string.Empty); }
            set { SetValue("Comment", value); }
        }

        public virtual uint FunctionMode
        {
            get { return GetValue("FunctionMode", 0u); }
            set { SetValue("FunctionMode", value); }
        }

        /// <summary>Sets one property of the element, named by its string ID, from its text.</summary>
        public virtual void SetProperty(int propertyId, string value)
        {
            SetValue("Property|" + propertyId, value);
        }

        /// <summary>The text of one property of the element, named by its string ID; empty when not set.</summary>
        public virtual string GetProperty(int propertyId)
        {
            return GetValue("Property|" + propertyId, string.Empty);
        }

        public virtual bool UnsavedStateFlag
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return GetValue("UnsavedStateFlag", false); }
            [param: MarshalAs(UnmanagedType.U1)]
            set { SetValue("UnsavedStateFlag", value); }
        }

        public virtual int LibraryType => GetValue("LibraryType", Base.ProjectInfo.Project.LibraryType.Non);

        public virtual bool CompareView
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return GetValue("CompareView", false); }
        }

        public virtual string SearchEngineKey => GetValue("SearchEngineKey", "");

        public virtual uint GetFunctionMode()
        {
            return FunctionMode;
        }

        public virtual int GetDataAccessType()
        {
            return GetValue("DataAccessType", 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetSecurityLockStateFlag()
        {
            return GetValue("SecurityLockStateFlag", false);
        }
    }
}
