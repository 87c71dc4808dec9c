/*
 * Runs DAILYMORNING against a SQLite file named intex1, built by running intex1.sql plus per-test
 * rows. It checks the returned data sets and the XML and .TOSKY files written under the PhoneDB
 * path. The tests share those files, so they run one at a time, and the constructor resets the
 * state before each one.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;
using Xunit;

// The tests share intex1 and the PhoneDB files in the working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DAILYMORNINGTests
{
    const string PhoneDB = "C:\\IntexReport\\PhoneDB\\";

    public DAILYMORNINGTests()
    {
        // Relative names such as intex1 and intex1.sql resolve against the test output directory.
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        foreach (string file in Directory.GetFiles(".", "C:*"))
        {
            File.Delete(file);
        }
        // Clearing the pools first means no pooled connection still holds intex1 when it is
        // deleted.
        SqliteConnection.ClearAllPools();
        File.Delete("intex1");
    }

    static string Day(int days)
    {
        // Day(0) is today and Day(-1) is yesterday, as eight-digit yyyyMMdd text inserted into the
        // integer date columns.
        return DateTime.Now.AddDays(days).ToString("yyyyMMdd");
    }

    static void RunOnIntex1(string sql)
    {
        using (SqliteConnection connection = new SqliteConnection("Data Source=intex1"))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }
    }

    static void MakeIntex1(string rows)
    {
        // The intex1.sql script and the given statements run together as one command.
        RunOnIntex1(File.ReadAllText("intex1.sql") + rows);
    }

    static DataSet ReadPhoneDB(string name)
    {
        DataSet set = new DataSet();
        set.ReadXml(PhoneDB + name);
        return set;
    }

    /// <summary>
    /// WASTAMM holds one mandant 00 row with old dates and one mandant 01 row added today. KDSTAMM
    /// holds two mandant 00 rows: 1001 changed yesterday and 1002 unchanged. A full load should
    /// return one WASTAMM and two KDSTAMM rows. EQ should return only KDSTAMM 1001.
    /// </summary>
    static readonly string KeyTableRows =
        "INSERT INTO WASTAMM (WAMANDANT, WAART, WAVAR, WABEZ, WANEUD, WAAEND) VALUES ('00', 'A1', '01', 'Cotton', 20200101, 20200101), ('01', 'A2', '01', 'Linen', " + Day(0) + ", 0);" +
        "INSERT INTO KDSTAMM (KDMANDANT, KDKUNDNR, KDNAME1, KDNEUD, KDAEND) VALUES ('00', '1001', 'Mode AG', 20200101, " + Day(-1) + "), ('00', '1002', 'Tex GmbH', 20200101, 20200101);";

    [Fact]
    public void BatchLoadIntexKeyTable_reads_all_mandant_00_rows_and_writes_the_xml_and_trigger()
    {
        MakeIntex1(KeyTableRows);

        DataSet loaded = DAILYMORNING.BatchLoadIntexKeyTable();

        Assert.Equal(18, loaded.Tables.Count);
        Assert.Equal("Cotton", loaded.Tables["WASTAMM"].Rows[0]["WABEZ"]);
        Assert.Single(loaded.Tables["WASTAMM"].Rows);
        Assert.Equal(2, loaded.Tables["KDSTAMM"].Rows.Count);
        Assert.Equal("A1", ReadPhoneDB("WASTAMM.xml").Tables["WASTAMM"].Rows[0]["WAART"]);
        Assert.Equal(2, ReadPhoneDB("KDSTAMM.xml").Tables["KDSTAMM"].Rows.Count);
        Assert.True(File.Exists(PhoneDB + "BatchLoadIntexKeyTable.TOSKY"));
    }

    [Fact]
    public void BatchLoadIntexKeyTable_EQ_reads_only_rows_changed_since_yesterday()
    {
        MakeIntex1(KeyTableRows);

        DataSet loaded = DAILYMORNING.BatchLoadIntexKeyTable("EQ");

        Assert.Empty(loaded.Tables["WASTAMM"].Rows);
        Assert.Equal("1001", loaded.Tables["KDSTAMM"].Rows[0]["KDKUNDNR"]);
        Assert.Single(loaded.Tables["KDSTAMM"].Rows);
    }

    [Fact]
    public void BatchLoadIntexKeyTable_throws_on_a_table_it_cannot_read_and_writes_no_trigger()
    {
        // With GPBST gone, one table's query fails. The load must throw before it writes the
        // trigger file.
        MakeIntex1(KeyTableRows + "DROP TABLE GPBST;");

        Assert.ThrowsAny<Exception>(() => DAILYMORNING.BatchLoadIntexKeyTable());

        Assert.False(File.Exists(PhoneDB + "BatchLoadIntexKeyTable.TOSKY"));
    }

    [Fact]
    public void Convert2XML_merges_a_second_load_into_the_file_by_key()
    {
        MakeIntex1("INSERT INTO WASTAMM (WAMANDANT, WAART, WAVAR, WABEZ, WANEUD) VALUES ('00', 'A1', '01', 'Cotton', " + Day(0) + "), ('00', 'A2', '01', 'Linen', " + Day(0) + ");");
        DAILYMORNING.BatchLoadIntexKeyTable();
        // Between the two loads, A1 is renamed, A2 is deleted and A3 is added. The merged file
        // should then hold all three: Silk, Linen kept from the first load, and Wool.
        RunOnIntex1("UPDATE WASTAMM SET WABEZ = 'Silk' WHERE WAART = 'A1'; DELETE FROM WASTAMM WHERE WAART = 'A2'; INSERT INTO WASTAMM (WAMANDANT, WAART, WAVAR, WABEZ, WANEUD) VALUES ('00', 'A3', '01', 'Wool', " + Day(0) + ");");

        DAILYMORNING.BatchLoadIntexKeyTable();

        DataTable wastamm = ReadPhoneDB("WASTAMM.xml").Tables["WASTAMM"];
        Assert.Equal(3, wastamm.Rows.Count);
        Assert.Equal("Silk", wastamm.Rows.Find(new object[] { "00", "A1", "01" })["WABEZ"]);
        Assert.Equal("Linen", wastamm.Rows.Find(new object[] { "00", "A2", "01" })["WABEZ"]);
        Assert.Equal("Wool", wastamm.Rows.Find(new object[] { "00", "A3", "01" })["WABEZ"]);
    }

    [Fact]
    public void GetSkyDriveFileList_reads_the_file_list_or_asks_for_it()
    {
        // With no SkyFileList.xml yet, an empty set comes back and a ReadSkydrive.TOSKY request
        // file must appear.
        DataSet empty = DAILYMORNING.GetSkyDriveFileList();
        Assert.Empty(empty.Tables);
        Assert.True(File.Exists(PhoneDB + "ReadSkydrive.TOSKY"));

        DataSet list = new DataSet();
        list.Tables.Add("File").Columns.Add("Name");
        list.Tables["File"].Rows.Add("WASTAMM.xml");
        list.WriteXml(PhoneDB + "SkyFileList.xml");

        DataSet files = DAILYMORNING.GetSkyDriveFileList();

        Assert.Equal("WASTAMM.xml", files.Tables["File"].Rows[0]["Name"]);
    }

    [Fact]
    public void Upload_writes_the_data_set_into_the_trigger_file()
    {
        DataSet notify = new DataSet();
        notify.Tables.Add("Notify").Columns.Add("Table");
        notify.Tables["Notify"].Rows.Add("KDSTAMM");

        DAILYMORNING.Upload(notify);

        // Upload writes the data set into the BatchLoadIntexKeyTable.TOSKY trigger file.
        Assert.Equal("KDSTAMM", ReadPhoneDB("BatchLoadIntexKeyTable.TOSKY").Tables["Notify"].Rows[0]["Table"]);
    }

    [Fact]
    public void Left_pads_or_cuts_and_Right_cuts_or_keeps()
    {
        // Left pads with spaces up to the length, and Right returns a shorter string unchanged.
        Assert.Equal("AB  ", DAILYMORNING.Left("AB", 4));
        Assert.Equal("AB", DAILYMORNING.Left("ABCD", 2));
        Assert.Equal("CD", DAILYMORNING.Right("ABCD", 2));
        Assert.Equal("AB", DAILYMORNING.Right("AB", 4));
    }
}
