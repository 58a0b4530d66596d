using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System;

namespace _Update
{
    /// <summary>
    /// Serializeable test class for transfer XML object between software module.
    /// </summary>
    [DataContract]
    public class SerializeTest
    {
        /// <summary>
        /// The serializer is a static field shared by all callers and is replaced on every
        /// Serialize and DeSerialize call, so concurrent calls can overwrite each other's instance.
        /// </summary>
        static DataContractSerializer serializer;
        private Dictionary<string, DateTime> _Map_list;

        [DataMember]
        public Dictionary<string, DateTime> Map_list
        {
            get { return _Map_list; }
            set { _Map_list = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public SerializeTest()
        {
            // The constructor makes sure a new instance never starts with a null map.
            Map_list = new Dictionary<string, DateTime>();
        }

        /// <summary>
        /// Serialize a target object into a XML file
        /// </summary>
        /// <param name="filePath">The file saved path.</param>
        /// <param name="sTest">The target object which will be serialized.</param>
        public static void Serialize(string filePath, SerializeTest sTest)
        {
            serializer = new DataContractSerializer(typeof(SerializeTest));
            // FileMode.Create truncates an existing file, so a write that fails partway leaves a
            // damaged file rather than the old one.
            using (FileStream fileStream = new FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                serializer.WriteObject(fileStream, sTest);
            }

        }

        /// <summary>
        /// Deserialize a XML file into an object
        /// </summary>
        /// <param name="filePath">The XML file path.</param>
        /// <returns></returns>
        public static SerializeTest DeSerialize(string filePath)
        {
            SerializeTest sTest;
            serializer = new DataContractSerializer(typeof(SerializeTest));
            // A missing or locked file throws here, outside the try block, so only malformed
            // content produces a null result.
            using (FileStream fileStream = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                try
                {
                    // The "as" cast gives null if the XML holds some other contract type, so
                    // callers must handle null in both cases.
                    sTest = serializer.ReadObject(fileStream) as SerializeTest;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return sTest;
        }
    }
}
