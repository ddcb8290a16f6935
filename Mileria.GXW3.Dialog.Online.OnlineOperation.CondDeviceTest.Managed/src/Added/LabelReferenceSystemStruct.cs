using System.Text.RegularExpressions;

namespace Mileria.GXW3.Controller.ReferenceData.Managed.Label
{
    /// <summary>
    /// The device of a system structure member (.S contact, .C coil, .N current value) of a
    /// timer/counter label assigned to a device: the member letter goes between the device's
    /// symbol and its number (T10 with S gives TS10, LC5 with N gives LCN5).
    /// </summary>
    public static class LabelReferenceSystemStruct
    {
        public static string SeeSystemStructMemberDevice(this ILabelReferenceDataController controller, int dataType, string baseDevice, string memberName)
        {
            if (string.IsNullOrEmpty(baseDevice) || string.IsNullOrEmpty(memberName))
            {
                return baseDevice;
            }
            Match m = Regex.Match(baseDevice, "^([A-Za-z]+)([0-9]*)$");
            if (!m.Success)
            {
                return baseDevice;
            }
            return m.Groups[1].Value + memberName.ToUpperInvariant() + m.Groups[2].Value;
        }
    }
}
