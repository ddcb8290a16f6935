using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>Which image files and bitmaps the config controls accept for an image part.</summary>
    public static class SupportImage
    {
        private static readonly string[] s_Extensions = { ".bmp", ".jpg", ".jpeg", ".gif", ".png", ".emf", ".wmf" };

        /// <summary>True when the file's extension is one of the image kinds an image part shows.</summary>
        public static bool IsSupportImage(string strFileName)
        {
            string ext = Path.GetExtension(strFileName ?? string.Empty).ToLowerInvariant();
            return Array.IndexOf(s_Extensions, ext) >= 0;
        }

        /// <summary>True when the bitmap's format is one GDI+ can draw again (no raw or unknown format).</summary>
        public static bool IsSupportFormat(Image image)
        {
            if (image == null)
            {
                return false;
            }
            Guid format = image.RawFormat.Guid;
            return format == ImageFormat.Bmp.Guid || format == ImageFormat.Jpeg.Guid || format == ImageFormat.Gif.Guid
                || format == ImageFormat.Png.Guid || format == ImageFormat.Emf.Guid || format == ImageFormat.Wmf.Guid
                || format == ImageFormat.MemoryBmp.Guid;
        }

        /// <summary>True when the image fits on the model's page.</summary>
        public static bool IsSupportedImageSize(Image image, Model model)
        {
            if (image == null || model == null)
            {
                return false;
            }
            return image.Width <= model.LogicalSize.Width && image.Height <= model.LogicalSize.Height;
        }
    }

    /// <summary>The config controls' own clipboard format: diagram nodes and the drawing of them.</summary>
    public static class NVClipboard
    {
        /// <summary>The nodes put on the clipboard under <paramref name="strFormatName"/>, or null.</summary>
        public static NodeCollection GetClipBoardNodes(IDataObject dataObject, string strFormatName)
        {
            if (dataObject == null || string.IsNullOrEmpty(strFormatName) || !dataObject.GetDataPresent(strFormatName))
            {
                return null;
            }
            return dataObject.GetData(strFormatName) as NodeCollection;
        }

        /// <summary>The nodes serialized into global memory (the handle goes on the clipboard with the drawing).</summary>
        public static IntPtr SerializeNodeCollection(NodeCollection nodes)
        {
            if (nodes == null)
            {
                return IntPtr.Zero;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, nodes);
                byte[] bytes = stream.ToArray();
                IntPtr handle = System.Runtime.InteropServices.Marshal.AllocHGlobal(bytes.Length);
                System.Runtime.InteropServices.Marshal.Copy(bytes, 0, handle, bytes.Length);
                return handle;
            }
        }

        /// <summary>Puts the drawing <paramref name="metafile"/> on the clipboard next to the nodes' format.</summary>
        public static bool PutEnhMetafileOnClipboard(IntPtr hWnd, Metafile metafile, IntPtr hMetafile, string strFormatName)
        {
            if (metafile == null)
            {
                return false;
            }
            DataObject data = new DataObject();
            data.SetData(DataFormats.EnhancedMetafile, metafile);
            if (!string.IsNullOrEmpty(strFormatName))
            {
                data.SetData(strFormatName, string.Empty);
            }
            Clipboard.SetDataObject(data, true);
            return true;
        }
    }
}
