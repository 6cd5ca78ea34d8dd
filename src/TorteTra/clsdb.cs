using System;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using Microsoft.Win32;

namespace TorteTra
{
    /// <summary>
    /// Wraps the gateway's Firebird database. Each public method opens its own connection through
    /// dbOpen and closes it again in finally, unless one of the two reader methods returns a reader,
    /// so one instance should not be shared across threads.
    /// </summary>
    public class clsDB
    {
        /// <summary>
        /// Reassigned by every dbOpen call, so a second open on the same instance replaces the
        /// earlier connection without closing it.
        /// </summary>
        FbConnection objCon = null;
        string line_num = "";

        /// <summary>
        /// Builds the connection string from the registry. It throws if a key or value is absent,
        /// because OpenSubKey returns null there and the next call is made on that null.
        /// </summary>
        private string Get_ConnectionString()
        {
            var os_architecture = System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            RegistryKey gateway_reg_key, gateway_admin_reg_key;

            // PROCESSOR_ARCHITECTURE reports "x86" only for a 32-bit process on 32-bit Windows.
            // Every other value takes the Wow6432Node path, where 32-bit installers write under a
            // 64-bit system.
            if (os_architecture == "x86")
            {
                gateway_reg_key = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("TorteTra").OpenSubKey("Gateway").OpenSubKey("GatewayServer");
                gateway_admin_reg_key = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("TorteTra").OpenSubKey("Gateway").OpenSubKey("GatewayAdmin");
            }
            else
            {
                gateway_reg_key = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Wow6432Node").OpenSubKey("TorteTra").OpenSubKey("Gateway").OpenSubKey("GatewayServer");
                gateway_admin_reg_key = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Wow6432Node").OpenSubKey("TorteTra").OpenSubKey("Gateway").OpenSubKey("GatewayAdmin");
            }
            string fb_port = gateway_reg_key.GetValue("FBPort").ToString();
            // Stored in the static field, so the last path read is visible to every instance. It
            // is joined straight to the file name, so the registry value must end with a path
            // separator.
            Database_path = gateway_admin_reg_key.GetValue("InstallPath").ToString();

            // Pooling is on, so Close returns the connection to a pool of at least 3 and at most
            // 100 rather than ending it. A pooled connection is dropped after 3600 seconds.
            return ("User=SYSDBA;Password=YOUR_DB_PASSWORD;" + "Database=" + Database_path + "CWGWDB.GDB" + ";" + "DataSource=localhost;Port=" + fb_port + ";Dialect=3;" + "Charset=NONE;Role=;Connection lifetime=3600;Pooling=true;MinPoolSize=3;" + "MaxPoolSize=100;Packet Size=8192;ServerType=0");
        }
        /// <summary>
        /// Returns false instead of throwing when the registry read or the connect fails. Callers
        /// below ignore that result and go on to use objCon.
        /// </summary>
        public bool dbOpen()
        {
            try
            {
                objCon = new FbConnection(Get_ConnectionString());
                objCon.Open();
                return true;
            }
            catch (Exception ex)
            {
                // Keeps the text after the last ":line" in the stack trace, for example "Foo() in
                // a.cs:line 42" gives " 42". If the trace has no line info, LastIndexOf gives -1
                // and the substring starts at index 4.
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                return false;
            }
        }

        /// <summary>
        /// The finalizer only drops the reference and never closes the connection, so dbClose must
        /// be called to give it back to the pool.
        /// </summary>
        ~clsDB()
        {
            objCon = null;
        }

        public void dbClose()
        {
            try
            {
                if (objCon != null)
                {
                    if (objCon.State != ConnectionState.Closed)
                    {
                        objCon.Close();
                    }
                    objCon = null;
                }
            }
            catch (Exception ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                // "throw ex" resets the exception's stack trace to this point.
                throw ex;
            }
        }

