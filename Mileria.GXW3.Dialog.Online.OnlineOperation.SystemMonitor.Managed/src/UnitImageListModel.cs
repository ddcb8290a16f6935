/*
 * Holds the unit slot pictures: an unsupported-unit image and an empty-slot image, both loaded
 * from the given folder at 55 by 168. GetNonSupportIndex gives the unsupported image's position
 * through the base class's GetIndex.
 */
using hwInfo = Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed;
using unitDiag = Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// ユニット画像リストデータ格納クラス
    /// </summary>
    public class UnitImageListModel : BaseImageListModel
    {
        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="imagePath">イメージファイル格納先パス</param>
        public UnitImageListModel(string imagePath)
        {
            // Set before the images are added, so both bitmaps are shown at this size.
            this.m_imageList.ImageSize = new System.Drawing.Size(55, 168);
            //非サポートのユニットの場合の画像
            m_errorImagePath = imagePath + "allocerror_unit.bmp";
            // imagePath is joined as is, so it needs a trailing separator.
            this.AddImage(m_errorImagePath);
            
            //空きスロットの画像
            m_blankImagePath = imagePath + "blankslot.bmp";
            this.AddImage(m_blankImagePath);
		}

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~UnitImageListModel()
        {
            // Finalizer path of the dispose pattern, passing false.
            this.Dispose(false);            
        }

        /// <summary>
        /// 非サポートのユニットの場合の画像のインデックスを取得する
        /// </summary>
        /// <returns></returns>
        public int GetNonSupportIndex()
        {
            // Looks up the index by the path stored in the constructor.
            return this.GetIndex(m_errorImagePath);
        }
    }
}
