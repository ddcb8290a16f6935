/*
 * Converts objects to and from JSON text with DataContractJsonSerializer. UTF-8 bridges the
 * serializer's byte stream and .NET strings, so text from Serialize can be read back by
 * Deserialize with the same type argument.
 */
namespace Recording.BusinessLogicLayer.Function.Online
{
    using System.IO;
    using System.Runtime.Serialization.Json;
    using System.Text;

    /// <summary>
    /// JSON形式のシリアライズを提供する静的クラス
    /// </summary>
    internal static class JsonSerializer
    {
        /// <summary>
        /// 指定されたデータをJSON形式でシリアライズする
        /// </summary>
        /// <typeparam name="T">指定されるデータの型</typeparam>
        /// <param name="data">シリアライズ対象のデータ</param>
        /// <returns>シリアライズ後の文字列</returns>
        internal static string Serialize<T>(T data)
        {
            using (var memoryStream = new MemoryStream())
            {
                // The serializer is built from typeof(T), the static type argument, so a value
                // whose runtime type derives from T may need that type declared as a known type of
                // the data contract.
                var serializer = new DataContractJsonSerializer(typeof(T));
                serializer.WriteObject(memoryStream, data);
                return Encoding.UTF8.GetString(memoryStream.ToArray());
            }
        }

        /// <summary>
        /// 指定されたJSON文字列をデシリアライズする
        /// </summary>
        /// <typeparam name="T">デシリアライズ後の型</typeparam>
        /// <param name="jsonString">デシリアライズ対象の文字列</param>
        /// <returns>デシリアライズ後のオブジェクト</returns>
        internal static T Deserialize<T>(string jsonString)
        {
            // A null jsonString makes Encoding.GetBytes throw before any parsing starts.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