        /// <summary>
        /// For DML, i.e. Insert, Delete & Update
        /// </summary>
        /// <param name="strQry">Query text with which you want to change database</param>
        /// <returns>TRUE if at least one row was affected else FALSE</returns>
        public bool ExecuteQuery(string strQry)
        {
            FbCommand objCmd = null;
            bool blnOperation = false;
            int intRowsAffected = 0;
            try
            {
                // Opens a fresh connection for each call, and finally closes it again.
                dbOpen();
                objCmd = new FbCommand(strQry, objCon);
                intRowsAffected = objCmd.ExecuteNonQuery();
                if (intRowsAffected > 0)
                {
                    blnOperation = true;
                }
            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                // If the command was never built, objCmd is still null here and this line throws a
                // NullReferenceException that hides the first error.
                objCmd.Dispose();
                objCmd = null;
                dbClose();
            }
            return blnOperation;
        }

        public object ExecuteScalarQuery(string strQry)
        {
            FbCommand objCmd = null;

            object scalar = null;
            try
            {
                dbOpen();
                objCmd = new FbCommand(strQry, objCon);
                scalar = objCmd.ExecuteScalar();

            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                objCmd.Dispose();
                objCmd = null;
                dbClose();
            }
            return scalar;


        }

        /// <summary>
        /// For Fetch Data From Database
        /// </summary>
        /// <param name="strQry">Query text with which you want to fetch data from database</param>
        /// <returns>Data Reader over the query result</returns>
        public FbDataReader ExecuteReader(string strQry)
        {
            FbCommand objCmd = null;
            FbDataReader objRdr = null;
            try
            {
                dbOpen();
                objCmd = new FbCommand(strQry, objCon);
                // The command is not disposed, as that would close the reader; closing the reader
                // closes the connection.
                objRdr = objCmd.ExecuteReader(CommandBehavior.CloseConnection);
                return objRdr;
            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                // Without a reader nothing else closes the connection.
                if (objRdr == null)
                {
                    objCmd.Dispose();
                    dbClose();
                }
                objCmd = null;
            }
        }

        /// <summary>
        /// Fill DataTable from database
        /// </summary>
        /// <param name="strqry">Query text with which you want to fetch data from database</param>
        /// <returns>DataTable filled with the query result</returns>
        public DataTable filldatatable(string strqry)
        {
            DataTable objdt = new DataTable();
            FbDataAdapter objadp = null;
            FbCommand objcmd = null;
            // Unlike the other methods, this opens before the try block.
            dbOpen();
            try
            {
                objcmd = new FbCommand(strqry, objCon);
                objadp = new FbDataAdapter(objcmd);
                objadp.Fill(objdt);
            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                objcmd.Dispose();
                objcmd = null;
                dbClose();
            }
            return objdt;
        }

        /// <summary>
        /// For Fetch Data from Database 
        /// </summary>
        /// <param name="strQry">Query text with which you want to fetch data from database</param>
        /// <returns>DataSet filled with the query result</returns>
        public DataSet FillDataSet(String strQry)
        {
            DataSet dsFill = new DataSet();
            FbDataAdapter objAdapter = null;
            FbCommand objCommand = null;
            try
            {
                dbOpen();
                objCommand = new FbCommand(strQry, objCon);
                objAdapter = new FbDataAdapter(objCommand);
                objAdapter.Fill(dsFill);
                return (dsFill);
            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                objCommand.Dispose();
                objCommand = null;
                dbClose();
            }
        }

