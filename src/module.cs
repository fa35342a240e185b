/*
 * Shared static helpers for the rest of the program: most methods open a SQL Server connection
 * from one of three connection strings, run SQL built by joining the caller's table, column and
 * condition text, and return a DataTable, a single value as string or number, or an open reader.
 * The next-ID helpers read a column's MAX and add one, and the check and count helpers read a
 * COUNT, so their results depend on the condition text the caller passes. Alongside sit text
 * validators, formatters for phone numbers, Indian-grouped amounts and number words, and many
 * static properties. Those properties hold process-wide state that callers set and read in any
 * order.
 */
using System;

namespace QUADANIA
{
    class module
    {
        /// <summary>
        /// Main database for Query, NonQuery, GetData and most other helpers here. Connection
        /// Timeout=300 lets Open wait up to 300 seconds for the server. Pooling means each
        /// Open/Close pair below borrows a pooled connection and hands it back.
        /// </summary>
        public static string ConnectionString = "Data Source=wh.example;Uid=sa;Pwd=<DB_PASSWORD>;Database=Warehouse;Integrated Security=false;Connection Timeout=300;Connection Lifetime=0;Min Pool Size=0;Max Pool Size=10000;Pooling=true;";
        // The outside servers (FTP, its web address, WhatsApp API, SMTP): Program.LoadSettings reads them from App.config.
        public static string FtpHost, FtpUser, FtpPassword, FileWebHost, WhatsAppApiUrl, WhatsAppApiKey, SmtpHost, SmtpUser, SmtpPassword;
        /// <summary>
        /// Static fields start at 0 and false until settings are loaded.
        /// </summary>
        public static int SmtpPort;
        public static bool SmtpSsl;

        /// <summary>
        /// Opens a saved file with the program the desktop has for it. Mono's shell execute does not
        /// hand a document to xdg-open, so on Unix xdg-open is started with the file.
        /// </summary>
        public static void OpenFile(System.Diagnostics.ProcessStartInfo psi)
        {
            // The replacement start info carries only the program and the path, so any other
            // setting on the passed psi is not used on Unix. Backslashes become forward slashes,
            // and the quotes keep a path with spaces as one argument to xdg-open.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                psi = new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + psi.FileName.Replace('\\', '/') + "\"");
            }
            // On other platforms the caller's start info is used unchanged.
            System.Diagnostics.Process.Start(psi);
        }

        /// <summary>
        /// Returns the absolute value: -3.5 becomes 3.5, and 2 stays 2 because the else branch only
        /// multiplies by 1.
        /// </summary>
        public static float chagetopositive(float amount)
        {
            if (amount < 0)
            {
                amount = amount * -1;
            }
            else
                amount = amount * 1;

            return amount;
        }

        /// <summary>
        /// Used only by AdminQuery and GetadminData.
        /// </summary>
        public static string onlineAdminConnectionString = "Data Source=db.example;Uid=sa;Pwd=<DB_PASSWORD>;Database=AMS_Admin;Integrated Security=false;Connection Timeout=300;Connection Lifetime=0;Min Pool Size=0;Max Pool Size=10000;Pooling=true;";

        /// <summary>
        /// Runs any select on the admin database and returns the first result set. A statement that
        /// yields no result set leaves the DataSet with no tables, so Tables[0] throws.
        /// </summary>
        public static System.Data.DataTable AdminQuery(string sqlstr)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(onlineAdminConnectionString);
            cnn.Open();
            System.Data.SqlClient.SqlDataAdapter rdo = new System.Data.SqlClient.SqlDataAdapter(sqlstr, cnn);
            System.Data.DataSet DTable = new System.Data.DataSet();
            // The connection is already open, so Fill leaves it open; the Close below returns it
            // to the pool.
            rdo.Fill(DTable);
            System.Data.DataTable DTab = DTable.Tables[0];
            rdo.Dispose();

            cnn.Close();
            cnn.Dispose();

