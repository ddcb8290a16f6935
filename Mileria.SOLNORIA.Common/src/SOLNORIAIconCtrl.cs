using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// Loads the device icons (.ico) of the unit catalog: each icon gives a small image for lists
    /// and a larger one for the figure view. Loaded icons are kept by file path.
    /// </summary>
    public abstract class SOLNORIAIconCtrl : IDisposable
    {
        private static readonly Size ICON_SIZE = new Size(16, 16);
        private static readonly Size FIGURE_ICON_SIZE = new Size(32, 32);

        private readonly Dictionary<string, Image[]> m_cIconCache = new Dictionary<string, Image[]>(StringComparer.OrdinalIgnoreCase);

        private bool m_disposed;

        /// <summary>
        /// Image given when a device's icon cannot be had.
        /// </summary>
        protected Image cDefaultImage { get; set; }

        /// <summary>
        /// Figure image given when a device's icon cannot be had.
        /// </summary>
        protected Image cDefaultFigureImage { get; set; }

        public uint Initialize()
        {
            return InitializeForProtocol();
        }

        protected abstract uint InitializeForProtocol();

        /// <summary>
        /// Reads an .ico file into its list image and figure image.
        /// </summary>
        protected uint LoadIcon(string strIconFilePath, out Image cIconImage, out Image cFigureIconImage)
        {
            cIconImage = null;
            cFigureIconImage = null;
            try
            {
                if (string.IsNullOrEmpty(strIconFilePath) || !File.Exists(strIconFilePath))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                using (Icon cIcon = new Icon(strIconFilePath, ICON_SIZE))
                {
                    cIconImage = cIcon.ToBitmap();
                }
                using (Icon cIcon = new Icon(strIconFilePath, FIGURE_ICON_SIZE))
                {
                    cFigureIconImage = cIcon.ToBitmap();
                }
            }
            catch
            {
                if (cIconImage != null)
                {
                    cIconImage.Dispose();
                    cIconImage = null;
                }
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Gives the icon of the file (loaded once, again when bIconOverWrite is set); the default
        /// images when the file cannot be read.
        /// </summary>
        protected uint GetIcon(string strIconFilePath, out Image cIconImage, out Image cFigureIconImage, bool bIconOverWrite)
        {
            cIconImage = cDefaultImage;
            cFigureIconImage = cDefaultFigureImage;
            if (string.IsNullOrEmpty(strIconFilePath))
            {
                return SOLNORIAReturnCode.INVALID_ARGS;
            }
            Image[] cImages;
            if (bIconOverWrite || !m_cIconCache.TryGetValue(strIconFilePath, out cImages))
            {
                Image cIcon;
                Image cFigure;
                uint uiRet = LoadIcon(strIconFilePath, out cIcon, out cFigure);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }
                cImages = new Image[] { cIcon, cFigure };
                m_cIconCache[strIconFilePath] = cImages;
            }
            cIconImage = cImages[0];
            cFigureIconImage = cImages[1];
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Forgets the icon of the file and deletes the file.
        /// </summary>
        protected uint DeleteIcon(string strIconFilePath)
        {
            try
            {
                if (string.IsNullOrEmpty(strIconFilePath))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                m_cIconCache.Remove(strIconFilePath);
                if (File.Exists(strIconFilePath))
                {
                    File.Delete(strIconFilePath);
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }
            if (disposing)
            {
                m_cIconCache.Clear();
                cDefaultImage = null;
                cDefaultFigureImage = null;
            }
            m_disposed = true;
        }
    }
}
