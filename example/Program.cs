/*
 * Loads the key tables, passing the first command-line argument when there is one, prints each
 * table's row count, then prints the file-list data set as XML.
 */
using System;
using System.Data;

public static class Program
{
    public static void Main(string[] args)
    {
        DataSet loaded = args.Length > 0 ? DAILYMORNING.BatchLoadIntexKeyTable(args[0]) : DAILYMORNING.BatchLoadIntexKeyTable();
        foreach (DataTable table in loaded.Tables)
        {
            Console.WriteLine(table.TableName + ": " + table.Rows.Count + " rows");
        }
        Console.WriteLine(DAILYMORNING.GetSkyDriveFileList().GetXml());
    }
}
