// The unit diagnostics model's methods that its other files call and the first commit does not hold.
using System;
using System.IO;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public partial class UnitdiagnosticsModel
    {
        /// <summary>The folder of the units' diagnosis profiles, beside the program.</summary>
        internal static string ProfileFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profile");

        /// <summary>
        /// The diagnosis profile of the unit (its name, or the CPU type when it has none): the file
        /// "unit name.xml" in the profile folder; false when there is none.
        /// </summary>
        private bool GetProfilePath(ref string szProfileAllPath)
        {
            string path = Path.Combine(ProfileFolder, m_szUnitName + ".xml");
            if (!File.Exists(path))
            {
                return false;
            }
            szProfileAllPath = path;
            return true;
        }

        /// <summary>
        /// The jump information of a program position: the program file named by the position (its
        /// extension dropped), the POU holding the step, and the step within that POU, in the
        /// "ID=element\tPI=..." form the parameter jumps take; empty when the project holds no such
        /// program. ulJumpBodyId gets the POU's element id.
        /// </summary>
        private string MakeJumpInfoForProg(stProfileJumpInfo stJumpInfo, int iErrStatus, ref ulong ulJumpBodyId)
        {
            IRoot root;
            using (EntityProvider provider = new EntityProvider())
            {
                root = provider.FindRoot("Project");
            }
            if (root == null || string.IsNullOrEmpty(stJumpInfo.szFileName))
            {
                return "";
            }
            int index = stJumpInfo.szFileName.IndexOf(".");
            string szFileName = (0 <= index) ? stJumpInfo.szFileName.Remove(index) : stJumpInfo.szFileName;
            IElement[] files = root.FindDescendants(ProjectInfo.Project.Types.ProgramFile);
            IElement file = (files ?? new IElement[0]).FirstOrDefault(e => string.Compare(e.Name, szFileName, true, GXW3CultureInfo.CurrentCulture) == 0);
            if (file == null)
            {
                return "";
            }
            int iPouStepNo = 0;
            IElement pou = GetProgramPouElement(stJumpInfo, file, ref iPouStepNo);
            if (pou == null)
            {
                return "";
            }
            ulJumpBodyId = pou.Id;
            return String.Format("ID={0}\tPI=StepNo={1}", pou.Id, stJumpInfo.iStepNo - iPouStepNo);
        }

        /// <summary>
        /// The capacity of the CPU's device area, by which the FB call tree's offsets are shifted. It
        /// is read from the converted code of the native engine, which is not in the build, so 0
        /// (no capacity known) is given and the callers give up the lookup as they do on a failed read.
        /// </summary>
        private uint GetDeviceAreaCapacity()
        {
            return 0;
        }

        /// <summary>
        /// Whether the software security keys the project's program files need are registered. The key
        /// store is the native engine's and is not in the build: no key is registered, so the check
        /// fails and names no file.
        /// </summary>
        public bool CheckSoftSecurityKeyStatus(ref string szErrorFileName)
        {
            szErrorFileName = "";
            return false;
        }
    }
}
