namespace C_Framework
{
    using System.IO;
    using System.Xml.Serialization;
    using System.Text;

    /// <summary>
    /// Writes and reads saved objects on a stream with the given text encoding.
    /// </summary>
    public interface C_ISaveSerializer
    {
        /// <summary>
        /// serialize object 
        /// </summary>
        void Serialize<T>(T obj, Stream stream, Encoding encoding);

        /// <summary>
        /// deserialize object
        /// </summary>
        T Deserialize<T>(Stream stream, Encoding encoding);
    }
}
