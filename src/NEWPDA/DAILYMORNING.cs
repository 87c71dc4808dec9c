/*
 * Loads a fixed set of Oracle tables and merges them into one DataSet. It can load every row for
 * mandant '00', or only rows created or changed on or after yesterday. BatchLoadIntexKeyTable is
 * the entry point. It stores yesterday's date as a yyyyMMdd string in the static field today,
 * builds one OracleCommand that every Read method reuses by overwriting its CommandText, and calls
 * the eighteen readers in a fixed order. Each reader fills its own table and passes it, with its
 * key column names, to DataToXml.Convert2XML. After all readers succeed, an empty DataSet is
 * written as XML to a fixed file. GetSkyDriveFileList reads a file-list XML from the same folder,
 * and the string and file helpers swallow their exceptions.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.IO.Compression;
using System.Collections;
using System.Data.OracleClient;

public static class DAILYMORNING
{
    
    /// <summary>
    /// Both values are computed once, when the class is first touched, from the local clock. A
    /// process that runs past midnight keeps the old dates, so every later call to
    /// BatchLoadIntexKeyTable filters against the same day.
    /// </summary>
    public static DateTime tomorrow=DateTime.Now.AddDays(1);
    public static DateTime yesterday=DateTime.Now.AddDays(-1);
    /// <summary>
    /// Holds yesterday as eight digits, for example year Y, month 3, day 5 gives Y followed by "03"
    /// and "05". BatchLoadIntexKeyTable sets it before any reader runs. The readers concatenate it
    /// into SQL without quotes, so Oracle compares the date columns against it as a number.
    /// </summary>
    public static string today = "";
    
    /// <summary>
    /// Returns the last num characters by taking Substring from Length - num, so Right("007", 2)
    /// gives "07". If num is larger than the length or negative, Substring throws. The catch then
    /// returns the input unchanged, so Right("7", 2) gives "7". A null input also comes back as
    /// null.
    /// </summary>
    public static string Right(string str , int num ) 
    {
        try
        {
            str = str.Substring(str.Length - num);
        }
        catch (Exception ex)
        {
        }
        return str;
    }

    /// <summary>
    /// Pads the input with eighty spaces and then takes the first num characters. This yields a
    /// fixed-width field: Left("AB", 4) gives "AB" followed by two spaces. A null input
    /// concatenates as empty, so the result is num spaces. If num exceeds the padded length,
    /// Substring throws after the padding was already assigned. The string then comes back with all
    /// eighty spaces appended.
    /// </summary>
    public static string Left(string str, int num) 
    {
        try
        {
            int num1 = str.Length;
            str = str + "                                                                                ";
            str = str.Substring(0, num);
        }
        catch (Exception ex)
        {
        }
        return str;
    }

    /// <summary>
    /// Writes the DataSet's rows as XML without an inline schema, replacing any file already at
    /// that fixed path. BatchLoadIntexKeyTable passes a new, empty DataSet, so the file it produces
    /// contains no table data.
    /// </summary>
    public static void Upload(DataSet setnotify)
    {
        string filename = "C:\\IntexReport\\PhoneDB\\BatchLoadIntexKeyTable.TOSKY";
        setnotify.WriteXml(filename, XmlWriteMode.IgnoreSchema);
    }

    /// <summary>
    /// Returns the contents of SkyFileList.xml as a new DataSet. On any failure, such as an
    /// unreadable or missing file, the catch swallows the exception and the caller gets an empty
    /// DataSet rather than an error.
    /// </summary>
    public static DataSet GetSkyDriveFileList()
    {
        DataSet file_list_set = new DataSet();
        DataSet combime_set = new DataSet();
        try
        {
              String my_file_position = "C:\\IntexReport\\PhoneDB\\SkyFileList.xml";

                // ReadSkydrive only writes ReadSkydrive.TOSKY. If SkyFileList.xml still does not
                // exist when ReadXml runs, ReadXml throws, and the method returns the empty
                // combime_set.
                if (!File.Exists(my_file_position))
                {
                    DAILYMORNING.ReadSkydrive();
                }


                file_list_set.ReadXml(my_file_position);
                // Merge copies the tables and rows into a second DataSet, so the returned set is
                // separate from the one ReadXml filled.
                combime_set.Merge(file_list_set);
        }
        catch (Exception ex)
        {
        }

        return combime_set;
    }

    /// <summary>
    /// Writes an empty DataSet as XML to ReadSkydrive.TOSKY in the PhoneDB folder. Any I/O error is
    /// swallowed, so GetSkyDriveFileList always goes on to its ReadXml attempt.
    /// </summary>
    private static void ReadSkydrive()
    {
        try
        {

            DataSet setnotify = new DataSet();
            string filename = "C:\\IntexReport\\PhoneDB\\ReadSkydrive.TOSKY";
            setnotify.WriteXml(filename, XmlWriteMode.IgnoreSchema);


        }
        catch (Exception ex)
        {
        }
    }
  
    /// <summary>
    /// With option "EQ", the readers append a condition that keeps only rows whose new-date or
    /// change-date column is at least today. Any other value, including the default "LE", loads all
    /// rows for mandant '00'. ReadWDECK ignores the option in both cases. The readers run one after
    /// another on the same command. The first one that throws stops the rest and skips Upload, and
    /// the exception reaches the caller.
    /// </summary>
    public static DataSet BatchLoadIntexKeyTable(string option="LE")
    { 
            // Right("00" + part, 2) pads a month or day to two digits. Month 3 gives "003", whose
            // last two characters are "03". Month 12 gives "0012", whose last two are "12". The
            // full value is built from yesterday, not from the current date.
            today =yesterday.Year.ToString() +  Right("00"+yesterday.Month.ToString(),2) + Right("00"+yesterday.Day.ToString(),2);
            // This single command object is shared by every reader. Each reader replaces
            // CommandText before use, so a reader never sees the previous reader's SQL. The calls
            // must stay sequential, because two readers running at once would overwrite each
            // other's text.
            OracleCommand cc = new OracleCommand();
            cc.CommandType = CommandType.Text;
            // The connection is not opened here. Each OracleDataAdapter.Fill opens the closed
            // connection itself and closes it again when it finishes.
            cc.Connection = new OracleConnection("user id=intex;data source=intex1;password=<password>;Unicode=True;Persist Security Info=True;");
            DataSet combime_dataset = new DataSet();
            try
            {
                // Each reader returns a DataSet holding one table under its own name. Merge adds
                // each result as a separate table in combime_dataset, so the final set holds one
                // table per reader, in call order.
                combime_dataset.Merge(ReadGPBST(cc,option));
                combime_dataset.Merge(ReadWBDAT(cc,option));
                combime_dataset.Merge(ReadVAFARBEN(cc,option));
                combime_dataset.Merge(ReadVAART(cc,option));
                combime_dataset.Merge(ReadKDSTAMM(cc,option));
                combime_dataset.Merge(ReadVKPOS(cc,option));
                combime_dataset.Merge(ReadVKKOPF(cc,option));
                combime_dataset.Merge(ReadWASTAMM(cc,option));
                combime_dataset.Merge(ReadWAFARBEN(cc,option));
                combime_dataset.Merge(ReadWDECK(cc,option));
                combime_dataset.Merge(ReadABAUFM(cc,option));
                combime_dataset.Merge(ReadABPOS(cc,option));
                combime_dataset.Merge(ReadABFOLGE(cc,option));
                combime_dataset.Merge(ReadBAAUF(cc,option));
                combime_dataset.Merge(ReadGAAUF(cc,option));
                combime_dataset.Merge(ReadGSDAT(cc,option));
                combime_dataset.Merge(ReadGSCOLOR(cc,option));
                combime_dataset.Merge(ReadLIEFDAT(cc,option));
                // This runs only when all eighteen readers have returned without an exception.
                Upload(new DataSet());
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace, so the
                // caller sees which reader or query failed.
                throw;
            }
            return combime_dataset;
    
    }
        
       
        


    /// <summary>
    /// Every reader follows the same steps. It builds a SELECT restricted to mandant '00', appends
    /// the date condition when option is "EQ", and fills a fresh DataSet. It then renames the first
    /// table, lists its key columns, passes the table to DataToXml.Convert2XML with "PhoneDB" and
    /// true, and returns a copy merged into a new DataSet. today must already hold the yyyyMMdd
    /// string set by BatchLoadIntexKeyTable.
    /// </summary>
    private static DataSet ReadGPBST(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "GPBST";
        try
        {
            cmd.CommandText = "SELECT GPBMANDANT,GPBPARTIE,GPBART,GPBVAR,GPBFARBE,GPBBSTKGG FROM GPBST WHERE GPBMANDANT='00'";
            // The appended text starts with " AND", so it relies on the base query ending in its
            // WHERE clause. The two date tests are joined by OR inside parentheses, so a row
            // passes if either its new-date or its change-date is on or after today.
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (GPBNEUDAT>=" + today + " OR GPBAENDDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            // A query that returns no rows still yields a table with its columns from Fill, so the
            // rename also runs for an empty result. That name then becomes the table name in the
            // merged result.
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            // The key column names are passed in the order added, and that order is the one
            // Convert2XML receives. Each name must match a column selected in the query above.
            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("GPBMANDANT");//control table primay key name1
            pk_names_arr.Add("GPBPARTIE");//control table primay key name2
            pk_names_arr.Add("GPBART");
            pk_names_arr.Add("GPBVAR");
            pk_names_arr.Add("GPBFARBE");
            // The table is handed over after the rename, so Convert2XML receives it under the name
            // GPBST, the same value as its third argument.
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            // The returned DataSet is a merged copy, so the caller's combined set gets the GPBST
            // table, not ds itself.
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            // Oracle and conversion errors propagate unchanged to BatchLoadIntexKeyTable, which
            // rethrows them as well.
            throw;
        }

        return combime_dataset;
    }



     /// <summary>
     /// Same steps as ReadGPBST. Note that the key list here has seven columns, and WBSTK and WBMTR
     /// are the only selected columns outside it.
     /// </summary>
     private static DataSet ReadWBDAT(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "WBDAT";
        try
        {
            cmd.CommandText = "SELECT WBMANDANT,WBWAKZ,WBART,WBVAR,WBCOLORIT,WBFARBE,WBBESCHICH,WBZUSTAND,WBSTK,WBMTR FROM WBDAT WHERE WBMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (WBAENDDAT>=" + today + " OR WBNEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("WBMANDANT");//control table primay key name1
            pk_names_arr.Add("WBWAKZ");//control table primay key name2
            pk_names_arr.Add("WBART");
            pk_names_arr.Add("WBVAR");
            pk_names_arr.Add("WBCOLORIT");
            pk_names_arr.Add("WBFARBE");
            pk_names_arr.Add("WBBESCHICH");

            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST, keyed on four columns. VAFBEZ, VAFFFARBE, VAFCOLORIT and
     /// VAFBESCHICH are carried as plain data columns.
     /// </summary>
     private static DataSet ReadVAFARBEN(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "VAFARBEN";
        try
        {
            cmd.CommandText = "SELECT VAFMANDANT,VAFKOLL,VAFART,VAFFARBE,VAFBEZ,VAFFFARBE,VAFCOLORIT,VAFBESCHICH FROM VAFARBEN WHERE VAFMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (VAFAENDDAT>=" + today + " OR VAFNEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("VAFMANDANT");//control table primay key name1
            pk_names_arr.Add("VAFKOLL");//control table primay key name2
            pk_names_arr.Add("VAFART");
            pk_names_arr.Add("VAFFARBE");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST, with a three-column key of VAAMANDANT, VAAKOLL and VAAART.
     /// </summary>
     private static DataSet ReadVAART(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "VAART";
        try
        {
            cmd.CommandText = "SELECT VAAMANDANT,VAAKOLL,VAAART,VAABEZ,VAABRTVON,VAAMEBRT,VAADART,VAADVAR FROM VAART WHERE VAAMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (VAAAENDDAT>=" + today + " OR VAANEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("VAAMANDANT");//control table primay key name1
            pk_names_arr.Add("VAAKOLL");//control table primay key name2
            pk_names_arr.Add("VAAART");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST. The date filter here uses the column names KDAEND and KDNEUD
     /// rather than the AENDDAT and NEUDAT pattern used by most other readers.
     /// </summary>
     private static DataSet ReadKDSTAMM(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "KDSTAMM";
        try
        {
            cmd.CommandText = "SELECT KDMANDANT,KDKUNDNR,KDKUNDNA,KDABCKL,KDNAME1,KDKNAME,KDNAME2,KDSTRASSE1,KDSTRASSE2,KDTEL,KDMAILADR FROM KDSTAMM WHERE KDMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (KDAEND>=" + today + " OR KDNEUD>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("KDMANDANT");//control table primay key name1
            pk_names_arr.Add("KDKUNDNR");//control table primay key name2
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST, with one difference explained at its query.
     /// </summary>
     private static DataSet ReadVKPOS(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "VKPOS";
        try
        {
            // Besides the mandant test, this query always excludes rows whose VKPSA equals 'AJ',
            // in both modes. The "EQ" date condition is appended after that test. The leading
            // space in the text does not change the SQL.
            cmd.CommandText = " SELECT VKPMANDANT,VKPAUFKRS, VKPAUFLFD,VKPAUFPOS,VKPNEUDAT,VKPKUNDNR,VKPART,VKPFARBE,VKPMENGE1,VKPMENGE2,VKPRESERV,VKPZUGET,VKPFREIGE,VKPGAUFBEST,VKPKOMMISS,VKPFAKT,VKPVERS,VKPEINGET,VKPOFFEN,VKPMEEH, VKPLIEFTERM FROM VKPOS WHERE VKPMANDANT='00' AND VKPSA<>'AJ' ";
            if (option == "EQ")
            {
                // The change-date column here is written as VKPPAENDDAT. The condition is used
                // exactly as written, so it must match a real column in VKPOS or the query fails.
                cmd.CommandText = cmd.CommandText + " AND (VKPNEUDAT>=" + today + " OR VKPPAENDDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("VKPMANDANT");//control table primay key name1
            pk_names_arr.Add("VKPAUFKRS");//control table primay key name2
            pk_names_arr.Add("VKPAUFLFD");
            pk_names_arr.Add("VKPAUFPOS");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST, keyed on mandant plus VKKAUFKRS and VKKAUFLFD.
     /// </summary>
     private static DataSet ReadVKKOPF(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "VKKOPF";
        try
        {
            cmd.CommandText = "select VKKMANDANT,VKKAUFKRS,VKKAUFLFD,VKKNEUDAT,VKKKUNDNR,VKKSACHBE from VKKOPF WHERE   VKKMANDANT='00' ";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (VKKAENDDAT>=" + today + " OR VKKNEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("VKKMANDANT");//control table primay key name1
            pk_names_arr.Add("VKKAUFKRS");//control table primay key name2
            pk_names_arr.Add("VKKAUFLFD");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST. Like KDSTAMM, the date filter uses the short names WAAEND and
     /// WANEUD.
     /// </summary>
     private static DataSet ReadWASTAMM(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "WASTAMM";
        try
        {
            cmd.CommandText = "SELECT WAMANDANT,WAART,WAVAR,WANEUB,WANEUD,WABEZ,WAFDDIM,WARWBRT,WARGRQM,WARFDDIK,WARFDDIS,WABIND,WAFGRLFD,WAFFDDIK,WAFFDDIS FROM WASTAMM WHERE WAMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (WAAEND>=" + today + " OR WANEUD>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("WAMANDANT");//control table primay key name1
            pk_names_arr.Add("WAART");//control table primay key name2
            pk_names_arr.Add("WAVAR");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST, keyed on five columns. Only WAFBEZ lies outside the key.
     /// </summary>
     private static DataSet ReadWAFARBEN(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "WAFARBEN";
        try
        {
            cmd.CommandText = "SELECT WAFMANDANT,WAFART,WAFVAR,WAFZUART,WAFZUSATZ,WAFBEZ FROM WAFARBEN WHERE WAFMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (WAFAENDDAT>=" + today + " OR WAFNEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("WAFMANDANT");//control table primay key name1
            pk_names_arr.Add("WAFART");//control table primay key name2
            pk_names_arr.Add("WAFVAR");
            pk_names_arr.Add("WAFZUART");
            pk_names_arr.Add("WAFZUSATZ");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Unlike the other readers, this one never looks at option. It always loads every WDECK row
     /// for mandant '00', even when BatchLoadIntexKeyTable was called with "EQ".
     /// </summary>
     private static DataSet ReadWDECK(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "WDECK";
        try
        {
            cmd.CommandText = "SELECT WDMANDANT,WDSA,WDAUFKRS,WDAUFLFD,WDAUFPOS,WDTYP,WDUPOS,WDWAKZ,WDART,WDDESS,WDCOLORIT,WDFARBE,WDBESCHICH,WDVAR,WDDAT,WDPRART,WDPRVAR  FROM WDECK WHERE WDMANDANT='00'";
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("WDMANDANT");//control table primay key name1
            pk_names_arr.Add("WDSA");//control table primay key name2
            pk_names_arr.Add("WDAUFKRS");
            pk_names_arr.Add("WDAUFLFD");
            pk_names_arr.Add("WDAUFPOS");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST, keyed on six columns. The VK order fields and ABAKUNDNR are
     /// carried as data.
     /// </summary>
     private static DataSet ReadABAUFM(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "ABAUFM";
        try
        {
            cmd.CommandText = "SELECT ABAMANDANT,ABAAUFTYP,ABAAUFKRS,ABAAUFLFD,ABAAUFPOS,ABAAPOS,ABAVKAUFTYP,ABAVKAUFKRS,ABAVKAUFLFD,ABAVKAUFPOS,ABAVKUPOS,ABAKUNDNR FROM ABAUFM WHERE ABAMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (ABAAENDDAT>=" + today + " OR ABANEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("ABAMANDANT");//control table primay key name1
            pk_names_arr.Add("ABAAUFTYP");//control table primay key name2
            pk_names_arr.Add("ABAAUFKRS");
            pk_names_arr.Add("ABAAUFLFD");
            pk_names_arr.Add("ABAAUFPOS");
            pk_names_arr.Add("ABAAPOS");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST. ABPNEUDAT is both selected as data and tested in the "EQ"
     /// condition.
     /// </summary>
     private static DataSet ReadABPOS(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "ABPOS";
        try
        {
            cmd.CommandText = "SELECT ABPMANDANT,ABPAUFKRS,ABPAUFLFD,ABPAUFPOS,ABPWAKZ,ABPART,ABPVAR,ABPFARBE,ABPSOLLMENGE1,ABPSOLLMENGE2,ABPSOLLMENGE3,ABPSOLLMENGE4,ABPSOLLMENGE5,ABPSOLLMENGE6,ABPSOLLMENGE7,ABPSOLLMENGE8,ABPLIEFDAT,ABPSTARTDAT, ABPNEUDAT FROM ABPOS WHERE ABPMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (ABPAENDDAT>=" + today + " OR ABPNEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("ABPMANDANT");//control table primay key name1
            pk_names_arr.Add("ABPAUFKRS");//control table primay key name2
            pk_names_arr.Add("ABPAUFLFD");
            pk_names_arr.Add("ABPAUFPOS");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST. The key adds ABFAFOLGE to mandant and the three order columns.
     /// </summary>
     private static DataSet ReadABFOLGE(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "ABFOLGE";
        try
        {
            cmd.CommandText = "SELECT ABFMANDANT,ABFAUFKRS,ABFAUFLFD,ABFAUFPOS,ABFAFOLGE,ABFAGANG,ABFBZAGANG,ABFSOLLSTART,ABFSOLLDAT  FROM ABFOLGE WHERE ABFMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (ABFAENDDAT>=" + today + " OR ABFNEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("ABFMANDANT");//control table primay key name1
            pk_names_arr.Add("ABFAUFKRS");//control table primay key name2
            pk_names_arr.Add("ABFAUFLFD");
            pk_names_arr.Add("ABFAUFPOS");
            pk_names_arr.Add("ABFAFOLGE");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST. The seven numbered BAMTR and BAANZ pairs are selected as separate
     /// columns.
     /// </summary>
     private static DataSet ReadBAAUF(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "BAAUF";
        try
        {
            cmd.CommandText = "SELECT BAMANDANT,BAAUFTYP,BAAUFKRS,BAAUFLFD,BAAUFPOS,BASA,BAPOS,BAAFOLGE,BADATVON,BAKART,BAKVAR,BAKFARBE,BAMTR1,BAANZ1,BAMTR2,BAANZ2,BAMTR3,BAANZ3,BAMTR4,BAANZ4,BAMTR5,BAANZ5,BAMTR6,BAANZ6 ,BAMTR7,BAANZ7  FROM BAAUF WHERE BAMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (BAAENDDAT>=" + today + " OR BANEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("BAMANDANT");//control table primay key name1
            pk_names_arr.Add("BAAUFKRS");//control table primay key name2
            pk_names_arr.Add("BAAUFLFD");
            pk_names_arr.Add("BAAUFPOS");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST. The six-column key includes GASA and GAPOS after the three order
     /// columns.
     /// </summary>
     private static DataSet ReadGAAUF(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "GAAUF";
        try
        {
            cmd.CommandText = "SELECT GAMANDANT,GAAUFKRS,GAAUFLFD,GAAUFPOS,GASA,GAPOS,GAART,GAVAR,GAFARBE,GAKG1,GAKG2,GAKG3,GAKG4,GAKG5,GAKG6,GAKG7  FROM GAAUF WHERE GAMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (GAAENDDAT>=" + today + " OR GANEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("GAMANDANT");//control table primay key name1
            pk_names_arr.Add("GAAUFKRS");//control table primay key name2
            pk_names_arr.Add("GAAUFLFD");
            pk_names_arr.Add("GAAUFPOS");
            pk_names_arr.Add("GASA");
            pk_names_arr.Add("GAPOS");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST, keyed on GSMANDANT, GSART and GSVAR.
     /// </summary>
     private static DataSet ReadGSDAT(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "GSDAT";
        try
        {
            cmd.CommandText = "SELECT GSMANDANT,GSART,GSVAR,GSHANDLNR,GSGARNBEZ,GSNUMART,GSGARNNR,GSFACH,GSRECHNUM,GSRECHNR FROM GSDAT WHERE GSMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (GSAENDDAT>=" + today + " OR GSNEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("GSMANDANT");//control table primay key name1
            pk_names_arr.Add("GSART");//control table primay key name2
            pk_names_arr.Add("GSVAR");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST, with a four-column key ending in GSCFARBE.
     /// </summary>
     private static DataSet ReadGSCOLOR(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "GSCOLOR";
        try
        {
            cmd.CommandText = "SELECT GSCMANDANT,GSCART,GSCVAR,GSCFARBE, GSCBEZ  FROM GSCOLOR WHERE GSCMANDANT='00'";
            if (option == "EQ")
            {
                cmd.CommandText = cmd.CommandText + " AND (GSCAENDDAT>=" + today + " OR GSCNEUDAT>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("GSCMANDANT");//control table primay key name1
            pk_names_arr.Add("GSCART");//control table primay key name2
            pk_names_arr.Add("GSCVAR");
            pk_names_arr.Add("GSCFARBE");
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }

     /// <summary>
     /// Same steps as ReadGPBST. This is the last reader BatchLoadIntexKeyTable calls before
     /// Upload.
     /// </summary>
     private static DataSet ReadLIEFDAT(OracleCommand cmd, string option="LE")
    {
        DataSet ds = new DataSet();

        DataSet combime_dataset = new DataSet();
        string DataTableName = "LIEFDAT";
        try
        {
            cmd.CommandText = "SELECT LSMANDANT,LSLIEFNR,LSLIEFNA,LSNAME1,LSNAME2,LSSTRASSE1,LSLAND,LSPLZ,LSORT,LSTELEX,LSMAILADR  FROM LIEFDAT WHERE LSMANDANT='00'";
            if (option == "EQ")
            {
                // As in KDSTAMM and WASTAMM, the date columns here use the short form LSAEND and
                // LSNEUD.
                cmd.CommandText = cmd.CommandText + " AND (LSAEND>=" + today + " OR LSNEUD>=" + today + ")";
            }
            OracleDataAdapter Adapter = new OracleDataAdapter(cmd);
            Adapter.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].TableName = DataTableName;
            }

            ArrayList pk_names_arr = new ArrayList();
            pk_names_arr.Add("LSMANDANT");//control table primay key name1
            pk_names_arr.Add("LSLIEFNR");//control table primay key name2
            DataToXml.Convert2XML("PhoneDB", ds.Tables[0], DataTableName, pk_names_arr, true);
            // This merged copy is the last table added to the combined DataSet before
            // BatchLoadIntexKeyTable writes its empty upload file.
            combime_dataset.Merge(ds);
        }
            catch (Exception ex)
        {
            throw;
        }

        return combime_dataset;
    }
    

    private static void StartUpload()
    {
        try
        { 
    
        }
        catch (Exception ex)
        {
        }
    }
}
