using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;

// this module is used to track product usage on each client.
// we use two stores for the information: a file in the user's local application data
// folder, and a value in the registry.
//
// if one of them is deleted, we find the product's usage based on the other one.
// if both are deleted, the user is treated as a new user.
//
// names and content are encoded.

namespace C1.Util.Licensing
{
    // functions to set and query product usage data
    internal static class UsageLicense
    {
        //------------------------------------------------------------------------
        #region ** ctor/isolated storage features

        const int MinFileLength = 201;
        const string RegistryKey = @"Software\VelteNor\UsageData";
        const string IsolatedStorage = @"\GrapeCity\Entropy";

        [DllImport("Kernel32.dll", EntryPoint = "GetVolumeInformation", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool GetVolumeInformation(
            string RootPathName,
            StringBuilder VolumeNameBuffer,
            int VolumeNameSize,
            out uint VolumeSerialNumber,
            out uint MaximumComponentLength,
            out uint FileSystemFlags,
            StringBuilder FileSystemNameBuffer,
            int nFileSystemNameSize
        );

        // gets a unique machine id
        static string GetMachineId()
        {
            var sysIndex = (uint)0;
            var unused = (uint)0;
            var sysDir = Directory.GetDirectoryRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));

            string id = null;
            try
            {
                // The id is the system drive's volume serial in hex, with the machine name as the
                // fallback. A stamp written under one id is rejected after the other id takes
                // over, for example when the serial lookup starts failing.
                if (GetVolumeInformation(sysDir, null, 0, out sysIndex, out unused, out unused, null, 0))
                    id = sysIndex.ToString("X");
                else
                    id = Environment.MachineName;
            }
            catch
            {
                id = Environment.MachineName;
            }

            return id;
        }

        // gets the path/filename of the user's profile folder (shared by all components)
        static string GetIsolatedStorageName(string name)
        {
            return GetIsolatedStorageName(name, false);
        }
        static string GetIsolatedStorageName(string name, bool create)
        {
            string fullName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + IsolatedStorage;
            try
            {
                var di = new DirectoryInfo(fullName);
                if (!di.Exists)
                {
                    if (create)
                    {
                        di.Create();
                        // The folder is hidden and kept out of the content index only when this
                        // call creates it. An existing folder keeps its attributes.
                        di.Attributes = FileAttributes.Directory | FileAttributes.Hidden | FileAttributes.NotContentIndexed;
                    }
                }
                fullName += "\\" + name;
            }
            catch
            {
                // Null is returned on failure. Callers pass it on to file APIs inside their own
                // try blocks, so the failure ends up in their catch.
                fullName = null;
            }
            return fullName;
        }
        #endregion

        //------------------------------------------------------------------------
        #region ** encryption

