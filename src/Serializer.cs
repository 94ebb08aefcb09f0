/*
 * Generic XML helpers write an object of type T to a file or to a new in-memory stream, and read
 * one back from a file or a stream, using an XmlSerializer built for typeof(T). The writers report
 * failure by returning false or null. The readers return default(T), and on an exception they also
 * show its message in a message box. The stream pair round-trips: SerializeToStream rewinds its
 * result so it can go straight to DeserializeFromStream, which closes and disposes the stream it
 * reads.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace RadarControls
{
    public class Utilities
    {
        public class Serializer
        {
            /// <summary>
            /// Serialize data as XML to a specified path
            /// </summary>
            public static bool SerializeToXml<T>(string Path, T Data)
            {
                try
                {
                    // File.Create overwrites any existing file at Path, and any exception, such as
                    // a bad path or a type that cannot be serialized, yields false.
                    using (FileStream fs = File.Create(Path))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(T));
                        xs.Serialize(fs, Data);
                        fs.Close();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            /// <summary>
            /// Serialize data as Xml to stream
            /// </summary>
            public static Stream SerializeToStream<T>(T Data)
            {
                try
                {
                    Stream ret = new MemoryStream();
                    XmlSerializer xs = new XmlSerializer(typeof(T));
                    xs.Serialize(ret, Data);
                    // Rewinding to zero lets the caller read the XML from the start, and the
                    // caller owns and must dispose the returned stream.
                    ret.Position = 0;

                    return ret;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }

            /// <summary>
            /// Method to deserialize an XML document from file
            /// </summary>
            public static T DeserializeFromXml<T>(string Path)
            {
                T Data = default(T);

                try
                {
                    if (File.Exists(Path))
                    {
                        using (FileStream fs = File.OpenRead(Path))
                        {
                            XmlSerializer xs = new XmlSerializer(typeof(T));
                            Data = (T)xs.Deserialize(fs);
                            fs.Close();
                        }

                        return Data;
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox(ex.Message);
                    return default(T);
                }

                // Reached only when the file does not exist, so that case returns default(T)
                // without showing a message.
                return default(T);
            }

            /// <summary>
            /// Method to deserialize an Xml data from a stream
            /// </summary>
            public static T DeserializeFromStream<T>(Stream InStream)
            {
                T Data = default(T);

                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(T));
                    Data = (T)xs.Deserialize(InStream);
                    // The input stream is closed only on success, and on an exception it stays
                    // open for the caller.
                    InStream.Close();
                    InStream.Dispose();
                    
                    return Data;
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox(ex.Message);
                    return default(T);
                }
            }
        }
    }
}
