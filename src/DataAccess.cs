/*
 * Keeps the alert engine's database work in one static class: it reads connection details and SQL
 * texts from configuration, loads market segment, scrip and market statistics tables into static
 * dictionaries, and writes alert subscription rows. Inserted and updated subscriptions are not
 * written one at a time; each becomes a value tuple appended to sbInsertQuery, and either a timer
 * or a row count sends the whole buffer as one multi-row insert. Deletes and the queue-fed
 * structure inserts go straight to the database. Reads, plain statements and inserts each use
 * their own cached SQL Server or MySQL connection, chosen by DBServerName. One of the
 * CreateConnection overloads must therefore run before any other call.
 */
using AlertMessageQueue;
using RENBEMEX.Zeus.Utilities;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
namespace AlertEngine
{
    public class DataAccess
    {
        /// <summary>
        /// Scrip data keyed by market segment id, then by token. FillScriptMasters adds to it and
        /// keeps the first row seen for each pair.
        /// </summary>
        internal static Dictionary<int, Dictionary<int, ScriptMaster>> dictScriptMaster = new Dictionary<int, Dictionary<int, ScriptMaster>>();
        /// <summary>
        /// Holds one MarketDataContent per market segment id, created by FillMarketStatistics from
        /// the first row of that segment.
        /// </summary>
        internal static Dictionary<int, MarketDataContent> dictMarketDataMarketStats = new Dictionary<int, MarketDataContent>();
        /// <summary>
        /// Maps market segment id to the upper-cased segment name. FillMarketSegment replaces the
        /// whole dictionary on each successful load.
        /// </summary>
        internal static Dictionary<int, string> dictMerketSegmentMaster = new Dictionary<int, string>();

        /// <summary>
        /// Each kind of work has its own connection: g_objCon for GetDataSet, g_objCon1 for
        /// ExecuteQuery, and g_objCon2 for both InsertQuery overloads and the deletes.
        /// </summary>
        private static SqlConnection g_objCon;
        private static SqlConnection g_objCon1;
        private static SqlConnection g_objCon2;

        /// <summary>
        /// The MySQL counterparts of the three connections above, split the same way between reads,
        /// ExecuteQuery and inserts.
        /// </summary>
        private static MySqlConnection g_objMySqlCon;
        private static MySqlConnection g_objMySqlCon1;
        private static MySqlConnection g_objMySqlCon2;

        /// <summary>
        /// SQL texts read from the configuration XML by CreateConnection. DeletePredefAlertQuery
        /// and MaxQueryStamIDQuery are assigned only by the IniFile overload.
        /// </summary>
        private static string MktSegmentMasterQuery { get; set; }
        private static string ConnectionString { get; set; }
        private static string sqlConectionString { get; set; }
        private static string MktStatQuery { get; set; }
        private static string QuerDefineAlertQuery { get; set; }
        private static string ScripMasterQuery { get; set; }
        private static string InsertAlertQuery { get; set; }
        private static string DeleteAlertQuery { get; set; }
        private static string DeletePredefAlertQuery { get; set; }
        private static string MaxQueryStamIDQuery { get; set; }
        /// <summary>
        /// Upper-cased server kind. Only "SQLSERVER" and "MYSQL" are acted on; with any other value
        /// the database methods run no statement.
        /// </summary>
        internal static string DBServerName { get; set; }

        /// <summary>
        /// Items dequeued from this embedded queue are handed to InsertSubcribeQueryInDB, which the
        /// static constructor wires up.
        /// </summary>
        public static AlertQueue objInsertQueryQueue = AlertQueue.CreateQueue("objInsertQueryQueue", true, ZEBUS_QUEUE_TYPE.EMBEDDED);
        
        /// <summary>
        /// Epoch for the int second counts that GetDateinTotalSec stores with each row and
        /// GetDateTimeFromLUT turns back into text.
        /// </summary>
        static DateTime dtref = new DateTime(1980, 1, 1);
        /// <summary>
        /// Counts the rows appended to sbInsertQuery since the last successful flush. It is changed
        /// only under the sbInsertQuery lock.
        /// </summary>
        static long intInsertCounter = 0;
        /// <summary>
        /// Milliseconds between timer flushes, followed by the row count that forces an early
        /// flush. Both are overwritten from the AlertLog element, and a value that fails to parse
        /// becomes 0. A System.Threading.Timer with a period of 0 fires only once.
        /// </summary>
        static long intInsertPeriod = 500000;
        static long intInsertCount = 1000;
        /// <summary>
        /// InitializeTimer recreates the timer, while the callback delegate is made once and
        /// reused.
        /// </summary>
        static System.Threading.Timer timerInsertQuery;
        static TimerCallback timerInsertQueryDelegate;
        /// <summary>
        /// Pending value tuples, each ending in a comma. The builder is also the lock object that
        /// guards the counter, the flush and sbLogQuery.
        /// </summary>
        private static StringBuilder sbInsertQuery = new StringBuilder();
        /// <summary>
        /// Scratch builder for one log line at a time, filled, written and cleared under the
        /// sbInsertQuery lock.
        /// </summary>
        static StringBuilder sbLogQuery = new StringBuilder();
        private static DateTime dtBaseDate = new DateTime(1970, 1, 1);      

