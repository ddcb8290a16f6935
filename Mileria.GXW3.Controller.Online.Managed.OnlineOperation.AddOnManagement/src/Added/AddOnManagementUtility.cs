// Written from its callers (the application add-on read controller of this assembly and the
// add-on management dialog): the add-on names as the messages list them.
using System.Collections.Generic;
using System.Text;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public static class AddOnManagementUtility
    {
        /// <summary>The longest add-on name a message shows whole.</summary>
        public const int MaxDisplayNameLength = 32;

        private const string Ellipsis = "...";

        /// <summary>
        /// The name as a message shows it: a name longer than MaxDisplayNameLength keeps its start and
        /// ends in "...", so that it stays that long.
        /// </summary>
        public static string ShortenAddOnName(string name)
        {
            if (name == null || name.Length <= MaxDisplayNameLength)
            {
                return name;
            }

            return name.Substring(0, MaxDisplayNameLength - Ellipsis.Length) + Ellipsis;
        }

        /// <summary>
        /// One name a line. With newLineFirst the list starts on a line of its own after the message
        /// text it is appended to; without it the caller has put the line break.
        /// </summary>
        public static string CreateMessage(List<string> names, bool newLineFirst)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < names.Count; i++)
            {
                if (i > 0 || newLineFirst)
                {
                    sb.Append("\n");
                }

                sb.Append(names[i]);
            }

            return sb.ToString();
        }
    }
}