        /// <summary>
        /// For Execute the Selective Stored Procedure
        /// </summary>
        /// <param name="strStoredProcedureName">Here need to pass Stored procedure Name</param>
        /// <param name="dtDataTable">Here need to pass DataTable of parameter names and values</param>
        public DataSet SearchStoredProcedure(string strStoredProcedureName, DataTable dtDataTable)
        {
            DataSet objDataset = new DataSet();
            FbCommand objCommand = new FbCommand();
            int intI = 0;


            FbDataAdapter objAdapter = null;

            try
            {
                dbOpen();
                objCommand.CommandType = CommandType.StoredProcedure;
                objCommand.Connection = objCon;
                objCommand.CommandText = strStoredProcedureName;
                for (intI = 0; intI <= dtDataTable.Rows.Count - 1; intI++)
                {
                    // If column 0 holds DBNull, Convert.ToString gives an empty name.
                    objCommand.Parameters.AddWithValue(Convert.ToString(dtDataTable.Rows[intI][0]), dtDataTable.Rows[intI][1]);
                }
                objAdapter = new FbDataAdapter(objCommand);
                objAdapter.Fill(objDataset);
                return (objDataset);
            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                objCommand.Dispose();
                objCommand = null;
                dbClose();
            }
        }

        /// <summary>
        /// Same as SearchStoredProcedure, but fills a single DataTable instead of a DataSet.
        /// </summary>
        public DataTable SearchStoredProcedureDataTable(string strStoredProcedureName, DataTable dtDataTable)
        {
            DataTable objDataTable = new DataTable();
            FbCommand objCommand = new FbCommand();
            int intI = 0;


            FbDataAdapter objAdapter = null;

            try
            {
                dbOpen();
                objCommand.CommandType = CommandType.StoredProcedure;
                objCommand.Connection = objCon;
                objCommand.CommandText = strStoredProcedureName;
                for (intI = 0; intI <= dtDataTable.Rows.Count - 1; intI++)
                {
                    objCommand.Parameters.AddWithValue(Convert.ToString(dtDataTable.Rows[intI][0]), dtDataTable.Rows[intI][1]);
                }
                objAdapter = new FbDataAdapter(objCommand);
                objAdapter.Fill(objDataTable);
                return (objDataTable);
            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                objCommand.Dispose();
                objCommand = null;
                dbClose();
            }
        }

        /// <summary>
        /// For Execute the Selective Stored Procedure
        /// </summary>
        /// <param name="strStoredProcedureName">Here need to pass Stored procedure Name</param>
        /// <param name="dtDataTable">Here need to pass DataTable of parameter names and values</param>
        public object ExecuteStoredProcedureScalar(string strStoredProcedureName, DataTable dtDataTable)
        {
            FbCommand objCommand = new FbCommand();
            int intI = 0;

            try
            {
                dbOpen();
                objCommand.CommandType = CommandType.StoredProcedure;
                objCommand.Connection = objCon;
                objCommand.CommandText = strStoredProcedureName;
                for (intI = 0; intI <= dtDataTable.Rows.Count - 1; intI++)
                {
                    objCommand.Parameters.AddWithValue(Convert.ToString(dtDataTable.Rows[intI][0]), dtDataTable.Rows[intI][1]);
                }
                // Returns the first column of the first row, or null when the result set is empty.
                return objCommand.ExecuteScalar();

            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                objCommand.Dispose();
                objCommand = null;
                dbClose();
            }
        }

        /// <summary>
        /// For Execute the Selective Stored Procedure
        /// </summary>
        /// <param name="strStoredProcedureName">Here need to pass Stored procedure Name</param>
        /// <param name="dtDataTable">Here need to pass DataTable of parameter names and values</param>
        public FbDataReader SearchStoredProcedureReader(string strStoredProcedureName, DataTable dtDataTable)
        {
            FbDataReader objReader = null;
            FbCommand objCommand = null;
            int intI = 0;

            try
            {
                dbOpen();
                objCommand = new FbCommand(strStoredProcedureName, objCon);
                objCommand.CommandType = CommandType.StoredProcedure;
                for (intI = 0; intI <= dtDataTable.Rows.Count - 1; intI++)
                {
                    objCommand.Parameters.AddWithValue(Convert.ToString(dtDataTable.Rows[intI][0]), dtDataTable.Rows[intI][1]);
                }
                objReader = objCommand.ExecuteReader(CommandBehavior.CloseConnection);
                return objReader;
            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                if (objReader == null)
                {
                    objCommand.Dispose();
                    dbClose();
                }
                objCommand = null;

            }
        }

