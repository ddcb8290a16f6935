using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// The members of the memory data adapter its callers use and the first commit does not hold:
    /// the constructor for a device memory element, the grid font read from the user's colour/font
    /// settings, and the device range settings of the batch read/write dialog.
    /// </summary>
    public abstract partial class MemoryDataAdapter
    {
        /// <summary>The adapter of the device memory element <paramref name="id"/>.</summary>
        protected MemoryDataAdapter(ulong id)
        {
            m_id = id;
            m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out m_hwInfoIF);
            serviceProvider.ProvideService<IDeviceCommentReferDataController>(out m_deviceCommentIF);
        }

        /// <summary>
        /// Rebuilds the grid font from this data's colour/font entry scaled by DispScale (a size out
        /// of range is clamped by CheckGridFontSize); false, and the font kept, when the entry is
        /// missing or no font can be made.
        /// </summary>
        public bool UpdateFontInfo()
        {
            IColorFontInfo colorFontInfo = (IColorFontInfo)GetElementIF("User", Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo);
            ColorFontData colorFont;
            if (colorFontInfo == null || !colorFontInfo.GetColorFontData(Color_Font_Data_ID, out colorFont))
            {
                return false;
            }

            colorFont.font.lfHeight = (colorFont.font.lfHeight * DispScale) / 100;
            if (!CheckGridFontSize(ref colorFont.font))
            {
                return false;
            }

            if (m_fontInfo != null)
            {
                m_fontInfo.Dispose();
            }
            m_fontInfo = new FontInfo(colorFont.font);
            return true;
        }

        /// <summary>The window id the zoom signals name for this editor: its device memory element.</summary>
        public ulong GetTreeViewId()
        {
            return m_id;
        }

        /// <summary>Clears the device memory and file register range settings of the batch read/write.</summary>
        public void ClearRangeRWSettingData()
        {
            IElement element;
            if (GetDetailSettingElement(false, out element) && element is IDeviceMemorySettingData)
            {
                ((IDeviceMemorySettingData)element).ClearRangeRWSettingData();
            }
            if (GetDetailSettingElement(true, out element) && element is IFileRegistorSettingData)
            {
                ((IFileRegistorSettingData)element).ClearRangeRWSettingData();
            }
        }

        /// <summary>
        /// Stores the file register range firstDevice..lastDevice of the read (mode 0) or write
        /// (mode 1) of <paramref name="dataName"/>.
        /// </summary>
        private bool SetRangeRWFileRegisterSetting(bool read, string dataName, DeviceInfo firstDevice, DeviceInfo lastDevice, IElement detailSettingElement)
        {
            IFileRegistorSettingData setting = detailSettingElement as IFileRegistorSettingData;
            if (setting == null || firstDevice == null || lastDevice == null)
            {
                return false;
            }

            FileRegistorItemData item = new FileRegistorItemData();
            item.bDefault = false;
            item.uiRangeSelected = 1;
            item.ulZRDevStartNo = (ulong)firstDevice.StartNo;
            item.ulZRDevEndNo = (ulong)lastDevice.StartNo;
            setting.SetFileRegistorData(dataName, read ? 0 : 1, item);
            setting.SetUnsavedStateFlag(true);
            return true;
        }

        /// <summary>
        /// Stores the device range firstDevice..lastDevice of <paramref name="dataName"/> (the
        /// global data when <paramref name="global"/>) and names it as the data read or written.
        /// </summary>
        private bool SetRangeRWMemorySetting(bool read, string dataName, bool global, DeviceInfo firstDevice, DeviceInfo lastDevice, IElement detailSettingElement)
        {
            IDeviceMemorySettingData setting = detailSettingElement as IDeviceMemorySettingData;
            if (setting == null || firstDevice == null || lastDevice == null || lastDevice.StartNo < firstDevice.StartNo)
            {
                return false;
            }

            DeviceMemoryItemData item = new DeviceMemoryItemData();
            item.bDevSelected = true;
            item.ucDevCode = firstDevice.Device.CodeSet.DevCode;
            item.strDevName = firstDevice.DeviceString;
            item.lStart = firstDevice.StartNo;
            item.lEnd = lastDevice.StartNo;
            item.lPoint = lastDevice.StartNo - firstDevice.StartNo + 1;

            DeviceMemoryItemDataList list = new DeviceMemoryItemDataList();
            list.strDataName = dataName;
            list.bDevRange = true;
            list.bIsLocal = !global;
            list.lDetailCount = 1;
            list.ItemDataList = new List<DeviceMemoryItemData> { item };

            setting.SetDeviceMemoryData(dataName, list);
            if (read)
            {
                setting.SetReadDeviceMemoryName(dataName);
            }
            else
            {
                setting.SetDestDevMemName(dataName);
            }
            setting.SetUnsavedStateFlag(true);
            return true;
        }
    }
}
