// Written from its callers (AddOnManagementController, and AddOnManagementAppApkFileConverter
// which derives from it): reads add-on package files. A unit package (.apk) is the 112-byte
// AddOnManagementApkHeader followed by its info archive and object archive (zip archives, at
// the offsets and sizes the header gives); the info archive holds the package's information
// JSON. An application package (.gx3apk) is a zip archive of its folder.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public class AddOnManagementApkFileConverter
    {
        /// <summary>Size of AddOnManagementApkHeader in the file.</summary>
        public const int APK_HEADER_SIZE = 112;

        /// <summary>Names of the information and extension JSON files in a package.</summary>
        protected static readonly string[] INFO_JSON_NAMES = { "AddonInfo.json", "AddOnInstallInfo.json" };
        protected static readonly string[] EXTENSION_JSON_NAMES = { "AddonExtension.json", "AddOnInstallExtension.json" };

        /// <summary>The unit type the converter was initialized for.</summary>
        protected uint m_uiUnitType;

        public void Initialize(uint uiUnitType)
        {
            m_uiUnitType = uiUnitType;
        }

        /// <summary>
        /// Reads a unit package's header and the add-on information of its info archive.
        /// </summary>
        /// <returns>0 on success, -1 when the file is missing, too short or its info is unreadable</returns>
        public int GetAddOnInformationFromApkFile(string filePath, ref ApkFileHeaderInfo headerInfo, ref ApkInfoJsonModel apkInfo)
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(filePath);
                if (bytes.Length < APK_HEADER_SIZE)
                {
                    return -1;
                }
                AddOnManagementApkHeader header = new AddOnManagementApkHeader();
                header.Initialize(bytes.Take(APK_HEADER_SIZE).ToArray());
                if ((long)header.infoArchiveOffset + header.infoArchiveSize > bytes.Length)
                {
                    return -1;
                }
                byte[] infoArchive = new byte[header.infoArchiveSize];
                Array.Copy(bytes, header.infoArchiveOffset, infoArchive, 0, infoArchive.Length);
                string json = ReadEntryText(infoArchive, INFO_JSON_NAMES);
                ApkInfoJsonModel info = null;
                if (json == null || 0 != ConvertJsonToObject2(json, ref info))
                {
                    return -1;
                }
                headerInfo = new ApkFileHeaderInfo
                {
                    Option = header.option,
                    TargetPlatform = header.targetPlatform,
                    CompanyId = header.companyId,
                    HeaderVersion = header.headerVersion
                };
                apkInfo = info;
                return 0;
            }
            catch (System.Exception)
            {
                return -1;
            }
        }

        /// <summary>Converts add-on information JSON into its model.</summary>
        /// <returns>0 on success, -1 when the text is no such JSON</returns>
        public int ConvertJsonToObject2(string jsonString, ref ApkInfoJsonModel apkInfo)
        {
            try
            {
                ApkInfoJsonModel model = JsonConvert.DeserializeObject<ApkInfoJsonModel>(Encoding.UTF8.GetString(RemoveBoms(Encoding.UTF8.GetBytes(jsonString ?? string.Empty))));
                if (model == null)
                {
                    return -1;
                }
                apkInfo = model;
                return 0;
            }
            catch (JsonException)
            {
                return -1;
            }
        }

        /// <summary>Drops leading UTF-8 byte order marks.</summary>
        protected static byte[] RemoveBoms(byte[] bytes)
        {
            int start = 0;
            while (bytes.Length - start >= 3 && bytes[start] == 0xEF && bytes[start + 1] == 0xBB && bytes[start + 2] == 0xBF)
            {
                start += 3;
            }
            return 0 == start ? bytes : bytes.Skip(start).ToArray();
        }

        /// <summary>Makes an application package from a folder holding its information and extension JSON.</summary>
        /// <returns>0 on success, 10001 without the information JSON, 10002 without the extension JSON, 10101 when the file cannot be written</returns>
        public int Compress(string srcDir, string dstFile)
        {
            if (!INFO_JSON_NAMES.Any(n => File.Exists(Path.Combine(srcDir, n))))
            {
                return 10001;
            }
            if (!EXTENSION_JSON_NAMES.Any(n => File.Exists(Path.Combine(srcDir, n))))
            {
                return 10002;
            }
            try
            {
                if (File.Exists(dstFile))
                {
                    File.Delete(dstFile);
                }
                ZipFile.CreateFromDirectory(srcDir, dstFile);
                return 0;
            }
            catch (System.Exception)
            {
                return 10101;
            }
        }

        /// <summary>Unpacks an application package into a folder.</summary>
        /// <returns>0 on success, 10102 when the folder cannot be made, 10101 when a file cannot be written</returns>
        public int Extract(string filePath, string dstDir)
        {
            try
            {
                Directory.CreateDirectory(dstDir);
            }
            catch (System.Exception)
            {
                return 10102;
            }
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(filePath))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        string target = Path.Combine(dstDir, entry.FullName.Replace('\\', '/'));
                        if (entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\"))
                        {
                            Directory.CreateDirectory(target);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        entry.ExtractToFile(target, true);
                    }
                }
                return 0;
            }
            catch (System.Exception)
            {
                return 10101;
            }
        }

        /// <summary>Reads the information and extension models of an application package.</summary>
        public bool Extract(string filePath, out ApkInfoJsonModel infoModel, out ApkExtensionJsonModel extModel)
        {
            infoModel = new ApkInfoJsonModel();
            extModel = new ApkExtensionJsonModel();
            try
            {
                byte[] bytes = File.ReadAllBytes(filePath);
                string info = ReadEntryText(bytes, INFO_JSON_NAMES);
                string ext = ReadEntryText(bytes, EXTENSION_JSON_NAMES);
                if (info == null || ext == null)
                {
                    return false;
                }
                infoModel = JsonConvert.DeserializeObject<ApkInfoJsonModel>(info);
                extModel = JsonConvert.DeserializeObject<ApkExtensionJsonModel>(ext);
                return infoModel != null && extModel != null;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>The text of the first entry of a zip archive with one of the names, or null.</summary>
        protected static string ReadEntryText(byte[] archive, string[] names)
        {
            using (ZipArchive zip = new ZipArchive(new MemoryStream(archive), ZipArchiveMode.Read))
            {
                ZipArchiveEntry entry = zip.Entries.FirstOrDefault(e => names.Any(n => string.Equals(Path.GetFileName(e.FullName.Replace('\\', '/')), n, StringComparison.OrdinalIgnoreCase)));
                if (entry == null)
                {
                    return null;
                }
                using (MemoryStream ms = new MemoryStream())
                using (Stream s = entry.Open())
                {
                    s.CopyTo(ms);
                    return Encoding.UTF8.GetString(RemoveBoms(ms.ToArray()));
                }
            }
        }
    }
}
