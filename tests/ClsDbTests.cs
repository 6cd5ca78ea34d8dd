/*
 * Exercises clsDB against a live Firebird database. Each test writes the registry settings through
 * Connect and builds its own table from scratch. It then checks one group of clsDB methods: change
 * reporting, the read methods, stored procedure calls that take a parameter table, or opening a
 * folder that holds no database. The tables are separate (CHANGES, READS, ITEMS), so the tests
 * never see each other's rows.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;
using TorteTra;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs clsDB against the Firebird server and database that .ci/run sets up.
    /// </summary>
    public class ClsDbTests
    {
        /// <summary>
        /// Writes the registry settings clsDB reads, with the database in installPath.
        /// </summary>
        private static clsDB Connect(string installPath = "/var/lib/firebird/3.0/data/")
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\TorteTra\Gateway\GatewayServer").SetValue("FBPort", "3050");
            // Pointing InstallPath elsewhere is how DbOpenFailsWhereThereIsNoDatabase gets an open
            // that fails.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\TorteTra\Gateway\GatewayAdmin").SetValue("InstallPath", installPath);
            return new clsDB();
        }

        private static DataTable Parameters(string name, object value)
        {
            DataTable parameters = new DataTable();
            parameters.Columns.Add("Name");
            // typeof(object) keeps each value's own type; the default column type is string, which
            // would store 1 as "1".
            parameters.Columns.Add("Value", typeof(object));
            parameters.Rows.Add(name, value);
            return parameters;
        }

        [Fact]
        public void ExecuteQueryTellsWhetherRowsChanged()
        {
            clsDB db = Connect();
            db.ExecuteQuery("recreate table CHANGES (ID integer, NAME varchar(20))");
            Assert.True(db.ExecuteQuery("insert into CHANGES values (1, 'one')"));
            // No row has ID 2, so the update changes nothing and ExecuteQuery is expected to
            // report false; the count of 1 below confirms only the insert took effect.
            Assert.False(db.ExecuteQuery("update CHANGES set NAME = 'none' where ID = 2"));
            Assert.Equal(1, Convert.ToInt32(db.ExecuteScalarQuery("select count(*) from CHANGES")));
        }

        [Fact]
        public void ReadMethodsReturnTheRows()
        {
            clsDB db = Connect();
            db.ExecuteQuery("recreate table READS (ID integer, NAME varchar(20))");
            db.ExecuteQuery("insert into READS values (1, 'one')");
            db.ExecuteQuery("insert into READS values (2, 'two')");
            using (FbDataReader reader = db.ExecuteReader("select NAME from READS order by ID"))
            {
                Assert.True(reader.Read());
                Assert.Equal("one", reader.GetString(0));
            }
            // Both inserted rows come back, so the DataTable is expected to hold 2 rows.
            Assert.Equal(2, db.filldatatable("select * from READS").Rows.Count);
            Assert.Equal("two", db.FillDataSet("select NAME from READS where ID = 2").Tables[0].Rows[0][0]);
            Assert.Equal("one", db.FillDataSetTrans("select NAME from READS where ID = 1").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void StoredProceduresTakeTheParameterTable()
        {
            clsDB db = Connect();
            // The table is created only when RDB$RELATIONS lacks it, so a rerun does not fail on
            // an existing ITEMS; the delete below then empties it so the counts start at zero.
            db.ExecuteQuery("execute block as begin if (not exists (select 1 from RDB$RELATIONS where RDB$RELATION_NAME = 'ITEMS')) then execute statement 'create table ITEMS (ID integer)'; end");
            db.ExecuteQuery("delete from ITEMS");
            // ADD_ITEM inserts one ID and returns the new row count as a single row, and
            // ITEMS_FROM returns one row per ID at or above MIN_ID, in ID order.
            db.ExecuteQuery("create or alter procedure ADD_ITEM (ID integer) returns (ITEMS integer) as begin insert into ITEMS values (:ID); select count(*) from ITEMS into :ITEMS; suspend; end");
            db.ExecuteQuery("create or alter procedure ITEMS_FROM (MIN_ID integer) returns (ID integer) as begin for select ID from ITEMS where ID >= :MIN_ID order by ID into :ID do suspend; end");

            db.ExecuteStoredProcedure("ADD_ITEM", Parameters("@ID", 1));
            db.ExecuteStoredProcedure("ADD_ITEM", Parameters("@ID", 2));
            // IDs 1 and 2 are already stored, so adding 3 returns a count of 3 in the first column
            // of the first row.
            Assert.Equal(3, db.SearchStoredProcedureTransaction("ADD_ITEM", Parameters("@ID", 3)).Tables[0].Rows[0][0]);
            Assert.Equal(3, Convert.ToInt32(db.ExecuteScalarQuery("select count(*) from ITEMS")));

            // With IDs 1, 2 and 3 stored, MIN_ID 2 gives 2 and 3 (two rows), and MIN_ID 3 gives
            // one row. The scalar call is expected to return the first row's ID, which is 2.
            Assert.Equal(2, db.SearchStoredProcedure("ITEMS_FROM", Parameters("@MIN_ID", 2)).Tables[0].Rows.Count);
            Assert.Equal(1, db.SearchStoredProcedureDataTable("ITEMS_FROM", Parameters("@MIN_ID", 3)).Rows.Count);
            Assert.Equal(2, Convert.ToInt32(db.ExecuteStoredProcedureScalar("ITEMS_FROM", Parameters("@MIN_ID", 2))));
            using (FbDataReader reader = db.SearchStoredProcedureReader("ITEMS_FROM", Parameters("@MIN_ID", 1)))
            {
                Assert.True(reader.Read());
                Assert.Equal(1, reader.GetInt32(0));
            }
        }

        [Fact]
        public void DbOpenFailsWhereThereIsNoDatabase()
        {
            // The test's base directory holds no database, so dbOpen is expected to return false
            // rather than throw.
            Assert.False(Connect(AppDomain.CurrentDomain.BaseDirectory).dbOpen());
        }
    }
}
