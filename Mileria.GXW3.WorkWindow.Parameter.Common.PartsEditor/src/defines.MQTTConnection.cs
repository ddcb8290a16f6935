/*
 * Gives the row, column, input kind and object item ID constants for the MQTT connection grid. The
 * grid has two fixed rows, a title column and a data column, and All and None share -1.
 */
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    // グリッド行番号
    internal static class MQTTConnectionRowType
    {
        public const int Title = 0;
        public const int Value = 1;

        public const int All = -1;
        public const int None = -1;
    }
    internal static class MQTTConnectionFixRow
    {
        /// <summary>
        /// The fixed band spans rows 0 and 1.
        /// </summary>
        public const int Top = 0;
        public const int Btm = 1;

        public const int TreeTopLevel = 0;
    }

    internal static class MQTTConnectionSettingInputType
    {
        /// <summary>
        /// The input kinds are numbered 0 to 4, with Header at 0.
        /// </summary>
        public const ushort Header = 0;
        public const ushort Number = 1;
        public const ushort Text = 2;
        public const ushort Combol = 3;
        public const ushort Password = 4;
    }
    internal static class MQTTConnectionObjectItemID
    {
        public const uint ConnectionNo = 0x000002C6;  //710
        /// <summary>
        /// The server items run from 721 to 727 with no gaps; ServerAuthenticationCheck jumps to
        /// 731.
        /// </summary>
        public const uint ServerMethod = 0x000002D1;  //721
        public const uint ServerHost = 0x000002D2;    //722
        public const uint ServerIPAddress = 0x000002D3;    //723
        public const uint ServerPortNo = 0x000002D4;    //724
        public const uint ClientID = 0x000002D5;    //725
        public const uint UserName = 0x000002D6;    //726
        public const uint Password = 0x000002D7;    //727
        public const uint ServerAuthenticationCheck = 0x000002DB;    //731
    }
    internal static class MQTTConnectionColType
    {
        public const int TitleCol = 0; //ヘッダー列
        public const int DataCol = 1; //データ列
        public const int All = -1;
        public const int None = -1;
    }

    internal static class MQTTConnectionServerMethod
    {
        /// <summary>
        /// These are 0 and 1, the two choices for how the server is given.
        /// </summary>
        public const int ServerHost = 0;
        public const int ServerIPAddress = 1;
    }
}
