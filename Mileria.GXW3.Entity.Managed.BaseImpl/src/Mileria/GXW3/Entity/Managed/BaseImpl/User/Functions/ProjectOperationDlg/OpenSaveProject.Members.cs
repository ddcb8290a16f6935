// The members of OpenSaveProject whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.ProjectOperationDlg
{
    partial class OpenSaveProject
    {
        /// <summary>
        /// Writes null, one SetValue per name, under each of the eight names the Get methods below
        /// read. The array must be kept in step with those keys: a new Get/Set pair whose key is
        /// left out keeps its value through Clear, and a misspelt entry clears nothing the getters
        /// see.
        /// </summary>
        public virtual void Clear()
        {
            foreach (var key in new[] { "AutoOpen", "AutoOpenProjectPath", "FilePathName", "Keywords", "ProjectFilePath", "ProjectType", "Title", "WorkSpacePath" })
            {
                SetValue(key, null);
            }
        }

        /// <summary>
        /// The bool getter here passes false, the string getters pass "", and GetProjectType passes
        /// the zero value of ProjectTypes as GetValue's second argument.
        /// </summary>
        public virtual bool GetAutoOpen()
        {
            string key = "AutoOpen";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// AutoOpenProjectPath, FilePathName, ProjectFilePath and WorkSpacePath are four separate
        /// names. Storing one path never fills in the others, so each must be set on its own.
        /// </summary>
        public virtual string GetAutoOpenProjectPath()
        {
            string key = "AutoOpenProjectPath";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetFilePathName()
        {
            string key = "FilePathName";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetKeywords()
        {
            string key = "Keywords";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetProjectFilePath()
        {
            string key = "ProjectFilePath";
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// default(ProjectTypes) is the enum's zero value, whether or not ProjectTypes names a
        /// member for it.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.User.Functions.ProjectOperationDlg.ProjectTypes GetProjectType()
        {
            string key = "ProjectType";
            var result = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.ProjectOperationDlg.ProjectTypes));
            return result;
        }

        public virtual string GetTitle()
        {
            string key = "Title";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetWorkSpacePath()
        {
            string key = "WorkSpacePath";
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// Every setter returns SetValue's result unchanged and passes its argument on as given. No
        /// path is checked for existence or normalised, so SetFilePathName("") hands an empty
        /// string to SetValue.
        /// </summary>
        public virtual bool SetAutoOpen(bool bAutoOpen)
        {
            string key = "AutoOpen";
            bool ok0 = SetValue(key, bAutoOpen);
            return ok0;
        }

        public virtual bool SetAutoOpenProjectPath(string szAutoOpenProjectPath)
        {
            string key = "AutoOpenProjectPath";
            bool ok0 = SetValue(key, szAutoOpenProjectPath);
            return ok0;
        }

        public virtual bool SetFilePathName(string szFilePathName)
        {
            string key = "FilePathName";
            bool ok0 = SetValue(key, szFilePathName);
            return ok0;
        }

        public virtual bool SetKeywords(string szKeywords)
        {
            string key = "Keywords";
            bool ok0 = SetValue(key, szKeywords);
            return ok0;
        }

        public virtual bool SetProjectFilePath(string szProjectFilePath)
        {
            string key = "ProjectFilePath";
            bool ok0 = SetValue(key, szProjectFilePath);
            return ok0;
        }

        public virtual bool SetProjectType(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.ProjectOperationDlg.ProjectTypes enumProjectType)
        {
            string key = "ProjectType";
            bool ok0 = SetValue(key, enumProjectType);
            return ok0;
        }

        public virtual bool SetTitle(string szTitle)
        {
            string key = "Title";
            bool ok0 = SetValue(key, szTitle);
            return ok0;
        }

        public virtual bool SetWorkSpacePath(string szWorkSpacePath)
        {
            string key = "WorkSpacePath";
            bool ok0 = SetValue(key, szWorkSpacePath);
            return ok0;
        }
    }
}
