/*
 * Packs a DataSet into an in-memory zip archive with one entry, named after the DataSet, that
 * holds a binary-serialized DataSetSurrogate of it. UnCompressData reverses this and reads only
 * the archive's first entry.
 */
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ICSharpCode.SharpZipLib.Zip;
using DataSetSurrogate;

namespace CompressHelper
{
    public class CompressClass
    {

        public static byte[] CompressData(DataSet ds)
        {
            using (MemoryStream outputStream = new MemoryStream())
            {                
                ZipOutputStream zipStream = new ZipOutputStream(outputStream);
                // PutNextEntry must come before any write, so that the serialized surrogate lands
                // inside this entry.
                zipStream.PutNextEntry(new ZipEntry(ds.DataSetName));

                DataSetSurrogate.DataSetSurrogate surrogate = new DataSetSurrogate.DataSetSurrogate(ds);
                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(zipStream, surrogate);

                zipStream.CloseEntry();
                // Closing the zip stream writes the archive's closing records; calling ToArray
                // before this would copy an incomplete archive.
                zipStream.Close();

                byte[] compressedData = outputStream.ToArray();

                outputStream.Close();

                return compressedData;
            }
        }

        /// <summary>
        /// The parameter e must hold bytes in the layout that CompressData writes.
        /// </summary>
        public static DataSet UnCompressData(byte[] e)
        {
            using (MemoryStream inputStream = new MemoryStream(e))
            {
                // Open the zip (zipStream)
                ZipInputStream zipStream = new ZipInputStream(inputStream);

                // Read the first (only) entry.
                zipStream.GetNextEntry();

                // Now get a binary formatter for the unzipped stream
                BinaryFormatter bf = new BinaryFormatter();

                //Deserialise the datasetsurrogate, and returned a clone of the original dataset
                DataSetSurrogate.DataSetSurrogate surrogate = (DataSetSurrogate.DataSetSurrogate)bf.Deserialize(zipStream);

                return surrogate.ConvertToDataSet();
            }
        }
    }
}
