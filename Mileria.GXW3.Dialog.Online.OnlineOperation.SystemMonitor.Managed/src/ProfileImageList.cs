using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// This class provides the ImageList for excute module,unit and none unit monitor window
    /// </summary>
    public class ProfileImageList : IDisposable
    {
        // false: indicates this class is not disposed, true: indicates this class is disposed
        private bool m_bDisposed = false;
        // this is a special category id defined in unit profile, the power unit's category id is this value
        public const string m_powerDeviceCategoryID = "16384";
        /// <summary>
        /// This property provides the ImageList for unit form
        /// </summary>
        public ImageList UnitImageList
        {
            get { return this.m_unitImageListModel.ImageList; }
            set { this.m_unitImageListModel.ImageList = value; }
        }
        /// <summary>
        /// This property provides the ImageList for power unit form
        /// </summary>
        public ImageList PowerImageList
        {
            get { return this.m_powerImageListModel.ImageList; }
            set { this.m_powerImageListModel.ImageList = value; }
        }
        /// <summary>
        /// This property provides the index of the UnitImageList,which image is 
        /// return blank unit image
        /// </summary>
        public int UnitBlankImageIndex
        {
            get { return this.m_unitImageListModel.BlankImageIndex; }
        }
        /// <summary>
        /// This property provides the index of the PowerImageList,which image is 
        /// return blank power image
        /// </summary>
        public int PowerBlankImageIndex
        {
            get { return this.m_powerImageListModel.BlankImageIndex; }
        }
        /// <summary>
        /// This property provides the image of the UnitBlankImage, it is 'Blank.bmp'
        /// </summary>
        public Image UnitBlankImage
        {
            get { return this.m_unitImageListModel.GetBlankImage(); }
        }
        /// <summary>
        /// This property provides the image of the PowerBlankImage, it is 'blank.bmp'
        /// </summary>
        public Image PowerBlankImage
        {
            get { return this.m_powerImageListModel.GetBlankImage(); }
        }
        /// <summary>
        /// This property returns 'power_q.bmp'
        /// </summary>
        public Image PowerQImage
        {
            get { return this.m_powerImageListModel.GetQImage(); }
        }
        /// <summary>
        /// This property returns the 'power_q.bmp' image index in PowerImageList
        /// </summary>
        public int PowerQImageIndex
        {
            get { return this.m_powerImageListModel.QImageIndex; }
        }
        /// <summary>
        /// This property returns 'power_l.bmp'
        /// </summary>
        public Image PowerLImage
        {
            get { return this.m_powerImageListModel.GetLImage(); }
        }
        /// <summary>
        /// This property returns the 'power_l.bmp' image index in PowerImageList,the first item will be
        /// returned always
        /// </summary>
        public int PowerLImageIndex
        {
            get { return this.m_powerImageListModel.LImageIndex; }
        }

        private UnitImageListModel m_unitImageListModel;
        private PowerImageListModel m_powerImageListModel;
        private List<ST_PROFILE_UNIT_INFO> m_profileUnitList;

        /// <summary>
        /// Constructor
        /// </summary>
        public ProfileImageList(ref List<ST_PROFILE_UNIT_INFO> profileUnitList, string imagePath)
        {
            this.m_unitImageListModel = new UnitImageListModel(imagePath);
            this.m_powerImageListModel = new PowerImageListModel(imagePath);
            // Only the reference is stored, so later changes to the caller's list are seen by
            // GetPath, even though images were loaded only from the entries present here.
            this.m_profileUnitList = profileUnitList;

            // Entries with an empty unit code are never loaded into either list. Category "16384"
            // goes to the power list and every other category goes to the unit list.
            foreach (ST_PROFILE_UNIT_INFO info in profileUnitList)
            {
                //#79822,スロット表示用装置定義ファイルアップ画像表示対応
                if (!String.IsNullOrEmpty(info.szUnitCode))
                {
                    // 装置（電源装置以外）の格納
                    string graphicPath = info.szGraphicPath;
                    // #80195,#70465,電源ユニットの格納
                    if (ProfileImageList.m_powerDeviceCategoryID == info.szDeviceCategoryId)
                    {
                        // A path whose file is missing is not added here, so lookups for that unit
                        // return the error image index instead.
                        this.m_powerImageListModel.AddImage(graphicPath);
                    }
                    else
                    {
                        this.m_unitImageListModel.AddImage(graphicPath);
                    }
                }
            }
        }

        /// <summary>
        /// Distructor
        /// </summary>
        ~ProfileImageList()
        {
            // Passes false so that only the disposed flag is set and no managed object is touched.
            Dispose(false);
        }

        #region IDisposable メンバ

        /// <summary>
        /// Dispose all managed resources of the instance
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose, the finalizer run is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose managed resources
        /// </summary>
        /// <param name="disposing">represents whether Dispose is explicitly called or not</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.m_bDisposed)
            {
                // When called from the finalizer, managed members are left alone because they may
                // already have been finalized.
                if (disposing)
                {
                    // This goes through the model property, and the setter below leaves the
                    // property null. After Dispose, UnitImageList and PowerImageList return null,
                    // and image lookups must not be made.
                    if (this.UnitImageList != null)
                    {
                        this.UnitImageList.Dispose();
                        this.UnitImageList = null;
                    }
                    if (this.PowerImageList != null)
                    {
                        this.PowerImageList.Dispose();
                        this.PowerImageList = null;
                    }
                }
            }
            // sets m_bDisposed as true, prevents dispose next time
            this.m_bDisposed = true;
        }
        #endregion

        #region Images

        /// <summary>
        /// This method returns a clone image
        /// </summary>
        /// <param name="unitCode">unit code</param>
        /// <param name="unitSeries">unit series</param>
        /// <param name="unitName">unit type name</param>
        /// <returns>Image</returns>
        public Image GetUnitCloneImage(UInt16 unitCode, UInt16 exUnitCode, UInt16 unitSeries, string unitName)
        {
            // get path
            string path = this.GetPath(unitCode, exUnitCode, unitSeries, unitName);

            // get clone image
            return this.m_unitImageListModel.GetCloneImage(path);

        }

        /// <summary>
        /// This method returns a clone image
        /// </summary>
        /// <param name="unitCode">unit code</param>
        /// <param name="unitSeries">unit series</param>
        /// <param name="unitName">unit type name</param>
        /// <returns>Image</returns>
        public Image GetPowerCloneImage(UInt16 unitCode, UInt16 exUnitCode, UInt16 unitSeries, string unitName)
        {
            // gets path
            string path = this.GetPath(unitCode, exUnitCode, unitSeries, unitName);

            // gets clone image
            return this.m_powerImageListModel.GetCloneImage(path);
        }

        /// <summary>
        /// This method returns a clone image
        /// </summary>
        /// <param name="unitSeries">unit series</param>
        /// <param name="unitName">unit type name</param>
        /// <returns>Image</returns>
        public Image GetBlockCloneImage(UInt16 unitSeries, string unitName)
        {
            // gets path
            string path = this.GetPath(unitSeries, unitName);

            // gets clone image
            return this.m_unitImageListModel.GetCloneImage(path);
        }


        /// <summary>
        /// This method returns an image index
        /// </summary>
        /// <param name="unitCode">unit code</param>
        /// <param name="unitSeries">unit series</param>
        /// <param name="unitName">unit type name</param>
        /// <returns>image index</returns>
        public int GetUnitIndex(UInt16 unitCode, UInt16 exUnitCode, UInt16 unitSeries, string unitName)
        {
            // gets path
            string path = this.GetPath(unitCode, exUnitCode, unitSeries, unitName);

            // gets image index
            return this.m_unitImageListModel.GetIndex(path);
        }

        /// <summary>
        /// This method returns an image index
        /// </summary>
        /// <param name="unitCode">unit code</param>
        /// <param name="unitSeries">unit series</param>
        /// <param name="unitName">unit type name</param>
        /// <returns>image index</returns>
        public int GetPowerIndex(UInt16 unitCode, UInt16 exUnitCode, UInt16 unitSeries, string unitName)
        {
            // gets path
            string path = this.GetPath(unitCode, exUnitCode, unitSeries, unitName);

            // gets image index
            return this.m_powerImageListModel.GetIndex(path);
        }

        /// <summary>
        /// This method returns an image index
        /// </summary>
        /// <param name="unitSeries">unit series</param>
        /// <param name="unitName">unit type name</param>
        /// <returns>image index</returns>
        public int GetBlockIndex(UInt16 unitSeries, string unitName)
        {
            // gets path
            string path = this.GetPath(unitSeries, unitName);

            // gets image index
            return this.m_unitImageListModel.GetIndex(path);
        }
        #endregion


        #region Private Method
        /// <summary>
        /// This method returns the full name of the image according
        /// to the unit code and unit type name
        /// </summary>
        /// <param name="unitCode">unit code</param>
        /// <param name="unitSeries">unit series</param>
        /// <param name="unitName">unit type name</param>
        /// <returns></returns>
        private string GetPath(UInt16 unitCode, UInt16 exUnitCode, UInt16 unitSeries, string unitName)
        {
            string path = String.Empty;
            // Every entry is scanned with no early exit, so when several entries match, the last
            // one in the profile list wins. For example, with entries (code "10", QCPU, "X", p1)
            // and (code "10", QCPU, "Y", p2), asking for code 10, series 1 and an empty name gives
            // p2, while asking for name "X" gives p1.
            foreach (ST_PROFILE_UNIT_INFO info in this.m_profileUnitList)
            {
                UInt16 code = 0;
                // A code that fails to parse is left as 0, so a request for unit code 0 also
                // matches entries whose code is blank or not numeric.
                UInt16.TryParse(info.szUnitCode, out code);
                if (unitCode == code)
                {
                    // Series 0, 1 and 2 accept only QCPU entries, 3 accepts LCPU or LCPU_PLC, 4
                    // accepts FCPU and 6 accepts FX3UCCPU. Any other series value applies no
                    // series filter, so entries of every series can match.
                    switch (unitSeries)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // #102898
                            // 統合プロジェクト、統合CPUで、装置情報モニタを表示しようとした場合、存在しないなどのエラーとなる
                            if ((int)Mileria.GXW3.Entity.Managed.Base.CommConst.UNIT_SERIES.SERIES_QCPU != info.iSeries)
                            {
                                // Inside a switch, continue skips to the next profile entry, while
                                // break only leaves the switch and goes on to the name check.
                                continue;
                            }
                            break;
                        case 3:
                            if ((int)Mileria.GXW3.Entity.Managed.Base.CommConst.UNIT_SERIES.SERIES_LCPU != info.iSeries
                                && (int)Mileria.GXW3.Entity.Managed.Base.CommConst.UNIT_SERIES.SERIES_LCPU_PLC != info.iSeries)
                            {
                                continue;
                            }
                            break;
                        case 4:
                            if ((int)Mileria.GXW3.Entity.Managed.Base.CommConst.UNIT_SERIES.SERIES_FCPU != info.iSeries)
                            {
                                continue;
                            }
                            break;
                        case 6:
                            if ((int)Mileria.GXW3.Entity.Managed.Base.CommConst.UNIT_SERIES.SERIES_FX3UCCPU != info.iSeries)
                            {
                                continue;
                            }
                            break;
                    }

                    // A null or empty name matches any type name, so the result then depends only
                    // on code, series and list order.
                    if (String.IsNullOrEmpty(unitName) || unitName == info.szTypeName)
                    {
                        path = info.szGraphicPath;
                    }
                }
            }
            // Stays empty when nothing matches, and the models' lookups then fall back to the
            // error image.
            return path;
        }

        /// <summary>
        /// This method returns the full name of the image according
        /// to the unit series and unit type name
        /// </summary>
        /// <param name="unitSeries">unit series</param>
        /// <param name="unitName">unit type name</param>
        /// <returns></returns>
        private string GetPath(UInt16 unitSeries, string unitName)
        {
            string path = String.Empty;
            foreach (ST_PROFILE_UNIT_INFO info in this.m_profileUnitList)
            {
                // Same series filter as the code-based overload, but with no unit code check, so
                // every entry of the series is a candidate.
                switch (unitSeries)
                {
                    case 0:
                    case 1:
                    case 2:
                        // #102898
                        // 統合プロジェクト、統合CPUで、装置情報モニタを表示しようとした場合、存在しないなどのエラーとなる
                        if ((int)Mileria.GXW3.Entity.Managed.Base.CommConst.UNIT_SERIES.SERIES_QCPU != info.iSeries)
                        {
                            continue;
                        }
                        break;
                    case 3:
                        if ((int)Mileria.GXW3.Entity.Managed.Base.CommConst.UNIT_SERIES.SERIES_LCPU != info.iSeries
                            && (int)Mileria.GXW3.Entity.Managed.Base.CommConst.UNIT_SERIES.SERIES_LCPU_PLC != info.iSeries)
                        {
                            continue;
                        }
                        break;
                    case 4:
                        if ((int)Mileria.GXW3.Entity.Managed.Base.CommConst.UNIT_SERIES.SERIES_FCPU != info.iSeries)
                        {
                            continue;
                        }
                        break;
                    case 6:
                        if ((int)Mileria.GXW3.Entity.Managed.Base.CommConst.UNIT_SERIES.SERIES_FX3UCCPU != info.iSeries)
                        {
                            continue;
                        }
                        break;
                }

                // The last entry that passes both checks wins, so an empty name returns the
                // graphic of the last entry of that series.
                if (String.IsNullOrEmpty(unitName) || unitName == info.szTypeName)
                {
                    path = info.szGraphicPath;
                }
            }
            return path;
        }

        #endregion

        #region 装置画像（不定画像）を提供する
        /// <summary>
        /// 装置画像（不定画像）を提供する
        /// 他の系列用の画像表示の場合、使用します。
        /// </summary>
        /// <returns>装置画像（不定画像）</returns>
        public int GetNonSupportIndex()
        {
            // Used for units of other series that have no picture of their own.
            return this.m_unitImageListModel.GetNonSupportIndex();
        }
        #endregion

    }

    #region ImageListModel Class
    /// <summary>
    /// This is a base image list class
    /// </summary>
    public abstract class BaseImageListModel : IDisposable
    {
        #region Members
        /// <summary>
        /// It is the this.m_imageList
        /// </summary>
        protected ImageList m_imageList = new ImageList();

        /// <summary>
        /// The first item start zero, stores the image index as KeyValuePair<imagePath, imageIndex>
        /// </summary>
        protected Dictionary<string, int> m_indexDictionary = new Dictionary<string, int>();

        /// <summary>
        /// It is 'error.bmp'
        /// </summary>
        protected string m_errorImagePath = string.Empty;

        /// <summary>
        /// It is 'Blank.bmp'
        /// </summary>
        protected string m_blankImagePath = string.Empty;

        /// <summary>
        /// represents m_indexDictionary item index
        /// </summary>
        protected int m_index = 0;
        #endregion

        /// <summary>
        /// This property provides the image list
        /// </summary>
        public ImageList ImageList
        {
            get 
            { 
                return this.m_imageList; 
            }
            set
            {
                this.m_imageList = value;
            }
        }

        /// <summary>
        /// This property provides the index of the m_imageList,which image is 
        /// return blank image
        /// </summary>
        public int BlankImageIndex
        {
            // This throws KeyNotFoundException if the blank image path was not added.
            get { return m_indexDictionary[this.m_blankImagePath]; }
        }

        // false: indicates this class is not disposed, true: indicates this class is disposed
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseImageListModel()
        {
            // This is set in the constructor so it applies before any image is added. 32-bit depth
            // keeps the alpha channel of the loaded bitmaps.
            m_imageList.ColorDepth = ColorDepth.Depth32Bit;
        }

        /// <summary>
        /// Distructor
        /// </summary>
        ~BaseImageListModel()
        {
            Dispose(false);
        }

        #region IDisposable メンバ

        /// <summary>
        /// Dispose all managed resources of the instance
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose managed resources
        /// </summary>
        /// <param name="disposing">represents whether Dispose is explicitly called or not</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.m_bDisposed)
            {
                // When called from the finalizer, the ImageList is not touched because it may
                // already have been finalized.
                if (disposing)
                {
                    if (ImageList != null)
                    {
                        ImageList.Dispose();
                        ImageList = null;
                    }
                }
            }
            // sets m_bDisposed as true, prevents dispose next time
            this.m_bDisposed = true;
        }
        #endregion


        /// <summary>
        /// Add image to image list
        /// </summary>
        /// <param name="path">image path</param>
        public virtual void AddImage(string path)
        {
            // Missing or empty paths are skipped silently, so a later lookup for them resolves to
            // the error image.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return;
            }
            // Duplicate paths share one image and one index.
            if (!this.m_indexDictionary.ContainsKey(path))
            {
                // add image path and see index as KeyValue pair
                this.m_indexDictionary.Add(path, m_index++);

                // new a image according to given path
                Image image = Image.FromFile(path);

                // add the image to image list
                this.m_imageList.Images.Add(image);
            }
        }

        /// <summary>
        /// Gets the clone image of a existed image
        /// </summary>
        /// <param name="path">image path</param>
        /// <returns>clone image</returns>
        public virtual Image GetCloneImage(string path)
        {
            int index = -1;
            if (!this.m_indexDictionary.TryGetValue(path, out index)) 
            { 
                // use error image instead
                index = m_indexDictionary[m_errorImagePath];
            }
            // get image according to index
            return m_imageList.Images[index];
        }

        /// <summary>
        /// This method returns the blank image from the ImageList
        /// </summary>
        public Image GetBlankImage()
        {
            // Same lookup as BlankImageIndex, so it throws in the same case.
            return this.m_imageList.Images[this.m_indexDictionary[this.m_blankImagePath]];
        }

        /// <summary>
        /// Gets the index of all image stored in image list
        /// </summary>
        /// <param name="path">image full name</param>
        /// <returns>image index</returns>
        public virtual int GetIndex(string path)
        {
            int index = -1;
            if (!this.m_indexDictionary.TryGetValue(path, out index))
            {
                // use error image instead
                index = m_indexDictionary[m_errorImagePath];
            }
            // return image index
            return index;
        }
    }
    #endregion
}
