namespace Camera.CameraConfigurationSetting.ViewController.CustomControls
{
    /// <summary>基数: radix an IP address octet is typed in.</summary>
    public enum BaseNumber
    {
        Decimal = 0,
        Hex = 1
    }

    /// <summary>The two colours of a grid cell.</summary>
    internal enum Colors
    {
        CellColor,
        ForeColor
    }

    /// <summary>Called by an octet text box to move the cursor on.</summary>
    internal delegate void IPEventFuncObject(object sender);
}
