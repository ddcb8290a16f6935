// The members of the recording callbacks (016) that the suite's callback did not hold yet: the
// interfaces are of a later version than this file.
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using callbackIF = Recording.CallbackIF;
using interfaceData = Recording.InterfaceData;

namespace Recording.Plugin
{
    public partial class GXW3Callback
    {
        /// <summary>Deflates the bytes; 0 on success.</summary>
        public virtual uint Compress(byte[] src, out byte[] dst, string fileName = "data")
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
                {
                    deflate.Write(src, 0, src.Length);
                }
                dst = output.ToArray();
            }
            return PLUGIN_SUCCESS;
        }

        /// <summary>Inflates bytes that Compress made; 0 on success, 1 when they are no deflate data.</summary>
        public virtual uint Decompress(byte[] src, out byte[] dst, string fileName = "data")
        {
            try
            {
                using (DeflateStream input = new DeflateStream(new MemoryStream(src), CompressionMode.Decompress))
                using (MemoryStream output = new MemoryStream())
                {
                    input.CopyTo(output);
                    dst = output.ToArray();
                }
                return PLUGIN_SUCCESS;
            }
            catch (InvalidDataException)
            {
                dst = null;
                return 1;
            }
        }

        /// <summary>CRC-32 (IEEE) of the bytes.</summary>
        public virtual bool CalcCRC(byte[] src, out ulong crc)
        {
            uint c = 0xFFFFFFFFu;
            foreach (byte b in src)
            {
                c ^= b;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320u : c >> 1;
                }
            }
            crc = c ^ 0xFFFFFFFFu;
            return true;
        }

        /// <summary>The suite's connection setting dialog is no part of this assembly: nothing is shown.</summary>
        public virtual bool ShowPLCConnectSetting(IWin32Window window, out DialogResult dialogResult)
        {
            dialogResult = DialogResult.Cancel;
            return false;
        }

        /// <summary>The suite's device/label list dialog is no part of this assembly: nothing is shown.</summary>
        public virtual bool ShowDeviceLabelListDesignationForm(IWin32Window window, uint settingNo, out DialogResult dialogResult, out interfaceData.DeviceLabelListDesignationSetting setting)
        {
            dialogResult = DialogResult.Cancel;
            setting = null;
            return false;
        }

        /// <summary>Unit parameter values are not read through this callback: none is found.</summary>
        public virtual bool GetUnitParameterData(ushort IONumber, string partLabel, string label, int dataArrayIndexX, int dataArrayIndexY, out string data)
        {
            data = null;
            return false;
        }
    }
}