        // encode a text value using base64 strings without padding
        static string EncodeText(string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s)).TrimEnd('=');
        }
        static string EncodeText(string key, string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s)).TrimEnd('=');
        }

        // decode a string encoded by the one above
        static string DecodeText(string key, string s)
        {
            // This restores the '=' padding that EncodeText trimmed, rounding the length up to a
            // multiple of 4. For example, a length of 6 becomes 8 and a length of 8 stays 8.
            s = s.PadRight((s.Length + 3) & ~3, '=');
            return Encoding.UTF8.GetString(Convert.FromBase64String(s));
        }

        // generate pseudo-random strings with a range of useful hex characters
        static string MakeRandomString(int size)
        {
            var n = Math.PI;
            var sb = new StringBuilder();
            // Seeding from the current second makes the filler differ between writes of the same
            // value.
            int index = DateTime.UtcNow.Second;
            while (sb.Length < size)
            {
                var s = n.ToString();
                var offset = index % 15;
                // The cut point is capped so that each appended piece keeps at least its last
                // three characters.
                if (offset > s.Length - 3)
                    offset = s.Length - 3;
                sb.Append(n.ToString().Substring(offset));
                n += Math.PI;
                index++;
            }
            return EncodeText(sb.ToString());
        }
        static string ReverseString(string s)
        {
            var ts = s.ToCharArray();
            var len = s.Length;
            for (int i = 0; i < len / 2; i++)
            {
                var ch = ts[i];
                ts[i] = ts[ts.Length - 1 - i];
                ts[ts.Length - 1 - i] = ch;
            }
            return new string(ts);
        }

        // returns a hash string
        static string Encrypt(string s)
        {
            // Layout is a three-digit payload length, then random filler. For a 40-char value the
            // text starts with "040". Decrypt reads that prefix back to find the payload.
            string random = s.Length.ToString("000") + MakeRandomString(s.Length + MinFileLength + 500/*give it a little length*/);
            // The reversed payload always starts at offset MinFileLength. The filler before it
            // includes the length prefix, and the rest of the filler follows it.
            s = random.Substring(0, MinFileLength) + ReverseString(s) + random.Substring(MinFileLength);
            return s;
        }

        // returns null if hash is invalid
        static string Decrypt(string s)
        {
            int len = 0;
            if (s.Length < 3)
                return null;
            // If the prefix is not a number or the text is too short to hold the payload, the
            // input comes back unchanged. It then won't match the registry value.
            if (int.TryParse(s.Substring(0, 3), out len) && s.Length > len + MinFileLength)
            {
                s = s.Substring(MinFileLength, len);
                s = ReverseString(s);
            }
            return s;
        }
        #endregion

        //------------------------------------------------------------------------
        #region ** clearing usage data

        // removes the stored usage records of a product on the reset date
        internal static void ClearTrialRecords(DateTime now, object p)
        {
            C1ProductInfoAttribute pia = null;
            if (p is Type || p == null)
            {
                pia = C1ProductInfoAttribute.GetPrimary((Type)p);
            }
            else if (p is string)
            {
                string sp = (string)p;
                string[] gi_bh = sp.Split(new char[]{';'});
                pia = new C1ProductInfoAttribute(gi_bh[0], gi_bh[1]);
            }

            // Records are cleared only when 'now' falls on this one fixed date. On any other day
            // the call does nothing.
            if (pia != null && now.Date == DateTime.FromBinary(616881312000000000L))
            {
                // These are the value names SaveUsageStampCore uses for pia.ProductGUID and for
                // "today" + pia.ProductGUID. The same encoded names serve as both registry value
                // names and file names.
                var names = new string[] { EncodeText(pia.ProductGUID), EncodeText("today" + pia.ProductGUID) };
                try
                {
                    using (var key = Registry.CurrentUser.OpenSubKey(UsageLicense.RegistryKey, true))
                    {
                        if (key != null)
                        {
                            foreach (var name in names)
                            {
                                // Each name is deleted separately, so a missing first name doesn't
                                // stop the second.
                                try { key.DeleteValue(name); }
                                catch { } // name might not exist
                            }
                        }
                    }
                }
                catch { }

                foreach (var name in names)
                {
                    try
                    {
                        var fileName = GetIsolatedStorageName(name);
                        if (File.Exists(fileName))
                            File.Delete(fileName);
                    }
                    catch { } // file might not exist
                }
            }
        }
        #endregion

        //------------------------------------------------------------------------
        #region ** file access

        static void WriteTextFile(string fileName, string contents)
        {
            // Sometimes maintenance tools temporarily lock this file.
            // Try 5 times waiting 100 msec between attempts.
            for (int retries = 5; ; )
            {
                try
                {
                    var mode = System.IO.FileMode.OpenOrCreate;
                    if (File.Exists(fileName))
                        mode |= FileMode.Truncate;
                    // The file is opened with FileShare.None, so another reader or writer fails
                    // while the content is being written.
                    if (File.Open(fileName, mode, FileAccess.ReadWrite, FileShare.None) is FileStream fs)
                    {
                        retries = 0;
                        var bytes = Encoding.UTF8.GetBytes(contents);
                        fs.Write(bytes, 0, bytes.Length);
                        fs.Close();
                    }
                    return;
                }
                catch (IOException ex)
                {
                    // Only "another process" lock errors are retried, up to 5 attempts 100 ms
                    // apart. Any other IOException is rethrown at once.
                    retries = ex.Message.Contains("another process") 
                        ? retries - 1
                        : 0;
                    if (retries > 0)
                        System.Threading.Thread.Sleep(100);
                    else
                        throw ex;
                }
            }
        }

        static string ReadTextFile(string fileName)
        {
            string r = null;

            // Sometimes maintenance tools temporarily lock this file.
            // Try up to 5 times waiting 100 msec between attempts.
            for (int retries = 5; retries > 0;)
            {
                try
                {
                    r = File.ReadAllText(fileName);
                    // An empty read also uses up an attempt. After 5 empty reads the empty text is
                    // returned.
                    if (r != null && r.Length > 0)
                        retries = 0;
                    else
                        retries--;
                }
                catch (IOException ex)
                {
                    retries = (ex.Message.Contains("another process"))
                        ? retries - 1
                        : 0;
                    if (retries > 0)
                        System.Threading.Thread.Sleep(100);
                    else
                        throw ex;
                }
            }
            return r;
        }

        // returns false if content was invalid
        internal static bool SaveUsageStamp(string code, DateTime date)
        {
            return SaveUsageStampWithTag(code, date, null);
        }

        internal static bool SaveUsageStampWithTag(string code, DateTime date, string agid)
        {
            return SaveUsageStampCore(code, date, agid, false);
        }

        internal static bool SaveUsageStampCore(string code, DateTime date, string agid, bool touch)
        {
            bool ok = false;
            var nameE = EncodeText(code);
            // The stored text is "machineId;ticks", or "machineId:agid;ticks" when a tag is given.
            // The ticks come from DateTime.ToBinary, so the DateTimeKind is kept.
            var s = EncodeText(nameE, GetMachineId() + (agid == null ? ";" : ":" + agid + ";") + date.ToBinary().ToString());
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(RegistryKey))
                {
                    if (key != null)
                    {
                        key.SetValue(nameE, s);
                        var fileName = GetIsolatedStorageName(nameE, true);
                        // The file's creation time is set to the stamp date only on the first
                        // write or when touch is set. Later saves leave it at the first-use date,
                        // which the reader treats as a lower bound.
                        var doTouch = !File.Exists(fileName) || touch;
                        WriteTextFile(fileName, Encrypt(s));
                        if (doTouch)
                            File.SetCreationTimeUtc(fileName, date);
                        ok = true;
                    }
                }
            }
            catch
            {
                ok = false;
            }
            return ok;
        }
        internal static bool TryReadUsageStamp(string code, out DateTime date)
        {
            string agid;
            return TryReadUsageStampWithTag(code, out date, out agid);
        }
        // returns false if the information does not exist at all;
        // date stays MinValue if the information is corrupted
        internal static bool TryReadUsageStampWithTag(string code, out DateTime date, out string agid)
        {
            bool r = true;
            DateTime best = DateTime.MaxValue;
            date = DateTime.MinValue;
            agid = null;
            var name = EncodeText(code);
            string v = null;
            try
            {
                string key = null;
                string file = null;
                using (var keyKey = Registry.CurrentUser.OpenSubKey(RegistryKey))
                    if (keyKey != null)
                        key = keyKey.GetValue(name) as string;
                {
                    var fileName = GetIsolatedStorageName(name);
                    {
                        var fi = new FileInfo(fileName);
                        // A creation time later than the last write means the timestamps were
                        // altered, so the file is ignored.
                        if (fi.Exists && fi.CreationTimeUtc <= fi.LastWriteTimeUtc)
                        {
                            file = Decrypt(ReadTextFile(fileName));
                            best = fi.CreationTimeUtc;
                        }
                        // This returns false only when neither store has a record. When one store
                        // exists but the stores disagree, it returns true with date left at
                        // MinValue.
                        r = key != null || file != null; // false if the information does not exist at all
                        // The registry value and the decrypted file must match exactly. If either
                        // store is missing or changed, v stays null and the record counts as
                        // corrupted.
                        if (key == file) // both the same or both null
                            v = key;

                        if (v != null && v.Length > 0)
                        {
                            v = DecodeText(name, v);

                            // make sure it's for this machine
                            var machineId = GetMachineId();
                            // The text must be longer than the machine id plus one separator to
                            // hold a date at all.
                            if (v != null && v.Length > machineId.Length + 1)
                            {
                                var sp = v.Split(new char[] { ';' });
                                v = null;
                                if (sp.Length == 2)
                                {
                                    var spp = sp[0].Split(new char[] { ':' });
                                    if (spp.Length == 2)
                                    {
                                        agid = spp[1];
                                        sp[0] = spp[0];
                                    }
                                    // A record made on another machine leaves v null, so date
                                    // stays MinValue.
                                    if (sp[0] == machineId)
                                        v = sp[1];
                                }
                            }
                            // it's for our machine!
                            if (v != null && v.Length > 0)
                            {
                                // parse as long, convert to DateTime
                                var l = long.MinValue;
                                if (long.TryParse(v, out l))
                                {
                                    var d = DateTime.FromBinary(l);
                                    // A stamp older than the file's creation time is rejected.
                                    // When there is no file, best is MaxValue and every stamp is
                                    // rejected.
                                    if (d >= best)
                                        date = d; // success!!
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                date = DateTime.MinValue;
                // An error is reported as an existing record with an unknown date. The caller then
                // falls back to the backup date instead of starting a new first-use date.
                r = true; // report a success so we keep the first date
            }
            return r;
        }

        static internal DateTime GetUsageStartDate(string code, DateTime backupDate)
        {
            DateTime date = DateTime.MinValue;
            DateTime now = DateTime.UtcNow;

            // success: we could retrieve an older date
            if (TryReadUsageStamp(code, out date))
            {
                // make sure the 'now' value is not less than 'date'
                // (i.e. time-traveler hacking attempt!)
                if (date <= now && date > DateTime.MinValue)
                {
                    // make sure the usage is up to date by resetting it with the current time
                    SaveUsageStamp(code, now);

                    // On a valid record, the stamp is rewritten to now and now is returned, not
                    // the stored date.
                    date = now;
                    return date;
                }
            }

            // no usage information was found, or it is bogus: use backup date.
            date = backupDate;

            // if both registry and isolated storage data are missing, treat as
            // the first time this machine is used, and use current date.
            var obscured = true;
            bool nfE = true;
            var nameE = EncodeText(code);
            try
            {
                using (var key = Registry.CurrentUser.OpenSubKey(RegistryKey))
                {
                    // An open key without the value still counts as missing. A null key, meaning
                    // no key at all, leaves obscured false.
                    obscured = false;
                    if (key != null)
                    {
                        var s = key.GetValue(nameE) as string;
                        obscured = s != null && s.Length > 0;
                    }
                }
                var fileName = GetIsolatedStorageName(nameE);
                nfE = File.Exists(fileName);
            }
            catch
            {
                // If the stores can't be checked, the record is treated as present, so the backup
                // date is kept.
                obscured = true;
                nfE = true;
            }
            // Only when both the registry value and the file are absent does usage start today and
            // get stamped.
            if (!obscured && !nfE)
            {
                date = now;
                SaveUsageStamp(code, date);
            }
            return date;
        }
        #endregion
    }
}
