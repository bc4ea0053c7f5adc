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
                ZipOutputStream CompressedData = new ZipOutputStream(outputStream);
                CompressedData.PutNextEntry(new ZipEntry(ds.DataSetName));

                DataSetSurrogate.DataSetSurrogate myds = new DataSetSurrogate.DataSetSurrogate(ds);
                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(CompressedData, myds);

                CompressedData.CloseEntry();
                CompressedData.Close();

                byte[] bSignedData = outputStream.ToArray();

                outputStream.Close();

                return bSignedData;
            }
        }

        public static DataSet UnCompressData(byte[] e)
        {
            using (MemoryStream inputStream = new MemoryStream(e))
            {
                // Open the zip (bzippedStream)
                ZipInputStream bzippedStream = new ZipInputStream(inputStream);

                // Read the first (only) entry.
                bzippedStream.GetNextEntry();

                // Now get a binary formatter for the unzipped stream
                BinaryFormatter bf = new BinaryFormatter();

                //Deserialise the datasetsurrogate, and returned a clone of the original dataset
                DataSetSurrogate.DataSetSurrogate myds = (DataSetSurrogate.DataSetSurrogate)bf.Deserialize(bzippedStream);

                return myds.ConvertToDataSet();
            }
        }
    }
}