        /// <summary>
        /// Static field initializers run before this body, so objInsertQueryQueue already exists
        /// when the dequeue handler is attached.
        /// </summary>
        static DataAccess()
        {
            objInsertQueryQueue.DataDequeueHandlerDelegateFunction += new AlertQueue.DataDequeueHandlerDelegate(InsertSubcribeQueryInDB);
        }
        #region //Connection Functions
        /// <summary>
        /// Builds the connection string from the DATABASE section of the ini file, then reads the
        /// batch settings and SQL texts from the XML. Unlike the XML-only overload it has no
        /// try/catch. A missing attribute or Table element throws out of here; otherwise the result
        /// is always true.
        /// </summary>
        internal static bool CreateConnection(IniFile piniNesper, XElement xEleFile)
        {
            DBServerName = piniNesper.GetString("DATABASE", "NAME", "").ToUpper();
            string strUserId = piniNesper.GetString("DATABASE", "USERID", "");
            string strPassword = piniNesper.GetString("DATABASE", "PASSWORD", "");
            string strServerName = piniNesper.GetString("DATABASE", "SERVER_ADD", "");
            string strDatabaseName = piniNesper.GetString("DATABASE", "DATABASENAME", "");
            // A password without a comma is taken as plain text. It is used as is for this run,
            // and its encrypted form is written back to the ini file. A password that contains
            // commas is read as a list of byte values and decrypted.
            if (!(strPassword.Contains((char)44)))
            {
                var encText = clsEncDec.Encrypt(strPassword);
                piniNesper.WriteValue("DATABASE", "PASSWORD", encText);
            }
            else
            {
                // Each comma-separated item becomes one byte, and an item that does not parse as 0
                // to 255 leaves a 0 in its slot. For example, "12,x,200" gives the bytes 12, 0 and
                // 200.
                byte[] bencText = new byte[strPassword.Split((char)44).Count()];
                for (int i = 0; i < strPassword.Split((char)44).Count(); i++)
                {
                    byte num = 0;
                    if (Byte.TryParse(strPassword.Split((char)44)[i], out num))
                    {
                        bencText[i] = num;
                    }
                }
                strPassword = clsEncDec.Decrypt(bencText);
            }
            // A server name other than these two leaves sqlConectionString as it was.
            switch (DBServerName)
            {
                case "SQLSERVER":
                    sqlConectionString = "uid=" + strUserId + ";pwd=" + strPassword + ";server=" + strServerName + ";database=" + strDatabaseName + ";";
                    break;
                case "MYSQL":
                    sqlConectionString = "userid=" + strUserId + ";password=" + strPassword + ";host=" + strServerName + ";database=" + strDatabaseName + ";";
                    break;
            }

            // FirstOrDefault().Value throws if the AlertLog attribute is absent. An unparsable
            // value makes TryParse store 0 in the static field.
            long.TryParse(xEleFile.Descendants("AlertLog").Attributes("InsertTimePeriod").FirstOrDefault().Value, out intInsertPeriod);
            long.TryParse(xEleFile.Descendants("AlertLog").Attributes("InsertRecordCounter").FirstOrDefault().Value, out intInsertCount);
            // Restarts the flush timer with the period just read.
            InitializeTimer();

            // Each SQL text comes from the Table element with the given Name, and First throws if
            // no such element or attribute exists. The insert text is a prefix to which the flush
            // appends the buffered tuples. The delete texts are format strings filled with
            // positional arguments.
            MktSegmentMasterQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_MarketSegment").Attributes("Query").First().Value;
            MktStatQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_MarketStatistics").Attributes("Query").First().Value;
            QuerDefineAlertQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_AlertQueries").Attributes("Query").First().Value;
            ScripMasterQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_ScripMaster").Attributes("Query").First().Value;
            InsertAlertQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_NesperAlertQueries").Attributes("Query").First().Value;
            DeleteAlertQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_NesperAlertQueries").Attributes("Query1").First().Value;
            DeletePredefAlertQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_NesperAlertQueries").Attributes("DelQuery").First().Value;
            MaxQueryStamIDQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "MAX_QueryStampId").Attributes("Query").First().Value;

