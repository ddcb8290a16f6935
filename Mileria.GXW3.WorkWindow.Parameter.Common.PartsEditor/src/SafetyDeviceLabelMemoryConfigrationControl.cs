/*
 * Extends the device/label memory graph control with four safety-related capacities read from the
 * editing entity. ReadEntity loads the capacities once during InitializeControl, and afterwards
 * the registered notify handlers keep the fields current as parameters change. The safety local
 * device size is never read directly: it is derived as whatever part of the safety device/label
 * capacity is left after the safety device and safety label capacities. CapTotal and GetData
 * expose the values to the graph, with GetData also choosing an error colour when the parts exceed
 * that capacity.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class SafetyDeviceLabelMemoryConfigrationControl : DeviceLabelMemoryConfigrationControl
    {
        protected UInt64 m_ullCapSafetyDevice;

        protected UInt64 m_ullCapSafetyLocalDev;

        protected UInt64 m_ullCapSafetyLabel;

        protected UInt64 m_ullCapSharedLabel;

        protected UInt64 m_ullCapSafetyDeviceLabel;

        /// <summary>
        /// Each capacity is divided by 1024 as a double, passed through CommonFunction.Ceiling,
        /// cast back and summed, then the sum is multiplied by 1024, so rounding happens per term
        /// rather than on the total. m_ullCapSafetyDeviceLabel is not a term; its derived share
        /// m_ullCapSafetyLocalDev is.
        /// </summary>
        protected override UInt64 CapTotal
        {
            get
            {
                return
                    (
                    (UInt64)CommonFunction.Ceiling((double)m_ullCapDevice / 1024d, 0) +
                    (UInt64)CommonFunction.Ceiling((double)m_ullCapLabel / 1024d, 0) +
                    (UInt64)CommonFunction.Ceiling((double)m_ullCapLatch / 1024d, 0) +
                    (UInt64)CommonFunction.Ceiling((double)m_ullCapFileStore / 1024d, 0) +
                    (UInt64)CommonFunction.Ceiling((double)m_ullCapSafetyDevice / 1024d, 0) +
                    (UInt64)CommonFunction.Ceiling((double)m_ullCapSafetyLocalDev / 1024d, 0) +
                    (UInt64)CommonFunction.Ceiling((double)m_ullCapSafetyLabel / 1024d, 0) +
                    (UInt64)CommonFunction.Ceiling((double)m_ullCapSharedLabel / 1024d, 0)
                    ) * 1024;
            }
        }
        
        public SafetyDeviceLabelMemoryConfigrationControl(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // Runs after the base constructor, so this safety graph dialog is the one left in
            // m_Dialog.
            m_Dialog = new SafetyDeviceLabelMemoryConfigrationGraphDialog();
        }
        
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        protected override Boolean InitializeControl()
        {
            // ReadEntity must follow the base initialization and precede the SetNotify calls, so
            // the fields hold entity values before any handler can change them.
            base.InitializeControl();
            ReadEntity();

            //事件设定
            m_EventTransferInstance.SetNotify(m_llElementID, Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SafetyDevice_Capa, UpdateCapSafetyDevice);   //安全设备容量
            m_EventTransferInstance.SetNotify(m_llElementID, Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SafetyLabel_Capa, UpdateCapSafetyLabel);   //安全标签容量
            m_EventTransferInstance.SetNotify(m_llElementID, Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SharedLabel_Capa, UpdateCapSharedLabel);   //公共软元件容量
            m_EventTransferInstance.SetNotify(m_llElementID, Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SafetyDeviceLabel_Capa, UpdateCapSafetySafetyDeviceLabel);   //安全设备标签容量
            // UpdateCapSafetyLocalDev is registered for each of the three IDs its result depends
            // on, alongside the handlers that store those IDs' values.
            m_EventTransferInstance.SetNotify(m_llElementID, Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SafetyDeviceLabel_Capa, UpdateCapSafetyLocalDev);   //安全设备局部设备容量
            m_EventTransferInstance.SetNotify(m_llElementID, Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SafetyDevice_Capa, UpdateCapSafetyLocalDev);   //安全设备局部设备容量
            m_EventTransferInstance.SetNotify(m_llElementID, Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SafetyLabel_Capa, UpdateCapSafetyLocalDev);   //安全设备局部设备容量

            return true;
        }

        /// <summary>
        /// 读实体
        /// </summary>
        private void ReadEntity()
        {
            // Widened from UInt32 into the UInt64 fields; reset before each read so every field
            // starts from 0 rather than the previous field's value.
            UInt32 read = 0;
            m_EntityAccessor.GetEditingValue_UInteger(Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SafetyDevice_Capa, ref read);
            m_ullCapSafetyDevice = read;
            
            read = 0;
            m_EntityAccessor.GetEditingValue_UInteger(Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SafetyLabel_Capa, ref read);
            m_ullCapSafetyLabel = read;

            read = 0;
            m_EntityAccessor.GetEditingValue_UInteger(Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SharedLabel_Capa, ref read);
            m_ullCapSharedLabel = read;

            read = 0;
            m_EntityAccessor.GetEditingValue_UInteger(Mileria.GXW3.Utility.Managed.Parameter.NID.PCDev_SafetyDeviceLabel_Capa, ref read);
            m_ullCapSafetyDeviceLabel = read;
            
            // The guard keeps the unsigned subtraction from wrapping around. Example: 100 total,
            // 30 device, 50 label gives 20; 70 total with the same parts gives 0.
            if (m_ullCapSafetyDeviceLabel > (m_ullCapSafetyDevice + m_ullCapSafetyLabel))
            {
                m_ullCapSafetyLocalDev = m_ullCapSafetyDeviceLabel - m_ullCapSafetyDevice - m_ullCapSafetyLabel;
            }
            else
            {
                m_ullCapSafetyLocalDev = 0;
            }
        }

        /// <summary>
        /// 取得数据
        /// </summary>
        /// <returns></returns>
        protected override GraphDTO GetData()
        {
            GraphDTO dictionary = base.GetData();

            // Keys 6 to 9 are added to whatever the base GetData already returned.
            dictionary.Add(6u, m_ullCapSafetyDevice);            // 安全设备
            dictionary.Add(7u, m_ullCapSafetyLocalDev);        // 安全设备局部设备
            dictionary.Add(8u, m_ullCapSafetyLabel);              // 安全标签
            dictionary.Add(9u, m_ullCapSharedLabel);             // 本机共享标签

            DeviceLabelMemoryConfigrationCommon.ColorType eType = DeviceLabelMemoryConfigrationCommon.ColorType.Normal;

            // Strictly less, so equal sizes stay Normal with a local device size of 0, while 70
            // against 30 + 50 is Error.
            if (m_ullCapSafetyDeviceLabel < (m_ullCapSafetyDevice + m_ullCapSafetyLabel))
            {
                eType = DeviceLabelMemoryConfigrationCommon.ColorType.Error;
            }

            // The same colour goes to all three sum entries, keys 12 to 14.
            dictionary.Add(12u, eType);// 安全设备标签之和
            dictionary.Add(13u, eType); // 安全设备标签局部设备之和
            dictionary.Add(14u, eType); // 安全设备标签安全标签之和
            return dictionary;
        }
        
        /// <summary>
        /// 更新安全设备容量
        /// </summary>
        /// <param name="args"></param>
        public void UpdateCapSafetyDevice(ParamEventArgs args)
        {
            // Stores only the new value; the local device size is recomputed by
            // UpdateCapSafetyLocalDev, which is registered for the same ID.
            m_ullCapSafetyDevice = GetUInteger(args);
        }

        /// <summary>
        /// 更新容量安全设备局部设备容量
        /// </summary>
        /// <param name="args"></param>
        public void UpdateCapSafetyLocalDev(ParamEventArgs args)
        {
            // Ignores args and recomputes from the current fields with the same rule as
            // ReadEntity, so the result reflects whichever capacities have been stored when it
            // runs.
            if (m_ullCapSafetyDeviceLabel > (m_ullCapSafetyDevice + m_ullCapSafetyLabel))
            {
                m_ullCapSafetyLocalDev = m_ullCapSafetyDeviceLabel - m_ullCapSafetyDevice - m_ullCapSafetyLabel;
            }
            else
            {
                m_ullCapSafetyLocalDev = 0;
            }
        }

        /// <summary>
        /// 更新容量安全标签
        /// </summary>
        /// <param name="args"></param>
        public void UpdateCapSafetyLabel(ParamEventArgs args)
        {
            m_ullCapSafetyLabel = GetUInteger(args);
        }

        /// <summary>
        /// 更新本机公共软元件容量
        /// </summary>
        /// <param name="args">参数</param>
        public void UpdateCapSharedLabel(ParamEventArgs args)
        {
            m_ullCapSharedLabel = GetUInteger(args);
        }

        /// <summary>
        /// 更新安全设备标签容量
        /// </summary>
        /// <param name="args">参数</param>
        public void UpdateCapSafetySafetyDeviceLabel(ParamEventArgs args)
        {
            // Like the other updaters, this does not recompute m_ullCapSafetyLocalDev itself.
            m_ullCapSafetyDeviceLabel = GetUInteger(args);
        }
    }
}
