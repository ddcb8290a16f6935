// Stand-in for the maker's native reference-data engine behind the device comment controller: the
// project's device comments kept in the process. Global comments (POU ID 0) and each POU's local
// comments hold, per device, one text per comment number (column 1 first); comment titles are kept
// per project root and comment number.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ReferenceData.Native.DeviceComment
{
    /// <summary>The engine's result codes (the managed ResultCode's numbers).</summary>
    public enum ResultCode
    {
        Success = 0,
        SystemError = 1,
        ApplicationError = 2,
        DeviceNameError = 104,
        ElementNotFound = 109,
    }

    public static class DeviceCommentStore
    {
        /// <summary>The root the short title calls use.</summary>
        public const string DefaultRoot = "Project";

        private static readonly Dictionary<ulong, Dictionary<string, List<string>>> s_comments = new Dictionary<ulong, Dictionary<string, List<string>>>();
        private static readonly Dictionary<string, string> s_titles = new Dictionary<string, string>();

        /// <summary>The device name in upper case: a letter first, then letters and digits with at least one digit; null when it isn't one.</summary>
        public static string Normalize(string device)
        {
            if (string.IsNullOrEmpty(device)) return null;
            string name = device.Trim().ToUpperInvariant();
            bool digit = false;
            for (int i = 0; i < name.Length; i++)
            {
                if (char.IsDigit(name[i])) digit = true;
                else if (!char.IsLetter(name[i]) && name[i] != '.') return null;
            }
            return name.Length > 0 && char.IsLetter(name[0]) && digit ? name : null;
        }

        /// <summary>Every comment column of the device in the scope; null when it has none.</summary>
        public static List<string> Get(ulong pouID, string device)
        {
            lock (s_comments)
            {
                Dictionary<string, List<string>> scope;
                List<string> columns;
                return s_comments.TryGetValue(pouID, out scope) && scope.TryGetValue(device, out columns) ? new List<string>(columns) : null;
            }
        }

        /// <summary>Replaces the device's comment columns in the scope; an empty list removes them.</summary>
        public static void Set(ulong pouID, string device, IList<string> columns)
        {
            lock (s_comments)
            {
                Dictionary<string, List<string>> scope;
                if (!s_comments.TryGetValue(pouID, out scope)) s_comments[pouID] = scope = new Dictionary<string, List<string>>();
                if (columns == null || columns.Count == 0) scope.Remove(device);
                else scope[device] = new List<string>(columns);
            }
        }

        /// <summary>Sets one comment column (1 = the first), keeping the others.</summary>
        public static void SetColumn(ulong pouID, string device, int cmtNo, string comment)
        {
            List<string> columns = Get(pouID, device) ?? new List<string>();
            while (columns.Count < cmtNo) columns.Add(string.Empty);
            columns[cmtNo - 1] = comment ?? string.Empty;
            Set(pouID, device, columns);
        }

        /// <summary>The devices commented in the scope with their columns.</summary>
        public static List<KeyValuePair<string, List<string>>> All(ulong pouID)
        {
            lock (s_comments)
            {
                var all = new List<KeyValuePair<string, List<string>>>();
                Dictionary<string, List<string>> scope;
                if (s_comments.TryGetValue(pouID, out scope))
                {
                    foreach (var entry in scope) all.Add(new KeyValuePair<string, List<string>>(entry.Key, new List<string>(entry.Value)));
                }
                return all;
            }
        }

        public static string GetTitle(string root, int cmtNo)
        {
            lock (s_titles)
            {
                string title;
                return s_titles.TryGetValue(root + "/" + cmtNo, out title) ? title : string.Empty;
            }
        }

        public static void SetTitle(string root, int cmtNo, string title)
        {
            lock (s_titles)
            {
                s_titles[root + "/" + cmtNo] = title ?? string.Empty;
            }
        }
    }
}
