/*
 * Carries one communication device entry with its path, device name, the value from the editor and
 * the value read back, its position and size. Writing RegisterIndex also sets Registered.
 */
using System;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class ST_COMM_DEVICE
    {
        public string szItemPath;
        public string szDeviceName;
        public string szEditorValue;
        public string szReadValue;
        public int iPos;
        public UInt16 wSize;

        public bool IsEditable { get; set; }
        public bool Registered { get; set; }

        private int iRegisterIndex;

        public ST_COMM_DEVICE()
        {
        }
        public int RegisterIndex
        {
            get
            {
                return iRegisterIndex;
            }
            set
            {
                // Any assignment, including 0, marks the entry as registered.
                iRegisterIndex = value;
                this.Registered = true;
            }
        }
    }
}
