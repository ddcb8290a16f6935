/*
 * Wraps one named device memory element of the open project so callers can read and write word
 * values by device number. The constructor finds the element by name among the project's device
 * memory descendants, resolves it by id, gets a hardware info provider and a device analyzer
 * proxy, then builds one shared DeviceSet for base device "ZR0". GetValue copies that shared set's
 * code and bit width into a new DeviceSet for each device number it reads. CreateDeviceMemory
 * works through its own proxy and leaves the resolved element unchanged. The parameterless
 * constructor sets no fields. Two static helpers list device memory elements and test for reserved
 * Windows device names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.DataOperationControllerTypeL;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL
{
    /// <summary>
    /// フリー操作のAD通信定義で使用するデバイスメモリのアダプタークラス
    /// </summary>
    public class FreeOpeFuncDevMemAdapter : IDisposable
    {
        /// <summary>
        /// デバイスメモリ名称
        /// </summary>
        private string m_devMemName;
        /// <summary>
        /// デバイスメモリインターフェース
        /// </summary>
        private IDeviceMemory m_deviceMemoryIF;
        /// <summary>
        /// デバイスセット
        /// </summary>
        private DeviceSet m_deviceSet;
        /// <summary>
        /// デバイスアナライザ
        /// </summary>
        private CDeviceAnalyzerProxy m_deviceAnalyzer = null;
        /// <summary>
        /// CPU＆ポートユニット情報
        /// </summary>
        private Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider m_hwInfoIF = null;

        #region 定数

        /// <summary>
        /// デバイスワードを取得するときのベースデバイス名
        /// </summary>
        private const string BASE_DEVICE_NAME = "ZR0";
        /// <summary>
        /// デバイスメモリサイズ
        /// </summary>
        private const int DEV_MEM_SIZE = 1;
        /// <summary>
        /// コードページ(日本語)
        /// </summary>
        private const int CodePage_JP = 932;
        /// <summary>
        /// コードページ(英語)
        /// </summary>
        private const int CodePage_EN = 1252;
        /// <summary>
        /// コードページ(中国語・簡体字)
        /// </summary>
        private const int CodePage_CN = 936;
        /// <summary>
        /// コードページ(中国語・繁体字)
        /// </summary>
        private const int CodePage_TW = 950;
        /// <summary>
        /// コードページ(韓国語)
        /// </summary>
        private const int CodePage_KO = 949;
        /// <summary>
        /// コードページ(ドイツ語)
        /// </summary>
        private const int CodePage_DE = 20106;
        /// <summary>
        /// コードページ(イタリア語)
        /// </summary>
        private const int CodePage_IT = 131252;

        #endregion


        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FreeOpeFuncDevMemAdapter()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="devMemName">プロジェクトに作成するデバイスメモリの名称</param>
        public FreeOpeFuncDevMemAdapter(string devMemName)
        {
            //デバイスメモリ名称を設定
            //作成するデバイスメモリの名称を変更する場合は、本メソッドの呼び出し箇所を修正する必要があります。
            this.m_devMemName = devMemName;

            // Stays 0 when no element has the given name, and 0 is then passed to FindElement.
            ulong deviceMemoryId = 0;
            //デバイスメモリの一覧を取得して、
            //指定されたデバイスメモリが存在しているかを判定する。
            IElement[] devMemList = GetDevMemElement();
            // Names are compared exactly and case-sensitively; the first match wins and later
            // elements with the same name are ignored.
            foreach (IElement element in devMemList)
            {
                IDeviceMemory memoryElement = element as IDeviceMemory;
                IElement parentElement = memoryElement.Parent;
                if (devMemName == memoryElement.Name)
                {
                    deviceMemoryId = memoryElement.Id;
                    break;
                }
            }

            // プロジェクトから、IDeviceMemoryを取得する。
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement element = entityProvider.FindElement(deviceMemoryId);
                this.m_deviceMemoryIF = (IDeviceMemory)element;
            }

            // HardwareInfo.IHWInfoProviderを取得する。
            ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            // Fills m_hwInfoIF through the out parameter. GetDeviceSet uses it, so this must run
            // before that call.
            serviceProvider.ProvideService(out this.m_hwInfoIF);

            // デバイスアナライザーProxyを作成する。
            this.m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            // デバイスセットを取得する。
            GetDeviceSet(out this.m_deviceSet);
        }

        /// <summary>
        /// 破棄処理をおこなう
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // デバイスアナライザー破棄処理
            if (null != this.m_deviceAnalyzer)
            {
                // Only the analyzer proxy is released, and the disposing flag is not consulted.
                // Setting the field to null makes a second Dispose call do nothing.
                m_deviceAnalyzer.Dispose();
                this.m_deviceAnalyzer = null;
            }
        }

        /// <summary>
        /// 実装しているIDisposable.Dispose()メソッドを済してGC.SuppressFinalize()をコールします。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// デバイスメモリを作成する
        /// </summary>
        /// <returns>true:成功, false:失敗</returns>
        public bool CreateDeviceMemory()
        {
            bool result = false;
            // A new proxy is created and disposed on each call, so this object keeps no proxy
            // between calls.
            using (DataOperationProxy dataOperationProxy = new DataOperationProxy())
            {
                if (null != dataOperationProxy)
                {
                    result = dataOperationProxy.CreateDeviceMemory(this.m_devMemName);
                }
            }
            return result;
        }

        /// <summary>
        /// デバイスメモリから指定範囲の値を取得する
        /// </summary>
        /// <param name="deviceNoStart">デバイスメモリのデバイス番号(取得範囲の開始デバイス番号)</param>
        /// <param name="deviceNoEnd">デバイスメモリのデバイス番号(取得範囲の終了デバイス番号)</param>
        /// <param name="memoryDataList">デバイスメモリの値が入ったDeviceMemoryDataリスト</param>
        /// <returns>取得成功時：true、取得失敗時：false</returns>
        public bool GetValue(int deviceNoStart, int deviceNoEnd, ref List<DeviceMemoryData> memoryDataList)
        {
            // The end number is exclusive. For example, start 5 and end 8 read devices 5, 6 and 7
            // and add three entries. If end is not greater than start, nothing is added and the
            // method returns true.
            for (int i = deviceNoStart; i < deviceNoEnd; i++)
            {
                DeviceMemoryData memdata = new DeviceMemoryData();
                // Each entry gets its own DeviceSet. The device number goes in the first component
                // and 0 in the second, and the code set and bit width are taken from the shared
                // m_deviceSet.
                DeviceNoSet noSet = new DeviceNoSet((UInt64)i, 0);
                memdata.Device = new DeviceSet(this.m_deviceSet.CodeSet, noSet, this.m_deviceSet.BitWidth);
                memdata.MemSize = DEV_MEM_SIZE;
                // The list starts empty with room for the one word set by DEV_MEM_SIZE.
                memdata.MemData = new List<ushort>(DEV_MEM_SIZE);
                try
                {
                    this.m_deviceMemoryIF.GetValue(memdata);
                }
                catch
                {
                    // Entries read before the failure stay in the caller's list, so a false result
                    // can leave that list partly filled.
                    return false;
                }
                // Appends to the caller's list and never clears it, so earlier contents are kept.
                memoryDataList.Add(memdata);
            }

            return true;
        }

        /// <summary>
        /// デバイスメモリに指定範囲の値を設定する
        /// </summary>
        /// <param name="memoryDataList">デバイスメモリの値が入ったDeviceMemoryDataリスト</param>
        /// <returns>設定成功時：true、設定失敗時：false</returns>
        public bool SetValue(List<DeviceMemoryData> memoryDataList)
        {
            try
            {
                // The whole list is written in one call as Input. Any exception is reduced to
                // false and its details are lost.
                this.m_deviceMemoryIF.SetValue(memoryDataList, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SetValueType.Input);
            }
            catch
            {
                return false;
            }
            return true;
        }


        #region ローカルメソッド

        /// <summary>
        /// デバイスセットを取得する
        /// </summary>
        /// <param name="deviceSet">デバイスセット</param>
        /// <returns>取得成功時：true、取得失敗時：false</returns>
        private bool GetDeviceSet(out DeviceSet deviceSet)
        {
            deviceSet = new DeviceSet();
            byte deviceType = 0;
            byte deviceCode = 0;

            //デバイスタイプとデバイスコードを取得する
            try
            {
                // Looks up the type and code of "ZR0". Only Gxw3Exception is caught here; any
                // other exception goes up to the constructor.
                this.m_deviceAnalyzer.GetDeviceCode(BASE_DEVICE_NAME, out deviceType, out deviceCode);
            }
            catch (Gxw3Exception)
            {
                return false;
            }
            bool isHex = false;
            uint indexCode = 0;
            // Index code 0 and a non-hex flag are used, and the same index code is passed to
            // GetBitCount below.
            deviceSet.CodeSet = new DeviceCodeSet(deviceType, deviceCode, indexCode, isHex);

            //デバイスセットからデバイスビット幅を取得する
            try
            {
                // The bit width is taken from the hardware info for the same type, code and index.
                // Any exception returns false, leaving BitWidth unset.
                deviceSet.BitWidth = (int)this.m_hwInfoIF.GetBitCount(deviceType, deviceCode, indexCode);
            }
            catch
            {
                return false;
            }

            //返却値
            return true;
        }

        ///<summary>
        /// DeviceMemoryに属しているElementを取得する
        ///</summary>
        ///<returns>取得エレメント</returns>
        public static IElement[] GetDevMemElement()
        {
            IElement[] deviceMemoryElementList = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Looks up the root named "Project" and collects every descendant of type
                // DeviceMemory. The provider is disposed before the array is returned.
                IElement projectElement = entityProvider.FindRoot("Project");
                deviceMemoryElementList = projectElement.FindDescendants(Types.DeviceMemory);
            }
            return deviceMemoryElementList;
        }

        /// <summary>
        /// WindowsNTの予約デバイス名と一致するか判定する。
        /// </summary>
        /// <param name="checkStr">チェックする文字列</param>
        /// <returns>true:一致した, false:一致しない</returns>
        public static bool IsReserveDeviceName(string checkStr)
        {
            bool result = false;
            // A null string is never treated as reserved.
            if (null == checkStr)
            {
                return result;
            }

            // 大文字に統一する
            checkStr = checkStr.ToUpper(CultureInfo.InvariantCulture);

            // The whole upper-cased string is compared, so "con" matches but "CON.TXT" does not.
            if (3 == checkStr.Length)
            {
                if ("AUX" == checkStr || "CON" == checkStr || "PRN" == checkStr || "NUL" == checkStr)
                {
                    result = true;
                }
            }
            else if (4 == checkStr.Length)
            {
                // Four characters match only when they are COM or LPT followed by one digit from 1
                // to 9. For example, "lpt3" becomes "LPT3" and returns true, while "COM0" fails
                // the range check and returns false.
                string preString = checkStr.Substring(0, 3);
                if ("COM" == preString || "LPT" == preString)
                {
                    int num = 0;
                    string endString = checkStr.Substring(3, 1);
                    if (int.TryParse(endString, out num) && 1 <= num && 9 >= num)
                    {
                        result = true;
                    }
                }
            }
            else
            {
                // Any length other than 3 or 4 is checked only against CLOCK$.
                if ("CLOCK$" == checkStr)
                {
                    result = true;
                }
            }

            return result;
        }
        #endregion

    }
}
