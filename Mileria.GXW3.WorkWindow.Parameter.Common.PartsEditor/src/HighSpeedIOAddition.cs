/*
 * Looks up high-speed I/O elements in the project model. It reports their channel, count-channel,
 * axis, X and Y device ranges, slot number and sub-dialog title, and gathers the IDs of the
 * elements involved. Each method opens its own EntityProvider in a using block for its lookups,
 * and the class holds no state. The range getters share one pattern. They return false only when
 * the element is not found, and they write their ref outputs only for HighSpeedIO or
 * HighSpeedIOAddition types. As a result, callers such as ChgeableStr keep their initial values
 * when the type does not match.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    #region HighSpeedIOAddition
    public static class HighSpeedIOAddition
    {
        #region CheckHighSpeedIOType

        /// <summary>
        /// CheckHighSpeedIOType
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="bAddHighSpeedIO"></param>
        /// <returns></returns>
        public static bool CheckHighSpeedIOType(ulong llElementID, ref bool bAddHighSpeedIO)
        {
            // The answer comes back through bAddHighSpeedIO; the return value is true on every
            // path, including when no addition elements exist.
            bAddHighSpeedIO = false;

            IElement[] eleProject = null;
            using (EntityProvider ep = new EntityProvider())
            {
                // Only HighSpeedIOAddition elements are searched, so the ID of the base
                // HighSpeedIO element leaves the flag false.
                eleProject = ep.FindElements(Project.Types.HighSpeedIOAddition);
            }
            if (null == eleProject)
            {
                bAddHighSpeedIO = false;
                return true;
            }

            // Linear scan by Id; the first match sets the flag and stops.
            foreach (IElement localEle in eleProject)
            {
                if (llElementID == localEle.Id)
                {
                    bAddHighSpeedIO = true;
                    return true;
                }
            }

            return true;
        }

        #endregion

        #region GetCHInfo

        /// <summary>
        /// GetCHInfo
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="iCHTop"></param>
        /// <param name="iCHCount"></param>
        /// <returns></returns>
        public static bool GetCHInfo(ulong llElementID, ref UInt32 iCHTop, ref UInt32 iCHCount)
        {
            ulong elementId = llElementID;

            IElement elementX = null;
            using (EntityProvider ep = new EntityProvider())
            {
                // The lookup is scoped with 'Project', as in every range getter; GetSlotNo is the
                // one lookup by ID without it.
                elementX = ep.FindElement(elementId, "Project");
            }
            if (null == elementX)
            {
                // False only here; the outputs are not touched, so they keep whatever the caller
                // passed in.
                return false;
            }

            // Both the base element and its additions are accepted; any other type still returns
            // true with outputs unchanged.
            if (Project.Types.HighSpeedIOAddition == elementX.Type
                || Project.Types.HighSpeedIO == elementX.Type)
            {
                IHighSpeedIO highSpeedIO = elementX as IHighSpeedIO;
                // Top and count come from the same element; ChgeableStr uses only the top and
                // ignores the count.
                iCHTop = highSpeedIO.GetCHTop();
                iCHCount = highSpeedIO.GetCHCount();
            }

            return true;
        }

        #endregion

        #region GetCountCHInfo

        /// <summary>
        /// GetCountCHInfo
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="iCountCHTop"></param>
        /// <param name="iCountCHCount"></param>
        /// <returns></returns>
        public static bool GetCountCHInfo(ulong llElementID, ref UInt32 iCountCHTop, ref UInt32 iCountCHCount)
        {
            ulong elementId = llElementID;

            IElement elementX = null;
            using (EntityProvider ep = new EntityProvider())
            {
                // Same lookup and type rules as GetCHInfo, but reads GetCountCHTop and
                // GetCountCHCount instead.
                elementX = ep.FindElement(elementId, "Project");
            }
            if (null == elementX)
            {
                return false;
            }
            
            if (Project.Types.HighSpeedIOAddition == elementX.Type
                || Project.Types.HighSpeedIO == elementX.Type)
            {
                IHighSpeedIO highSpeedIO = elementX as IHighSpeedIO;
                iCountCHTop = highSpeedIO.GetCountCHTop();
                iCountCHCount = highSpeedIO.GetCountCHCount();
            }

            return true;
        }

        #endregion

        #region GetAxisInfo

        /// <summary>
        /// GetAxisInfo
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="iAxisTop"></param>
        /// <param name="iAxisCount"></param>
        /// <returns></returns>
        public static bool GetAxisInfo(ulong llElementID, ref UInt32 iAxisTop, ref UInt32 iAxisCount)
        {
            ulong elementId = llElementID;

            IElement elementX = null;
            using (EntityProvider ep = new EntityProvider())
            {
                elementX = ep.FindElement(elementId, "Project");
            }
            if (null == elementX)
            {
                return false;
            }
            
            if (Project.Types.HighSpeedIOAddition == elementX.Type
                || Project.Types.HighSpeedIO == elementX.Type)
            {
                IHighSpeedIO highSpeedIO = elementX as IHighSpeedIO;
                // Feeds the 'Axis' placeholder in ChgeableStr, which prints this top plus any
                // suffix in decimal.
                iAxisTop = highSpeedIO.GetAxisTop();
                iAxisCount = highSpeedIO.GetAxisCount();
            }

            return true;
        }

        #endregion

        #region GetXDevNoInfo

        /// <summary>
        /// GetXDevNoInfo
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="iXDevNoTop"></param>
        /// <param name="iXDevNoCount"></param>
        /// <returns></returns>
        public static bool GetXDevNoInfo(ulong llElementID, ref UInt32 iXDevNoTop, ref UInt32 iXDevNoCount)
        {
            UInt32 iXDevNo = 0;

            ulong elementId = llElementID;

            IElement elementX = null;
            using (EntityProvider ep = new EntityProvider())
            {
                elementX = ep.FindElement(elementId, "Project");
            }
            if (null == elementX)
            {
                return false;
            }

            if (Project.Types.HighSpeedIOAddition == elementX.Type
                || Project.Types.HighSpeedIO == elementX.Type)
            {
                IHighSpeedIO highSpeedIO = elementX as IHighSpeedIO;
                iXDevNo = highSpeedIO.GetXDevNoTop();
                // Feeds the 'Input' placeholder in ChgeableStr, which prints this top plus any
                // suffix in octal. The count comes from GetXDevCount.
                iXDevNoTop = iXDevNo;
                iXDevNoCount = highSpeedIO.GetXDevCount();
            }

            return true;
        }

        #endregion

        #region GetYDevNoInfo

        /// <summary>
        /// GetYDevNoInfo
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="iYDevNoTop"></param>
        /// <param name="iYDevNoCount"></param>
        /// <returns></returns>
        public static bool GetYDevNoInfo(ulong llElementID, ref UInt32 iYDevNoTop, ref UInt32 iYDevNoCount)
        {
            ulong elementId = llElementID;

            IElement elementX = null;
            using (EntityProvider ep = new EntityProvider())
            {
                elementX = ep.FindElement(elementId, "Project");
            }
            if (null == elementX)
            {
                return false;
            }

            if (Project.Types.HighSpeedIOAddition == elementX.Type
                || Project.Types.HighSpeedIO == elementX.Type)
            {
                IHighSpeedIO highSpeedIO = elementX as IHighSpeedIO;
                // Feeds the 'Output' placeholder in ChgeableStr, which also prints it in octal.
                iYDevNoTop = highSpeedIO.GetYDevNoTop();
                iYDevNoCount = highSpeedIO.GetYDevCount();
            }

            return true;
        }

        #endregion

        #region GetSlotNo

        /// <summary>
        /// GetSlotNo
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="iSlotNo"></param>
        /// <returns></returns>
        public static bool GetSlotNo(ulong llElementID, ref UInt32 iSlotNo)
        {
            ulong elementId = llElementID;

            IElement elementX = null;
            using (EntityProvider ep = new EntityProvider())
            {
                // Unlike the range getters, this lookup passes no 'Project' scope. Only the
                // HighSpeedIOAddition type is accepted, so the base HighSpeedIO element returns
                // true with iSlotNo unchanged.
                elementX = ep.FindElement(elementId);
            }
            if (null == elementX)
            {
                return false;
            }

            if (Project.Types.HighSpeedIOAddition == elementX.Type)
            {
                IHighSpeedIO highSpeedIO = elementX as IHighSpeedIO;
                iSlotNo = highSpeedIO.GetSlotNo();
            }

            return true;
        }

        #endregion

        #region GetSubDialogTitleName

        /// <summary>
        /// GetSubDialogTitleName
        /// </summary>
        /// <param name="llElementID"></param>
        /// <returns></returns>
        public static String GetSubDialogTitleName(ulong llElementID)
        {
            String szSubDialogTitle = "";

            IElement[] highSpeedIOAdditionArray = null;
            using (EntityProvider ep = new EntityProvider())
            {
                // Only addition elements are searched, so for the base element or an unknown ID
                // the title stays empty.
                highSpeedIOAdditionArray = ep.FindElements(Project.Types.HighSpeedIOAddition);
            }

            if (null == highSpeedIOAdditionArray)
            {
                return szSubDialogTitle;
            }

            foreach (IElement highSpeedIOAdditionX in highSpeedIOAdditionArray)
            {
                // Slot number and unit name come through IParameterInfo here, a different
                // interface from the IHighSpeedIO used by the getters above.
                IParameterInfo paramX = highSpeedIOAdditionX as IParameterInfo;

                if (llElementID == highSpeedIOAdditionX.Id)
                {
                    // The format is slot, colon, unit name and a trailing space; slot 3 gives '3:'
                    // followed by the unit name and ' '.
                    szSubDialogTitle = paramX.GetSlotNo().ToString() + ":" + paramX.GetUnitName() + " ";
                    return szSubDialogTitle;
                }
            }

            return szSubDialogTitle;
        }

        #endregion

        #region GetHighSpeedIOElementIDArray

        /// <summary>
        /// GetHighSpeedIOElementIDArray
        /// </summary>
        /// <returns></returns>
        public static List<ulong> GetHighSpeedIOElementIDArray()
        {
            List<ulong> hlElementIDArray = new List<ulong>();

            IElement highSpeedIOElement = null;
            IElement[] eleHighSpeedIOAddition = null;
            using (EntityProvider ep = new EntityProvider())
            {
                // Only the first base HighSpeedIO element is taken, while every addition within
                // the 'Project' scope is gathered.
                highSpeedIOElement = ep.FindFirstElement(Project.Types.HighSpeedIO);
                eleHighSpeedIOAddition = ep.FindElements(Project.Types.HighSpeedIOAddition, "Project");
            }

            if (null != highSpeedIOElement)
            {
                // The base element's ID, when present, is first in the list, followed by the
                // additions in the order FindElements returned them.
                hlElementIDArray.Add(highSpeedIOElement.Id);
            }

            if (null != eleHighSpeedIOAddition)
            {
                foreach (IElement localEle in eleHighSpeedIOAddition)
                {
                    hlElementIDArray.Add(localEle.Id);
                }
            }

            // May be empty but is never null.
            return hlElementIDArray;
        }

        #endregion

        #region GetInputAnswerTimeElementID

        /// <summary>
        /// GetInputAnswerTimeElementID
        /// </summary>
        /// <returns></returns>
        public static ulong GetInputAnswerTimeElementID()
        {
            ulong ullElementID = 0;

            IElement highSpeedIOElement = null;
            IElement childEle = null;
            using (EntityProvider ep = new EntityProvider())
            {
                // The child search runs while the provider is still open. The root is found by
                // name, and the first HighSpeedIO descendant is used.
                highSpeedIOElement = ep.FindRoot("Project").FindFirstDescendant(Project.Types.HighSpeedIO);
                if (null != highSpeedIOElement)
                {
                    childEle = highSpeedIOElement.FindChild("InputAnswerTime");
                }
            }
            if (null == childEle)
            {
                // 0 means either the HighSpeedIO element or its 'InputAnswerTime' child was not
                // found.
                return ullElementID;
            }

            ullElementID = childEle.Id;

            return ullElementID;
        }

        #endregion
    }
    #endregion
}
