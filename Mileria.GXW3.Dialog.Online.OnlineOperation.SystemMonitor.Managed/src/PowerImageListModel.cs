/*
 * Holds the power unit pictures: an unsupported-unit image, a blank image, a Q-type image and an
 * L-type image, each loaded from the given folder. The index properties turn a stored path into an
 * image-list position through the base class's index dictionary, and GetQImage and GetLImage read
 * the image at that position. The paths are built in the constructor, so the lookups depend on
 * those AddImage calls having run.
 */
using System.Drawing;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// 電源ユニット画像リストデータ格納クラス
    /// </summary>
    public class PowerImageListModel : BaseImageListModel
    {
        /// <summary>
        /// Q型用画像のパス
        /// </summary>
        private string m_qImagePath = string.Empty;
        /// <summary>
        /// L型用画像のパス
        /// </summary>
        private string m_LImagePath = string.Empty;
        
        /// <summary>
        /// Q型用画像
        /// </summary>
        public int QImageIndex
        {
            get
            {
                // A Dictionary indexer throws KeyNotFoundException if the path was never
                // registered as a key.
                return this.m_indexDictionary[this.m_qImagePath];
            }
        }
        /// <summary>
        /// L型用画像
        /// </summary>
        public int LImageIndex
        {
            get
            {
                return this.m_indexDictionary[this.m_LImagePath];
            }
        }
	    
        /// <summary>
        /// Q型用画像
        /// </summary>
        /// <returns>Q型用画像</returns>
        public System.Drawing.Image GetQImage()
        {
            // Goes through QImageIndex, so this fails the same way if the Q path is missing from
            // the dictionary.
            return this.m_imageList.Images[this.QImageIndex];
        }
        /// <summary>
        /// L型用画像
        /// </summary>
        /// <returns>L型用画像</returns>
        public System.Drawing.Image GetLImage()
        {
            return this.m_imageList.Images[this.LImageIndex];
        }

        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="imagePath">イメージファイル格納先パス</param>
        public PowerImageListModel(string imagePath)
        {
			// Set before any image is added, so each bitmap added below is shown at 100 by 168.
			m_imageList.ImageSize = new System.Drawing.Size(100, 168);

            //非サポートのユニットの場合の画像
            m_errorImagePath = imagePath + "power.bmp";
            // The folder and the file name are joined directly, so imagePath must end with a
            // separator: "images\" gives "images\power.bmp".
            this.AddImage(m_errorImagePath);

            m_blankImagePath = imagePath + "blankpower.bmp";
            this.AddImage(m_blankImagePath);

            m_qImagePath = imagePath + "Qpower.bmp";
            this.AddImage(m_qImagePath);

            m_LImagePath = imagePath + "Lpower.bmp";
            this.AddImage(m_LImagePath);
		}


        /// <summary>
        /// デストラクタ
        /// </summary>
        ~PowerImageListModel()
        {
            // Passes false, which in the dispose pattern marks a call from the finalizer rather
            // than from Dispose().
            this.Dispose(false);            
        }
    }
}
