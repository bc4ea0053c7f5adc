// Stand-in for the DataSetSurrogate library: keeps a DataSet as its XML schema and DiffGram.
using System;
using System.Data;
using System.IO;

namespace DataSetSurrogate
{
    [Serializable]
    public class DataSetSurrogate
    {
        private string schema;
        private string diffGram;

        public DataSetSurrogate(DataSet ds)
        {
            schema = ds.GetXmlSchema();
            StringWriter writer = new StringWriter();
            ds.WriteXml(writer, XmlWriteMode.DiffGram);
            diffGram = writer.ToString();
        }

        public DataSet ConvertToDataSet()
        {
            DataSet ds = new DataSet();
            ds.ReadXmlSchema(new StringReader(schema));
            ds.ReadXml(new StringReader(diffGram), XmlReadMode.DiffGram);
            return ds;
        }
    }
}
