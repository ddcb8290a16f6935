// The members of ZoomInfo whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    partial class ZoomInfo
    {
        /// <summary>
        /// Both Can* flags are read from stored values rather than worked out from ZoomRate and the
        /// scale bounds, so they change only when something stores them. U1 marshals the bool as
        /// one byte.
        /// </summary>
        public virtual bool CanZoomIn
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("CanZoomIn", default(bool)); }
        }

        public virtual bool CanZoomOut
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("CanZoomOut", default(bool)); }
        }

        /// <summary>
        /// Only ZoomRate is cleared; the scale bounds and the Can* flags keep their values.
        /// </summary>
        public virtual void Clear()
        {
            SetValue("ZoomRate", null);
        }

        public virtual ushort DispScaleMax
        {
            get { return GetValue("DispScaleMax", default(ushort)); }
        }

        public virtual ushort DispScaleMin
        {
            get { return GetValue("DispScaleMin", default(ushort)); }
        }

        public virtual void ZoomIn(int iRates)
        {
            // A DispScaleMax of 0 is taken as no upper limit. Example: ZoomRate 100, iRates 50 and
            // DispScaleMax 120 give Min(120, 150) = 120; with DispScaleMax 0 the cap is 65535.
            int max = DispScaleMax == 0 ? ushort.MaxValue : DispScaleMax;
            SetValue("ZoomRate", (ushort)global::System.Math.Min(max, ZoomRate + iRates));
        }

        public virtual void ZoomOut(int iRates)
        {
            // The difference is worked out in int, so DispScaleMin acts as the floor. Example:
            // ZoomRate 100, iRates 30 and DispScaleMin 80 give Max(80, 70) = 80; with DispScaleMin
            // 0 and ZoomRate 10, the result is 0 rather than -20.
            SetValue("ZoomRate", (ushort)global::System.Math.Max(DispScaleMin, ZoomRate - iRates));
        }

        public virtual ushort ZoomRate
        {
            get { return GetValue("ZoomRate", default(ushort)); }
        }
    }
}
