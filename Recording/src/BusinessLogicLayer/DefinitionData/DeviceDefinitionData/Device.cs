/*
 * Pairs a device specification with its permitted device-number ranges, keyed by extension number,
 * and looks up the range for one extension.
 */
using System.Collections.Generic;

namespace Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData
{
    /// <summary>
    /// デバイスの実仕様情報を保持するクラス
    /// </summary>
    internal class Device
    {
        /// <summary>
        /// Returned on a missed lookup, so callers always get a Range rather than null.
        /// </summary>
        private static readonly Range EmptyRange = new Range(0, 0);

        public DeviceSpecification Specification { get; }

        private readonly Dictionary<uint, Range> ValidRange;

        public Device(DeviceSpecification specification, Dictionary<uint, Range> range)
        {
            Specification = specification;
            ValidRange = range;
        }

        /// <summary>
        /// デバイスの指定範囲（指定可能なデバイス番号の範囲）を取得する
        /// </summary>
        /// <param name="extensionNo"></param>
        /// <returns></returns>
        public Range GetValidRange(uint extensionNo)
        {
            // If the specification says ranges do not differ by extension, every request reads the
            // entry under key 0. For example, extension 5 returns the range stored for 0.
            if (!Specification.IsDeviceNoRangeDifferentByExtensionNo)
            {
                extensionNo = 0;
            }
            Range range;
            if (ValidRange.TryGetValue(extensionNo, out range))
            {
                return range;
            }

            return EmptyRange;
        }
    }
}
