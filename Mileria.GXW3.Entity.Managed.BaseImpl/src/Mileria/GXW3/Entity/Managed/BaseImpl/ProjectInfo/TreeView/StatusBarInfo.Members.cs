// The members of StatusBarInfo whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    partial class StatusBarInfo
    {
        /// <summary>
        /// Each string getter in this class passes "" as GetValue's second argument, and
        /// GetSystemLabelChangeNotice passes false. The keys match the Set methods below one for
        /// one, so changing a key on one side alone splits the pair.
        /// </summary>
        public virtual string GetConnection()
        {
            string key = "Connection";
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// The cursor position is kept as a single string, not as numbers, so its format is
        /// whatever the caller of SetCursorPosition chose.
        /// </summary>
        public virtual string GetCursorPosition()
        {
            string key = "CursorPosition";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetEditMode()
        {
            string key = "EditMode";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetLanguage()
        {
            string key = "Language";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetPcType()
        {
            string key = "PcType";
            var result = GetValue(key, "");
            return result;
        }

        public virtual bool GetSystemLabelChangeNotice()
        {
            string key = "SystemLabelChangeNotice";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Each setter returns whatever SetValue reports. Nothing here checks or alters the value
        /// before storing it, so null and empty strings are passed on unchanged.
        /// </summary>
        public virtual bool SetConnection(string szConnection)
        {
            string key = "Connection";
            bool ok0 = SetValue(key, szConnection);
            return ok0;
        }

        public virtual bool SetCursorPosition(string szCursorPosition)
        {
            string key = "CursorPosition";
            bool ok0 = SetValue(key, szCursorPosition);
            return ok0;
        }

        public virtual bool SetEditMode(string szEditMode)
        {
            string key = "EditMode";
            bool ok0 = SetValue(key, szEditMode);
            return ok0;
        }

        public virtual bool SetLanguage(string szLanguage)
        {
            string key = "Language";
            bool ok0 = SetValue(key, szLanguage);
            return ok0;
        }

        public virtual bool SetPcType(string szPcType)
        {
            string key = "PcType";
            bool ok0 = SetValue(key, szPcType);
            return ok0;
        }

        /// <summary>
        /// The parameter is named bChangeEnable, but it is stored under "SystemLabelChangeNotice",
        /// the name GetSystemLabelChangeNotice reads back.
        /// </summary>
        public virtual bool SetSystemLabelChangeNotice(bool bChangeEnable)
        {
            string key = "SystemLabelChangeNotice";
            bool ok0 = SetValue(key, bChangeEnable);
            return ok0;
        }
    }
}
