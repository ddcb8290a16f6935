using System;
using System.Collections.Generic;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.DataOperationControllerTypeL;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// Adapter for accessing the device memory
    /// </summary>
    public class TranslationTableDevMemAdapter : IDisposable
    {
        #region Fields
        /// <summary>
        /// Device memory name
        /// </summary>
        private string m_devMemName = null;

        /// <summary>
        /// Device memory interface
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IDeviceMemory m_deviceMemoryIF = null;

        /// <summary>
        /// Base device set
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet m_deviceSet = null;

        /// <summary>
        /// Device analyzer
        /// </summary>
        private CDeviceAnalyzerProxy m_deviceAnalyzer = null;

        /// <summary>
        /// Hardware information service
        /// </summary>
        private IHWInfoProvider m_hwInfoIF = null;
        #endregion

        #region Constants
        /// <summary>
        /// Base device name
        /// </summary>
        private readonly string BASE_DEVICE_NAME = "ZR0";
        /// <summary>
        /// Device memory size per device
        /// </summary>
        private readonly int DEV_MEM_SIZE = 1;
        #endregion

        #region Constractor
        /// <summary>
        /// Default constructor
        /// </summary>
        public TranslationTableDevMemAdapter() 
        {

        }

        /// <summary>
        /// Constructor for the given device memory
        /// </summary>
        public TranslationTableDevMemAdapter( string devMemName )
        {
            m_devMemName = devMemName;

            //**************************************************************************************

            ulong DeviceMemoryElementId = 0;
            // Get the device memory elements
            IList<IElement> deviceMemoryElements = TranslationTableCommon.GetDevMemElement();
            // Only the first element whose name matches is used; if none matches, the ID stays 0
            // and that ID is what gets looked up below.
            foreach (IElement deviceMemoryTree in deviceMemoryElements )
            {
                IDeviceMemory deviceMemoryElement = deviceMemoryTree as IDeviceMemory;
                IElement deviceMemoryRoot = deviceMemoryElement.Parent;
                // Find the device memory ID by name
                if ( devMemName == deviceMemoryElement.Name )
                {
                    DeviceMemoryElementId = deviceMemoryElement.Id;
                    break;
                }
            }

            //**************************************************************************************

            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement deviceMemoryElement = entityProvider.FindElement( DeviceMemoryElementId );
                m_deviceMemoryIF = (IDeviceMemory)(deviceMemoryElement);
		    }

            //**************************************************************************************

            // Hardware information service
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out m_hwInfoIF);

            //**************************************************************************************
            m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            // Get the device set
            GetDeviceSet(out m_deviceSet);
        }




        /// <summary>
        /// Dispose
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            // Clearing the field makes a second Dispose call do nothing.
            if (m_deviceAnalyzer != null)
            {
                m_deviceAnalyzer.Dispose();
                m_deviceAnalyzer = null;
            }
        }

        #region IDisposable members


        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        #endregion


        #endregion

        /// <summary>
        /// Creates the device memory
        /// </summary>
        public bool CreateDeviceMemory()
        {
            bool isRet = false;

            // A fresh proxy is created and disposed for each call.
            using (DataOperationProxy dataOperationProxy = new DataOperationProxy())
            {
                if (dataOperationProxy != null)
                {
                    isRet = dataOperationProxy.CreateDeviceMemory(m_devMemName);
                }
            }
            return isRet;
        }

        /// <summary>
        /// Gets the device values
        /// </summary>
        /// <param name="deviceNoStart">
        /// First device number
        /// </param>
        /// <param name="deviceNoEnd">
        /// Device number after the last one
        /// </param>
        /// <param name="memoryDataList">
        /// List the values are added to
        /// </param>
        /// <returns></returns>
        public bool GetValue(int deviceNoStart, int deviceNoEnd, ref List<DeviceMemoryData> memoryDataList)
        {
            // A null list is rejected before any device is read.
            if (memoryDataList == null)
            {
                return false;
            }
            // The end is exclusive: start 10 and end 13 read devices 10, 11 and 12, giving three
            // entries. If end is not above start, nothing is added and true is returned.
            for (int deviceNo = deviceNoStart; deviceNo < deviceNoEnd; deviceNo++)
            {
                DeviceMemoryData memoryData = new DeviceMemoryData();
                DeviceNoSet deviceNoSet = new DeviceNoSet((ulong)deviceNo, 0);
                // Every entry reuses the base device's code and bit width; only the device number
                // changes.
                memoryData.Device = new DeviceSet(m_deviceSet.CodeSet, deviceNoSet, m_deviceSet.BitWidth);

                memoryData.MemSize = (uint)DEV_MEM_SIZE;
                // The list starts empty, with capacity for one word per device.
                memoryData.MemData = new List<ushort>(DEV_MEM_SIZE);

                try
                {
                    m_deviceMemoryIF.GetValue(memoryData);
                }
                catch
                {
                    // Entries added for earlier devices stay in the list when a later read fails.
                    return false;
                }

                memoryDataList.Add(memoryData);
            }
            return true;
        }

        /// <summary>
        /// Sets the device values
        /// </summary>
        /// <param name="memoryDataList">
        /// Values to set
        /// </param>
        /// <returns></returns>
        public bool SetValue(List<DeviceMemoryData> memoryDataList)
        {
            try
            {
                // The whole list is written in one call, and any exception becomes a false result.
                m_deviceMemoryIF.SetValue(memoryDataList, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SetValueType.Input);
            }
            catch
            {
                return false;
            }
            return true;
        }

        #region

        /// <summary>
        /// Gets the device set of the base device
        /// </summary>
        /// <param name="deviceSet">
        /// Device set obtained
        /// </param>
        /// <returns>
        /// Success - true, failure - false
        /// </returns>
        private bool GetDeviceSet(out DeviceSet deviceSet)
        {
            // Assigned before anything can fail, so on failure the caller still holds a default
            // device set.
            deviceSet = new DeviceSet();

            // Analyze the device code
            byte unitCode = 0;
            byte deviceCode = 0;

            try
            {
                // Only Gxw3Exception is turned into a false result; any other exception propagates
                // out of the constructor.
                m_deviceAnalyzer.GetDeviceCode(BASE_DEVICE_NAME, out unitCode, out deviceCode);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            bool isHighOrder = false;
            // Suffix 0 and not high order; the same suffix is passed to the bit count query so
            // code and width describe one device.
            uint deviceNoSuffix = 0;


            deviceSet.CodeSet = new DeviceCodeSet(unitCode, deviceCode, deviceNoSuffix, isHighOrder); ;


            try
            {
                // A failure here returns false with CodeSet already filled in but BitWidth left at
                // its default.
                deviceSet.BitWidth = (int)m_hwInfoIF.GetBitCount(unitCode, deviceCode, deviceNoSuffix);
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
