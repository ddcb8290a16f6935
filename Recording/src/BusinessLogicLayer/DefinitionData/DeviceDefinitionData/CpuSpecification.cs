namespace Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData
{
    /// <summary>CPU仕様: what the CPU's recording collection works in.</summary>
    internal static class CpuSpecification
    {
        /// <summary>収集ブロックサイズ(バイト): one collection block (512 bits, 32 words, 16 double words, 8 quad words).</summary>
        public const ushort BlockSize = 64;
    }
}
