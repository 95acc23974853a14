/*
 * Stores a snapshot of an object by binary-serializing it into an in-memory stream, and Restore
 * rebuilds a new object from the start of that stream.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
namespace valsaNo
{
    [Serializable]
    public class Memento
    {        
        private MemoryStream stream = new MemoryStream();
        private BinaryFormatter formatter = new BinaryFormatter();

        public Memento Save(object o)
        {
            try
            {
                formatter.Serialize(stream, o);
            }
            catch (SerializationException e)
            {
                Form1.HandleException(e);
            }
            return this;
        }

        /// <summary>
        /// Closes the stream after reading, so a second Restore on the same Memento fails at Seek.
        /// </summary>
        public object Restore()
        {
            stream.Seek(0, SeekOrigin.Begin);
            object o = formatter.Deserialize(stream);
            stream.Close();
            return o;
        }
    }
}
