/*
 * Deserializes UTF-8 JSON text into an object of the given type with DataContractJsonSerializer;
 * the caller casts the result, which is returned as object.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace GeneralLib.SchedulerUtil
{
    public static class JsonUtility
    {
        public static object FromJson(string json, Type type)
        {
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return new DataContractJsonSerializer(type).ReadObject(stream);
            }
        }
    }
}
