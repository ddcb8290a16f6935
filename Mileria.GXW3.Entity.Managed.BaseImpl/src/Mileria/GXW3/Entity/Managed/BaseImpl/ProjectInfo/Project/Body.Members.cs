// The members of Body whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Storage.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class Body
    {
        public virtual ulong CallerElementId
        {
            get { return GetValue("CallerElementId", default(ulong)); }
            set { SetValue("CallerElementId", value); }
        }

        /// <summary>
        /// Whether the program database still has the CRC UpdateProgramDbCrc/SetProgramDbCrc stored
        /// (true while none is stored).
        /// </summary>
        public virtual bool CheckProgramDbCrc()
        {
            uint stored = GetProgramDbCrc();
            return 0 == stored || ComputeProgramDbCrc() == stored;
        }

        /// <summary>The program database the CRC is taken over.</summary>
        protected virtual string GetProgramDbFullPath()
        {
            return GetMilDBFullPath();
        }

        /// <summary>CRC-32 of the program database file; 0 when there is none.</summary>
        protected uint ComputeProgramDbCrc()
        {
            string path = GetProgramDbFullPath();
            if (string.IsNullOrEmpty(path) || !global::System.IO.File.Exists(path)) return 0;
            uint crc = 0xFFFFFFFF;
            foreach (byte b in global::System.IO.File.ReadAllBytes(path))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            return ~crc;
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

        /// <summary>
        /// The full path of the body's MIL database: a file named after the element (kept in
        /// "MilDBFileName") in the project's work folder.
        /// </summary>
        public virtual string GetMilDBFullPath()
        {
            string name = MilDBFileName;
            if ("" == name)
            {
                name = Id.ToString("X16") + ".mil.db";
                SetValue("MilDBFileName", name);
            }
            return global::System.IO.Path.Combine(GetWorkAreaPath(), name);
        }

        /// <summary>The work folder of the project root the body is under ("" when it has none).</summary>
        public virtual string GetWorkAreaPath()
        {
            IElement root = this;
            while (null != root.Parent) root = root.Parent;
            return (root as IRoot)?.WorkAreaPath ?? "";
        }

        /// <summary>
        /// The body's MIL storage (220's MilStorage), made on first use over the SQLite block
        /// storage that GetMilDBFullPath's file is opened in.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage GetMilStorage()
        {
            if (null == m_milStorage)
            {
                m_milBlockStorage = new EntityProviderDbBlockStorage(new EntityTranslatorContext());
                m_milStorage = new MilStorage(m_milBlockStorage);
            }
            return m_milStorage;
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
            SetValue(key, crc);
        }

        public virtual void UpdateProgramDbCrc()
        {
            SetProgramDbCrc(ComputeProgramDbCrc());
        }
    }
}