        /// <summary>
        /// For Execute the Selective Stored Procedure
        /// </summary>
        /// <param name="strStoredProcedureName">Here need to pass Stored procedure Name</param>
        /// <param name="dtDataTable">Here need to pass DataTable of parameter names and values</param>
        public int ExecuteStoredProcedure(string strStoredProcedureName, DataTable dtDataTable)
        {
            // This command is replaced in the try block before it is used, so only the second
            // instance is disposed.
            FbCommand objCommand = new FbCommand();
            int intI = 0;
            int? intRow = null;

            try
            {
                dbOpen();
                objCommand = new FbCommand(strStoredProcedureName, objCon);
                objCommand.CommandType = CommandType.StoredProcedure;
                for (intI = 0; intI <= dtDataTable.Rows.Count - 1; intI++)
                {
                    objCommand.Parameters.AddWithValue(Convert.ToString(dtDataTable.Rows[intI][0]), dtDataTable.Rows[intI][1]);
                }
                intRow = objCommand.ExecuteNonQuery();


            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                objCommand.Dispose();
                objCommand = null;
                dbClose();
            }
            // If the execute threw an exception that was not caught, this line is never reached,
            // so intRow.Value is read only after a successful run.
            return intRow.Value;

        }

        /// <summary>
        /// For Execute the Selective Stored Procedure with Transaction
        /// </summary>
        /// <param name="strStoredProcedureName">Here need to pass Stored procedure Name</param>
        /// <param name="dtDataTable">Here need to pass DataTable of parameter names and values</param>
        public DataSet SearchStoredProcedureTransaction(string strStoredProcedureName, DataTable dtDataTable)
        {
            DataSet objDataset = new DataSet();
            FbCommand objCommand = new FbCommand();
            int intI = 0;


            FbDataAdapter objAdapter = null;
            FbTransaction objTransaction = null;

            try
            {
                dbOpen();
                // Starting Transaction
                objTransaction = objCon.BeginTransaction();
                objCommand.Transaction = objTransaction;
                objCommand.CommandType = CommandType.StoredProcedure;
                objCommand.Connection = objCon;
                objCommand.CommandText = strStoredProcedureName;
                for (intI = 0; intI <= dtDataTable.Rows.Count - 1; intI++)
                {
                    objCommand.Parameters.AddWithValue(Convert.ToString(dtDataTable.Rows[intI][0]), dtDataTable.Rows[intI][1]);
                }
                objAdapter = new FbDataAdapter(objCommand);
                objAdapter.Fill(objDataset);

                // Commit Transaction
                objTransaction.Commit();

                return (objDataset);
            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                objCommand.Dispose();
                objCommand = null;
                dbClose();
            }
        }

        /// <summary>
        /// For Fetch Data from Database 
        /// </summary>
        /// <param name="strQry">Query text with which you want to fetch data from database</param>
        /// <returns>DataSet filled with the query result</returns>
        public DataSet FillDataSetTrans(String strQry)
        {
            DataSet dsFill = new DataSet();
            FbDataAdapter objAdapter = null;
            FbTransaction objTransaction = null;
            FbCommand cmd = null;
            try
            {
                dbOpen();
                // The transaction is committed only after Fill has read every row, so the read
                // runs as one snapshot.
                objTransaction = objCon.BeginTransaction();
                cmd = new FbCommand(strQry, objCon, objTransaction);
                objAdapter = new FbDataAdapter(cmd);
                objAdapter.Fill(dsFill);
                objTransaction.Commit();
                return (dsFill);
            }
            catch (FormatException ex)
            {
                line_num = ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5);
                throw ex;
            }
            finally
            {
                cmd.Dispose();
                cmd = null;
                dbClose();
            }
        }

        /// <summary>
        /// Set as a side effect of Get_ConnectionString, and stays empty until the first open.
        /// </summary>
        public static string Database_path = "";
    }
}