            return true;
        }
        /// <summary>
        /// Reads the connection from the Connection element marked IsDefault="1" rather than from
        /// an ini file, and logs any error and returns false. It does not assign
        /// DeletePredefAlertQuery or MaxQueryStamIDQuery.
        /// </summary>
        public static bool CreateConnection(XElement xEleFile)
        {
            try
            {
                long.TryParse(xEleFile.Descendants("AlertLog").Attributes("InsertTimePeriod").FirstOrDefault().Value, out intInsertPeriod);
                long.TryParse(xEleFile.Descendants("AlertLog").Attributes("InsertRecordCounter").FirstOrDefault().Value, out intInsertCount);
                InitializeTimer();

                // The connection string is taken whole from the "string" attribute. The server
                // kind comes from the Name attribute of the same element, upper-cased.
                sqlConectionString = xEleFile.Descendants("Connection").Where(c => c.Attribute("IsDefault").Value == "1").Attributes("string").FirstOrDefault().Value;
                DBServerName = xEleFile.Descendants("Connection").Where(c => c.Attribute("IsDefault").Value == "1").Attributes("Name").FirstOrDefault().Value.ToUpper();
                MktSegmentMasterQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_MarketSegment").Attributes("Query").First().Value;
                MktStatQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_MarketStatistics").Attributes("Query").First().Value;
                QuerDefineAlertQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_AlertQueries").Attributes("Query").First().Value;
                ScripMasterQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_ScripMaster").Attributes("Query").First().Value;
                InsertAlertQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_NesperAlertQueries").Attributes("Query").First().Value;
                DeleteAlertQuery = xEleFile.Descendants("Table").Where(c => c.Attribute("Name").Value == "tbl_NesperAlertQueries").Attributes("Query1").First().Value;
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
                return false;
            }
        }
        /// <summary>
        /// Disposes any running timer and starts a new one with a due time of 0. The first tick
        /// therefore comes at once, and later ticks come every intInsertPeriod milliseconds.
        /// </summary>
        private static void InitializeTimer()
        {
            if (timerInsertQuery != null)
            {
                timerInsertQuery.Dispose();
                timerInsertQuery = null;
            }

            if (timerInsertQueryDelegate == null)
            {
                timerInsertQueryDelegate = new TimerCallback(timerInsertQuery_Elapsed);
            }

            timerInsertQuery = new System.Threading.Timer(timerInsertQueryDelegate, null, 0, intInsertPeriod);
        }
        /// <summary>
        /// Flushes the buffered tuples as one insert statement. The timer runs it on a thread-pool
        /// thread, and the insert paths also call it synchronously when intInsertCounter reaches
        /// intInsertCount. Those callers already hold the sbInsertQuery lock, which Monitor lets
        /// the same thread take again.
        /// </summary>
        private static void timerInsertQuery_Elapsed(Object obj)
        {
            string strQuery;
            try
            {
                lock (sbInsertQuery)
                {
                    if (sbInsertQuery.Length > 0)
                    {
                        // The pending rows end in a trailing comma, so the configured insert
                        // prefix is put in front and the last character is left out. With rows
                        // "(1,...),(2,...)," the statement becomes the prefix followed by
                        // "(1,...),(2,...)".
                        strQuery = InsertAlertQuery + sbInsertQuery.ToString(0, sbInsertQuery.Length - 1);

                        // The database write runs while the lock on sbInsertQuery is still held,
                        // so callers adding rows wait until the batch has been sent. A failed
                        // write keeps the rows buffered for the timer's next tick.
                        if (!InsertQuery(strQuery))
                            return;
                        // After a successful write, the timer is rebuilt so that the next timed
                        // flush is a full period after this one. The new timer's due time of 0
                        // adds one immediate tick, which acts only if rows arrived in the
                        // meantime.
                        if (timerInsertQuery != null)
                        {
                            timerInsertQuery.Dispose();
                            timerInsertQuery = null;
                        }
                        sbInsertQuery.Clear();
                        InitializeTimer();
                        intInsertCounter = 0;
                    }

                }
            }
            catch (Exception ex)
            {
                // The rows still in the buffer are written into the log along with the error.
                ErrorLog.WriteLog(sbInsertQuery.ToString() + "\n" + ex.GetBaseException().ToString());
            }
        }
        #endregion
        #region //CON. FUNCTIONS
        /// <summary>
        /// Returns the given connection if it is open; otherwise it builds a new one from
        /// sqlConectionString and opens it. On failure the error is logged and null is returned, so
        /// callers must cope with null.
        /// </summary>
        public static SqlConnection CreateSQLConnection(SqlConnection pg_objCon)
        {
            try
            {
                if (pg_objCon == null || pg_objCon.State != ConnectionState.Open)
                {
                    pg_objCon = new SqlConnection(sqlConectionString);

                    if (pg_objCon.State != ConnectionState.Open)
                    {
                        pg_objCon.Open();
                    }


                }
                return pg_objCon;
            }
            catch (Exception exception)
            {
                ErrorLog.WriteLog(exception.GetBaseException().ToString());
                return null;
            }
        }
        /// <summary>
        /// MySQL form of CreateSQLConnection with the same rules: an open connection is reused,
        /// otherwise a new one is opened, and null is returned on failure.
        /// </summary>
        public static MySqlConnection CreateMySQLConnection(MySqlConnection pg_objCon)
        {
            try
            {
                if (pg_objCon == null || pg_objCon.State != ConnectionState.Open)
                {
                    pg_objCon = new MySqlConnection(sqlConectionString);
                    if (pg_objCon.State != ConnectionState.Open)
                    {
                        pg_objCon.Open();
                    }
                }
                return pg_objCon;
            }
            catch (Exception exception)
            {
                ErrorLog.WriteLog(exception.GetBaseException().ToString());
                return null;
            }
        }
        #endregion
        #region //GET. FUNCTIONS
        /// <summary>
        /// Runs a read query and returns every result table. It returns null when the server kind
        /// is unknown or the query fails. If the first connection attempt yields null, the lock on
        /// it throws and the catch returns null; the next call tries to connect again because the
        /// field is still null.
        /// </summary>
        private static DataSet GetDataSet(string Query)
        {
            try
            {
                switch (DBServerName)
                {
                    case "SQLSERVER":
                        if (g_objCon == null)
                        {
                            g_objCon = CreateSQLConnection(g_objCon);
                        }
                        DataSet ds;
                        lock (g_objCon)
                        {
                            SqlCommand cmd = new SqlCommand(Query, g_objCon);
                            SqlDataAdapter adp = new SqlDataAdapter(cmd);
                            ds = new DataSet();
                            adp.Fill(ds);
                            // The shared connection is closed after each fill, under the lock so
                            // that no other fill is using it. Next time it is not null, so
                            // CreateSQLConnection is skipped, and Fill opens and closes it again by
                            // itself.
                            g_objCon.Close();
                        }
                        return ds;
                    case "MYSQL":
                        if (g_objMySqlCon == null)
                        {
                            g_objMySqlCon = CreateMySQLConnection(g_objMySqlCon);
                        }
                        DataSet ds1;
                        lock (g_objMySqlCon)
                        {
                            // MySQL reads get a five-minute (300 second) command timeout, while
                            // the SQL Server command keeps its default.
                            MySqlDataAdapter adp1 = new MySqlDataAdapter(new MySqlCommand(Query, g_objMySqlCon) { CommandTimeout = Convert.ToInt32(new TimeSpan(0, 5, 0).TotalSeconds) });
                            ds1 = new DataSet();
                            adp1.Fill(ds1);
                            adp1.Dispose();
                            g_objMySqlCon.Close();
                        }
                        return ds1;
                }
                return null;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(Query + "\n" + ex.GetBaseException().ToString());
                return null;
            }

        }
        /// <summary>
        /// Closes whichever of the three SQL Server connections are not already closed. The fields
        /// keep their objects, so CreateSQLConnection later replaces any that are no longer open.
        /// </summary>
        public static void closeDBConnection()
        {
            if (g_objCon != null && g_objCon.State != System.Data.ConnectionState.Closed)
            {
                g_objCon.Close();
            }

            if (g_objCon1 != null && g_objCon1.State != System.Data.ConnectionState.Closed)
            {
                g_objCon1.Close();
            }

            if (g_objCon2 != null && g_objCon2.State != System.Data.ConnectionState.Closed)
            {
                g_objCon2.Close();
            }
        }
        /// <summary>
        /// Returns the first table of the result. A null data set, or a query that yields no table,
        /// throws inside the try, so callers get an empty DataTable rather than null.
        /// </summary>
        internal static DataTable GetDataTable(string pstrQuery)
        {
            try
            {
                return GetDataSet(pstrQuery).Tables[0];
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(pstrQuery + "\n" + ex.GetBaseException().ToString());
                return new DataTable();
            }
        }
        #endregion

