namespace Recording.DataAccessLayer.ExternalCommunication
{
    using System.Collections.Generic;
    using System.Linq;
    using Recording.BusinessLogicLayer.Controller.Online;

    /// <summary>
    /// 結線設定(プラットフォーム経由): the connection to the CPU through the suite's platform; once
    /// connected it holds the I/O number of the recorder unit the recording tool works with.
    /// </summary>
    public class PlatformConnectSetting : ConnectSetting
    {
        public PlatformConnectSetting()
        {
            this.Category = ConnectSettingCategory.Platform;
        }

        /// <summary>記録装置ユニットの先頭I/O番号</summary>
        public int IONumber { get; set; }

        /// <summary>接続先CPU番号</summary>
        public int CPUNumber { get; set; }

        /// <summary>The unit's I/O number and the CPU number, as decimal text.</summary>
        public override void SetData(List<string> input)
        {
            if (input != null && input.Count > 0 && int.TryParse(input[0], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var ioNumber))
            {
                this.IONumber = ioNumber;
            }
            if (input != null && input.Count > 1 && int.TryParse(input[1], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var cpuNumber))
            {
                this.CPUNumber = cpuNumber;
            }
        }
    }

    /// <summary>結線設定(FTP): the connection to a recorder unit by FTP at its IP address.</summary>
    public class FTPConnectSetting : ConnectSetting
    {
        public FTPConnectSetting()
        {
            this.Category = ConnectSettingCategory.FTP;
        }

        public override ConnectTarget Target => ConnectTarget.RecorderUnit;

        public string IPAddress { get; private set; } = string.Empty;

        /// <summary>ユニットの先頭I/O番号</summary>
        public ushort IONumber { get; set; }

        /// <summary>The first value is the unit's IP address.</summary>
        public override void SetData(List<string> input)
        {
            this.IPAddress = input != null && input.Any() ? input[0] : string.Empty;
        }
    }
}
