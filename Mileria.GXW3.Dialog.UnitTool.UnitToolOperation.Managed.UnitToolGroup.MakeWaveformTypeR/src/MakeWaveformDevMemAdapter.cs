/*
 * Wraps one project device memory, found by name, so that it can be created, read one device point
 * at a time and written back from a list. The name constructor must be used: it finds the memory's
 * id among the elements from MakeWaveformCommon and loads that element through EntityProvider. It
 * then connects to the hardware info service and builds the device set for ZR0, with its code,
 * sub-code and bit width. GetValue reuses that device set for every point. Reads and writes catch
 * exceptions and return false. Creation goes through a new DataOperationProxy by name. The
 * parameterless constructor leaves every field null.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.DataOperationControllerTypeL;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary> デバイスメモリ(作成、参照、設定)クラス </summary>
    public class MakeWaveformDevMemAdapter
    {
        /// <summary> 基本デバイス </summary>
        private readonly string BASE_DEVICE_NAME = "ZR0";

        /// <summary> デバイスメモリのサイズ </summary>
        private readonly int DEV_MEM_SIZE = 1;

        /// <summary> デバイスメモリ名 </summary>
        private string m_devMemName;

        /// <summary> プロジェクトのデバイスメモリ情報 </summary>
        private IDeviceMemory m_deviceMemoryIF;

        /// <summary> デバイスメモリ設定用変数 </summary>
        private DeviceSet m_deviceSet;

        /// <summary> デバイスアナライザ </summary>
        private CDeviceAnalyzerProxy m_deviceAnalyzer;

        /// <summary> ハードウェア情報管理クラスのインターフェース。</summary>
        private IHWInfoProvider m_hwInfoIF;

        /// <summary>
        /// デバイスメモリ(作成、参照、設定)クラスの初期化を行います。
        /// </summary>
        public MakeWaveformDevMemAdapter()
        {
            // 何もしない。
        }

        /// <summary>
        /// デバイスメモリ(作成、参照、設定)クラスの初期化を行います。
        /// </summary>
        /// <param name="devMemName"><b>[IN]</b>デバイスメモリ名</param>
        public MakeWaveformDevMemAdapter(string devMemName)
        {
            this.m_devMemName = devMemName;

            //デバイスメモリIDを取得
            ulong devMemId = 0;
            IElement element;
            // The first element whose name equals devMemName exactly wins. If none matches,
            // devMemId stays 0 and that id is still passed to FindElement.
            foreach (IElement devMemElement in MakeWaveformCommon.GetDevMemElement())
            {
                IDeviceMemory devMem = devMemElement as IDeviceMemory;
                IElement parentElement = devMem.Parent;

                if (devMemName == devMem.Name)
                {
                    devMemId = devMem.Id;
                    break;
                }
            }

            EntityProvider entityProvider = new EntityProvider();
            element = entityProvider.FindElement(devMemId);
            // Direct cast, so an element that is not an IDeviceMemory throws here rather than
            // yielding null.
            this.m_deviceMemoryIF = (IDeviceMemory)element;

            // ハードウェア情報管理クラスに接続
            ServiceProvider service = new ServiceProvider();
            service.ProvideService(out m_hwInfoIF);

            //デバイスアナライザを取得
            m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            //デバイス空間情報を取得
            this.GetDeviceSet(out m_deviceSet);
        }

        /// <summary>
        /// デバイスメモリの作成を行います。
        /// </summary>
        /// <returns>True::成功  False::失敗</returns>
        public bool CreateDeviceMemory()
        {
            bool isCreated = false;
            IDataOperationController dataOperationController;
            dataOperationController = new DataOperationProxy();

            if (dataOperationController != null)
            {
                isCreated = dataOperationController.CreateDeviceMemory(m_devMemName);
            }
            return isCreated;
        }

        /// <summary>
        /// デバイスメモリデータの取得を行います。
        /// </summary>
        /// <param name="deviceNoStart"><b>[IN]</b>デバイス番号のスタート</param>
        /// <param name="deviceNoEnd"><b>[IN]</b>デバイス番号のエンド(含まない)</param>
        /// <param name="memoryDataList"><b>[IN/OUT]</b>デバイスメモリデータ</param>
        /// <returns>True::成功  False::失敗</returns>
        public bool GetValue(int deviceNoStart, int deviceNoEnd, ref List<DeviceMemoryData> memoryDataList)
        {
            // The end is exclusive. For example, start 10 and end 13 reads devices 10, 11 and 12
            // and appends three entries. If end is not greater than start, nothing is appended and
            // the result is true.
            for (int deviceNo = deviceNoStart; deviceNo < deviceNoEnd; deviceNo++)
            {
                //1点ごとに取得
                DeviceMemoryData data = new DeviceMemoryData();
                DeviceNoSet deviceNoSet = new DeviceNoSet((ulong)deviceNo, 0);
                // Each point copies the code set and bit width resolved in the constructor and
                // changes only the device number.
                data.Device = new DeviceSet(m_deviceSet.CodeSet, deviceNoSet, m_deviceSet.BitWidth);
                data.MemSize = (uint)DEV_MEM_SIZE;
                // This sets only the capacity, so the list starts empty and has room for one word,
                // matching MemSize.
                data.MemData = new List<ushort>(DEV_MEM_SIZE);

                try
                {
                    m_deviceMemoryIF.GetValue(data);
                }
                catch
                {
                    // Entries read before the failing point stay in memoryDataList, so a false
                    // result can come with a partly filled list.
                    return false;
                }

                memoryDataList.Add(data);

            }

            return true;

        }

        /// <summary>
        /// デバイスメモリデータの設定を行います。
        /// </summary>
        /// <param name="memoryDataList"><b>[IN]</b>デバイスメモリデータ</param>
        /// <returns>True::成功  False::失敗</returns>
        public bool SetValue(List<DeviceMemoryData> memoryDataList)
        {
            try
            {
                // The whole list is written in one call. Any exception gives false, with no
                // indication of which entry failed.
                m_deviceMemoryIF.SetValue(memoryDataList, SetValueType.Input);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス空間情報を取得します。
        /// </summary>
        /// <param name="deviceSet"><b>[OUT]</b>デバイスメモリ設定用のデバイスセット</param>
        /// <returns>True::成功  False::失敗</returns>
        private bool GetDeviceSet(out DeviceSet deviceSet)
        {
            deviceSet = new DeviceSet();

            byte code = 0;
            byte subCode = 0;

            try
            {
                // Only Gxw3Exception is caught here. Any other exception from the analyzer reaches
                // the constructor.
                m_deviceAnalyzer.GetDeviceCode(BASE_DEVICE_NAME, out code, out subCode);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            bool additionalCode = false;
            uint drefBlockNo = 0;
            // The same code, sub-code and block number 0 go to GetBitCount below, so the width
            // matches this code set.
            deviceSet.CodeSet = new DeviceCodeSet(code, subCode, drefBlockNo, additionalCode);

            try
            {
                deviceSet.BitWidth = (int)m_hwInfoIF.GetBitCount(code, subCode, drefBlockNo);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