        #region //EXECUTE QUERY
        /// <summary>
        /// Returns false when the statement failed; the error is logged.
        /// </summary>
        internal static bool ExecuteQuery(string strQuery)
        {
            try
            {
                switch (DBServerName)
                {
                    case "SQLSERVER":
                        // The SQL Server path reuses g_objCon1 while it stays open and runs under
                        // a lock on it. The statement runs as a reader that is closed at once, so
                        // any rows it returns are dropped. If the connection is null, the lock
                        // throws and false is returned.
                        g_objCon1 = CreateSQLConnection(g_objCon1);
                        lock (g_objCon1)
                        {
                            using (SqlCommand cmd = new SqlCommand(strQuery, g_objCon1))
                            {
                                SqlDataReader objRead = cmd.ExecuteReader();
                                objRead.Close();
                            }
                        }
                        break;
                    case "MYSQL":
                        // The MySQL path takes no lock and appends a semicolon to the statement
                        // before running it.
                        g_objMySqlCon1 = CreateMySQLConnection(g_objMySqlCon1);
                        strQuery = strQuery.ToString() + ";";

                        using (MySqlCommand cmd = new MySqlCommand(strQuery.ToString(), g_objMySqlCon1))
                        {
                            cmd.ExecuteNonQuery();
                        }
                        break;
                }
                // With an unrecognised DBServerName no statement runs, and true is still returned.
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(strQuery + "\n" + ex.GetBaseException().ToString());
                return false;
            }

        }
        #endregion

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling single quotes, so O'Brien
        /// becomes O''Brien. For MySQL, backslashes are doubled first, so a\b becomes a\\b.
        /// Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            string strValue = Convert.ToString(value);
            if (DBServerName == "MYSQL")
            {
                strValue = strValue.Replace("\\", "\\\\");
            }
            return strValue.Replace("'", "''");
        }

        /// <summary>
        /// Loads market statistics into dictMarketDataMarketStats. Rows are keyed only by market
        /// segment: the first row of a segment creates the MarketDataContent with its token, and
        /// later rows of that segment call FillMktStatData on the same object with their own token.
        /// Each row has its own try, so one bad row is logged and skipped.
        /// </summary>
        internal static void FillMarketStatistics()
        {
            DataTable Marketdt = GetDataTable(MktStatQuery);

            foreach (DataRow dr in Marketdt.Rows)
            {
                try
                {
                    // Direct casts require these columns to come back as Int32. A row with another
                    // type or with nulls throws and is skipped by the catch below.
                    int marketSegmentId = (Int32)dr["nMarketSegmentId"];
                    int token = (Int32)dr["nToken"];
                    MarketDataContent mdc;
                    if (!dictMarketDataMarketStats.TryGetValue(marketSegmentId, out mdc))
                    {
                        mdc = new MarketDataContent(marketSegmentId, token);
                        dictMarketDataMarketStats.Add(marketSegmentId, mdc);
                    }
                    // These five columns are optional: DBNull converts to an empty string,
                    // TryParse fails, and 0 is used. The four price columns passed below go
                    // through Convert.ToInt64, which throws on DBNull and so skips the row.
                    long high52Week = 0;
                    long.TryParse(Convert.ToString(dr["nFiftyTwoWeekHigh"]), out high52Week);
                    long low52Week = 0;
                    long.TryParse(Convert.ToString(dr["nFiftyTwoWeekLow"]), out low52Week);
                    long oi = 0;
                    long.TryParse(Convert.ToString(dr["nOpenInterest"]), out oi);
                    long ttv = 0;
                    long.TryParse(Convert.ToString(dr["nTotalValueTraded"]), out ttv);
                    long ttq = 0;
                    long.TryParse(Convert.ToString(dr["nTotalQtyTraded"]), out ttq);
                    mdc.FillMktStatData(token, marketSegmentId, Convert.ToInt64(dr["nOpenPrice"]), Convert.ToInt64(dr["nHighPrice"]), Convert.ToInt64(dr["nLowPrice"]), Convert.ToInt64(dr["nClosingPrice"]), high52Week, low52Week, oi, ttv, ttq);
                }
                catch (Exception ex)
                {
                    ErrorLog.WriteLog(ex.GetBaseException().ToString());
                }
            }
        }

        internal static DataTable LoadUserDefinedQueries()
        {
            // GetDataTable returns an empty table rather than null when the query fails.
            return GetDataTable(QuerDefineAlertQuery);
        }
        /// <summary>
        /// Reads the QueryStampId column of the configured query. Every row overwrites the result,
        /// so the last row wins, and a value that does not parse becomes 0. An empty result gives
        /// 0.
        /// </summary>
        internal static long GetMaxQueryStampID()
        {
            long MaxQueryStampId = 0;
            DataTable dt = GetDataTable(MaxQueryStamIDQuery);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    long.TryParse(dr["QueryStampId"].ToString(), out MaxQueryStampId);
                }
            }
            return MaxQueryStampId;
        }
        /// <summary>
        /// Rebuilds the segment name map in one step. A duplicate segment id, a null name or a
        /// mistyped column throws, and the error goes to the console while the previous dictionary
        /// stays in place.
        /// </summary>
        internal static void FillMarketSegment()
        {
            try
            {
                var dtMarketSegment = GetDataTable(MktSegmentMasterQuery);

                dictMerketSegmentMaster = dtMarketSegment.AsEnumerable().ToDictionary(c => c.Field<int>("nOMMktSegId"), d => d.Field<string>("sMktSegName").ToUpper());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Loads scrip rows into dictScriptMaster, creating the inner dictionary per segment on
        /// first sight and skipping tokens already present. The method has no catch of its own, so
        /// a failed cast outside the inner try ends the load and keeps the rows added so far.
        /// </summary>
        internal static void FillScriptMasters()
        {
            var Scriptdt = GetDataTable(ScripMasterQuery);

            foreach (DataRow dr in Scriptdt.Rows)
            {
                int marketSegmentId = (Int32)dr["nMarketSegmentId"];
                int token = (Int32)dr["nToken"];
                if (!dictScriptMaster.ContainsKey(marketSegmentId))
                {
                    Dictionary<int, ScriptMaster> dictScript = new Dictionary<int, ScriptMaster>();
                    dictScriptMaster.Add(marketSegmentId, dictScript);
                }
                if (!dictScriptMaster[marketSegmentId].ContainsKey(token))
                {
                    string symbol = (string)dr["sSymbol"];
                    string series = (string)dr["sSeries"];
                    short instrument = (Int16)dr["nInstrumentType"];
                    string instrumentname = (string)dr["sInstrumentName"];
                    int expiryDate = (Int32)dr["nExpiryDate"];
                    double strikePrice = 0;
                    string opttype = (string)dr["sOptionType"];
                    // With a positive divisor, a non-negative strike is scaled down: a strike of
                    // 125000 with a divisor of 100 gives 1250. A negative strike is kept raw.
                    double PriceDivisor = (double)dr["nPriceBdAttribute"];
                    if (PriceDivisor > 0)
                    {
                        if (Convert.ToDouble(dr["nStrikePrice"]) >= 0)
                        {
                            strikePrice = (Convert.ToDouble(dr["nStrikePrice"]) / PriceDivisor);
                        }
                        else
                        {
                            strikePrice = Convert.ToDouble(dr["nStrikePrice"]);
                        }
                    }
                    // The decimal count is one less than the digits in the divisor's integer part.
                    // A divisor of 100 gives "{0:f2}", 10000 gives "{0:f4}" and 1 gives "{0:f0}".
                    string FormatString = "{0:f2}";
                    if (PriceDivisor > 0)
                    {
                        FormatString = "{0:f" + Convert.ToString(PriceDivisor.ToString().Split('.')[0].Length - 1) + "}";
                    }
                    else
                    {
                        // A non-positive divisor leaves the strike price at 0, and the
                        // ScriptMaster receives 100 as its divisor.
                        PriceDivisor = 100;
                    }
                    int nPriceDen, nPriceNum, nAVMBuyMargin, nAVMSellMargin, nRegularLot;
                    nPriceDen = nPriceNum = nAVMBuyMargin = nAVMSellMargin = nRegularLot = 0;
                    // These five fields share one try. If a cast fails, the fields read before it
                    // keep their values and the rest stay 0.
                    try
                    {
                        nPriceDen = (Int32)dr["nPriceDen"];
                        nPriceNum = (Int32)dr["nPriceNum"];
                        nAVMBuyMargin = (Int32)dr["nAVMBuyMargin"];
                        nAVMSellMargin = (Int32)dr["nAVMSellMargin"];
                        nRegularLot = (Int32)dr["nRegularLot"];
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.WriteLog(ex.GetBaseException().ToString());
                    }
                    
                    ScriptMaster sm = new ScriptMaster(marketSegmentId, token, symbol, series, instrument, instrumentname, expiryDate, strikePrice, opttype, nPriceDen, nPriceNum, nAVMBuyMargin, nAVMSellMargin, nRegularLot, PriceDivisor, FormatString);
                    dictScriptMaster[marketSegmentId].Add(token, sm);
                }
            }
        }

        /// <summary>
        /// Appends one subscription row for the token at TokenIndex in MultipleTokens and the query
        /// at iQueryIndex. It handles only the tagNesperPredefinedMultipleAlert type name; any
        /// other request adds nothing.
        /// </summary>
        public static void InsertQuery(object objRequest, int TokenIndex, int iQueryIndex, string EPLStatment, byte[] byteStructInfo)
        {
            try
            {
                string reqType = objRequest.GetType().Name;
                switch (reqType)
                {
                    case "tagNesperPredefinedMultipleAlert":
                        clsStructs.tagNesperPredefinedMultipleAlert structReq = (clsStructs.tagNesperPredefinedMultipleAlert)objRequest;
                        var multiToken = structReq.MultipleTokens[TokenIndex];
                        var singleQuery = structReq.AlertQuery[iQueryIndex];

                        long queryID = singleQuery.PreDefinedQueryId;
                        // Commas and single quotes in the statement are replaced by literal text,
                        // so "a,b" is stored as "a(char)44b". This happens before the statement is
                        // escaped.
                        EPLStatment = EPLStatment.Replace(",", "(char)44");
                        EPLStatment = EPLStatment.Replace("'", "(char)39");
                        // Seconds since dtref, stored as the row's time value.
                        int longDate = GetDateinTotalSec();
                        lock (sbInsertQuery)
                        {

                            intInsertCounter++;
                            // Writes thirteen values in the column order of the configured insert
                            // prefix. String values are escaped and quoted, numbers are written
                            // bare, and QueryInputs[0] goes into the quoted eleventh column.
                            sbInsertQuery.AppendFormat("({0},'{1}','{2}','{3}',{4},{5},{6},'{7}',{8},{9},'{10}',{11},{12}),", queryID, EscapeSqlValue(EPLStatment), EscapeSqlValue(structReq.DealerId), EscapeSqlValue(structReq.GroupCode), singleQuery.CarryForwardFlag, singleQuery.ReoccurenceFlag, singleQuery.QueryStampId, EscapeSqlValue(structReq.strRemark), multiToken.Token, multiToken.MarketSegmentId, singleQuery.QueryInputs[0], longDate, singleQuery.AlertSubscriptionType);
                            // Reaching the configured count flushes at once, inside this lock,
                            // without waiting for the timer.
                            if (intInsertCounter == intInsertCount)
                            {
                                timerInsertQuery_Elapsed(null);
                            }
                            // With logging on, a readable copy of the row is written. The builder
                            // is shared, so it is filled and cleared inside the same lock.
                            if (Program.iLogFlag == 1)
                            {
                                sbLogQuery.AppendFormat("(Insert  QueryId: {0},'DealerId:{1}','GroupCode:{2}',CarryForwardFlag:{3},ReoccurenceFlag:{4},QueryStampId:{5},'strRemark:{6}',Token:{7},MarketSegmentId:{8},'QueryInputs0:{9}',longDate:{10},AlertSubscriptionType:{11}),", queryID, structReq.DealerId, structReq.GroupCode, singleQuery.CarryForwardFlag, singleQuery.ReoccurenceFlag, singleQuery.QueryStampId, structReq.strRemark, multiToken.Token, multiToken.MarketSegmentId, singleQuery.QueryInputs[0], longDate, singleQuery.AlertSubscriptionType);
                                ErrorLog.WriteLog(sbLogQuery.ToString());
                                sbLogQuery.Clear();
                            }

                        }

                        break;
                }

            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }
        /// <summary>
        /// Appends a row for a request whose token and segment are carried in QueryInputs.
        /// QueryInputs[1] is written as the token and QueryInputs[0] as the segment. There is no
        /// try/catch here, so a short QueryInputs array throws to the caller.
        /// </summary>
        public static void InsertQuery(object objRequest,int iQueryIndex, string EPLStatment, byte[] byteStructInfo)
        {
            string reqType = objRequest.GetType().Name;
            switch (reqType)
            {
                case "tagNesperPredefinedMultipleAlert":
                    clsStructs.tagNesperPredefinedMultipleAlert structReq = (clsStructs.tagNesperPredefinedMultipleAlert)objRequest;
                    var singleQuery = structReq.AlertQuery[iQueryIndex];

                    long queryID = singleQuery.PreDefinedQueryId;
                    EPLStatment = EPLStatment.Replace(",", "(char)44");
                    EPLStatment = EPLStatment.Replace("'", "(char)39");
                    StringBuilder sbQryIP = new StringBuilder();
                    
                    // The query id picks the input text. Inside the option range, every input is
                    // written with a trailing bar, so inputs 5, 7, 9 give "5|7|9|". Inside the
                    // scheme range, only QueryInputs[2] is written. Otherwise the text is "0".
                    if (queryID >= Program.objAddOnlineSubscription.OptMin && queryID <= Program.objAddOnlineSubscription.OptMax)//Opriton Alert
                    {
                        for (int i = 0; i < singleQuery.QueryInputs.Length; i++)
                        {
                            sbQryIP.Append(singleQuery.QueryInputs[i].ToString() + "|");
                        }
                    }
                    else if (queryID >= Program.objAddOnlineSubscription.SInputMin && queryID <= Program.objAddOnlineSubscription.SInputMax)//Scheme Alert
                    {
                        sbQryIP.Append(singleQuery.QueryInputs[2].ToString());
                    }
                    else
                    {
                        sbQryIP.Append("0");
                    }
                    int longDate = GetDateinTotalSec();

                    lock (sbInsertQuery)
                    {                        
                        intInsertCounter++;

                        sbInsertQuery.AppendFormat("({0},'{1}','{2}','{3}',{4},{5},{6},'{7}',{8},{9},'{10}',{11},{12}),", queryID, EscapeSqlValue(EPLStatment), EscapeSqlValue(structReq.DealerId), EscapeSqlValue(structReq.GroupCode), singleQuery.CarryForwardFlag, singleQuery.ReoccurenceFlag, singleQuery.QueryStampId, EscapeSqlValue(structReq.strRemark), singleQuery.QueryInputs[1], singleQuery.QueryInputs[0], sbQryIP.ToString(), longDate, singleQuery.AlertSubscriptionType);

                        if (intInsertCounter == intInsertCount)
                        {
                            timerInsertQuery_Elapsed(null);
                        }
                        if (Program.iLogFlag == 1)
                        {
                            sbLogQuery.AppendFormat("(Insert QueryId:{0},DealerId:'{1}',GroupCode:'{2}',CarryForwardFlag:{3},ReoccurenceFlag:{4},QueryStampId:{5},strRemark:'{6}',Token:{7},MarketSegmentId:{8},inputString:'{9}',longDate:{10},AlertSubscriptionType:{11}),", queryID, structReq.DealerId, structReq.GroupCode, singleQuery.CarryForwardFlag, singleQuery.ReoccurenceFlag, singleQuery.QueryStampId, structReq.strRemark, singleQuery.QueryInputs[1], singleQuery.QueryInputs[0], sbQryIP.ToString(), longDate, singleQuery.AlertSubscriptionType);
                            ErrorLog.WriteLog(sbLogQuery.ToString());
                            sbLogQuery.Clear();
                        }
                    }

                    break;
            }

        }
        /// <summary>
        /// Copies the chosen query's identity, flags and remark, plus the given token, segment and
        /// inputs, into a structClientAlert and returns its bytes from
        /// clsStructs.GetBytesFromStruct. C# definite assignment requires every field of the struct
        /// to be set before it is passed on, so a field added to structClientAlert must also be set
        /// here.
        /// </summary>
        public static byte[] SetStructInfo(int Token, int MarketSeg, long[] QuryInput, object objRequest, int iQueryIndex)
        {
            clsStructs.structClientAlert structQuery;
            clsStructs.tagNesperPredefinedMultipleAlert structReq = (clsStructs.tagNesperPredefinedMultipleAlert)objRequest;
            var SingleQuery = structReq.AlertQuery[iQueryIndex];

            structQuery.QueryId = SingleQuery.PreDefinedQueryId;
            structQuery.QueryStampId = SingleQuery.QueryStampId;
            structQuery.GroupCode = structReq.GroupCode;
            structQuery.Clientid = structReq.DealerId; ;
            structQuery.Token = Token;
            structQuery.MarketSegmentId = MarketSeg;
            structQuery.ReoccurenceFlag = SingleQuery.ReoccurenceFlag;
            structQuery.CarryForwardFlag = SingleQuery.CarryForwardFlag;
            structQuery.QueryInputs = QuryInput;
            structQuery.strRemark = structReq.strRemark;
            return clsStructs.GetBytesFromStruct(structQuery);
        }
        
        /// <summary>
        /// Queued items must be object[] pairs of statement text and structure bytes, the shape
        /// that InsertSubcribeQueryInDB unpacks.
        /// </summary>
        public static void InsertSubcribeQueryEqueue(object AddQuery)
        {
            objInsertQueryQueue.Enqueue(AddQuery);
        }
        public static void InsertSubcribeQueryInDB(object objQuery)
        {
            object[] objQuries = objQuery as object[];
            InsertQuery(objQuries[0].ToString(), (byte[])objQuries[1]);
        }
        /// <summary>
        /// Returns false when the statement failed; the error is logged.
        /// </summary>
        internal static bool InsertQuery(string strQuery)
        {
            try
            {
                switch (DBServerName)
                {
                    case "SQLSERVER":
                        // Uses g_objCon2 without a lock. If the connection is null, the statement
                        // is skipped and true is still returned.
                        g_objCon2 = CreateSQLConnection(g_objCon2);
                        if (g_objCon2 != null)
                        {
                            using (SqlCommand cmd = new SqlCommand(strQuery.ToString(), g_objCon2))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                        break;
                    case "MYSQL":

                        g_objMySqlCon2 = CreateMySQLConnection(g_objMySqlCon2);
                        // MySQL statements get a trailing semicolon, as in ExecuteQuery.
                        strQuery = strQuery.ToString() + ";";

                        using (MySqlCommand cmd = new MySqlCommand(strQuery.ToString(), g_objMySqlCon2))
                        {
                            cmd.ExecuteNonQuery();
                        }

                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(strQuery + "\n" + ex.GetBaseException().ToString());
                return false;
            }
        }

        internal static void InsertQuery(string strQuery, byte[] byteStruct = null)
        {
            try
            {
                switch (DBServerName)
                {
                    case "SQLSERVER":
                        g_objCon2 = CreateSQLConnection(g_objCon2);
                        if (g_objCon2 != null)
                        {
                            using (SqlCommand cmd = new SqlCommand(strQuery.ToString(), g_objCon2))
                            {
                                SqlParameter sqlParameter = cmd.Parameters.Add("@StructureInfo", SqlDbType.VarBinary, Int32.MaxValue);
                                sqlParameter.Value = byteStruct;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        break;
                    case "MYSQL":
                        g_objMySqlCon2 = CreateMySQLConnection(g_objMySqlCon2);
                        using (MySqlCommand cmd = new MySqlCommand(strQuery.ToString(), g_objMySqlCon2))
                        {
                            cmd.Parameters.Add("@StructureInfo", MySqlDbType.VarBinary).Value = byteStruct;
                            cmd.ExecuteNonQuery();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(strQuery + "\n" + ex.GetBaseException().ToString());
            }
        }
        /// <summary>
        /// Turns a count of seconds since dtref into a DateTime. Adding 315532800 seconds, which is
        /// 3652 days, moves the base from dtBaseDate to dtref, so 86400 gives one day after dtref.
        /// A value of 0 returns dtBaseDate itself.
        /// </summary>
        public static System.DateTime getDate(long pdblDate)
        {
            if (pdblDate == 0) { return dtBaseDate; }
            pdblDate = pdblDate + 315532800;
            return dtBaseDate.AddSeconds(pdblDate);
        }
        /// <summary>
        /// Replaces a subscription. The old row is deleted at once through DeleteAlertQuery, and a
        /// new tuple is then appended to the batch in the same layout as the QueryInputs-based
        /// InsertQuery. There is no try/catch here, so errors reach the caller.
        /// </summary>
        internal static void UpdateQuery(object objRequest, int iQueryCount, string EPLStatment, byte[] byteStructInfo)
        {
            System.Text.StringBuilder sbUpdateQry = new System.Text.StringBuilder();
            string reqType = objRequest.GetType().Name;
            switch (reqType)
            {
                case "tagNesperPredefinedMultipleAlert":
                    clsStructs.tagNesperPredefinedMultipleAlert structReq = (clsStructs.tagNesperPredefinedMultipleAlert)objRequest;
                    var singleQuery = structReq.AlertQuery[iQueryCount];
                    long queryID = singleQuery.PreDefinedQueryId;
                    EPLStatment = EPLStatment.Replace(",", "(char)44");
                    EPLStatment = EPLStatment.Replace("'", "(char)39");

                    // The delete text takes, in order, the group code, the dealer id, the query id
                    // and the query stamp.
                    sbUpdateQry.AppendFormat(DeleteAlertQuery, EscapeSqlValue(structReq.GroupCode), EscapeSqlValue(structReq.DealerId), queryID, singleQuery.QueryStampId);
                    DeleteAlert(sbUpdateQry.ToString());
                    if (Program.iLogFlag == 1)
                    {
                        // The shared log builder is used under the same lock as on the insert path.
                        lock (sbInsertQuery)
                        {
                            sbLogQuery.AppendFormat("(Update Delete GroupCode:{0},DealerId:'{1}',QueryId:'{2}',QueryStampId:{3}),", structReq.GroupCode.ToString(), structReq.DealerId.ToString(), queryID, singleQuery.QueryStampId);
                            ErrorLog.WriteLog(sbLogQuery.ToString());
                            sbLogQuery.Clear();
                        }
                    }

                    StringBuilder sbQryIP = new StringBuilder();

                    // Builds the input text with the same ranges and rules as the insert path.
                    if (queryID >= Program.objAddOnlineSubscription.OptMin && queryID <= Program.objAddOnlineSubscription.OptMax)//Opriton Alert
                    {
                        // Each input is kept as a long, as on the insert path.
                        foreach (long iQryIP in singleQuery.QueryInputs)
                        {
                            sbQryIP.Append(iQryIP.ToString() + "|");
                        }
                    }
                    else if (queryID >= Program.objAddOnlineSubscription.SInputMin && queryID <= Program.objAddOnlineSubscription.SInputMax)//Scheme Alert
                    {
                        sbQryIP.Append(singleQuery.QueryInputs[2].ToString());
                    }
                    else
                    {
                        sbQryIP.Append("0");
                    }
                    int longDate = GetDateinTotalSec();
                    // The replacement row reaches the database only at the next flush, while the
                    // delete above has already run. A read in between sees no row for this query.
                    lock (sbInsertQuery)
                    {
                        intInsertCounter++;
                        sbInsertQuery.AppendFormat("({0},'{1}','{2}','{3}',{4},{5},{6},'{7}',{8},{9},'{10}',{11},{12}),", queryID, EscapeSqlValue(EPLStatment), EscapeSqlValue(structReq.DealerId), EscapeSqlValue(structReq.GroupCode), singleQuery.CarryForwardFlag, singleQuery.ReoccurenceFlag, singleQuery.QueryStampId, EscapeSqlValue(structReq.strRemark), singleQuery.QueryInputs[1], singleQuery.QueryInputs[0], sbQryIP.ToString(), longDate, singleQuery.AlertSubscriptionType);
                        if (intInsertCounter == intInsertCount)
                        {
                            timerInsertQuery_Elapsed(null);
                        }
                        if (Program.iLogFlag == 1)
                        {
                            sbLogQuery.AppendFormat("(Update QueryId: {0},'DealerId:{1}','GroupCode:{2}',CarryForwardFlag:{3},ReoccurenceFlag:{4},QueryStampId:{5},'strRemark:{6}',Token:{7},MarketSegmentId:{8},'QueryInputs0:{9}',longDate:{10},AlertSubscriptionType:{11}),", queryID, structReq.DealerId, structReq.GroupCode, singleQuery.CarryForwardFlag, singleQuery.ReoccurenceFlag, singleQuery.QueryStampId, structReq.strRemark, singleQuery.QueryInputs[1], singleQuery.QueryInputs[0], sbQryIP.ToString(), longDate, singleQuery.AlertSubscriptionType);
                            ErrorLog.WriteLog(sbLogQuery.ToString());
                            sbLogQuery.Clear();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Deletes one subscription row straight away with DeleteAlertQuery. Any failure, including
        /// an out-of-range iQueryCount, is logged together with the statement text built so far.
        /// </summary>
        internal static void DeleteQueryFromDB(object objRequest, int iQueryCount)
        {
            StringBuilder sbDeleteQury = new StringBuilder();
            try
            {
                string reqType = objRequest.GetType().Name;
                switch (reqType)
                {
                    case "tagNesperPredefinedMultipleAlert":
                        clsStructs.tagNesperPredefinedMultipleAlert structReq = (clsStructs.tagNesperPredefinedMultipleAlert)objRequest;
                        sbDeleteQury.AppendFormat(DeleteAlertQuery, EscapeSqlValue(structReq.GroupCode), EscapeSqlValue(structReq.DealerId), structReq.AlertQuery[iQueryCount].PreDefinedQueryId, structReq.AlertQuery[iQueryCount].QueryStampId);
                        if (Program.iLogFlag == 1)
                        {
                            lock (sbInsertQuery)
                            {
                                sbLogQuery.AppendFormat("(Delete GroupCode:{0},DealerId:'{1}',QueryId:'{2}',QueryStampId:{3},Remarks:{4}),", structReq.GroupCode.ToString(), structReq.DealerId.ToString(), structReq.AlertQuery[iQueryCount].PreDefinedQueryId, structReq.AlertQuery[iQueryCount].QueryStampId, structReq.strRemark);
                                ErrorLog.WriteLog(sbLogQuery.ToString());
                                sbLogQuery.Clear();
                            }
                        }
                        
                        break;
                }
                // For any other request type the builder stays empty, and the empty text is still
                // passed to DeleteAlert.
                DeleteAlert(sbDeleteQury.ToString());
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(sbDeleteQury.ToString() + ex.GetBaseException().ToString());
            }
        }
        /// <summary>
        /// Deletes a predefined subscription with DeletePredefAlertQuery, which also matches on the
        /// token and segment carried in QueryInputs. Errors are logged with the statement text.
        /// </summary>
        internal static void DeletePerDefQueryFromDB(object objRequest, int iQueryCount)
        {
            StringBuilder sbDeleteQury = new StringBuilder();
            try
            {
                string reqType = objRequest.GetType().Name;
                switch (reqType)
                {
                    case "tagNesperPredefinedMultipleAlert":
                        clsStructs.tagNesperPredefinedMultipleAlert structReq = (clsStructs.tagNesperPredefinedMultipleAlert)objRequest;
                        // The predefined delete text takes six arguments: group code, dealer id,
                        // query id, stamp, then QueryInputs[1] and QueryInputs[0], which the log
                        // line below labels token and market segment.
                        sbDeleteQury.AppendFormat(DeletePredefAlertQuery, EscapeSqlValue(structReq.GroupCode), EscapeSqlValue(structReq.DealerId), structReq.AlertQuery[iQueryCount].PreDefinedQueryId, structReq.AlertQuery[iQueryCount].QueryStampId, structReq.AlertQuery[iQueryCount].QueryInputs[1], structReq.AlertQuery[iQueryCount].QueryInputs[0]);
                        if (Program.iLogFlag == 1)
                        {
                            lock (sbInsertQuery)
                            {
                                sbLogQuery.AppendFormat("(Delete GroupCode:{0},DealerId:'{1}',PredefinedQueryId:'{2}',QueryStampId:{3},Token:{4},MarketSegmentId:{5}),", structReq.GroupCode.ToString(), structReq.DealerId.ToString(), structReq.AlertQuery[iQueryCount].PreDefinedQueryId, structReq.AlertQuery[iQueryCount].QueryStampId, structReq.AlertQuery[iQueryCount].QueryInputs[1], structReq.AlertQuery[iQueryCount].QueryInputs[0]);
                                ErrorLog.WriteLog(sbLogQuery.ToString());
                                sbLogQuery.Clear();
                            }
                        }
                        break;
                }
                DeleteAlert(sbDeleteQury.ToString());
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(sbDeleteQury.ToString() + ex.GetBaseException().ToString());
            }
        }
        /// <summary>
        /// Runs on the configured server's connection through InsertQuery, which logs any error.
        /// </summary>
        private static void DeleteAlert(string strDeleteQry)
        {
            InsertQuery(strDeleteQry);
        }

        /// <summary>
        /// Whole seconds from dtref to the current local time, truncated by the int cast.
        /// DateTime.Now is already local, so ToLocalTime leaves it unchanged.
        /// </summary>
        public static int GetDateinTotalSec()
        {
            return (int)(DateTime.Now.ToLocalTime() - dtref).TotalSeconds;
        }
        /// <summary>
        /// Reverses GetDateinTotalSec: 86400 gives one day after dtref, formatted with the current
        /// culture.
        /// </summary>
        public static string GetDateTimeFromLUT(long LUT)
        {
            return dtref.AddSeconds(LUT).ToString();
        }
    }
}
