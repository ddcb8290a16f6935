/*
 * Exposes the text form of an IPAddress whose four octets are all IPAddress.EmptyOctet, used as
 * the empty value for IP address input.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// IPアドレス入力用コントロールの定義
    /// </summary>
    public static class PVDIPAddressControl
    {
        /// <summary>空のIPAddressを表す文字列</summary>
        public static string EmptyIPAddress
        {
            get { return new IPAddress(IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet).ToString(); }
        }
    }
}
