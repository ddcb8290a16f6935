namespace Mileria.GXW3.Controller.Parameter.Managed.SDCL
{
    /// <summary>
    /// SDCLの使用する XmlElement 要素名定義クラスです。
    /// </summary>
    internal sealed class SDCLElements
    {
        /// <summary>
        /// フォーマット書式を示す要素名です。
        /// </summary>
        public const string FormatVersion = "FormatVersion";

        /// <summary>
        /// 使用しているライブラリのバージョンを示す要素名です。
        /// </summary>
        public const string LibraryVersion = "LibraryVersion";

        /// <summary>
        /// 作成日時を示す要素名です。
        /// </summary>
        public const string CreatedDate = "CreatedDate";

        /// <summary>
        /// 製造元を示す要素名です。
        /// </summary>
        public const string Manufacture = "Manufacture";

        /// <summary>
        /// 外部機器情報を示す要素名です。
        /// </summary>
        public const string ExternalDevice = "ExternalDevice";

        /// <summary>
        /// SDCLデータ情報を示す要素名です。
        /// </summary>
        public const string SimpleDeviceCommunication = "SimpleDeviceCommunication";

    }
}
