using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Entity.Managed.Base.Product;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// Register the pictures of the units defined in the folder graphics in the project files.
    /// </summary>
    public class ProfileImageListFXV : IDisposable
    {
        /// <summary>
        /// Flag for whether this object has disposed or not.
        /// </summary>
        bool m_bDisposed;

        /// <summary>
        /// System list of information for unit type.
        /// </summary>
        List<ST_PROFILE_UNIT_INFO> m_profileUnitList;

        /// <summary>
        /// ImageListModel
        /// </summary>
        private ImageListModelFXV m_unitImageListModel = null;

        /// <summary>
        /// Image list.
        /// </summary>
        public ImageList UnitImageList
        {
            get
            {

                return m_unitImageListModel.ImageList;
            }
            set
            {
                m_unitImageListModel.ImageList = value;
            }
        }

        private Dictionary<UInt16, string[]> m_UnitPointDictionary = new Dictionary<UInt16, string[]>();

        private const int UNIT_POINT = 0;
        private const int INPUT_POINT = 1;
        private const int OUTPUT_POINT = 2;
        private const int INPUT_REAL_POINT = 3;
        private const int OUTPUT_REAL_POINT = 4;

        /// <summary>
        /// ProfileImageList construct method.
        /// </summary>
        /// <param name="profileUnitList">System list of information for unit type.</param>
        /// <param name="imagePath">Path of Image.</param>
        public ProfileImageListFXV(ref List<ST_PROFILE_UNIT_INFO> profileUnitList, string imagePath)
        {
            m_unitImageListModel = new ImageListModelFXV(imagePath);
            // Only the reference is kept. GetPath reads later changes to this list, but the images
            // and point table built below do not see them.
            m_profileUnitList = profileUnitList;

            foreach (ST_PROFILE_UNIT_INFO item in profileUnitList)
            {
                if (!string.IsNullOrEmpty(item.szUnitCode))
                {
                    m_unitImageListModel.AddImageFXV(item.szGraphicPath);

                    UInt16 unitCode = 0;
                    // TryParse leaves 0 when the code does not parse, so every unparseable code
                    // shares key 0.
                    UInt16.TryParse(item.szUnitCode, out unitCode);
                    // Fields are taken by position. GetIoPoint reads index 3 and 4, so szIOPoint
                    // needs at least five comma-separated fields. For example, "16,8,8,10,6" gives
                    // "10\n6".
                    string[] unitPoint = item.szIOPoint.Split(',');

                    // The indexer overwrites, so when two entries share a code the later entry's
                    // points win.
                    m_UnitPointDictionary[unitCode] = unitPoint;
                }
            }
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        ~ProfileImageListFXV()
        {
            // False keeps the finalizer from touching the managed image list.
            Dispose(false);
        }

        /// <summary>
        /// IDisposable's Dispose member
        /// Relase resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Relase managed object.
        /// </summary>
        /// <param name="disposing">If this method is called by a user's code.If disposing equals true,the method
        /// has been called directly or indirectly by a user's code.Managed and unmanaged resources
        /// can be disposed. If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference other objects.Only
        /// unmanaged resources can be disposed.</param> 
        protected virtual void Dispose(bool disposing)
        {
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource.
            if (!m_bDisposed)
            {
                if (disposing)
                {

                    if (UnitImageList != null)
                    {
                        UnitImageList.Dispose();
                        // This also nulls the model's list, so UnitImageList reads null after
                        // disposal.
                        UnitImageList = null;

                    }
                }

            }
            // Set even when already disposed, so repeated calls do nothing.
            m_bDisposed = true;
        }

        /// <summary>
        /// Get index of Image List.
        /// </summary>
        /// <param name="unitCode">Code of the unit.</param>
        /// <param name="unitName">Name of the unit.</param>
        /// <param name="UnitTypeAct">Type of the Unit.</param>
        /// <returns></returns>
        public int GetIndex(UInt16 unitCode, string unitName, UNIT_TYPE UnitTypeAct)
        {
            string path = GetPath(unitCode, unitName, UnitTypeAct);

            return m_unitImageListModel.GetIndexFXV(path, UnitTypeAct);
        }

        public int GetImageDisplayWidth(int index)
        {
            return m_unitImageListModel.GetDisplayWidth(index);
        }


        /// <summary>
        /// Get the path of image for the specified unit code.
        /// </summary>
        /// <param name="unitCode">Code of the unit.</param>
        /// <param name="unitName">Name of the unit.</param>
        /// <param name="UnitTypeAct">Type of the unit.</param>
        /// <returns>The path of image.</returns>
        private string GetPath(UInt16 unitCode, string unitName, UNIT_TYPE UnitTypeAct)
        {
            string path = string.Empty;
            foreach (ST_PROFILE_UNIT_INFO item in m_profileUnitList)
            {
                UInt16 itemUnitCode = 0;
                // Empty or unparseable codes also parse to 0, so a request for code 0 can match
                // entries that the constructor skipped.
                UInt16.TryParse((string)item.szUnitCode, out itemUnitCode);
                if (unitCode == itemUnitCode)
                {
                    // A NONE type or an empty name ignores szTypeName. Either way the first entry
                    // in list order with that code wins.
                    if (UNIT_TYPE.None == UnitTypeAct || string.IsNullOrEmpty(unitName) || unitName == (string)item.szTypeName)
                    {
                        path = (string)item.szGraphicPath;
                        break;
                    }
                }

            }

            // Stays empty when nothing matches, and the empty path is passed on to GetIndexFXV.
            return path;
        }

        /// <summary>
        /// Determine whether the index is corresponding to a item of the system list.
        /// </summary>
        /// <param name="iIndex">Index of System list.</param>
        /// <returns></returns>
        public bool NonSupportProfileIndex(int iIndex)
        {
            return m_unitImageListModel.NonSupportProfileIndex(iIndex);
        }

        /// <summary>
        /// Get point count
        /// </summary>
        /// <param name="unitCode">string unitCode</param>
        public string GetIoPoint(UInt16 unitCode)
        {
            // An unknown code gives an empty string rather than an error.
            string ioPoint = string.Empty;
            if (m_UnitPointDictionary.ContainsKey(unitCode))
            {

                string[] onePoint = m_UnitPointDictionary[unitCode];
                ioPoint = onePoint[INPUT_REAL_POINT] + "\n"
                        + onePoint[OUTPUT_REAL_POINT];
            }
            return ioPoint;
        }

    }
}
