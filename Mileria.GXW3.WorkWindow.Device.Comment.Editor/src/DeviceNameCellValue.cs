/*
 * Value held by a device-name row header cell: bit count, display text and device number set.
 * ToString returns the text, and Address and BitAddress read DevNoLow and BitNo from the number
 * set.
 */
namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    internal class DeviceNameCellValue
    {
        /// <summary>
        /// The default of 1 applies only until the constructor assigns the value passed in.
        /// </summary>
        public int bitCount = 1;
        public string deviceText;
        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet m_noSet;

        public int BitCount
        {
            get
            {
                return bitCount;
            }
            set
            {
                bitCount = value;
            }
        }

        public string DeviceText
        {
            get
            {
                return deviceText;
            }
            set
            {
                deviceText = value;
            }
        }
        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet NoSet
        {
            get
            {
                return m_noSet;
            }
            set
            {
                m_noSet = value;
            }
        }

        public uint Address
        {
            get
            {
                return  m_noSet.DevNoLow;
            }
        }

        public byte BitAddress
        {
            get
            {
                return m_noSet.BitNo;
            }
        }



        public DeviceNameCellValue(int bitCount, string deviceText, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet noSet)
        {
            this.bitCount = bitCount;
            this.deviceText = deviceText;
            m_noSet = noSet;
        }

        public override string ToString()
        {
            return deviceText ;
        }
    }
}
