/*
 * Builds an anchored regular expression from a device-name format whose {0} placeholder becomes a
 * named group matching the device number in the given radix.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData
{
    internal static class DeviceRegexCreater
    {
        public const string MatchGroupName = "deviceNo";

        public static Regex Create(string format, DeviceSpecification.RadixType radix)
        {
            if (string.IsNullOrEmpty(format))
            {
                return null;
            }

            // A radix missing from the dictionary throws KeyNotFoundException.
            return new Regex(GetDeviceRegexString(format, NumberRegexStringDictionary[radix]));
        }

        private static string GetDeviceRegexString(string format, string noRegex)
        {
            // The format is used as raw regex text and as a composite format string. For example,
            // "D{0}" with Decimal gives "^D(?<deviceNo>[0-9]+)$".
            return string.Format(CultureInfo.InvariantCulture, "^" + format + "$", "(?<" + MatchGroupName + ">" + noRegex + ")");
        }

        /// <summary>
        /// None maps to an empty pattern, so the group can only match an empty number. Hex matches
        /// uppercase digits only.
        /// </summary>
        private static readonly Dictionary<DeviceSpecification.RadixType, string> NumberRegexStringDictionary = new Dictionary<DeviceSpecification.RadixType, string>
        {
            { DeviceSpecification.RadixType.None, string.Empty },
            { DeviceSpecification.RadixType.Decimal, "[0-9]+" },
            { DeviceSpecification.RadixType.Hex, "[0-9A-F]+" },
        };
    }
}
