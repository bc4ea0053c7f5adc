/*
 * Round-trips a DataSet through CompressData and UnCompressData and checks that the dataset name,
 * the current and original row values, the row state and a DBNull value all come back.
 */
using System;
using System.Data;
using Xunit;

namespace CompressHelper.Tests
{
    public class CompressClassTests
    {
        [Fact]
        public void UnCompressDataGivesBackTheCompressedDataSet()
        {
            DataSet ds = new DataSet("Stock");
            DataTable table = ds.Tables.Add("Items");
            table.Columns.Add("Count", typeof(int));
            table.Rows.Add(3);
            table.Rows.Add(DBNull.Value);
            ds.AcceptChanges();
            // AcceptChanges makes 3 the original value, so setting 5 afterwards leaves row 0
            // Modified and holding both versions for the checks below.
            table.Rows[0][0] = 5;

            DataSet back = CompressClass.UnCompressData(CompressClass.CompressData(ds));

            DataRowCollection rows = back.Tables["Items"].Rows;
            Assert.Equal("Stock", back.DataSetName);
            Assert.Equal(5, rows[0][0]);
            Assert.Equal(3, rows[0][0, DataRowVersion.Original]);
            Assert.Equal(DataRowState.Modified, rows[0].RowState);
            Assert.Equal(DBNull.Value, rows[1][0]);
        }
    }
}
