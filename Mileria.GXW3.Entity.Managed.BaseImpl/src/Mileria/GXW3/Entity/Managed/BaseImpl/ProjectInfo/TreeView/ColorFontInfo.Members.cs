// The members of ColorFontInfo whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User
{
    partial class ColorFontInfo
    {
        public virtual bool GetAllColorFontData(out global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.User.ColorFontData> cfDataList)
        {
            string key = "AllColorFontData";
            cfDataList = new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.User.ColorFontData>(GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.User.ColorFontData>()));
            return GetValue<object>(key, null) != null;
        }

        public virtual bool GetColorFontData(uint dwFunctionID, out global::Mileria.GXW3.Entity.Managed.Base.User.ColorFontData cfData)
        {
            string key = "ColorFontData|" + dwFunctionID;
            cfData = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.ColorFontData));
            return GetValue<object>(key, null) != null;
        }

        public virtual void RequestUpdatedNotification()
        {
            // A changed value raises the element's Updated signal for the screens that listen.
            SetValue("UpdatedNotification", GetValue("UpdatedNotification", 0) + 1);
        }

        public virtual bool SetColorFontData(global::Mileria.GXW3.Entity.Managed.Base.User.ColorFontData cfData)
        {
            string key = "ColorFontData|" + cfData.dwFunctionID;
            bool ok0 = SetValue(key, cfData);
            return ok0;
        }
    }
}
