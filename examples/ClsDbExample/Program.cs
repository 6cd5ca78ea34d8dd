/*
 * Runs clsDB end to end. It first sets the two registry values clsDB is configured from. It then
 * rebuilds a GATEWAYS table of three rows and reads those rows back three ways: a forward-only
 * reader, a filled DataTable and a scalar count.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;
using TorteTra;

namespace ClsDbExample
{
    /// <summary>
    /// Points clsDB at this machine's Firebird server, writes a few rows and reads them back.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Both values are written before new clsDB() so they are in place whenever it reads
            // them. 3050 is Firebird's default port, and InstallPath is the folder that holds the
            // database.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\TorteTra\Gateway\GatewayServer").SetValue("FBPort", "3050");
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\TorteTra\Gateway\GatewayAdmin").SetValue("InstallPath", "/var/lib/firebird/3.0/data/");

            clsDB db = new clsDB();
            // In Firebird, recreate table drops any earlier GATEWAYS first, so each run starts
            // from the same three rows.
            db.ExecuteQuery("recreate table GATEWAYS (ID integer, NAME varchar(20))");
            db.ExecuteQuery("insert into GATEWAYS values (1, 'office')");
            db.ExecuteQuery("insert into GATEWAYS values (2, 'warehouse')");
            db.ExecuteQuery("insert into GATEWAYS values (3, 'shop')");

            using (FbDataReader reader = db.ExecuteReader("select ID, NAME from GATEWAYS order by ID"))
            {
                while (reader.Read())
                {
                    Console.WriteLine("ExecuteReader: {0} {1}", reader.GetInt32(0), reader.GetString(1));
                }
            }
            foreach (DataRow row in db.filldatatable("select ID, NAME from GATEWAYS order by ID").Rows)
            {
                Console.WriteLine("filldatatable: {0} {1}", row["ID"], row["NAME"]);
            }
            // With the three inserts above, this prints "ExecuteScalarQuery: 3 rows".
            Console.WriteLine("ExecuteScalarQuery: {0} rows", db.ExecuteScalarQuery("select count(*) from GATEWAYS"));
        }
    }
}