            return DTab;
        }

        /// <summary>
        /// Returns the first value of one column as text, or "" when the table has no rows or no
        /// row matches. The condition is appended after the table name, so it must carry its own
        /// keywords, e.g. "where id = 5". The column text is also the reader key, so it must be a
        /// plain column name: an expression without an alias has no matching field name.
        /// </summary>
        public static string GetadminData(string tablename, string columnname, string condition)
        {
            string value = "";
            // This pre-check reads the whole column with no condition. It only decides whether the
            // table has any rows at all.
            if (AdminQuery("select " + columnname + " from " + tablename).Rows.Count > 0)
            {
                System.Data.SqlClient.SqlConnection cnn;
                cnn = new System.Data.SqlClient.SqlConnection(onlineAdminConnectionString);
                cnn.Open();
                string sSQL = "";
                sSQL = "select top 1  " + columnname + " from  " + tablename + " " + condition;
                System.Data.SqlClient.SqlCommand objCom = new System.Data.SqlClient.SqlCommand(sSQL, cnn);
                System.Data.SqlClient.SqlDataReader objRs = objCom.ExecuteReader();

                // Because of "top 1", at most one row is read; a NULL value becomes "" through
                // ToString.
                while (objRs.Read())
                {
                    value = objRs[(columnname)].ToString();
                }

                objRs.Close();
                cnn.Close();

                cnn.Dispose();

            }

            return value;
        }

        /// <summary>
        /// Same steps as AdminQuery against the main database. Many helpers below call it only to
        /// see whether any row exists.
        /// </summary>
        public static System.Data.DataTable Query(string sqlstr)
        {

            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            cnn.Open();
            System.Data.SqlClient.SqlDataAdapter rdo = new System.Data.SqlClient.SqlDataAdapter(sqlstr, cnn);
            System.Data.DataSet DTable = new System.Data.DataSet();
            rdo.Fill(DTable);
            System.Data.DataTable DTab = DTable.Tables[0];
            rdo.Dispose();

            cnn.Close();
            cnn.Dispose();

            return DTab;
        }
        /// <summary>
        /// The SQL must return at least two columns, the first able to hold 0 and the second text,
        /// or the assignments below throw. Example: rows (1,'A'),(2,'B') come back as
        /// (0,'ALL'),(1,'A'),(2,'B').
        /// </summary>
        public static System.Data.DataTable showList(string sqlstr)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            cnn.Open();
            System.Data.SqlClient.SqlDataAdapter rdo = new System.Data.SqlClient.SqlDataAdapter(sqlstr, cnn);
            System.Data.DataTable DTab = new System.Data.DataTable();
            rdo.Fill(DTab);
            System.Data.DataRow row = DTab.NewRow();
            row[0] = 0;
            row[1] = "ALL";
            // The extra row is inserted after Fill, so it sits at index 0 ahead of every database
            // row.
            DTab.Rows.InsertAt(row, 0);
            rdo.Dispose();
            cnn.Close();
            cnn.Dispose();
            return DTab;
        }

        /// <summary>
        /// Same as showList, but the placeholder row at index 0 reads 0 and "SELECT".
        /// </summary>
        public static System.Data.DataTable showListSelect(string sqlstr)
        {

            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            cnn.Open();
            System.Data.SqlClient.SqlDataAdapter rdo = new System.Data.SqlClient.SqlDataAdapter(sqlstr, cnn);
            System.Data.DataTable DTab = new System.Data.DataTable();
            rdo.Fill(DTab);
            System.Data.DataRow row = DTab.NewRow();
            row[0] = 0;
            row[1] = "SELECT";
            DTab.Rows.InsertAt(row, 0);
            rdo.Dispose();
            cnn.Close();
            cnn.Dispose();
            return DTab;
        }
        /// <summary>
        /// Streams a reader into a DataTable with DataTable.Load instead of going through a DataSet
        /// and adapter.
        /// </summary>
        public static System.Data.DataTable FastQuery(string sqlstr)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            cnn.Open();
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sqlstr, cnn))
            {
                using (System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader())
                {
                    dt.Load(rd);
                    // Load has already read every row into dt by this point, so closing here does
                    // not cut the data short.
                    cnn.Close();
                    cnn.Dispose();
                }

            }

            return dt;
        }

        /// <summary>
        /// Returns ExecuteNonQuery's count of affected rows, which is -1 for statements that change
        /// no rows. The command keeps the default timeout, unlike NonQueryOnlineAMS01.
        /// </summary>
        public static int NonQuery(string sqlstr)
        {
            System.Data.SqlClient.SqlConnection cnn;
            
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            cnn.Open();
            System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand(sqlstr, cnn);
            int i = sqlcmd.ExecuteNonQuery();
            cnn.Close();
            cnn.Dispose();
            
            return i;
        }

        /// <summary>
        /// Next number for a numeric key: MAX of the column plus one. Example: a highest value of
        /// 41 gives 42, and an empty table gives 1. If every value in the column is NULL, MAX
        /// yields DBNull and Convert.ToInt32 throws.
        /// </summary>
        public static int GetNextID(string tablename, string columnname)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            int id = 0;
            // The pre-check pulls every value of the column through Query only to learn whether
            // any row exists.
            if (module.Query("select " + columnname + " from " + tablename).Rows.Count > 0)
            {
                string sSQL = "";

                sSQL = "select max(" + columnname + ") from " + tablename;
                System.Data.SqlClient.SqlDataAdapter rdo;
                // The connection is never opened here; Fill opens the closed connection itself and
                // closes it again when done.
                rdo = new System.Data.SqlClient.SqlDataAdapter(sSQL, cnn);
                System.Data.DataSet DTable = new System.Data.DataSet();
                rdo.Fill(DTable);
                System.Data.DataTable DTab = DTable.Tables[0];

                if (DTab.Rows.Count > 0) id = Convert.ToInt32(DTab.Rows[0].ItemArray[0]);

            }
            // The increment runs on both paths, so the empty-table result is 1, not 0.
            id++;
            cnn.Close();
            return id;
        }

        /// <summary>
        /// Same as GetNextID without the increment: an empty table gives 0, and a highest value of
        /// 41 gives 41.
        /// </summary>
        public static int GetMaxID(string tablename, string columnname)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            int id = 0;
            if (module.Query("select " + columnname + " from " + tablename).Rows.Count > 0)
            {
                string sSQL = "";

                sSQL = "select max(" + columnname + ") from " + tablename;
                System.Data.SqlClient.SqlDataAdapter rdo;
                rdo = new System.Data.SqlClient.SqlDataAdapter(sSQL, cnn);
                System.Data.DataSet DTable = new System.Data.DataSet();
                rdo.Fill(DTable);
                System.Data.DataTable DTab = DTable.Tables[0];

                if (DTab.Rows.Count > 0) id = Convert.ToInt32(DTab.Rows[0].ItemArray[0]);

            }
            cnn.Close();
            return id;
        }

        /// <summary>
        /// The condition applies to the MAX query but not to the pre-check. When no row matches,
        /// MAX is NULL and the result is "". Other values come back in their ToString form for the
        /// current culture.
        /// </summary>
        public static string GetMaxdata(string tablename, string columnname, string condition)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            string name = "";


            if (module.Query("select " + columnname + " from " + tablename).Rows.Count > 0)
            {
                string sSQL = "";

                sSQL = "select max(" + columnname + ") from " + tablename + " " + condition;
                System.Data.SqlClient.SqlDataAdapter rdo;
                rdo = new System.Data.SqlClient.SqlDataAdapter(sSQL, cnn);
                System.Data.DataSet DTable = new System.Data.DataSet();
                rdo.Fill(DTable);
                System.Data.DataTable DTab = DTable.Tables[0];

                if (DTab.Rows.Count > 0) name = DTab.Rows[0].ItemArray[0].ToString();

            }
            cnn.Close();
            return name;
        }

        /// <summary>
        /// Second database, used by QueryAMS01, NonQueryOnlineAMS01, GetAMS01NextIDCond and
        /// CheckAMSData.
        /// </summary>
        public static string ws01ConnectionString = "Data Source=db.example;Uid=sa;Pwd=<DB_PASSWORD>;Database=AMS_WS_01;Integrated Security=false;Connection Timeout=300;Connection Lifetime=0;Min Pool Size=0;Max Pool Size=10000;Pooling=true;";

        /// <summary>
        /// Same steps as Query, against the second database.
        /// </summary>
        public static System.Data.DataTable QueryAMS01(string sqlstr)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ws01ConnectionString);
            cnn.Open();
            System.Data.SqlClient.SqlDataAdapter rdo = new System.Data.SqlClient.SqlDataAdapter(sqlstr, cnn);
            System.Data.DataSet DTable = new System.Data.DataSet();
            rdo.Fill(DTable);
            System.Data.DataTable DTab = DTable.Tables[0];
            rdo.Dispose();

            cnn.Close();
            cnn.Dispose();

            return DTab;
        }


        public static int NonQueryOnlineAMS01(string sqlstr)                        //For Insert/Update
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ws01ConnectionString);
            cnn.Open();
            System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand(sqlstr, cnn);
            // A timeout of 0 lets the statement run with no time limit instead of the 30-second
            // default.
            sqlcmd.CommandTimeout = 0;
            int i = sqlcmd.ExecuteNonQuery();
            cnn.Close();
            cnn.Dispose();

            return i;
        }


        /// <summary>
        /// Unlike GetNextID, the pre-check uses the condition too. Example: "where branch = 3" with
        /// a highest matching value of 17 gives 18; no matching rows gives 1.
        /// </summary>
        public static int GetAMS01NextIDCond(string tablename, string columnname, string condition)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ws01ConnectionString);
            int id = 0;
            if (module.QueryAMS01("select " + columnname + " from " + tablename + " " + condition).Rows.Count > 0)
            {
                string sSQL = "";

                sSQL = "select max(" + columnname + ") from " + tablename + " " + condition;
                System.Data.SqlClient.SqlDataAdapter rdo;
                rdo = new System.Data.SqlClient.SqlDataAdapter(sSQL, cnn);
                System.Data.DataSet DTable = new System.Data.DataSet();
                rdo.Fill(DTable);
                System.Data.DataTable DTab = DTable.Tables[0];

                if (DTab.Rows.Count > 0) id = Convert.ToInt32(DTab.Rows[0].ItemArray[0]);

            }
            id++;
            cnn.Close();
            return id;
        }


        /// <summary>
        /// Same as GetAMS01NextIDCond against the main database.
        /// </summary>
        public static int GetNextIDCond(string tablename, string columnname, string condition)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            int id = 0;
            if (module.Query("select " + columnname + " from " + tablename + " " + condition).Rows.Count > 0)
            {
                string sSQL = "";

                sSQL = "select max(" + columnname + ") from " + tablename + " " + condition;
                System.Data.SqlClient.SqlDataAdapter rdo;
                rdo = new System.Data.SqlClient.SqlDataAdapter(sSQL, cnn);
                System.Data.DataSet DTable = new System.Data.DataSet();
                rdo.Fill(DTable);
                System.Data.DataTable DTab = DTable.Tables[0];

                if (DTab.Rows.Count > 0) id = Convert.ToInt32(DTab.Rows[0].ItemArray[0]);

            }
            id++;
            cnn.Close();
            return id;
        }

        /// <summary>
        /// Next number for text keys that carry a prefix. Each value is cut from its first digit to
        /// the end, cast to int, and the MAX is taken before adding one. Every matching value must
        /// be all digits from its first digit onward, or the cast fails on the server.
        /// </summary>
        public static int GetStringTypeNextIDPO(string tablename, string columnname, string condition)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            int id = 0;
            if (module.Query("select * from " + tablename + " " + condition).Rows.Count > 0)
            {
                string sSQL = "";

                // Example: "PO12" and "PO7" give PATINDEX positions 3, so the parts are 12 and 7.
                // The numeric max is 12, so the result is 13; a text compare would have ranked
                // "PO7" higher.
                sSQL = "Select MAX( cast( SUBSTRING(" + columnname + ", PATINDEX('%[0-9]%', " + columnname + "), LEN(" + columnname + "))as int)) from " + tablename + " " + condition;
                System.Data.SqlClient.SqlDataAdapter rdo;
                rdo = new System.Data.SqlClient.SqlDataAdapter(sSQL, cnn);
                System.Data.DataSet DTable = new System.Data.DataSet();
                rdo.Fill(DTable);
                System.Data.DataTable DTab = DTable.Tables[0];

                if (DTab.Rows.Count > 0) id = Convert.ToInt32(DTab.Rows[0].ItemArray[0]);

            }
            id++;
            cnn.Close();
            return id;
        }

        /// <summary>
        /// Same calculation as GetStringTypeNextIDPO; Fill opens and closes the connection itself.
        /// </summary>
        public static int GetStringTypeNextID(string tablename, string columnname, string condition)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            int id = 0;
            if (module.Query("select * from " + tablename + " " + condition).Rows.Count > 0)
            {
                string sSQL = "";

                sSQL = "Select MAX( cast( SUBSTRING(" + columnname + ", PATINDEX('%[0-9]%', " + columnname + "), LEN(" + columnname + "))as int)) from " + tablename + " " + condition;
                System.Data.SqlClient.SqlDataAdapter rdo;
                rdo = new System.Data.SqlClient.SqlDataAdapter(sSQL, cnn);
                System.Data.DataSet DTable = new System.Data.DataSet();
                rdo.Fill(DTable);
                System.Data.DataTable DTab = DTable.Tables[0];

                if (DTab.Rows.Count > 0) id = Convert.ToInt32(DTab.Rows[0].ItemArray[0]);
            }
            id++;
            return id;
        }

        /// <summary>
        /// Same steps as GetadminData against the main database. It returns "" for an empty table
        /// or no match, and the column text must be a plain column name.
        /// </summary>
        public static string GetData(string tablename, string columnname, string condition)
        {
            string value = "";
            if (Query("select " + columnname + " from " + tablename).Rows.Count > 0)
            {
                System.Data.SqlClient.SqlConnection cnn;
                cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
                cnn.Open();
                string sSQL = "";
                sSQL = "select top 1  " + columnname + " from  " + tablename + " " + condition;
                System.Data.SqlClient.SqlCommand objCom = new System.Data.SqlClient.SqlCommand(sSQL, cnn);
                System.Data.SqlClient.SqlDataReader objRs = objCom.ExecuteReader();

                while (objRs.Read())
                {
                    value = objRs[(columnname)].ToString();
                }

                objRs.Close();
                cnn.Close();

                cnn.Dispose();

            }

            return value;
        }

        /// <summary>
        /// Returns the column's SUM over matching rows as text. With no matching rows, ISNULL turns
        /// the NULL sum into "0".
        /// </summary>
        public static string GetSumData(string tablename, string columnname, string condition)
        {
            string value = "";
            if (Query("select " + columnname + " from " + tablename).Rows.Count > 0)
            {
                System.Data.SqlClient.SqlConnection cnn;
                cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
                cnn.Open();
                string sSQL = "";
                // The sum is aliased back to the column name so that the reader lookup below finds
                // it. For this reason the column text must be a plain name.
                sSQL = "select ISNULL(Sum(" + columnname + "),0) as " + columnname + " from  " + tablename + " " + condition;
                System.Data.SqlClient.SqlCommand objCom = new System.Data.SqlClient.SqlCommand(sSQL, cnn);
                System.Data.SqlClient.SqlDataReader objRs = objCom.ExecuteReader();

                while (objRs.Read())
                {
                    value = objRs[(columnname)].ToString();
                }

                objRs.Close();
                cnn.Close();

                cnn.Dispose();

            }
            // "" is left only when the table had no rows at all, because the pre-check then
            // skipped the sum query.
            if (value == "")
            {
                value = "0";
            }

            return value;
        }
        /// <summary>
        /// Shared table slot; it is null until some caller assigns it.
        /// </summary>
        public static System.Data.DataTable dtorder { get; set; }

        /// <summary>
        /// Returns an open reader. CloseConnection ties the connection's life to the reader, so the
        /// caller must close or dispose the reader to hand the connection back. CommandTimeout 0
        /// removes the time limit.
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader Rquery(string sqlstr)
        {
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sqlstr, cnn);
            cmd.CommandTimeout = 0;
            cnn.Open();
            return cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
        }

        public static System.Data.SqlClient.SqlDataReader stringProcquery(string procname, string parameter, string variable)
        {
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(procname, cnn);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cnn.Open();
            if (!string.IsNullOrEmpty(parameter))
            {
                cmd.Parameters.Add(parameter, System.Data.SqlDbType.NVarChar).Value = variable;
            }
            return cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Same as stringProcquery, with the value sent as an Int parameter.
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader integerProcquery(string procname, string parameter, int variable)
        {
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(procname, cnn);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cnn.Open();
            if (!string.IsNullOrEmpty(parameter))
            {
                cmd.Parameters.Add(parameter, System.Data.SqlDbType.Int).Value = variable;
            }
            return cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Same call as integerProcquery, but the result is copied into a DataTable and both reader
        /// and connection are closed before returning. DataTable.Load takes the first result set.
        /// </summary>
        public static System.Data.DataTable intProcquery(string procname, string parameter, int variable)
        {

            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(procname, cnn);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cnn.Open();
            if (!string.IsNullOrEmpty(parameter))
            {
                cmd.Parameters.Add(parameter, System.Data.SqlDbType.Int).Value = variable;

            }
            System.Data.SqlClient.SqlDataReader objRs = cmd.ExecuteReader();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Load(objRs);
            objRs.Close();
            cnn.Close();
            return dt;
        }

        /// <summary>
        /// Same result as intProcquery, reached through an adapter: the first result set of the
        /// procedure, with an optional Int parameter.
        /// </summary>
        public static System.Data.DataTable getTable(string procname, string parameter, int variable)
        {

            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(procname, cnn);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cnn.Open();
            if (!string.IsNullOrEmpty(parameter))
            {
                cmd.Parameters.Add(parameter, System.Data.SqlDbType.Int).Value = variable;
            }
            System.Data.SqlClient.SqlDataAdapter objRs = new System.Data.SqlClient.SqlDataAdapter();
            objRs.SelectCommand = cmd;
            System.Data.DataSet DTable = new System.Data.DataSet();
            // The connection was opened above, so Fill leaves it open until the Close below.
            objRs.Fill(DTable);

            System.Data.DataTable DTab = DTable.Tables[0];
            objRs.Dispose();

            cnn.Close();
            return DTab;
        }
        /// <summary>
        /// These and the other static auto-properties further down are process-wide values shared
        /// by every caller. They start at 0 or null and keep whatever was last assigned.
        /// </summary>
        public static int custcode { get; set; }
        public static string BType { get; set; }
        public static string todaybillamt { get; set; }
        public static string Custname { get; set; }
        public static int pcode { get; set; }

        /// <summary>
        /// True only for null or ""; a string of spaces counts as not blank.
        /// </summary>
        public static bool isblank(string txt)
        {
            if (string.IsNullOrEmpty(txt))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True only when the text parses to 1: "1" is true, while "0" and "2" are false. Null
        /// converts to 0 and gives false, and non-numeric text throws FormatException.
        /// </summary>
        public static bool converttobollen(string txt)
        {
            if (Convert.ToInt32(txt) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Instance method, so it needs a module object. It is true only for one or more ASCII
        /// letters: "abc" is true, while "ab1", "" and accented letters are false.
        /// </summary>
        public bool checkValidString(string input)
        {
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(input, @"^[a-zA-Z]+$");
            if (match.Success)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool checkValidEmail(string input)
        {
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(input, @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
            if (match.Success)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// COUNT(column) skips NULLs. A row that matches but has NULL in that column therefore
        /// counts as 0 and gives false. Passing "*" as the column counts whole rows.
        /// </summary>
        public static bool CheckData(string tablename, string columnname, string condition)
        {
            int Count = 0;
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            cnn.Open();
            string sSQL = "";
            sSQL = "select count( " + columnname + " ) as NRec from  " + tablename + " " + condition;
            System.Data.SqlClient.SqlCommand objCom = new System.Data.SqlClient.SqlCommand(sSQL, cnn);
            System.Data.SqlClient.SqlDataReader objRs = objCom.ExecuteReader();

            while (objRs.Read())
            {
                Count = Convert.ToInt32(objRs["NRec"]);
            }

            objRs.Close();
            cnn.Close();

            cnn.Dispose();
            if (Count > 0)
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Same check as CheckData, against the second database.
        /// </summary>
        public static bool CheckAMSData(string tablename, string columnname, string condition)
        {
            int Count = 0;
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(ws01ConnectionString);
            cnn.Open();
            string sSQL = "";
            sSQL = "select count( " + columnname + " ) as NRec from  " + tablename + " " + condition;
            System.Data.SqlClient.SqlCommand objCom = new System.Data.SqlClient.SqlCommand(sSQL, cnn);
            System.Data.SqlClient.SqlDataReader objRs = objCom.ExecuteReader();

            while (objRs.Read())
            {
                Count = Convert.ToInt32(objRs["NRec"]);
            }

            objRs.Close();
            cnn.Close();

            cnn.Dispose();
            if (Count > 0)
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Same count as CheckData, returned as a number; both branches return the same value, so
        /// zero gives 0.
        /// </summary>
        public static int CountData(string tablename, string columnname, string condition)
        {
            int Count = 0;
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            cnn.Open();
            string sSQL = "";
            sSQL = "select count( " + columnname + " ) as NRec from  " + tablename + " " + condition;
            System.Data.SqlClient.SqlCommand objCom = new System.Data.SqlClient.SqlCommand(sSQL, cnn);
            System.Data.SqlClient.SqlDataReader objRs = objCom.ExecuteReader();

            while (objRs.Read())
            {
                Count = Convert.ToInt32(objRs["NRec"]);
            }

            objRs.Close();
            cnn.Close();

            cnn.Dispose();
            if (Count > 0)
            {
                return Count;
            }
            else return Count;
        }
        /// <summary>
        /// Counts distinct non-NULL values: a column holding 1, 1, 2 and NULL gives 2.
        /// </summary>
        public static int DistinctCountData(string tablename, string columnname, string condition)
        {
            int Count = 0;
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            cnn.Open();
            string sSQL = "";
            sSQL = "select count( Distinct( " + columnname + ") ) as NRec from  " + tablename + " " + condition;
            System.Data.SqlClient.SqlCommand objCom = new System.Data.SqlClient.SqlCommand(sSQL, cnn);
            System.Data.SqlClient.SqlDataReader objRs = objCom.ExecuteReader();

            while (objRs.Read())
            {
                Count = Convert.ToInt32(objRs["NRec"]);
            }

            objRs.Close();
            cnn.Close();

            cnn.Dispose();
            if (Count > 0)
            {
                return Count;
            }
            else return Count;
        }

        public static double SumValue(string tablename, string columnname, string condition)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            double value = 0;
            if (module.Query("select " + columnname + " from " + tablename + " " + condition).Rows.Count > 0)
            {
                string sSQL = "";

                sSQL = "select sum(" + columnname + ") from " + tablename + " " + condition;
                System.Data.SqlClient.SqlDataAdapter rdo;
                rdo = new System.Data.SqlClient.SqlDataAdapter(sSQL, cnn);
                System.Data.DataSet DTable = new System.Data.DataSet();
                rdo.Fill(DTable);
                System.Data.DataTable DTab = DTable.Tables[0];

                if (DTab.Rows.Count > 0) value = Convert.ToDouble(DTab.Rows[0].ItemArray[0]);

            }
            return value;
        }


        /// <summary>
        /// Decimal form of SumValue; its pre-check selects all columns under the condition, and the
        /// rest follows the same steps.
        /// </summary>
        public static decimal decSumValue(string tablename, string columnname, string condition)
        {
            System.Data.SqlClient.SqlConnection cnn;
            cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            decimal value = default(decimal);
            if (module.Query("select * from " + tablename + " " + condition).Rows.Count > 0)
            {
                string sSQL = "";

                sSQL = "select sum(" + columnname + ") from " + tablename + " " + condition;
                System.Data.SqlClient.SqlDataAdapter rdo;
                rdo = new System.Data.SqlClient.SqlDataAdapter(sSQL, cnn);
                System.Data.DataSet DTable = new System.Data.DataSet();
                rdo.Fill(DTable);
                System.Data.DataTable DTab = DTable.Tables[0];

                if (DTab.Rows.Count > 0) value = Convert.ToDecimal(DTab.Rows[0].ItemArray[0]);

            }
            return value;
        }

        /// <summary>
        /// Uses double.TryParse with the current culture, which also accepts group separators and
        /// exponents. Examples: "1e3" is true, while "" and null are false.
        /// </summary>
        public static bool isNumeric(string expression)
        {
            double result;
            bool success = double.TryParse(expression, out result);
            if (success)
                return true;
            else
                return false;
        }

        public static DateTime StartOfWeek(DateTime dt, DayOfWeek startOfWeek)
        {
            // Adding 7 keeps the remainder non-negative. Example: a Wednesday with a Monday start
            // gives (7+2)%7 = 2, so two days back. A Sunday with a Monday start gives (7-1)%7 = 6,
            // which is the previous Monday.
            int diff = (7 + (dt.DayOfWeek - startOfWeek)) % 7;
            // .Date drops the time of day, so the result is midnight of the start day.
            return dt.AddDays(-1 * diff).Date;
        }

        public static bool isTableExist(string table_name)
        {
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            string strsql = "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @table_name";
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strsql, cnn);
            // The name goes in as a parameter; null becomes DBNull, and "= NULL" never matches, so
            // the result is false.
            cmd.Parameters.Add("@table_name", System.Data.SqlDbType.NVarChar).Value = (object)table_name ?? DBNull.Value;
            System.Data.SqlClient.SqlDataReader objRs = null;
            int iTotalRecords = 0;

            try
            {
                cnn.Open();

                //execute the command
                objRs = cmd.ExecuteReader();

                // Counts rows in INFORMATION_SCHEMA.TABLES with that name, which also lists views,
                // in any schema.
                while (objRs.Read())
                    iTotalRecords += 1;

                objRs.Close();
                cnn.Close();
                cnn.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreachable server, gives false, the same answer as a
                // missing table.
                iTotalRecords = 0;
            }

            if (iTotalRecords == 0)
                return false;
            else
                return true;


        }

        public static bool isValidPhoneNo(string txt)
        {
            if (!string.IsNullOrEmpty(txt))
            {
                string txttemp = txt.Replace(" ", "");
                string ch1 = (txttemp.Substring(0, 1));
                int txtlen = txttemp.Length;
                // After spaces are removed, the odd lengths 1 to 11 count as invalid. Every other
                // length is accepted, as is null or empty, and the characters are not checked.
                // Example: "12345" is false, and "04 1234 5678" (10 characters) is true.
                if ((txtlen == 1) || (txtlen == 3) || (txtlen == 5) || (txtlen == 7) || (txtlen == 9) || (txtlen == 11))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Removes spaces and regroups numbers of 6, 8 or 10 characters. Those inputs must be all
        /// digits for double.Parse. Parsing to a number drops a leading zero, so when the first
        /// character was "0" it is added back.
        /// </summary>
        public static string FormatPhoneno(string txt)
        {
            string phonenotoreturn = "";
            if (!string.IsNullOrEmpty(txt))
            {
                string txttemp = txt.Replace(" ", "");
                string ch1 = (txttemp.Substring(0, 1));
                int txtlen = txttemp.Length;
                // Example: "012345" parses to 12345 and formats as "12 345", and the restored zero
                // gives "012 345".
                if (txtlen == 6)
                {
                    txttemp = string.Format("{0:### ###}", double.Parse(txttemp));
                    if (ch1 == "0")
                    {
                        phonenotoreturn = "0" + txttemp;
                    }
                    else
                    {
                        phonenotoreturn = txttemp;
                    }
                }
                else if (txtlen == 8)
                {
                    // Example: "12345678" becomes "1234 5678".
                    txttemp = string.Format("{0:#### ####}", double.Parse(txttemp));
                    if (ch1 == "0")
                    {
                        phonenotoreturn = "0" + txttemp;
                    }
                    else
                    {
                        phonenotoreturn = txttemp;
                    }
                }
                else if (txtlen == 10)
                {
                    string ch2 = (txttemp.Substring(0, 2));
                    if ((ch2 == "04") || (ch2 == "13"))
                    {
                        // Example: "0412345678" parses to 412345678 and formats as "412 345 678".
                        // With the zero added back it reads "0412 345 678".
                        txttemp = string.Format("{0:#### ### ###}", double.Parse(txttemp));
                        if (ch1 == "0")
                        {
                            phonenotoreturn = "0" + txttemp;
                        }
                        else
                        {
                            phonenotoreturn = txttemp;
                        }

                    }
                    else if ((ch2 == "02") || (ch2 == "03") || (ch2 == "07") || (ch2 == "08"))
                    {
                        // Example: "0298765432" parses to 298765432 and formats as "2 9876 5432".
                        // With the zero added back it reads "02 9876 5432".
                        txttemp = string.Format("{0:## #### ####}", double.Parse(txttemp));
                        if (ch1 == "0")
                        {
                            phonenotoreturn = "0" + txttemp;
                        }
                        else
                        {
                            phonenotoreturn = txttemp;
                        }

                    }
                    else
                    {
                        // Other 10-character prefixes come back with spaces removed but no
                        // grouping.
                        phonenotoreturn = txttemp;
                    }
                }
                else
                {
                    // All other lengths are returned with only the spaces removed; null or empty
                    // input returns "".
                    phonenotoreturn = txttemp;
                }
            }

            return phonenotoreturn;
        }

        public static bool IsValidURL(string URL)
        {
            string pattern = @"^(?:http(s)?:\/\/)?[\w.-]+(?:\.[\w\.-]+)+[\w\-\._~:/?#[\]@!\$&'\(\)\*\+,;=.]+$";
            System.Text.RegularExpressions.Regex Rgx = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            return Rgx.IsMatch(URL);
        }

        public static bool IsDateTime(string txtDate)
        {
            DateTime tempDate;


            // Uses the current culture's date formats.
            return DateTime.TryParse(txtDate, out tempDate);
        }

        public static bool IsValidTimeFormat(string input)
        {
            // The pattern is not anchored, so a match anywhere in the text is enough. A space is
            // needed before AM or PM, and the suffix is case-insensitive. Example: "9:30 am"
            // passes, and "9:30AM" fails.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(1[012]|[1-9]):[0-5][0-9](\\s)?(?i) (AM|PM)");
            if (regex.IsMatch(input))
            {
                return true;
            }
            else
            {
                return false;

            }
        }

        public static string ThousandSeparator(decimal Amt)
        {
            string thousandSeperator = "";
            if (Amt != 0)
            {
                // The en-IN culture groups digits in threes and then twos. Example: 1234567.5
                // formats as "12,34,567.50".
                thousandSeperator = string.Format(new System.Globalization.CultureInfo("en-IN", false), "{0:n}", Convert.ToDouble(Amt));
                // Removing ".00" strips whole-number endings. Example: 1234567 gives "12,34,567",
                // while "12,34,567.50" is kept as is.
                thousandSeperator = thousandSeperator.Replace(".00", "").Trim();
            }
            else
            {
                // Zero skips the grouping and comes back as "0.00".
                thousandSeperator = Amt.ToString("0.00");
            }
            return thousandSeperator;
        }

        /// <summary>
        /// Returns the largest value and puts its first position in index. Example: [3,7,7,2] gives
        /// 7 with index 1. An empty array gives int.MinValue with index -1, as does an array
        /// holding only int.MinValue, because the strict comparison never fires.
        /// </summary>
        public static int MaxAt(int[] arr, out int index)
        {
            index = -1;
            int maxAt = int.MinValue;

            for (int i = 0; i < arr.Length; i++)
            {
                // Strict ">" keeps the earliest position when the maximum repeats.
                if (arr[i] > maxAt)
                {
                    maxAt = arr[i];
                    index = i;
                }
            }

            return maxAt;
        }

        public static int Usercode { get; set; }
        public static int EmpID { get; set; }
        public static int UGcode { get; set; }
        public static string UserName { get; set; }

        public static string Remarktype { get; set; }

        public static string pono { get; set; }
        public static string formloadcond { get; set; }
        public static string formcondition { get; set; }
        public static int acno { get; set; }
        public static string ExpiryBillNo { get; set; }
        public static string ScanType { get; set; }
        public static int selectedcolumn { get; set; }
        public static int selectedrow { get; set; }
        public static string selectedcolumnval { get; set; }
        public static int DispatchTagNo { get; set; }
        public static string DispatchTagDt { get; set; }
        public static string vDt { get; set; }
        public static string vno { get; set; }
        public static int pickertid { get; set; }
        public static string branchID { get; set; }
        public static string pickername { get; set; }
        public static string margin { get; set; }

        /// <summary>
        /// Sends a request and returns 1 only for status 200, else 0.
        /// </summary>
        public static int getresponse(string url)
        {
            int ret = 0;
            try
            {
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
                // A 2xx code other than 200, such as 204, also gives 0.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    ret = 1;
                }
                response.Close();
            }
            catch (System.Net.WebException webex)
            {
                // Error statuses such as 404 or 500 arrive as WebException. A malformed URL fails
                // in the general catch below; both paths give 0.
                ret = 0;
            }
            catch (Exception ex)
            {
                ret = 0;
            }

            return ret;
        }

        public static string UGType { get; set; }

        /// <summary>
        /// DateTime properties hold DateTime.MinValue until assigned.
        /// </summary>
        public static DateTime dtfrom { get; set; }

        public static DateTime dtto { get; set; }


        public static string NumberToWords(double doubleNumber)
        {
            // The returned text holds words for the integer part only, with a trailing space.
            // Example: 75.5 gives "seventy five ".
            var beforeFloatingPoint = (int)Math.Floor(doubleNumber);
            var beforeFloatingPointWord = NumberToWords(beforeFloatingPoint) + " ";
            var afterFloatingPointWord = SmallNumberToWord((int)((doubleNumber - beforeFloatingPoint) * 100), "") + " ";

            return beforeFloatingPointWord;
        }

        /// <summary>
        /// Peels off billions, millions, thousands and hundreds by integer division, spells each
        /// count recursively, and passes the remainder below 100 to SmallNumberToWord. Example:
        /// 12000 gives "twelve thousand ". "zero" appears only when the whole number is 0, because
        /// a zero remainder adds nothing.
        /// </summary>
        private static string NumberToWords(int number)
        {
            if (number == 0)
                return "zero";

            if (number < 0)
                return "minus " + NumberToWords(Math.Abs(number));

            string words = "";

            if ((number / 1000000000) > 0)
            {
                words += NumberToWords(number / 1000000000) + " billion ";
                number %= 1000000000;
            }

            if ((number / 1000000) > 0)
            {
                words += NumberToWords(number / 1000000) + " million ";
                number %= 1000000;
            }

            if ((number / 1000) > 0)
            {
                words += NumberToWords(number / 1000) + " thousand ";
                number %= 1000;
            }

            if ((number / 100) > 0)
            {
                words += NumberToWords(number / 100) + " hundred ";
                number %= 100;
            }

            words = SmallNumberToWord(number, words);

            return words;
        }

        /// <summary>
        /// Appends words for 1 to 99 to the given text, adding a space first when that text is
        /// non-empty; 0 or below leaves it unchanged. The number must be below 100, or tensMap is
        /// indexed out of range.
        /// </summary>
        private static string SmallNumberToWord(int number, string words)
        {
            if (number <= 0)
                return words;

            if (words != "")
                words += " ";

            var unitsMap = new[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
            var tensMap = new[] { "zero", "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };

            // Values under 20 come straight from unitsMap. Larger ones join a tens word and a unit
            // word: 47 gives "forty seven", and 30 gives just "thirty".
            if (number < 20)
                words += unitsMap[number];
            else
            {
                words += tensMap[number / 10];
                if ((number % 10) > 0)
                    words += " " + unitsMap[number % 10];
            }
            return words;
        }

        public static string TagType { get; set; }

        /// <summary>
        /// Days 1 to 28 always hold exactly four of each weekday. A fifth Sunday can only be day
        /// 29, 30 or 31, which are the 1st plus 28, 29 or 30 days. The Month test rules out days
        /// that spill into the next month.
        /// </summary>
        public static int CountSundays(int year, int month)
        {
            var startingDate = new DateTime(year, month, 1);

            // Example: in a 31-day month that starts on a Friday, day 29 is a Friday and day 31 is
            // a Sunday, so the result is 5. In a non-leap February, day 29 is already in March, so
            // the result is 4.
            bool shouldReturnFive =
                startingDate.AddDays(28).Month == month && startingDate.AddDays(28).DayOfWeek == DayOfWeek.Sunday ||
                startingDate.AddDays(29).Month == month && startingDate.AddDays(29).DayOfWeek == DayOfWeek.Sunday ||
                startingDate.AddDays(30).Month == month && startingDate.AddDays(30).DayOfWeek == DayOfWeek.Sunday;

            if (shouldReturnFive)
            {
                return 5;
            }
            else
            {
                return 4;
            }
        }

        public static int branchcode { get; set; }
        public static int brcode { get; set; }
        public static string BranchmDay { get; set; }
        public static string BranchName { get; set; }
        public static int TaskID { get; set; }
        public static int VEmpID { get; set; }

        /// <summary>
        /// The {0} placeholder takes the workbook path through string.Format, and HDR=YES reads the
        /// first sheet row as column names.
        /// </summary>
        public static string Excel03ConString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;HDR=YES'";
        public static string Excel07ConString = @"Provider=Microsoft.Jet.OLEDB.12.0;Data Source={0};Extended Properties='Excel 8.0;HDR=YES'";

    }
}
