// The members of Body whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class Body
    {
        public virtual ulong CallerElementId
        {
            get { return GetValue("CallerElementId", default(ulong)); }
            set { SetValue("CallerElementId", value); }
        }

        public virtual bool CheckProgramDbCrc()
        {
            string key = "ProgramDbCrc";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_COMMENT_DISP_TYPE DevCommentDispType
        {
            get { return GetValue("DevCommentDispType", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_COMMENT_DISP_TYPE)); }
            set { SetValue("DevCommentDispType", value); }
        }

        public virtual ushort DispScale
        {
            get { return GetValue("DispScale", default(ushort)); }
            set { SetValue("DispScale", value); }
        }

        public virtual ushort FontSize
        {
            get { return GetValue("FontSize", default(ushort)); }
            set { SetValue("FontSize", value); }
        }

        public virtual string GetMilDBFullPath()
        {
            string key = "MilDBFullPath";
            var result = GetValue(key, "");
            return result;
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage GetMilStorage()
        {
            string key = "MilStorage";
            var result = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage));
            return result;
        }

        public virtual uint GetProgramDbCrc()
        {
            string key = "ProgramDbCrc";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual string GetSyntaxCheckDBFullPath()
        {
            string key = "SyntaxCheckDBFullPath";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string MilDBFileName
        {
            get { return GetValue("MilDBFileName", ""); }
        }

        public virtual bool PrepareForRunWrite
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("PrepareForRunWrite", default(bool)); }
            set { SetValue("PrepareForRunWrite", value); }
        }

        public virtual void SetProgramDbCrc(uint crc)
        {
            string key = "ProgramDbCrc";
            bool ok0 = SetValue(key, crc);
        }

        public virtual void UpdateProgramDbCrc()
        {
            string key = "ProgramDbCrc";
        }
    }
}
