namespace Mileria.GXW3.Standard.Managed
{
    using System.Windows.Forms;

    /// <summary>The system clipboard as the suite's screens use it.</summary>
    public static class ClipBoard
    {
        private static DataObject s_backup;

        public static bool ContainsText()
        {
            return Clipboard.ContainsText();
        }

        public static string GetText()
        {
            return Clipboard.GetText();
        }

        public static object GetData(string format)
        {
            return Clipboard.GetData(format);
        }

        /// <summary>The data BackupData kept, once, if it was called; else the clipboard's.</summary>
        public static IDataObject GetDataObject()
        {
            DataObject backup = s_backup;
            s_backup = null;
            return backup ?? Clipboard.GetDataObject();
        }

        /// <summary>Keeps a copy of the clipboard's data in memory for the next GetDataObject.</summary>
        public static void BackupData()
        {
            IDataObject data = Clipboard.GetDataObject();
            DataObject copy = new DataObject();
            if (data != null)
            {
                foreach (string format in data.GetFormats(false))
                {
                    copy.SetData(format, data.GetData(format, false));
                }
            }
            s_backup = copy;
        }

        public static void SetDataObject(object data)
        {
            Clipboard.SetDataObject(data, true);
        }

        public static void Clear()
        {
            Clipboard.Clear();
        }
    }
}
