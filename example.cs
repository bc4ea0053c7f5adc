/*
 * Puts each command-line argument into a one-column DataSet, compresses it, prints the byte count,
 * then decompresses it and prints every word.
 */
#:project src/CompressHelper
using System;
using System.Data;
using CompressHelper;

DataSet ds = new DataSet("Words");
DataTable table = ds.Tables.Add("Word");
table.Columns.Add("Text", typeof(string));
foreach (string word in args)
{
    table.Rows.Add(word);
}
byte[] zip = CompressClass.CompressData(ds);
Console.WriteLine(zip.Length + " bytes");
foreach (DataRow row in CompressClass.UnCompressData(zip).Tables[0].Rows)
{
    Console.WriteLine(row["Text"]);
}
