/*
 * Turns a [Serializable] object graph into a base64 string and back. SerializeObject runs
 * BinaryFormatter into a MemoryStream and base64-encodes the bytes, and DeserializeObject decodes
 * the string and runs BinaryFormatter over those bytes, so it expects strings made by
 * SerializeObject.
 */
using System;
using System.Linq;

namespace AlvaRix_002.Common
{
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    /// <summary>  
    /// 实体类 序列化 转换 base64字符串 和从base64字符串 反序列化类  
    /// </summary>  
    class SerializeObjectToString
    {
        /// <summary>  
        /// 实体序列化base64字符串 ,实体必须[Serializable]  
        /// </summary>  
        /// <param name="obj">实体</param>  
        /// <returns>base64字符串</returns>  
        public string SerializeObject(object obj)
        {
            IFormatter iformatter = new BinaryFormatter();
            string result = string.Empty;
            using (MemoryStream stream = new MemoryStream())
            {
                iformatter.Serialize(stream, obj);
                // ToArray copies every written byte whatever the stream position is, so no rewind
                // is needed before encoding.
                result = Convert.ToBase64String(stream.ToArray());
                stream.Flush();
            }
            return result;
        }
        /// <summary>  
        /// 反序列化 base64字符串到对象 ,实体必须[Serializable]  
        /// </summary>  
        /// <param name="str">base64字符串</param>  
        /// <returns>对象</returns>  
        public object DeserializeObject(string str)
        {
            IFormatter iformatter = new BinaryFormatter();
            // Throws FormatException when str is not valid base64, and the caller must cast the
            // returned object.
            byte[] bytes = Convert.FromBase64String(str);
            object obj = null;
            using (Stream stream = new MemoryStream(bytes, 0, bytes.Length))
            {
               obj = iformatter.Deserialize(stream);
            }
            return obj;
        }
    }
}
