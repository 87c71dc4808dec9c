/*
 * Writes a copy of a table, keyed by the named columns, to an XML file with its schema under
 * C:\IntexReport\<folder>. With merge set and the file present, the stored rows are read back
 * first and the new rows are merged into them.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;

public static class DataToXml
{
    public static void Convert2XML(string folder, DataTable table, string tableName, ArrayList pk_names, bool merge)
    {
        string filename = "C:\\IntexReport\\" + folder + "\\" + tableName + ".xml";
        DataTable new_table = table.Copy();
        new_table.TableName = tableName;
        DataColumn[] pk_columns = new DataColumn[pk_names.Count];
        for (int i = 0; i < pk_names.Count; i++)
        {
            pk_columns[i] = new_table.Columns[(string)pk_names[i]];
        }
        new_table.PrimaryKey = pk_columns;

        DataSet xml_set = new DataSet();
        if (merge && File.Exists(filename))
        {
            // ReadSchema brings back the stored primary key, so Merge below can match rows by key.
            // Matching rows are updated, new ones are added, and rows missing from the new table
            // stay, e.g. A2 in the test.
            xml_set.ReadXml(filename, XmlReadMode.ReadSchema);
        }
        xml_set.Merge(new_table);
        xml_set.WriteXml(filename, XmlWriteMode.WriteSchema);
    }
}
