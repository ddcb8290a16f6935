/*
 * A plain settings holder that describes a device range: code, point count, radix, lot size and
 * two latch flags. Device(DeviceRangeData) reads the code, point count, radix and lot size. The
 * latch flags start true and every other value starts at 0.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public class DeviceRangeData
    {
        /// <summary>
        /// With the default code of 0, a Device built from this data resolves no name and falls
        /// back to its cleared values.
        /// </summary>
        private uint m_dwDeviceCode = 0;
        private uint m_dwDevicePoint = 0;
        private ushort m_radix = 0;
        private ushort m_lotPoint = 0;

        #region プロパティ

        /// <summary>デバイスコード属性パラメータ2</summary>
        private bool m_useLatch1 = true;

        /// <summary>デバイスコード属性パラメータ3</summary>
        private bool m_useLatch2 = true;

        /// <summary>
        /// デバイスコード
        /// </summary>
        public uint DeviceCode
        {
            get { return m_dwDeviceCode; }
            set { m_dwDeviceCode = value; }
        }

        /// <summary>
        /// デバイス点数
        /// </summary>
        public uint DevicePoint
        {
            get { return m_dwDevicePoint; }
            set { m_dwDevicePoint = value; }
        }

        /// <summary>
        /// ラッチ1使用可がいるかどうかを取得または設定する値
        /// </summary>
        public bool UseLatch1
        {
            get { return m_useLatch1; }
            set { m_useLatch1 = value; }
        }

        /// <summary>
        /// ラッチ2使用可がいるかどうかを取得または設定する値
        /// </summary>
        public bool UseLatch2
        {
            get { return m_useLatch2; }
            set { m_useLatch2 = value; }
        }

        /// <summary>
        /// デバイスの表示基数を表す値を取得または設定します
        /// </summary>
        public ushort Radix
        {
            get { return m_radix; }
            set { m_radix = value; }
        }

        /// <summary>
        /// デバイスのロット数
        /// </summary>
        public ushort LotPoint
        {
            get { return m_lotPoint; }
            set { m_lotPoint = value; }
        }

        #endregion
    }
}
