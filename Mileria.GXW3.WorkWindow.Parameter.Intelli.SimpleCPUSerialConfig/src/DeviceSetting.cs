/*
 * Holds one device range, made of a device code and inclusive top and last numbers, and tells
 * whether two such ranges collide. The constructor stores all three values as given, and IsOverlap
 * compares them.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// デバイスの設定・取得クラス
    /// </summary>
    class DeviceSetting
    {
        /// <summary>
        /// デバイス種類
        /// </summary>
        public uint DeviceCode
        {
            set;
            get;
        }

        /// <summary>
        /// 先頭番号
        /// </summary>
        public uint TopNo
        {
            set;
            get;
        }

        /// <summary>
        /// 終了番号
        /// </summary>
        public uint LastNo
        {
            set;
            get;
        }

        /// <summary>
        /// Stores the arguments unchanged, so nothing here checks that dwTopNo is at most dwLastNo.
        /// </summary>
        public DeviceSetting(uint dwDevCode, uint dwTopNo, uint dwLastNo)
        {
            DeviceCode = dwDevCode;
            TopNo = dwTopNo;
            LastNo = dwLastNo;
        }

        /// <summary>
        /// 引数のDeviceSettingとのデバイス重複有無を調べます
        /// </summary>
        /// <param name="setting">重複チェック対象のデバイス設定</param>
        /// <returns>true : 重複する場合、false : 重複しない場合</returns>
        public bool IsOverlap(DeviceSetting setting)
        {
            // デバイスコードが異なる時は、重複しない。
            if(this.DeviceCode != setting.DeviceCode)
                return false;
            // 重複チェックとして比較対象の先頭デバイスが自設定の範囲内の場合は重複する。
            if (setting.TopNo >= this.TopNo && setting.TopNo <= this.LastNo)
                return true;
            // 重複チェックとして自設定の先頭デバイスが比較対象の範囲内の場合は重複する。
            if (this.TopNo >= setting.TopNo && this.TopNo <= setting.LastNo)
                return true;
            // Reached only when the codes match but neither top number lies inside the other's
            // inclusive range. For example, 0–15 against 16–31 gives false, while 0–15 against
            // 10–20 returns true at the first range test.
            return false;
        }
    }
}
