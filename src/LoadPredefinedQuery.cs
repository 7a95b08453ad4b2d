/*
 * Runs an alert engine on the NEsper event-processing library. At construction it runs startup
 * stored procedures, reads alert definitions from an XML element, configures the engine, loads
 * saved subscriptions from the database and then starts a market data broadcast feed. Each
 * subscription is kept twice: as a tree keyed by query stamp, dealer, segment and token, and as a
 * row in a per-segment keep-all named window that alert statements join against market data
 * events. Broadcast data and statement matches pass through AlertQueue instances, so engine and
 * feed threads only enqueue. The match handlers format a result from a template, log it once, and
 * send it to each subscribed dealer as delimited text or a binary struct over MSMQ writers. For
 * non-recurring subscriptions they prune the token and send a delete event that drops the window
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AlertMessageQueue;
using com.espertech.esper.client;
using com.espertech.esper.collection;
using RENBEMEX.Zeus.Utilities;
using System.Xml.Linq;
using System.Data;
using System.Threading;
using System.Threading.Tasks;

namespace AlertEngine
{
    /// <summary>
    /// The delete methods reach the engine through Program.objLoadPredefinedQuery, so they expect
    /// that static to refer to an instance whose engine is already initialized. Windows and
    /// statements are created lazily per segment and remembered, so repeated Add calls for the same
    /// segment or id do not create them twice. Locks are taken in one order throughout:
    /// objDictPredefinedQuery first, then the EPAdministrator.
    /// </summary>
    class LoadPredefinedQuery
    {
        #region Member declaration

        // esper variable
        public EPServiceProvider epAlertService = null;

        /// <summary>
        /// Holds whichever statement AddPredefinedQuery, AddQuery, UpdateQuery or DisposeQuery
        /// handled last. Each call overwrites it, so it is a scratch reference and not a registry;
        /// the engine's EPAdministrator keeps the statements by name.
        /// </summary>
        private EPStatement epAlertStatements = null;

        /// <summary>
        /// Log writer for matches, built from the same XML element that supplies the alert
        /// definitions. The handlers write at most one entry per row or per callback, however many
        /// dealers then receive the alert.
        /// </summary>
        private AlertLog objAlertLog = null;
        /// <summary>
        /// Carries raw broadcast objects from the feed thread to sendBcastToNesper, which forwards
        /// them into the engine. Because of this queue, the feed thread does not run statement
        /// evaluation itself.
        /// </summary>
        private AlertQueue objMsgbcastQueue = null;
        /// <summary>
        /// Match queue for predefined alert statements. ShowAlert fills it and ProcessShowAlert
        /// drains it on the queue's own dequeue handler.
        /// </summary>
        private AlertQueue objShowAlerttQueue = null;
        /// <summary>
        /// Match queue for input-based alert statements. ShowInputBasedAlerts fills it and
        /// ProcessShowInputBasedAlert drains it.
        /// </summary>
        private AlertQueue objShowInptBasdAlerttQueue = null;
        /// <summary>
        /// Match queue for option input statements. ShowOptionsInputBasedAlerts fills it and
        /// ProcessShowOptionsInputBasedAlert drains it.
        /// </summary>
        private AlertQueue objShowOptionsInptBasdAlerttQueue = null;

        /// <summary>
        /// Subscription tree. dictPredefinedId maps a query stamp to a clsDealerId, whose
        /// dictDealerInfo maps dealer id to a clsMketSegId. That maps segment to clsQueryInfo,
        /// which maps token to a TokenInfo holding the recurrence flag. LoadQueryFromDB builds the
        /// tree and every match handler reads and prunes it, all while holding a lock on this same
        /// object.
        /// </summary>
        public clsPredefinedQueryId objDictPredefinedQuery = new clsPredefinedQueryId();
        /// <summary>
        /// Reused builders, one each for GetResultString, GetInputAlertResultString,
        /// GetOptionAlertResultString and GetOneTimeResultString. Each is cleared at the start of
        /// its call. All callers shown hold the objDictPredefinedQuery lock, so no two threads fill
        /// the same builder at once.
        /// </summary>
        private StringBuilder sbResultString = new StringBuilder();
        private StringBuilder sbInputResultString = new StringBuilder();
        private StringBuilder sbOptionResultString = new StringBuilder();
        private StringBuilder sbOnetimeResultString = new StringBuilder();

        /// <summary>
        /// Maps an XML Alert ID to the EPL text of a predefined alert. A key here sends a database
        /// row to the predefined window in LoadQueryFromDB. Duplicate IDs in the XML make
        /// ToDictionary throw in the constructor.
        /// </summary>
        public Dictionary<int, string> dictConditions = new Dictionary<int, string>();
        /// <summary>
        /// Maps an InputAlert ID to an EPL template that contains the [Window_Name] placeholder.
        /// AddEPLForInput and AddQueryInOptionWindow fill in the placeholder per segment.
        /// </summary>
        public Dictionary<long, string> dictInputAlertQuery = new Dictionary<long, string>();
        /// <summary>
        /// Holds the format code per InputAlert ID, only for elements that carry a Format
        /// attribute. LoadQueryFromDB passes the code to AddQueryInWindow and it is stored on the
        /// window row. ProcessShowInputBasedAlert later reads it back to choose how the price is
        /// rendered.
        /// </summary>
        public Dictionary<int, string> dictInputAlertFormat = new Dictionary<int, string>();

        /// <summary>
        /// Result cache for one-time queries, keyed by query id string, then segment, then token,
        /// holding the first result seen. Only ids present as keys take part. LoadQueryInNesper
        /// seeds 1001 and 1005, and LoadQueryFromDB skips the predefined window for any id that is
        /// a key here.
        /// </summary>
        public Dictionary<string, Dictionary<int, Dictionary<int, OneTimeExecutableQueryDef>>> dictOnetimeExecutableQuery = new Dictionary<string, Dictionary<int, Dictionary<int, OneTimeExecutableQueryDef>>>();

        /// <summary>
        /// Predefined ids that already have a one-time statement, so that AddForOneTimeExec creates
        /// at most one statement per id.
        /// </summary>
        Dictionary<int, bool> dictOneTimeAdd = new Dictionary<int, bool>();

        /// <summary>
        /// Segments whose option windows exist. This list and the two below are checked before
        /// creation, so a segment's windows and statements are built once.
        /// </summary>
        List<long> lstOptionWindowCreated = new List<long>();
        List<long> lstSymbolWindowCreated = new List<long>();
        List<long> lstInputWindow = new List<long>();

        /// <summary>
        /// Per-handler "already logged" flags. blnFlagWriteInlog and blnFlagforOptionWriteInlog are
        /// reset for each matched row, and blnFlagShowAlertWriteInlog once per callback. As a
        /// result one row, or one callback, gives one log entry however many dealers are notified.
        /// They are fields shared across calls and rely on the handler lock.
        /// </summary>
        bool blnFlagWriteInlog = false;
        bool blnFlagforOptionWriteInlog = false;
        bool blnFlagShowAlertWriteInlog = false;

        /// <summary>
        /// Settings read in the constructor from the "eBuzzConstants" table element.
        /// sFieldDelimeter separates message fields and sColumnDelimeter joins dealer and group in
        /// SendMessageToeBuzz. strSendToEbuzz is replaced by the STRING_OR_STRUCT ini value: "1"
        /// means delimited text through SendMessageToeBuzz, and any other value means the binary
        /// struct through SendResponseToClient.
        /// </summary>
        string seBuzzAPIKey, sRENBEMEXId, sNesperId, sSender, sSubject, sVenderName,
            bIsEncrypted, sSMSChannel, sEMAILChannel, sOnlineChannel, sFieldDelimeter,
            sRecordDelimeter, sColumnDelimeter, strSendToEbuzz = "1";

        /// <summary>
        /// Broadcast receiver started by InitializeBcast. Its static SendBacstEvent feeds
        /// clsBcastReciever_SendBacstEvent.
        /// </summary>
        public clsBcastReciever objBcast;

        /// <summary>
        /// this variable is set to false after first execution of stored procedures
        /// </summary>
        bool isExecute = false;
        bool ISDeleteOptionExecute = false;

        /// <summary>
        /// Last serialized response struct from SendResponseToClient; it is overwritten on every
        /// send.
        /// </summary>
        byte[] StructureInfo;
        /// <summary>
        /// Header template reused by GetMsgHeader. Its constant fields are filled while
        /// IsHeaderInitialized is false, and time and segment are restamped on every call.
        /// </summary>
        bool IsHeaderInitialized = false;
        clsStructs.tagMessageHeader tagMessageHeader;

        /// <summary>
        /// Scratch state for ProcessShowAlert, kept as fields rather than locals. They hold the
        /// current callback's values only while that method runs under the objDictPredefinedQuery
        /// lock. The other handlers declare locals with the same names, which hide these fields.
        /// </summary>
        int longDate;
        UpdateEventArgs e;
        uint Queryid;
        EventBean[] ebean;
        MarketData objMarket;
        SymbolPriceParent objSymbolPrice;
        string strResultTemplate;

        /// <summary>
        /// Delete events for two segments that are reused across calls. DeleteFromPredefinedWindow
        /// updates them in place under the EPAdministrator lock before sending them, while the
        /// other segments get a new object on each call.
        /// </summary>
        DeleteSymbolPrice16 objDeleteSymbolPrice16 = new DeleteSymbolPrice16();
        DeleteSymbolPrice1024 objDeleteSymbolPrice1024 = new DeleteSymbolPrice1024();

        #endregion //Member declaration

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="piniNesper"></param>
        /// <param name="elePredefinedQueryXMLObject"></param>
        public LoadPredefinedQuery(IniFile piniNesper, XElement elePredefinedQueryXMLObject)
        {
            // Startup order matters. The stored procedures run first, then the XML alert maps are
            // filled, the queues and handlers are set up and the engine is configured.
            // Subscriptions are loaded next, which needs both the maps and the engine, and only
            // then does the broadcast feed start. Each lookup by Name ends in First, so a missing
            // STP element or attribute throws InvalidOperationException and construction fails.
            IEnumerable<XElement> queryElem = elePredefinedQueryXMLObject.Descendants("STP");
            string strQuery = queryElem.Where(c => c.Attribute("Name").Value == "OnStartup").
                Attributes("Query").First().Value;

            // Runs the OnStartup procedure with an empty argument; ExcecuteSTP shows the text
            // produced for each server.
            ExcecuteSTP(strQuery, "");

            strQuery = queryElem.Where(c => c.Attribute("Name").Value == "Audit").
                Attributes("Query").First().Value;

            // NoofDays is passed through as text unchanged. For example, "7" gives "EXEC proc 7"
            // on SQLSERVER or "CALL proc (7)" on MYSQL.
            string strNoofDays = queryElem.Where(c => c.Attribute("Name").Value == "Audit").
                Attributes("NoofDays").First().Value;

            ExcecuteSTP(strQuery, strNoofDays);

            long nMinRange = 0;
            // If MinRange is missing or not a number, TryParse leaves nMinRange at 0 and UpdateOnStartup
            // is called with 0. If the UserInputQuery element itself is missing, FirstOrDefault
            // returns null and reading Value throws.
            long.TryParse(elePredefinedQueryXMLObject.Descendants("UserInputQuery").
                Attributes("MinRange").FirstOrDefault().Value, out nMinRange);

            strQuery = queryElem.Where(c => c.Attribute("Name").Value == "UpdateOnStartup").
                Attributes("Query").First().Value;

            // The parsed MinRange is turned back into text, so a missing or non-numeric value
            // reaches the procedure as "0".
            ExcecuteSTP(strQuery, nMinRange.ToString());

            ErrorLog.WriteLog("Startup STP has been executed.");

            /// read alerts from XML
            dictConditions = elePredefinedQueryXMLObject.Descendants("Alert").
                ToDictionary(c => Convert.ToInt32(c.Attribute("ID").Value),
                c => c.Attribute("Condition").Value);

            // Both input maps scan the same InputAlert elements. The query map takes every element
            // with Int64 keys; the format map takes only elements with a Format attribute, with
            // Int32 keys. A non-numeric ID makes Convert throw and stops construction.
            dictInputAlertQuery = elePredefinedQueryXMLObject.Descendants("InputAlert").
                ToDictionary(c => Convert.ToInt64(c.Attribute("ID").Value), c => c.Attribute("Condition").Value);

            dictInputAlertFormat = elePredefinedQueryXMLObject.Descendants("InputAlert").Where(c=>c.Attribute("Format")!=null).
                ToDictionary(c => Convert.ToInt32(c.Attribute("ID").Value), c => c.Attribute("Format").Value);

            // The four queues are created, with their handlers attached, before InitializeNesper
            // and LoadQueryInNesper run. The listeners attached to statements in those methods
            // enqueue into them.
            objMsgbcastQueue = AlertQueue.CreateQueue("objMsgbcastQueue1", true, ZEBUS_QUEUE_TYPE.ZEBUS_Q_WAIT);
            objMsgbcastQueue.DataDequeueHandlerDelegateFunction += new AlertQueue.DataDequeueHandlerDelegate(sendBcastToNesper);

            objShowAlerttQueue = AlertQueue.CreateQueue("objShowAlerttQueue", true, ZEBUS_QUEUE_TYPE.ZEBUS_Q_WAIT);
            objShowAlerttQueue.DataDequeueHandlerDelegateFunction += new AlertQueue.DataDequeueHandlerDelegate(ProcessShowAlert);

            objShowInptBasdAlerttQueue = AlertQueue.CreateQueue("objShowInptBasdAlerttQueue", true, ZEBUS_QUEUE_TYPE.ZEBUS_Q_WAIT);
            objShowInptBasdAlerttQueue.DataDequeueHandlerDelegateFunction += new AlertQueue.DataDequeueHandlerDelegate(ProcessShowInputBasedAlert);

            objShowOptionsInptBasdAlerttQueue = AlertQueue.CreateQueue("objShowOptionsInptBasdAlerttQueue", true, ZEBUS_QUEUE_TYPE.ZEBUS_Q_WAIT);
            objShowOptionsInptBasdAlerttQueue.DataDequeueHandlerDelegateFunction += new AlertQueue.DataDequeueHandlerDelegate(ProcessShowOptionsInputBasedAlert);

            // All constants come from Table elements named "eBuzzConstants". Each
            // Attributes(...).First() throws if no such element carries the attribute. The column
            // delimiter is read from the attribute spelled "ClumnDelimeter".
            IEnumerable<XElement> ebuzzConstantElem = elePredefinedQueryXMLObject.
                Descendants("Table").Where(c => c.Attribute("Name").Value == "eBuzzConstants");

            seBuzzAPIKey = ebuzzConstantElem.Attributes("APIKey").First().Value;
            sRENBEMEXId = ebuzzConstantElem.Attributes("RENBEMEXId").First().Value;
            sNesperId = ebuzzConstantElem.Attributes("NesperId").First().Value;
            sSubject = ebuzzConstantElem.Attributes("Subject").First().Value;
            sSender = ebuzzConstantElem.Attributes("Sender").First().Value;
            sVenderName = ebuzzConstantElem.Attributes("Vender").First().Value;
            bIsEncrypted = ebuzzConstantElem.Attributes("IsEncrypted").First().Value;
            sSMSChannel = ebuzzConstantElem.Attributes("SMSChannel").First().Value;
            sEMAILChannel = ebuzzConstantElem.Attributes("EmailChannel").First().Value;
            sOnlineChannel = ebuzzConstantElem.Attributes("OnlineChannel").First().Value;
            sFieldDelimeter = ebuzzConstantElem.Attributes("FieldDelimeter").First().Value;
            sRecordDelimeter = ebuzzConstantElem.Attributes("RecordDelimeter").First().Value;
            sColumnDelimeter = ebuzzConstantElem.Attributes("ClumnDelimeter").First().Value;

            // A missing key gives the default "1". The handlers and result methods trim the value
            // again before comparing it with "1".
            strSendToEbuzz = piniNesper.GetString("OTHER_SETTINGS", "STRING_OR_STRUCT", "1").Trim();

            // Sets the process-wide Program.iLogFlag from ENABLE_DISABLE_LOG, with 0 when the key
            // is absent.
            Program.iLogFlag = piniNesper.GetInt32("OTHER_SETTINGS", "ENABLE_DISABLE_LOG", 0);

            // Engine setup needs DataAccess.dictScriptMaster to be loaded already, because it
            // creates input and option windows for every segment listed there.
            InitializeNesper();

            ErrorLog.WriteLog("Nesper configuration has been done.");

            Thread.Sleep(300);

            Program.InitializeWriteMSMQ();

            ErrorLog.WriteLog("MSMQ configuration for writting data in queue has been done.");

            /// update static properties in Nesper with queries from Databse
            LoadQueryInNesper();

            ErrorLog.WriteLog("Database query has been loaded.");
            // objAlertLog is assigned before the price feed starts, so the first match finds it.
            objAlertLog = new AlertLog(elePredefinedQueryXMLObject);
            // The feed starts last. By the time market data reaches the engine, every saved
            // subscription row is in its window and objAlertLog exists.
            InitializeBcast(piniNesper);
        }

        #endregion // Constructor

        /// <summary>
        /// Executes a stored procedure in the syntax of the configured database server
        /// </summary>
        /// <param name="pstrQuery"></param>
        /// <param name="pInput"></param>
        private static void ExcecuteSTP(string pstrQuery, string pInput)
        {
            // Wraps the procedure name in the dialect of DataAccess.DBServerName. For "proc" and
            // "5", SQLSERVER gives "EXEC proc 5" and MYSQL gives "CALL proc (5)"; with an empty
            // argument these become "EXEC proc " and "CALL proc ()". For any other server name the
            // bare procedure name is executed and pInput is dropped.
            switch (DataAccess.DBServerName)
            {
                case "SQLSERVER":
                    pstrQuery = "EXEC " + pstrQuery + " " + pInput;
                    break;
                case "MYSQL":
                    pstrQuery = "CALL " + pstrQuery + " (" + pInput + ")";
                    break;
            }
            DataAccess.ExecuteQuery(pstrQuery);
        }

        #region Static properties

        /// <summary>
        /// This method is used to initialize NESPER with static properties
        /// </summary>
        private void InitializeNesper()
        {
            ConfigurationEventTypeLegacy codeGen = new ConfigurationEventTypeLegacy();
            codeGen.CodeGeneration = CodeGenerationEnum.DISABLED;
            // One Configuration object drives the whole engine. Every event type that a startup
            // statement names must be added here, or later through EPAdministrator.Configuration,
            // before that statement is compiled.
            Configuration confi = new Configuration();
            // configure NESPER Engine
            confi.EngineDefaults.ThreadingConfig.IsInternalTimerEnabled = false;
            confi.EngineDefaults.LoggingConfig.IsEnableExecutionDebug = false;
            confi.EngineDefaults.LoggingConfig.IsEnableTimerDebug = false;
            confi.EngineDefaults.LoggingConfig.IsEnableQueryPlan = false;
            // Shared views let statements over the same stream reuse one data window instead of
            // each keeping its own.
            confi.EngineDefaults.ViewResourcesConfig.IsShareViews = true;
            confi.EngineDefaults.ThreadingConfig.IsThreadPoolInbound = false;
            // Engine locking is disabled, so this class serializes statement creation and delete
            // events itself with lock blocks on EPAdministrator.
            confi.EngineDefaults.ExecutionConfig.IsDisableLocking = true;
            confi.EngineDefaults.ThreadingConfig.IsInsertIntoDispatchPreserveOrder = false;
            confi.EngineDefaults.ThreadingConfig.IsListenerDispatchPreserveOrder = false;
            // With the outbound thread pool enabled, listeners are invoked from engine pool
            // threads rather than from the SendEvent caller. That is why the listeners only
            // enqueue, and the queue handlers do the work under locks.
            confi.EngineDefaults.ThreadingConfig.IsThreadPoolOutbound = true;
            confi.EngineDefaults.ThreadingConfig.IsEngineFairlock = false;
            // Each MarketData type name maps to the AlertEngine class of the same name. EPL
            // templates refer to "MarketData", and the Add methods rewrite that to the segment's
            // type, for example "MarketData256".
            confi.AddEventType("MarketData", "AlertEngine.MarketData");

            confi.AddEventType("MarketData1", "AlertEngine.MarketData1");
            confi.AddEventType("MarketData2", "AlertEngine.MarketData2");
            confi.AddEventType("MarketData4", "AlertEngine.MarketData4");
            confi.AddEventType("MarketData8", "AlertEngine.MarketData8");
            confi.AddEventType("MarketData16", "AlertEngine.MarketData16");
            confi.AddEventType("MarketData32", "AlertEngine.MarketData32");
            confi.AddEventType("MarketData64", "AlertEngine.MarketData64");
            confi.AddEventType("MarketData128", "AlertEngine.MarketData128");
            confi.AddEventType("MarketData256", "AlertEngine.MarketData256");
            confi.AddEventType("MarketData257", "AlertEngine.MarketData257");
            confi.AddEventType("MarketData512", "AlertEngine.MarketData512");
            confi.AddEventType("MarketData1024", "AlertEngine.MarketData1024");
            confi.AddEventType("MarketData1025", "AlertEngine.MarketData1025");
            confi.AddEventType("MarketData2048", "AlertEngine.MarketData2048");
            confi.AddEventType("MarketData2049", "AlertEngine.MarketData2049");
            confi.AddEventType("MarketData4096", "AlertEngine.MarketData4096");
            confi.AddEventType("MarketData16348", "AlertEngine.MarketData16348");
            confi.AddEventType("MarketData16384", "AlertEngine.MarketData16384");
            confi.AddEventType("MarketData16385", "AlertEngine.MarketData16385");
            confi.AddEventType("MarketData8388608", "AlertEngine.MarketData8388608");

            // Fetches the provider registered under this URI. Initialize resets its state, so it
            // must run before any window or statement is created.
            epAlertService = EPServiceProviderManager.GetProvider("InitailizeAlertEngine", confi);
            epAlertService.Initialize();
            // Creates input and option windows for every segment known at startup. An exception
            // for one segment is caught so the remaining segments still get their windows.
            foreach (int nMktsegId in DataAccess.dictScriptMaster.Keys)
            {
                try
                {
                    CreateNamedWindowForInput(nMktsegId);
                    CreateNamedWindowForOptions(nMktsegId);
                }
                catch { }
            }
         }

        #endregion // Static properties
        #region // Options

        /// <summary>
        /// For each segment this registers OptionSymbol{seg}, creates a keep-all window of it and
        /// an insert-into statement that copies every OptionSymbol{seg} event into the window. It
        /// also creates an on-delete statement driven by QueryDeleteOption{seg}. For segment 256
        /// these are OptionSymbolWindow256 and the statements Optionwindow256,
        /// InsertIntoOptionWindow256 and QueryDeleteOption256.
        /// </summary>
        public void CreateNamedWindowForOptions(long mktSegId)
        {
            // Once the segment is in the list, later calls return without creating anything.
            if (!lstOptionWindowCreated.Contains(mktSegId))
            {
                lstOptionWindowCreated.Add(mktSegId);
                epAlertService.EPAdministrator.Configuration.AddEventType("OptionSymbol" + mktSegId, "AlertEngine.OptionSymbol" + mktSegId);
                string strEPL = "create window OptionSymbolWindow" + mktSegId + ".win:keepall() as select * from OptionSymbol" + mktSegId;
                // A keep-all window retains every row until an on-delete statement removes it, so
                // delete events are the only thing that bounds its size.
                epAlertService.EPAdministrator.CreateEPL(strEPL, "Optionwindow" + mktSegId);

                //insert Window
                strEPL = "insert into OptionSymbolWindow" + mktSegId + " select * from OptionSymbol" + mktSegId;
                epAlertService.EPAdministrator.CreateEPL(strEPL, "InsertIntoOptionWindow" + mktSegId);

                //delete Window
                epAlertService.EPAdministrator.Configuration.AddEventType("QueryDeleteOption" + mktSegId, "AlertEngine.QueryDeleteOption" + mktSegId);
                // An incoming QueryDeleteOption{seg} event, sent by DeleteFromOptionWindow,
                // removes every row of this segment's option window whose QueryStampId equals the
                // event's.
                strEPL = "on QueryDeleteOption" + mktSegId + " delete from OptionSymbolWindow" + mktSegId +
                         " as a where a.QueryStampId = QueryDeleteOption" + mktSegId + ".QueryStampId";

                epAlertService.EPAdministrator.CreateEPL(strEPL, "QueryDeleteOption" + mktSegId);
            }
        }


        /// <summary>
        /// Registers an option subscription. Under the EPAdministrator lock it makes sure the
        /// segment's option window and this option id's statement exist, then sends one
        /// OptionSymbol row. arrInput follows LoadQueryFromDB's layout: 0 is the segment, 1 the
        /// token, and 2 to 8 the user values passed to the row's constructor.
        /// </summary>
        public void AddQueryInOptionWindow(long Token, long MarketsegmentId, long QueryStamp, int PredefinedId, long[] arrInput)
        {
            try
            {
                lock (epAlertService.EPAdministrator)
                {
                    CreateNamedWindowForOptions(MarketsegmentId);
                    // The statement name is the option id followed by the segment digits; for
                    // example, 3050 and 64 give "305064". This gives one statement per option id
                    // and segment, and ProcessShowOptionsInputBasedAlert parses the name back as a
                    // number.
                    if (!epAlertService.EPAdministrator.StatementNames.Contains(PredefinedId.ToString() + MarketsegmentId))
                    {
                        string strEPL = dictInputAlertQuery[PredefinedId];
                        // [Window_Name] becomes the segment's option window, and every occurrence
                        // of "MarketData" becomes "MarketData{seg}". The statement therefore joins
                        // this segment's window with the same segment's market data stream.
                        strEPL = strEPL.Replace("[Window_Name]", "OptionSymbolWindow" + MarketsegmentId);
                        strEPL = strEPL.Replace("MarketData", "MarketData" + MarketsegmentId);
                        EPStatement optStmt = epAlertService.EPAdministrator.CreateEPL(strEPL, PredefinedId.ToString() + MarketsegmentId);
                        // The listener only enqueues, which keeps the engine's pool thread free.
                        optStmt.Events += ShowOptionsInputBasedAlerts;
                    }
                }

                // The same concatenated id as the statement name, stored on the row so the handler
                // keeps only this statement's rows. For example, 3050 and 1024 give 30501024, well
                // within Int32's 2,147,483,647.
                int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

                // The row is sent outside the lock. Each segment maps to its own OptionSymbol
                // class, so the insert-into statement of that segment's window picks it up. A
                // segment without a case adds no row, although the statement above already exists.
                switch (MarketsegmentId)
                {
                    case ((int)MarketData.MktSegment.Eq):
                        OptionSymbol16 objOpt16 = new OptionSymbol16(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt16);
                        break;

                    case ((int)MarketData.MktSegment.BSE):
                        OptionSymbol1024 objOpt1024 = new OptionSymbol1024(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt1024);
                        break;

                    case ((int)MarketData.MktSegment.MF):
                        OptionSymbol16385 objOpt16385 = new OptionSymbol16385(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt16385);
                        break;

                    case ((int)MarketData.MktSegment.SI):
                        OptionSymbol32 objOpt32 = new OptionSymbol32(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt32);
                        break;

                    case ((int)MarketData.MktSegment.BSE_SmeEquity):
                        OptionSymbol1025 objOpt1025 = new OptionSymbol1025(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt1025);
                        break;

                    case ((int)MarketData.MktSegment.BSE_CurrencyFutures):
                        OptionSymbol2048 objOpt2048 = new OptionSymbol2048(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt2048);
                        break;

                    case ((int)MarketData.MktSegment.CD):
                        OptionSymbol64 objOpt64 = new OptionSymbol64(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt64);
                        break;

                    case ((int)MarketData.MktSegment.FO):
                        OptionSymbol256 objOpt256 = new OptionSymbol256(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt256);
                        break;

                    case ((int)MarketData.MktSegment.BSE_Bonds):
                        OptionSymbol1 objOpt1 = new OptionSymbol1(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt1);
                        break;

                    case ((int)MarketData.MktSegment.BSE_RealEstate):
                        OptionSymbol128 objOpt128 = new OptionSymbol128(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt128);
                        break;

                    case ((int)MarketData.MktSegment.CAP):
                        OptionSymbol2 objOpt2 = new OptionSymbol2(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt2);
                        break;

                    case ((int)MarketData.MktSegment.SLBM):
                        OptionSymbol257 objOpt257 = new OptionSymbol257(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt257);
                        break;

                    case ((int)MarketData.MktSegment.COMMODITY):
                        OptionSymbol2049 objOpt2049 = new OptionSymbol2049(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt2049);
                        break;

                    case ((int)MarketData.MktSegment.CX):
                        OptionSymbol4096 objOpt4096 = new OptionSymbol4096(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt4096);
                        break;

                    case ((int)MarketData.MktSegment.MCX):
                        OptionSymbol16384 objOpt16384 = new OptionSymbol16384(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt16384);
                        break;

                    case ((int)MarketData.MktSegment.FO_IRD):
                        OptionSymbol512 objOpt512 = new OptionSymbol512(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt512);
                        break;

                    case ((int)MarketData.MktSegment.FO_DOLLAR1500):
                        OptionSymbol8 objOpt8 = new OptionSymbol8(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt8);
                        break;

                    case ((int)MarketData.MktSegment.FO_FX):
                        OptionSymbol4 objOpt4 = new OptionSymbol4(MarketsegmentId, Token, arrInput[2], QueryStamp, nPredefinedSegmentId,
                                                    arrInput[3], arrInput[4], arrInput[5], arrInput[6], arrInput[7], arrInput[8], PredefinedId);
                        epAlertService.EPRuntime.SendEvent(objOpt4);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                // GetBaseException logs the innermost exception, such as a missing key in
                // dictInputAlertQuery or an arrInput that is too short.
                ErrorLog.WriteLog(exp.GetBaseException().ToString());
            }
        }

        /// <summary>
        /// Removes an input subscription's rows by stamp through the QueryDeleteObject types. The
        /// plain predefined id's band picks the type: 3001–3005 gives 1, 3006–3015 gives 2,
        /// 3016–3025 gives 3, 3026–3040 gives 4, 3041–3060 gives 5, and 3061–3064 the plain type.
        /// CreateNamedWindowForInput binds each type to the matching window of every segment
        /// created so far, so one event clears the stamp in all of them. An id outside 3001–3064
        /// sends nothing.
        /// </summary>
        public void DeleteFromWindow(long QryStampid, int PredefinedId)
        {
            lock (Program.objLoadPredefinedQuery.epAlertService.EPAdministrator)
            {
                // For example, 3003 sends QueryDeleteObject1, which clears the stamp from each
                // SymbolPriceInputWindow{seg}_1.
                if (PredefinedId >= 3001 && PredefinedId <= 3005)
                {
                    QueryDeleteObject1 objQueryDeleteObject = new QueryDeleteObject1(QryStampid);
                    epAlertService.EPRuntime.SendEvent(objQueryDeleteObject);
                }
                else if (PredefinedId >= 3006 && PredefinedId <= 3015)
                {
                    QueryDeleteObject2 objQueryDeleteObject = new QueryDeleteObject2(QryStampid);
                    epAlertService.EPRuntime.SendEvent(objQueryDeleteObject);
                }
                else if (PredefinedId >= 3016 && PredefinedId <= 3025)
                {
                    QueryDeleteObject3 objQueryDeleteObject = new QueryDeleteObject3(QryStampid);
                    epAlertService.EPRuntime.SendEvent(objQueryDeleteObject);
                }
                else if (PredefinedId >= 3026 && PredefinedId <= 3040)
                {
                    QueryDeleteObject4 objQueryDeleteObject = new QueryDeleteObject4(QryStampid);
                    epAlertService.EPRuntime.SendEvent(objQueryDeleteObject);
                }
                else if (PredefinedId >= 3041 && PredefinedId <= 3060)
                {
                    QueryDeleteObject5 objQueryDeleteObject = new QueryDeleteObject5(QryStampid);
                    epAlertService.EPRuntime.SendEvent(objQueryDeleteObject);
                }
                else if (PredefinedId >= 3061 && PredefinedId <= 3064)
                {
                    // Rows for 3061–3064 live in the unsuffixed SymbolPriceInputWindow{seg}, which
                    // is bound to the plain QueryDeleteObject.
                    QueryDeleteObject objQueryDeleteObject = new QueryDeleteObject(QryStampid);
                    epAlertService.EPRuntime.SendEvent(objQueryDeleteObject);
                }
            }
        }
        /// <summary>
        /// Deletion of One Time Executable Query i.e. Option Window
        /// </summary>
        /// <param name="QryStampid"></param>
        /// <param name="nMarketSegmentId"></param>
        public void DeleteFromOptionWindow(long QryStampid, long nMarketSegmentId)
        {
            // Runs under the same lock that AddQueryInOptionWindow holds while building windows
            // and statements, so a delete is not sent in the middle of that work. Each segment has
            // its own QueryDeleteOption{n} type, bound only to that segment's OptionSymbolWindow,
            // and the row removed is the one with the same QueryStampId. A segment with no case
            // here sends nothing.
            lock (Program.objLoadPredefinedQuery.epAlertService.EPAdministrator)
            {
                switch (nMarketSegmentId)
                {
                    case (int)MarketData.MktSegment.Eq:
                        QueryDeleteOption16 objQueryDeleteOption16 = new QueryDeleteOption16(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption16);
                        break;
                    case (int)MarketData.MktSegment.BSE:
                        QueryDeleteOption1024 objQueryDeleteOption1024 = new QueryDeleteOption1024(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption1024);
                        break;
                    case (int)MarketData.MktSegment.SI:
                        QueryDeleteOption32 objQueryDeleteOption32 = new QueryDeleteOption32(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption32);
                        break;
                    case (int)MarketData.MktSegment.BSE_SmeEquity:
                        QueryDeleteOption1025 objQueryDeleteOption1025 = new QueryDeleteOption1025(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption1025);
                        break;
                    case (int)MarketData.MktSegment.BSE_CurrencyFutures:
                        QueryDeleteOption2048 objQueryDeleteOption2048 = new QueryDeleteOption2048(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption2048);
                        break;
                    case (int)MarketData.MktSegment.CD:
                        QueryDeleteOption64 objQueryDeleteOption64 = new QueryDeleteOption64(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption64);
                        break;
                    case (int)MarketData.MktSegment.FO:
                        QueryDeleteOption256 objQueryDeleteOption256 = new QueryDeleteOption256(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption256);
                        break;
                    case (int)MarketData.MktSegment.BSE_Bonds:
                        QueryDeleteOption1 objQueryDeleteOption1 = new QueryDeleteOption1(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption1);
                        break;
                    case (int)MarketData.MktSegment.BSE_RealEstate:
                        QueryDeleteOption128 objQueryDeleteOption128 = new QueryDeleteOption128(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption128);
                        break;
                    case (int)MarketData.MktSegment.CAP:
                        QueryDeleteOption2 objQueryDeleteOption2 = new QueryDeleteOption2(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption2);
                        break;
                    case (int)MarketData.MktSegment.SLBM:
                        QueryDeleteOption257 objQueryDeleteOption257 = new QueryDeleteOption257(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption257);
                        break;
                    case (int)MarketData.MktSegment.COMMODITY:
                        QueryDeleteOption2049 objQueryDeleteOption2049 = new QueryDeleteOption2049(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption2049);
                        break;
                    case (int)MarketData.MktSegment.CX:
                        QueryDeleteOption4096 objQueryDeleteOption4096 = new QueryDeleteOption4096(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption4096);
                        break;
                    case (int)MarketData.MktSegment.MF:
                        QueryDeleteOption16385 objQueryDeleteOption16385 = new QueryDeleteOption16385(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption16385);
                        break;
                    case (int)MarketData.MktSegment.MCX:
                        QueryDeleteOption16384 objQueryDeleteOption16384 = new QueryDeleteOption16384(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption16384);
                        break;
                    case (int)MarketData.MktSegment.FO_IRD:
                        QueryDeleteOption512 objQueryDeleteOption512 = new QueryDeleteOption512(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption512);
                        break;
                    case (int)MarketData.MktSegment.FO_DOLLAR1500:
                        QueryDeleteOption8 objQueryDeleteOption8 = new QueryDeleteOption8(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption8);
                        break;
                    case (int)MarketData.MktSegment.FO_FX:
                        QueryDeleteOption4 objQueryDeleteOption4 = new QueryDeleteOption4(QryStampid);
                        epAlertService.EPRuntime.SendEvent(objQueryDeleteOption4);
                        break;
                }
            }

        }

        private void showdelForOption(object sender, UpdateEventArgs e)
        {
            // One-shot listener. On its first update it detaches itself from the statement named
            // "deleteOptionEPL" and disposes that statement, so the statement delivers only once.
            EPStatement epalertStatements = epAlertService.EPAdministrator.GetStatement("deleteOptionEPL");
            epalertStatements.Events -= showdelForOption;
            epalertStatements.Dispose();
        }

        #endregion // Options

        #region Predefined window

        public void CreateNamedWindowForPredefined()
        {
            // Creates, once per instance, a single keep-all PredefinedSymbolWindow over
            // PredefinedSymbol6 and an insert-into statement that feeds it. The flag is set before
            // creation, so later calls return immediately.
            if (!IsNamedWindowCreatedForPredefined)
            {
                IsNamedWindowCreatedForPredefined = true;
                epAlertService.EPAdministrator.Configuration.AddEventType("PredefinedSymbol6", typeof(PredefinedSymbol6).FullName);
                string strEPL = "create window PredefinedSymbolWindow.win:keepall() as select * from PredefinedSymbol6";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "PredefinedSymbolwindow6");

                //insert Window
                strEPL = "insert into PredefinedSymbolWindow select * from PredefinedSymbol6";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "InsertIntoPredefinedWindow");
            }
        }

        private bool IsNamedWindowCreatedForOptions { get; set; }
        private bool IsNamedWindowCreatedForPredefined { get; set; }

        #endregion // Predefined window

        #region Input Windows

        private bool IsNamedWindowCreatedForInputQueries { get; set; }
        private bool IsNamedWindowCreatedForInputQueries1 { get; set; }
        private bool IsNamedWindowCreatedForInputQueries2 { get; set; }
        private bool IsNamedWindowCreatedForInputQueries3 { get; set; }
        private bool IsNamedWindowCreatedForInputQueries4 { get; set; }
        private bool IsNamedWindowCreatedForInputQueries5 { get; set; }



        /// <summary>
        /// Loads Named Window in Nesper with Predefined Queries
        /// </summary>
        private void LoadQueryInNesper()
        {
            // These seed keys must exist before LoadQueryFromDB runs. Rows for ids 1001 and 1005
            // then skip the predefined window, and ProcessOneTimeExecutableQuery caches results
            // only for ids present here. A second call would make Add throw, because the keys
            // already exist.
            dictOnetimeExecutableQuery.Add("1001", new Dictionary<int, Dictionary<int, OneTimeExecutableQueryDef>>());
            dictOnetimeExecutableQuery.Add("1005", new Dictionary<int, Dictionary<int, OneTimeExecutableQueryDef>>());
            // Loads every saved subscription row from the table that
            // DataAccess.LoadUserDefinedQueries returns.
            LoadQueryFromDB(DataAccess.LoadUserDefinedQueries());
        }

        #endregion // Input Windows

        #region Bodcast Data Adding & Retrieval

        /// <summary>
        /// Initializes Bcast
        /// </summary>
        /// <param name="piniNesper"></param>
        private void InitializeBcast(IniFile piniNesper)
        {
            // Starts the receiver with the ini settings, then routes its static SendBacstEvent to
            // clsBcastReciever_SendBacstEvent, which queues each object for the engine.
            objBcast = new clsBcastReciever();
            objBcast.StartBcast(piniNesper);
            clsBcastReciever.SendBacstEvent += new SendBcast(clsBcastReciever_SendBacstEvent);
        }

        #endregion // Bodcast Data Adding & Retrieval

        #region DB Queries Loading

        /// <summary>
        /// Loads Queries that need to be loaded on every startup
        /// </summary>
        private void AddPredefinedQuery()
        {
            // Creates one statement per XML alert, named by the bare id and listened to by
            // ShowAlert. Parallel.ForEach spreads the loop over threads, but the lock on
            // epAlertService makes creation and the shared epAlertStatements field one call at a
            // time. These names contain no "~", so ProcessShowAlert's split leaves the whole name
            // as the id.
            Parallel.ForEach(dictConditions.Keys, new Action<int>(c =>
            {
                lock (epAlertService)
                {
                    this.epAlertStatements = epAlertService.EPAdministrator.CreateEPL(dictConditions[c], c.ToString());
                    epAlertStatements.Events += ShowAlert;
                }
            }
                ));
        }


        public void AddForOneTimeExec(int PredefinedId)
        {
            // Creates the one-time statement for an XML alert id on the first call only, recording
            // the id in dictOneTimeAdd. The statement is named by the bare id, which
            // ShowOneTimeExec parses with Convert.ToUInt32. An id missing from dictConditions
            // throws KeyNotFoundException.
            if (!dictOneTimeAdd.ContainsKey(PredefinedId))
            {
                dictOneTimeAdd.Add(PredefinedId, true);
                string strCondition = dictConditions[PredefinedId];
                EPStatement optStmt = epAlertService.EPAdministrator.CreateEPL(strCondition, PredefinedId.ToString());
                optStmt.Events += ShowOneTimeExec;
            }
        }

        #endregion // DB Queries Loading

        #region Event & Alert Handling

        /// <summary>
        /// Loads options from predefined queries
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowOptionsInputBasedAlerts(object sender, UpdateEventArgs e)
        {
            // Hands the match to objShowOptionsInptBasdAlerttQueue so the engine's pool thread
            // returns at once; the queue's handler does all lookups and sends.
            objShowOptionsInptBasdAlerttQueue.Enqueue(e);
        }

        /// <summary>
        /// Processes options from predefined queries
        /// </summary>
        /// <param name="obj"></param>
        private void ProcessShowOptionsInputBasedAlert(object obj)
        {

            // This lock is shared with LoadQueryFromDB and the other handlers, which all read or
            // prune the subscription tree and use the shared builders and flags.
            lock (objDictPredefinedQuery)
            {
                // The time stamp is taken once, so every log entry and message from this callback
                // carries the same value.
                int longDate = DataAccess.GetDateinTotalSec();

                ///Handles events from Nesper
                UpdateEventArgs e = (obj as UpdateEventArgs);
                ulong Queryid;

                // Only statements with a numeric name are handled. "305064" parses; a name
                // containing "~" or letters makes the method return without doing anything.
                if (!ulong.TryParse(e.Statement.Name, out Queryid))
                    return;

                EventBean[] ebean = e.NewEvents;

                // Each new event is a joined row: First maps stream aliases to event beans and
                // Second carries the selected columns. The market data comes from the second alias
                // of the first event and the "Result" template from that event's columns. That
                // same market data and template then serve every row of the callback.
                Pair<object, IDictionary<string, object>> objUserInfo = ((Pair<object, IDictionary<string, object>>)ebean[0].Underlying);
                MarketData objMarket = ((((Dictionary<string, Object>)objUserInfo.First).ElementAt(1).Value as EventBean).Underlying as MarketData);
                string strResultTemplate = ((Dictionary<string, Object>)objUserInfo.Second)["Result"].ToString();

                // GetOptionAlertResultString passes the literal "{0}" as argument 0, so the
                // template's {0} survives formatting and is filled per row below. For example,
                // "{0} at IV {1}" becomes "{0} at IV 24.5" and then "105 at IV 24.5".
                string strResult = GetOptionAlertResultString(strResultTemplate, objMarket, 0);

                for (int i = 0; i < e.NewEvents.Length; i++)
                {
                    // Reset per row, so each matching row logs at most once whatever the number of
                    // dealers.
                    blnFlagforOptionWriteInlog = false;
                    string strResultForOption = string.Empty;
                    Pair<object, IDictionary<string, object>> objPair = ebean[i].Underlying as Pair<object, IDictionary<string, object>>;
                    Dictionary<string, object> objRule = objPair.First as Dictionary<string, object>;
                    // The option row is found under the "OptionSymbol" alias that the EPL template
                    // uses.
                    EventBean objEventbean = objRule["OptionSymbol"] as EventBean;
                    OptionSymbol objSymbol = (OptionSymbol)objEventbean.Underlying;

                    // The join can return rows of other option ids sharing the same window. Only
                    // rows whose stored concatenated id equals this statement's name go on.
                    if (objSymbol.PredefinedQueryId == Convert.ToInt64(Queryid))
                    {
                        strResultForOption = strResult.Replace("{0}", objSymbol.PriceValue.ToString());

                        clsDealerId objDealerId;
                        // Looks up every dealer subscribed under the row's query stamp. A stamp
                        // unknown to the tree sends nothing.
                        if (objDictPredefinedQuery.dictPredefinedId.TryGetValue(objSymbol.QueryStampId, out objDealerId))
                        {
                            for (int j = 0; j < objDealerId.dictDealerInfo.Count; j++)
                            {
                                clsMketSegId sObjInfo = objDealerId.dictDealerInfo.ElementAt(j).Value;

                                clsQueryInfo objQueryInfo;
                                TokenInfo objTokeno;

                                // A dealer is notified only while it still holds this segment and
                                // token. Once a non-recurring alert has removed the token, further
                                // matches send nothing to that dealer.
                                if (sObjInfo.dictMktSegInfo.TryGetValue(objMarket.MarketSegment, out objQueryInfo) && objQueryInfo.dictTokenInfo.TryGetValue(objMarket.Token, out objTokeno))
                                {
                                    if (!blnFlagforOptionWriteInlog)
                                    {
                                        objAlertLog.AddInLog(objSymbol.QueryStampId.ToString(), objMarket.Token, objMarket.MarketSegment, longDate, strResultForOption);
                                        blnFlagforOptionWriteInlog = true;
                                    }
                                    // When strSendToEbuzz is "1", a delimited text message
                                    // carrying the row's PQID and price is sent. Otherwise a
                                    // binary struct keyed by the statement id is sent.
                                    if (strSendToEbuzz.Trim() == "1")
                                    {
                                        SendMessageToeBuzz(objDealerId.GroupCode, objDealerId.dictDealerInfo.ElementAt(j).Key,
                                                   strResultForOption, objDealerId.SubscriptionType, objSymbol.MarketSegment, objSymbol.Token,
                                                  objSymbol.PQID, longDate, objSymbol.PriceValue, objDealerId.Remarks);
                                    }
                                    else
                                    {
                                        SendResponseToClient(objDealerId.dictDealerInfo.ElementAt(j).Key, objDealerId.GroupCode, Queryid, strResultForOption, longDate,
                                        objDealerId.SubscriptionType, objMarket.MarketSegment, objMarket.Token);
                                    }

                                    // For a non-recurring subscription, the token is removed from
                                    // this dealer's map and the stamp's option row is deleted, so
                                    // the statement cannot match that row again. A recurring
                                    // subscription keeps both.
                                    if (!objTokeno.ReoccuranceFlag)
                                    {
                                        objQueryInfo.dictTokenInfo.Remove(objTokeno.Token);

                                        DeleteFromOptionWindow(objSymbol.QueryStampId, objSymbol.MarketSegment);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        private void ShowInputBasedAlerts(object sender, UpdateEventArgs e)
        {
            // Queues the match for ProcessShowInputBasedAlert so the engine thread is not held by
            // logging or sending.
            objShowInptBasdAlerttQueue.Enqueue(e);
        }

        /// <summary>
        /// Display the result, if resultset contains rows
        /// </summary>
        /// <param name="obj"></param>
        private void ProcessShowInputBasedAlert(object obj)
        {
            // The whole body is in a try block. Any exception, such as a non-numeric statement
            // name in Convert.ToUInt64, is logged and the rest of the callback is skipped.
            try
            {
                lock (objDictPredefinedQuery)
                {
                    int longDate = DataAccess.GetDateinTotalSec();

                    ///Handles events from Nesper
                    UpdateEventArgs e = (obj as UpdateEventArgs);
                    // AddEPLForInput names input statements by the predefined id followed by the
                    // segment digits, for example "300516". The name therefore parses to the same
                    // concatenated id that is stored on each row.
                    ulong Queryid = Convert.ToUInt64(e.Statement.Name);

                    EventBean[] ebean = e.NewEvents;

                    // Market data comes from the second alias of the first joined event, and the
                    // template from that event's "Result" column. Both are reused for every row in
                    // this callback.
                    Pair<object, IDictionary<string, object>> objUserInfo = ((Pair<object, IDictionary<string, object>>)ebean[0].Underlying);
                    MarketData objMarket = ((((Dictionary<string, Object>)objUserInfo.First).ElementAt(1).Value as EventBean).Underlying as MarketData);
                    string strResultTemplate = ((Dictionary<string, Object>)objUserInfo.Second)["Result"].ToString();

                    // {0} is left in the text here and replaced per row with that row's own price,
                    // rendered according to its Format.
                    string strResult = GetInputAlertResultString(strResultTemplate, objMarket, 0);

                    for (int i = 0; i < e.NewEvents.Length; i++)
                    {
                        blnFlagWriteInlog = false;
                        string strResultForInput = string.Empty;
                        Pair<object, IDictionary<string, object>> objPair = ebean[i].Underlying as Pair<object, IDictionary<string, object>>;
                        Dictionary<string, object> objRule = objPair.First as Dictionary<string, object>;
                        // The row's input event is the first entry of the join map, which is the
                        // window's alias, cast to SymbolPriceParent.
                        EventBean objEventbean = objRule.ElementAt(0).Value as EventBean;
                        SymbolPriceParent objSymbol = (SymbolPriceParent)objEventbean.Underlying;

                        if (objSymbol.PredefinedQueryId == Convert.ToInt64(Queryid))
                        {
                            if (objSymbol.Format != null)
                            {
                                // Format "1" divides the price by the market's nPriceBdAttribute
                                // and applies the DecimalLocator format. Format "2" divides by 100
                                // and shows two decimals, so 12300 shows as 123.00. Any other code
                                // prints the raw value.
                                switch (objSymbol.Format)
                                {
                                    case "1":
                                        strResultForInput = strResult.Replace("{0}", string.Format(objMarket.DecimalLocator,
                                            (objSymbol.PriceValue / objMarket.nPriceBdAttribute)));
                                        break;
                                    case "2":
                                        strResultForInput = strResult.Replace("{0}", string.Format("{0:f2}", (objSymbol.PriceValue / 100)));
                                        break;
                                    default:
                                        strResultForInput = strResult.Replace("{0}", objSymbol.PriceValue.ToString());
                                        break;
                                }
                            }

                            clsDealerId objDealerId;
                            // Subscriptions are looked up by the row's query stamp, the same key
                            // LoadQueryFromDB used when it added the subscription.
                            if (objDictPredefinedQuery.dictPredefinedId.TryGetValue(objSymbol.QueryStampId, out objDealerId))
                            {
                                for (int j = 0; j < objDealerId.dictDealerInfo.Count; j++)
                                {
                                    clsMketSegId sObjInfo = objDealerId.dictDealerInfo.ElementAt(j).Value;

                                    clsQueryInfo objQueryInfo;
                                    TokenInfo objTokeno;

                                    if (sObjInfo.dictMktSegInfo.TryGetValue(objMarket.MarketSegment, out objQueryInfo) && objQueryInfo.dictTokenInfo.TryGetValue(objMarket.Token, out objTokeno))
                                    {
                                        if (!blnFlagWriteInlog)
                                        {
                                            // One log entry per row, keyed by the query stamp.
                                            objAlertLog.AddInLog(objSymbol.QueryStampId.ToString(), objMarket.Token, objMarket.MarketSegment, longDate, strResultForInput);
                                            blnFlagWriteInlog = true;
                                        }

                                        // For a non-recurring subscription the token is pruned
                                        // first, and a delete for the stamp goes to the input
                                        // window band of this row's concatenated id. Both happen
                                        // before the alert is sent to the dealer.
                                        if (!objTokeno.ReoccuranceFlag)
                                        {
                                            objQueryInfo.dictTokenInfo.Remove(objTokeno.Token);

                                            DeleteFromInputWindow(objSymbol.QueryStampId, objSymbol.MarketSegment, objSymbol.PredefinedQueryId);
                                        }

                                        // Delivery choice as in the other handlers: a text message
                                        // with the row's PQID and price, or a struct keyed by the
                                        // statement id.
                                        if (strSendToEbuzz.Trim() == "1")
                                            SendMessageToeBuzz(objDealerId.GroupCode, objDealerId.dictDealerInfo.ElementAt(j).Key,
                                                  strResultForInput, objDealerId.SubscriptionType, objSymbol.MarketSegment, objSymbol.Token,
                                                  objSymbol.PQID, longDate, objSymbol.PriceValue, objDealerId.Remarks);
                                        else
                                            SendResponseToClient(objDealerId.dictDealerInfo.ElementAt(j).Key, objDealerId.GroupCode, Queryid, strResultForInput, longDate,
                                            objDealerId.SubscriptionType, objMarket.MarketSegment, objMarket.Token);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.WriteLog(e.GetBaseException().ToString());
            }
        }

        /// <summary>
        /// Listener for statements created by AddForOneTimeExec. Unlike the other listeners it does
        /// its work directly, on the engine thread, under the same objDictPredefinedQuery lock.
        /// </summary>
        private void ShowOneTimeExec(object sender, UpdateEventArgs e)
        {
            ///Handles events from Nesper
            try
            {
                lock (objDictPredefinedQuery)
                {
                    int longDate = DataAccess.GetDateinTotalSec();

                    // The statement name is the bare alert id, so UInt32 parsing succeeds. A name
                    // containing "~" would throw, and the catch below would log it.
                    uint Queryid = Convert.ToUInt32(e.Statement.Name);
                    EventBean[] ebean = e.NewEvents;

                    // These statements read a single stream, so First is the MarketData itself
                    // rather than a map of aliases.
                    Pair<object, IDictionary<string, object>> objUserInfo = ((Pair<object, IDictionary<string, object>>)ebean[0].Underlying);
                    MarketData objMarket = objUserInfo.First as MarketData;
                    string strResultTemplate = objUserInfo.Second["Result"].ToString();

                    string strResult = GetOneTimeResultString(strResultTemplate, objMarket, 0, objMarket.localRecieveTime);

                    clsDealerId objDealerId;
                    // The alert id itself is the key into the subscription tree here, not a row's
                    // query stamp.
                    if (objDictPredefinedQuery.dictPredefinedId.TryGetValue(Queryid, out objDealerId))
                    {
                        // Reset once per callback, so only the first dealer with a matching token
                        // writes the log entry.
                        blnFlagShowAlertWriteInlog = false;

                        for (int i = 0; i < objDealerId.dictDealerInfo.Count; i++)
                        {
                            clsMketSegId sObjInfo = objDealerId.dictDealerInfo.ElementAt(i).Value;

                            clsQueryInfo objQueryInfo;
                            TokenInfo objTokeno;

                            if (sObjInfo.dictMktSegInfo.TryGetValue(objMarket.MarketSegment, out objQueryInfo) && objQueryInfo.dictTokenInfo.TryGetValue(objMarket.Token, out objTokeno))
                            {
                                if (!blnFlagShowAlertWriteInlog)
                                {
                                    objAlertLog.AddInLog(e.Statement.Name, objMarket.Token, objMarket.MarketSegment, longDate, strResult);
                                    blnFlagShowAlertWriteInlog = true;
                                }

                                // The price value sent in the text message is 0, since no window
                                // row supplies one on this path.
                                if (strSendToEbuzz.Trim() == "1")
                                    SendMessageToeBuzz(objDealerId.GroupCode, objDealerId.dictDealerInfo.ElementAt(i).Key,
                                          strResult, objDealerId.SubscriptionType, objMarket.MarketSegment, objMarket.Token,
                                          Convert.ToInt32(Queryid), longDate, 0, objDealerId.Remarks);
                                else
                                    SendResponseToClient(objDealerId.dictDealerInfo.ElementAt(i).Key, objDealerId.GroupCode, Queryid, strResult,
                                        longDate, objDealerId.SubscriptionType, objMarket.MarketSegment, objMarket.Token);

                                // A non-recurring token is removed from the dealer's map, which
                                // stops later sends to that dealer for this segment and token.
                                if (!objTokeno.ReoccuranceFlag)
                                {
                                    objQueryInfo.dictTokenInfo.Remove(objTokeno.Token);
                                }
                            }
                        }
                    }

                    // Runs on every callback, even when no dealer is subscribed, and records the
                    // result only if the id is a key of dictOnetimeExecutableQuery.
                    ProcessOneTimeExecutableQuery(objMarket, Queryid.ToString(), strResult, longDate);
                }
            }
            catch (Exception exp)
            {
                ErrorLog.WriteLog(exp.GetBaseException().ToString());
            }
        }

        /// <summary>
        /// Display the result, if resultset contains rows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowAlert(object sender, UpdateEventArgs e)
        {
            // Listener for predefined statements created by AddQueryInPredefinedWindow,
            // AddPredefinedQuery and AddQuery; it only enqueues.
            objShowAlerttQueue.Enqueue(e);
        }

        private void ProcessShowAlert(object obj)
        {
            try
            {
                // The same lock as the other alert handlers, since the same dictionaries are read
                // and changed here.
                lock (objDictPredefinedQuery)
                {
                    // This writes the shared scratch fields, which is correct only because the
                    // lock above is held for the whole callback.
                    longDate = DataAccess.GetDateinTotalSec();

                    ///Handles events from Nesper
                    e = (obj as UpdateEventArgs);
                    // AddQueryInPredefinedWindow names statements like "2001~1024", and the part
                    // before "~" is the predefined id. A name without "~", as from AddQuery or
                    // AddPredefinedQuery, parses as a whole.
                    Queryid = Convert.ToUInt32(e.Statement.Name.Split('~')[0]);
                    ebean = e.NewEvents;

                    Pair<object, IDictionary<string, object>> objUserInfo = ((Pair<object, IDictionary<string, object>>)ebean[0].Underlying);
                    objMarket = ((((Dictionary<string, Object>)objUserInfo.First).ElementAt(1).Value as EventBean).Underlying as MarketData);
                    strResultTemplate = objUserInfo.Second["Result"].ToString();

                    // Reset once per callback, not per row. The first matching dealer of the
                    // callback writes the log and, for a non-recurring token, deletes the window
                    // row; later rows and dealers only send.
                    blnFlagShowAlertWriteInlog = false;

                    // Built once from the first event's market data, so every row in the callback
                    // shares this text.
                    string strResult = GetResultString(strResultTemplate, objMarket, 0, objMarket.localRecieveTime);

                    for (int i = 0; i < e.NewEvents.Length; i++)
                    {
                        Pair<object, IDictionary<string, object>> objPair = ebean[i].Underlying as Pair<object, IDictionary<string, object>>;
                        Dictionary<string, object> objRule = objPair.First as Dictionary<string, object>;
                        EventBean objEventbean = objRule.ElementAt(0).Value as EventBean;

                        // The window row is the first alias of the join map and is kept in the
                        // shared objSymbolPrice field.
                        objSymbolPrice = (SymbolPriceParent)objEventbean.Underlying;

                        // Rows in SymbolPriceWindow{seg} carry the plain predefined id given by
                        // AddQueryInPredefinedWindow, which is compared with the id parsed from
                        // the statement name.
                        if (objSymbolPrice.PredefinedQueryId == (long)Queryid)
                        {
                            clsDealerId objDealerId;
                            // The tree is looked up by that predefined id, so only subscriptions
                            // stored under it are notified.
                            if (objDictPredefinedQuery.dictPredefinedId.TryGetValue(objSymbolPrice.PredefinedQueryId, out objDealerId))
                            {
                                for (int j = 0; j < objDealerId.dictDealerInfo.Count; j++)
                                {
                                    clsMketSegId sObjInfo = objDealerId.dictDealerInfo.ElementAt(j).Value;

                                    clsQueryInfo objQueryInfo;
                                    TokenInfo objTokeno;

                                    if (sObjInfo.dictMktSegInfo.TryGetValue(objMarket.MarketSegment, out objQueryInfo) && objQueryInfo.dictTokenInfo.TryGetValue(objMarket.Token, out objTokeno))
                                    {
                                        if (!blnFlagShowAlertWriteInlog)
                                        {
                                            // The log key is the full statement name, segment part
                                            // included.
                                            objAlertLog.AddInLog(e.Statement.Name, objMarket.Token, objMarket.MarketSegment, longDate, strResult);

                                            if (!objTokeno.ReoccuranceFlag)
                                            {
                                                // The delete matches rule id, segment and token, so
                                                // it removes only this token's row for this rule and
                                                // leaves other tokens in the same window.
                                                DeleteFromPredefinedWindow(objSymbolPrice.PredefinedQueryId, objSymbolPrice.MarketSegment, objSymbolPrice.Token);
                                            }

                                            blnFlagShowAlertWriteInlog = true;
                                        }
                                        // Delivery: text with the row's PQID and price when
                                        // strSendToEbuzz is "1", the struct otherwise.
                                        if (strSendToEbuzz.Trim() == "1")
                                            SendMessageToeBuzz(objDealerId.GroupCode, objDealerId.dictDealerInfo.ElementAt(j).Key,
                                                  strResult, objDealerId.SubscriptionType, objSymbolPrice.MarketSegment, objSymbolPrice.Token,
                                                  objSymbolPrice.PQID, longDate, objSymbolPrice.PriceValue, objDealerId.Remarks);
                                        else
                                            SendResponseToClient(objDealerId.dictDealerInfo.ElementAt(j).Key, objDealerId.GroupCode, Queryid, strResult,
                                                longDate, objDealerId.SubscriptionType, objMarket.MarketSegment, objMarket.Token);

                                        // Pruning the token after sending stops repeat alerts to
                                        // this dealer, even while other dealers still hold the
                                        // same token.
                                        if (!objTokeno.ReoccuranceFlag)
                                        {
                                            objQueryInfo.dictTokenInfo.Remove(objTokeno.Token);
                                        }
                                    }
                                }
                            }



                        }
                    }

                    // Caches the first result per segment and token, but only for ids seeded as
                    // one-time queries, such as "1001".
                    ProcessOneTimeExecutableQuery(objMarket, Queryid.ToString(), strResult, longDate);
                }
            }
            catch (Exception exp)
            {
                ErrorLog.WriteLog(exp.GetBaseException().ToString());
            }
        }

        #endregion // Event & Alert Handling

        #region Result String Creation

        /// <summary>
        /// Fills the template with these argument indices: 0 is the literal "{0}", kept for the
        /// caller's per-row price, and 1 is sAssetName. 2 to 14 are LTP, BPrice, SPrice, LTQ, BQty,
        /// SQty, Open, High, Low, POpen, PHigh, PLow and PClose. 15 to 23 are Volume, ATP,
        /// wk52High, wk52Low, PVolume, Value, PValue, OI and POI, and 24 and 25 are PerOI and
        /// PerChange. 26 to 33 are R1–R4 and S1–S4, and 34 to 38 are prevHigh, prevLow,
        /// Prevwk52High, Prevwk52Low and Pivot. A template index above 38 makes AppendFormat throw.
        /// </summary>
        private string GetInputAlertResultString(string strResult, MarketData objMktData, double UseValue)
        {
            sbInputResultString.Clear();

            // Price fields are divided by nPriceBdAttribute and formatted with the composite
            // format string in DecimalLocator; with LTP 12300 and nPriceBdAttribute 100, {2}
            // renders 123 through that format. Quantities, volumes and OI go in unscaled. PerOI
            // and PerChange are divided by 100 and shown with two decimals, so 1200 becomes 12.00.
            sbInputResultString.AppendFormat(strResult, "{0}",
                objMktData.sAssetName, string.Format(objMktData.DecimalLocator, (objMktData.LTP / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.BPrice / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.SPrice / objMktData.nPriceBdAttribute)), objMktData.LTQ, objMktData.BQty,
                objMktData.SQty, string.Format(objMktData.DecimalLocator, (objMktData.Open / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.High / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.Low / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.POpen / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.PHigh / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.PLow / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.PClose / objMktData.nPriceBdAttribute)), objMktData.Volume,
                string.Format(objMktData.DecimalLocator, (objMktData.ATP / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.wk52High / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.wk52Low / objMktData.nPriceBdAttribute)), objMktData.PVolume, string.Format(objMktData.DecimalLocator, (objMktData.Value / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.PValue / objMktData.nPriceBdAttribute)), objMktData.OI, objMktData.POI,
                string.Format("{0:f2}", (objMktData.PerOI / 100)),
                string.Format("{0:f2}", (objMktData.PerChange / 100)), string.Format(objMktData.DecimalLocator, (objMktData.R1 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.R2 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.R3 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.R4 / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.S1 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.S2 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.S3 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.S4 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.prevHigh / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.prevLow / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.Prevwk52High / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.Prevwk52Low / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.Pivot / objMktData.nPriceBdAttribute))
                );

            // For text delivery the result is returned as it is. For struct delivery the LUT time,
            // the local receive time and the token are appended.
            if (strSendToEbuzz.Trim() == "1")
                return sbInputResultString.ToString();

            sbInputResultString.Append(" LUT :: " + DataAccess.GetDateTimeFromLUT(objMktData.LUT));
            sbInputResultString.Append(" Local Recv :: " + objMktData.localRecieveTime);
            sbInputResultString.Append(" Token :: " + objMktData.Token);
            return sbInputResultString.ToString();
        }

        /// <summary>
        /// Option template arguments: 0 is the literal "{0}", filled per row with the option price,
        /// then 1 BuyIV, 2 SellIV, 3 LTPIV, 4 LTPPerToTh, 5 BidPerToTh and 6 OfferPerToTh, none of
        /// them scaled. Any exception is logged and the builder's current contents are returned, so
        /// the caller always gets a string.
        /// </summary>
        private string GetOptionAlertResultString(string strResult, MarketData objMktData, double UseValue)
        {
            try
            {
                sbOptionResultString.Clear();
                sbOptionResultString.AppendFormat(strResult, "{0}",
                    objMktData.mktOptionData.BuyIV, objMktData.mktOptionData.SellIV, objMktData.mktOptionData.LTPIV, objMktData.mktOptionData.LTPPerToTh,
                    objMktData.mktOptionData.BidPerToTh, objMktData.mktOptionData.OfferPerToTh);
                if (strSendToEbuzz.Trim() == "1")
                    return sbOptionResultString.ToString();

                sbOptionResultString.Append(" LUT :: " + DataAccess.GetDateTimeFromLUT(objMktData.LUT));
                sbOptionResultString.Append(" Local Recv :: " + objMktData.localRecieveTime);
                sbOptionResultString.Append(" Token :: " + objMktData.Token);

            }
            catch (Exception exp)
            {
                ErrorLog.WriteLog(exp.GetBaseException().ToString());
            }
            return sbOptionResultString.ToString();
        }

        /// <summary>
        /// Takes the same 39 arguments as GetInputAlertResultString, with the literal "{0}" at
        /// index 0. The receive time arrives as a parameter instead of being read from the market
        /// data.
        /// </summary>
        private string GetResultString(string strResult, MarketData objMktData, double UseValue, string localrecvtime)
        {
            sbResultString.Clear();
            sbResultString.AppendFormat(strResult, "{0}",
                objMktData.sAssetName, string.Format(objMktData.DecimalLocator, (objMktData.LTP / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.BPrice / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.SPrice / objMktData.nPriceBdAttribute)), objMktData.LTQ, objMktData.BQty,
                objMktData.SQty, string.Format(objMktData.DecimalLocator, (objMktData.Open / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.High / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.Low / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.POpen / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.PHigh / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.PLow / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.PClose / objMktData.nPriceBdAttribute)), objMktData.Volume,
                string.Format(objMktData.DecimalLocator, (objMktData.ATP / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.wk52High / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.wk52Low / objMktData.nPriceBdAttribute)), objMktData.PVolume, string.Format(objMktData.DecimalLocator, (objMktData.Value / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.PValue / objMktData.nPriceBdAttribute)), objMktData.OI, objMktData.POI, string.Format("{0:f2}", (objMktData.PerOI / 100)),
                string.Format("{0:f2}", (objMktData.PerChange / 100)), string.Format(objMktData.DecimalLocator, (objMktData.R1 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.R2 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.R3 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.R4 / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.S1 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.S2 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.S3 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.S4 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.prevHigh / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.prevLow / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.Prevwk52High / objMktData.nPriceBdAttribute)),
                string.Format(objMktData.DecimalLocator, (objMktData.Prevwk52Low / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.Pivot / objMktData.nPriceBdAttribute))
                );
            // There is no try block here. A bad template throws to the caller, ProcessShowAlert,
            // whose catch logs it.
            if (strSendToEbuzz.Trim() == "1")
                return sbResultString.ToString();

            sbResultString.Append(" LUT :: " + DataAccess.GetDateTimeFromLUT(objMktData.LUT));
            sbResultString.Append(" Local Recv :: " + localrecvtime);//Loacl recieved time
            sbResultString.Append(" Token :: " + objMktData.Token);
            return sbResultString.ToString();
        }

        /// <summary>
        /// Takes the same arguments as GetResultString. A template that refers to an index beyond
        /// the arguments makes AppendFormat throw, and the error is logged.
        /// </summary>
        private string GetOneTimeResultString(string strResult, MarketData objMktData, double UseValue, string localrecvtime)
        {
            // Exceptions are logged and the builder's current contents returned, as in the option
            // variant. The diagnostic suffix below is added only for struct delivery.
            try
            {
                sbOnetimeResultString.Clear();
                sbOnetimeResultString.AppendFormat(strResult, "{0}",
                    objMktData.sAssetName, string.Format(objMktData.DecimalLocator, (objMktData.LTP / objMktData.nPriceBdAttribute)),
                    string.Format(objMktData.DecimalLocator, (objMktData.BPrice / objMktData.nPriceBdAttribute)),
                    string.Format(objMktData.DecimalLocator, (objMktData.SPrice / objMktData.nPriceBdAttribute)), objMktData.LTQ, objMktData.BQty,
                    objMktData.SQty, string.Format(objMktData.DecimalLocator, (objMktData.Open / objMktData.nPriceBdAttribute)),
                    string.Format(objMktData.DecimalLocator, (objMktData.High / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.Low / objMktData.nPriceBdAttribute)),
                    string.Format(objMktData.DecimalLocator, (objMktData.POpen / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.PHigh / objMktData.nPriceBdAttribute)),
                    string.Format(objMktData.DecimalLocator, (objMktData.PLow / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.PClose / objMktData.nPriceBdAttribute)), objMktData.Volume,
                    string.Format(objMktData.DecimalLocator, (objMktData.ATP / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.wk52High / objMktData.nPriceBdAttribute)),
                    string.Format(objMktData.DecimalLocator, (objMktData.wk52Low / objMktData.nPriceBdAttribute)), objMktData.PVolume, string.Format(objMktData.DecimalLocator, (objMktData.Value / objMktData.nPriceBdAttribute)),
                    string.Format(objMktData.DecimalLocator, (objMktData.PValue / objMktData.nPriceBdAttribute)), objMktData.OI, objMktData.POI, string.Format("{0:f2}", (objMktData.PerOI / 100)),
                    string.Format("{0:f2}", (objMktData.PerChange / 100)),
                    string.Format(objMktData.DecimalLocator, (objMktData.R1 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.R2 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.R3 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.R4 / objMktData.nPriceBdAttribute)),
                    string.Format(objMktData.DecimalLocator, (objMktData.S1 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.S2 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.S3 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.S4 / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.prevHigh / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.prevLow / objMktData.nPriceBdAttribute)),
                    string.Format(objMktData.DecimalLocator, (objMktData.Prevwk52High / objMktData.nPriceBdAttribute)), string.Format(objMktData.DecimalLocator, (objMktData.Prevwk52Low / objMktData.nPriceBdAttribute)),
                    string.Format(objMktData.DecimalLocator, (objMktData.Pivot / objMktData.nPriceBdAttribute))
                    );

                if (strSendToEbuzz.Trim() == "1")
                    return sbOnetimeResultString.ToString();

                sbOnetimeResultString.Append(" LUT :: " + DataAccess.GetDateTimeFromLUT(objMktData.LUT));
                sbOnetimeResultString.Append(" Local Recv :: " + localrecvtime);
                sbOnetimeResultString.Append(" Token :: " + objMktData.Token);

            }
            catch (Exception exp)
            {
                ErrorLog.WriteLog(exp.GetBaseException().ToString());
            }

            return sbOnetimeResultString.ToString();
        }

        /// <summary>
        /// Stores the first result seen for each segment and token of a one-time id. Later matches
        /// for the same token leave the stored entry unchanged, and ids that are not keys of
        /// dictOnetimeExecutableQuery are ignored.
        /// </summary>
        private void ProcessOneTimeExecutableQuery(MarketData objMarket, string qryId, string Result, int timestamp)
        {
            Dictionary<int, Dictionary<int, OneTimeExecutableQueryDef>> dictMktSegQry;

            if (dictOnetimeExecutableQuery.TryGetValue(qryId, out dictMktSegQry))
            {
                // An empty result, or one still containing "[", is run through GetResultString
                // again, using that text as the template with this market data.
                if (string.IsNullOrEmpty(Result) || Result.Contains("["))
                {
                    Result = GetResultString(Result, objMarket, 0, objMarket.localRecieveTime);
                }

                Dictionary<int, OneTimeExecutableQueryDef> dictToken;

                if (dictMktSegQry.TryGetValue(objMarket.MarketSegment, out dictToken))
                {
                    OneTimeExecutableQueryDef objDef;

                    // The first result wins: an existing entry for the token is not replaced.
                    if (!dictToken.TryGetValue(objMarket.Token, out objDef))
                    {
                        objDef = new OneTimeExecutableQueryDef();
                        objDef.Token = objMarket.Token;
                        objDef.Result = Result;
                        objDef.TimeStamp = timestamp;
                        dictOnetimeExecutableQuery[qryId][objMarket.MarketSegment].Add(objMarket.Token, objDef);
                    }
                }
                else
                {
                    // The first match in a segment creates that segment's token map, holding this
                    // single entry.
                    Dictionary<int, OneTimeExecutableQueryDef> dictTokens = new Dictionary<int, OneTimeExecutableQueryDef>();
                    OneTimeExecutableQueryDef objData = new OneTimeExecutableQueryDef();

                    objData.Token = objMarket.Token;
                    objData.Result = Result;
                    objData.TimeStamp = timestamp;

                    dictTokens.Add(objMarket.Token, objData);
                    dictMktSegQry.Add(objMarket.MarketSegment, dictTokens);
                }
            }
        }

        #endregion // Result String Creation

        #region Message Building & Sending

        /// <summary>
        /// Sends Messages to Ebuzz
        /// </summary>
        /// <param name="sGroupId"></param>
        /// <param name="sClientId"></param>
        /// <param name="sAlertMsg"></param>
        public void SendMessageToeBuzz(string sGroupId, string sClientId, string sAlertMsg, int iAlertSubType, long MarketSegment,
            long Token, long PredefinedQueryId, int longDate, double PriceValue, string Remarks)
        {
            // Builds the dealer key as dealer id, column delimiter and group code, for example
            // "D1#G1" with "#" as the delimiter. It formats the message and writes its ASCII bytes
            // to Program.ZCommObjEbuzzMSMQWrite, where Encoding.ASCII turns any non-ASCII
            // character into "?". Failures are logged and not rethrown, so the handlers' dealer
            // loops continue.
            try
            {
                string sTempRENBEMEXClientId = sClientId + sColumnDelimeter + sGroupId;
                string strData = GeteBuzzMessageFormat(sTempRENBEMEXClientId.ToString(), sAlertMsg, iAlertSubType, MarketSegment,
                    Token, PredefinedQueryId, longDate, PriceValue, Remarks);
                byte[] sByte = System.Text.Encoding.ASCII.GetBytes(strData.Trim());
                Program.ZCommObjEbuzzMSMQWrite.WriteAll(sByte);
            }
            catch (Exception exp)
            {
                ErrorLog.WriteLog(exp.GetBaseException().ToString());
            }
        }

        public string GeteBuzzMessageFormat(string sUserDetails, string sAlertMsg, int iAlertSubscriptionType, long MarketSegment,
            long Token, long PredefinedQueryId, int longDate, double PriceValue, string Remarks)
        {
            // Field order: subscription type, user key, subject and alert text, then an "@"-joined
            // block of PQID, segment, token, date, price and remarks. A field delimiter follows
            // every field, including the last. With "|" as the delimiter:
            // "2|D1#G1|Subj|text|3005@256@100@900@105@r|".
            string strMsg = string.Empty;
            strMsg = strMsg + iAlertSubscriptionType + sFieldDelimeter + sUserDetails +
                sFieldDelimeter + sSubject + sFieldDelimeter + sAlertMsg +
                sFieldDelimeter + PredefinedQueryId + "@" + MarketSegment + "@" + Token + "@" + longDate + "@" +
                PriceValue + "@" + Remarks + sFieldDelimeter;
            return strMsg;
        }

        public void SendResponseToClient(string DealerId, string GroupId, ulong QueryStampId, string Result, int TimeStamp,
            short iAlertSubType, int MktSegment, int Token)
        {
            // Fills the binary result struct. The result text gets " Local Send :: " and the
            // current time appended, and the header comes from GetMsgHeader with segment Eq.
            // clsStructs.GetBytesFromStruct serializes the struct into StructureInfo, which is
            // written to Program.ZCommObjMSMQWrite; exceptions are logged.
            try
            {
                clsStructs.tagNesperAlertResult objTagNesperAlertResult = new clsStructs.tagNesperAlertResult();
                objTagNesperAlertResult.GroupCode = GroupId;
                objTagNesperAlertResult.DealerId = DealerId;
                objTagNesperAlertResult.QueryStampId = QueryStampId;
                objTagNesperAlertResult.strResult = Result + " Local Send :: " + DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                objTagNesperAlertResult.strRemark = string.Empty;

                objTagNesperAlertResult.tagMsgeHeader.TimeStamp1 = string.Empty;
                objTagNesperAlertResult.tagMsgeHeader = GetMsgHeader(TimeStamp, (int)MarketData.MktSegment.Eq);
                objTagNesperAlertResult.AlertSubscriptionType = iAlertSubType;
                // The segment passed in replaces the Eq value that GetMsgHeader stamped into the
                // header.
                objTagNesperAlertResult.tagMsgeHeader.MarketSegmentId = MktSegment;
                objTagNesperAlertResult.Token = Token;
                StructureInfo = clsStructs.GetBytesFromStruct(objTagNesperAlertResult);
                Program.ZCommObjMSMQWrite.WriteAll(StructureInfo);
            }
            catch (Exception exp)
            {
                ErrorLog.WriteLog(exp.GetBaseException().ToString());
            }
        }

        private clsStructs.tagMessageHeader GetMsgHeader(int timestmp, int mktseg)
        {
            // While IsHeaderInitialized is false it sets the constant fields: code 1024, empty
            // AlphaChar, error 0 and length 1234. Time and segment are written on every call, and
            // the header is returned to the caller.
            if (!IsHeaderInitialized)
            {
                tagMessageHeader.MsgCode = 1024;
                tagMessageHeader.AlphaChar = "";
                tagMessageHeader.ErrorCode = 0;
                tagMessageHeader.MsgLength = 1234;
            }
            tagMessageHeader.TimeStamp = timestmp;
            tagMessageHeader.MarketSegmentId = mktseg;
            return tagMessageHeader;
        }

        #endregion // Message Building & Sending

        #region Bodcast Analysis

        private void clsBcastReciever_SendBacstEvent(object objMarketData)
        {
            // Runs on the receiver's thread. Queuing here keeps that thread from waiting on
            // statement evaluation.
            objMsgbcastQueue.Enqueue(objMarketData);
        }

        private void sendBcastToNesper(object objMarket)
        {
            // Dequeue handler that sends each broadcast object into the engine as an event, typed
            // by its class, for example one of the MarketData{n} types registered in
            // InitializeNesper.
            epAlertService.EPRuntime.SendEvent(objMarket);
        }

        #endregion // Bodcast Analysis

        public void LoadQueryFromDB(DataTable dt)
        {
            // Parallel.ForEach spreads rows over threads, but the whole body runs under the
            // objDictPredefinedQuery lock, so rows are applied one at a time in no fixed order.
            // Window and statement creation inside nests the EPAdministrator lock within that one,
            // the same order the alert handlers follow when they send deletes.
            Parallel.ForEach(dt.AsEnumerable(), new Action<DataRow>(dr =>
            {
                lock (objDictPredefinedQuery)
                {
                    // QueryId and QueryStampId are read through Convert. TokenNo and
                    // MarketSegmentId use direct (int) unboxing casts, which throw
                    // InvalidCastException unless the column holds Int32. InputValues is split on
                    // "|".
                    int QueryId = Convert.ToInt32(dr["QueryId"]);
                    long QueryStampid = Convert.ToInt64(dr["QueryStampId"]);
                    int TokenNo = (int)dr["TokenNo"];
                    string DealerId = dr["DealerId"].ToString();
                    string sQuery = dr["Query"].ToString();
                    int MktSegId = (int)dr["MarketSegmentId"];
                    string sGrpId = dr["GroupId"].ToString();
                    string sRemark = dr["Remark"].ToString();
                    short iSubType = Convert.ToInt16(dr["AlertSubscriptionType"]);
                    string[] arrInput = dr["InputValues"].ToString().Split('|');
                    bool flg = Convert.ToBoolean(dr["IsReoccured"]);

                    // Restores characters that are stored as text tokens: "(char)44" back to a
                    // comma and "(char)39" back to an apostrophe.
                    sQuery = sQuery.Replace("(char)44", ",");
                    sQuery = sQuery.Replace("(char)39", "'");

                    clsDealerId objInfo;
                    // Builds the path stamp, then dealer, then segment, then token, creating each
                    // level only when absent. Duplicate rows reuse the existing levels. A token
                    // already present keeps its first TokenInfo, so a later row's IsReoccured
                    // value is not applied.
                    if (!objDictPredefinedQuery.dictPredefinedId.TryGetValue(QueryStampid, out objInfo))
                    {
                        objInfo = new clsDealerId(sGrpId, sRemark, iSubType);
                        objDictPredefinedQuery.dictPredefinedId.Add(QueryStampid, objInfo);
                    }

                    clsMketSegId sObjInfo;
                    if (!objDictPredefinedQuery.dictPredefinedId[QueryStampid].dictDealerInfo.TryGetValue(DealerId, out sObjInfo))
                    {
                        sObjInfo = new clsMketSegId();
                        objDictPredefinedQuery.dictPredefinedId[QueryStampid].dictDealerInfo.Add(DealerId, sObjInfo);
                    }

                    clsQueryInfo objQueryInfo;
                    if (!objDictPredefinedQuery.dictPredefinedId[QueryStampid].dictDealerInfo[DealerId].dictMktSegInfo.TryGetValue(MktSegId, out objQueryInfo))
                    {
                        objQueryInfo = new clsQueryInfo();
                        objDictPredefinedQuery.dictPredefinedId[QueryStampid].dictDealerInfo[DealerId].dictMktSegInfo.Add(MktSegId, objQueryInfo);
                    }

                    TokenInfo objTokeno;
                    if (!objDictPredefinedQuery.dictPredefinedId[QueryStampid].dictDealerInfo[DealerId].dictMktSegInfo[MktSegId].dictTokenInfo.
                        TryGetValue(TokenNo, out objTokeno))
                    {
                        objDictPredefinedQuery.dictPredefinedId[QueryStampid].dictDealerInfo[DealerId].dictMktSegInfo[MktSegId].dictTokenInfo.
                            Add(TokenNo, new TokenInfo(TokenNo, MktSegId, flg));
                    }

                    // Routing by id: an XML Alert id goes to the predefined window, and an
                    // InputAlert id to the option or input window. An id found in neither map is
                    // only recorded in the tree.
                    if (dictConditions.ContainsKey(QueryId))
                    {
                        lock (epAlertService.EPAdministrator)
                        {
                            if (!dictOnetimeExecutableQuery.ContainsKey(QueryId.ToString())) // predefined window has not been added explicitly hence to prevent memory leak
                            {
                                AddQueryInPredefinedWindow(TokenNo, MktSegId, QueryId);
                            }
                        }
                    }
                    else if (dictInputAlertQuery.ContainsKey(QueryId))
                    {
                        // Option ids lie between Program.objAddOnlineSubscription.OptMin and
                        // OptMax, both inclusive.
                        if (QueryId >= Program.objAddOnlineSubscription.OptMin && QueryId <= Program.objAddOnlineSubscription.OptMax)
                        {
                            // Puts segment and token at indices 0 and 1, then copies input values
                            // from index 2 up to the second-to-last part. With ten parts, indices
                            // 2 to 8 are filled, which are exactly the ones AddQueryInOptionWindow
                            // reads.
                            long[] arrOptionInput = new long[10];
                            arrOptionInput[0] = MktSegId;
                            arrOptionInput[1] = TokenNo;
                            for (int i = 2; i < arrInput.Length - 1; i++)
                            {
                                arrOptionInput[i] = Convert.ToInt32(arrInput[i]);
                            }
                            AddQueryInOptionWindow(TokenNo, MktSegId, QueryStampid, QueryId, arrOptionInput);
                        }
                        else
                        {
                            // The first input value is the price level. The format comes from
                            // dictInputAlertFormat, whose indexer throws KeyNotFoundException if
                            // the XML InputAlert had no Format attribute.
                            AddQueryInWindow(Convert.ToInt32(arrInput[0]), TokenNo, MktSegId, QueryStampid, QueryId, dictInputAlertFormat[QueryId]);
                        }
                    }
                }
            }
            ));
        }

        /// <summary>
        /// Updates queries with parameters & adding only once as all queries are called at once from 2 window,
        /// there is no need for update config
        /// </summary>
        /// <param name="UserdefinedQuery"></param>
        /// <param name="QueryId"></param>
        public void AddQuery(string UserdefinedQuery, long QueryId)
        {
            // Creates a statement named by the id and routes its matches through ShowAlert. The
            // name has no "~", so ProcessShowAlert reads the whole name as the id.
            epAlertStatements = epAlertService.EPAdministrator.CreateEPL(UserdefinedQuery, QueryId.ToString());
            epAlertStatements.Events += ShowAlert;
        }

        public void AddQuery(string UserdefinedQuery, long QueryId, object objUserObject)
        {
            // Same as the overload above, with objUserObject attached to the statement as its user
            // object.
            epAlertStatements = epAlertService.EPAdministrator.CreateEPL(UserdefinedQuery, QueryId.ToString(), objUserObject);
            epAlertStatements.Events += ShowAlert;
        }

        public void UpdateQuery(string UserdefinedQuery, long QueryId)
        {
            // Replaces the statement under the same name. The old statement is detached from
            // ShowAlert and disposed before the new text is compiled, so only one statement of
            // that name delivers. GetStatement must find an existing statement here; DisposeQuery
            // is the variant that checks for null.
            epAlertStatements = epAlertService.EPAdministrator.GetStatement(QueryId.ToString());
            epAlertStatements.Events -= ShowAlert;
            epAlertStatements.Dispose();
            epAlertStatements = epAlertService.EPAdministrator.CreateEPL(UserdefinedQuery, QueryId.ToString());
            epAlertStatements.Events += ShowAlert;
        }

        /// <summary>
        /// Gives an option to delete query from esper once alert is set
        /// </summary>
        /// <param name="QueryId"></param>
        public void DisposeQuery(long QueryId)
        {
            // A missing statement is ignored. Otherwise the listener is removed first and the
            // statement then disposed.
            epAlertStatements = epAlertService.EPAdministrator.GetStatement(QueryId.ToString());
            if (epAlertStatements != null)
            {
                epAlertStatements.Events -= ShowAlert;
                epAlertStatements.Dispose();
            }
        }

        public void CreateNamedWindow(long MarketSegId)
        {
            // For each segment this registers SymbolPrice{seg}, creates the keep-all
            // SymbolPriceWindow{seg} and an insert-into statement that feeds it. The window's
            // on-delete statement is created separately, when first needed, by
            // DeleteFromPredefinedWindow.
            if (!lstSymbolWindowCreated.Contains(MarketSegId))
            {
                lstSymbolWindowCreated.Add(MarketSegId);
                //symbol
                epAlertService.EPAdministrator.Configuration.AddEventType("SymbolPrice" + MarketSegId, "AlertEngine.SymbolPrice" + MarketSegId);
                string strEPL = "create window SymbolPriceWindow" + MarketSegId + ".win:keepall() as select * from SymbolPrice" + MarketSegId;
                epAlertService.EPAdministrator.CreateEPL(strEPL, "Symbolwindow" + MarketSegId);

                //insert Window
                strEPL = "insert into SymbolPriceWindow" + MarketSegId + " select * from SymbolPrice" + MarketSegId;
                epAlertService.EPAdministrator.CreateEPL(strEPL, "InsertIntoWindow" + MarketSegId);
            }
        }

        /// <summary>
        /// Adds queries in Predefined window
        /// </summary>
        /// <param name="Token"></param>
        public void AddQueryInPredefinedWindow(long Token, long MarketsegmentId, int PredefinedId)
        {
            // Called from LoadQueryFromDB while both locks are held. It makes sure the segment
            // window exists, creates the rule's statement once per rule and segment, and then adds
            // one SymbolPrice row holding segment, token and rule id.
            CreateNamedWindow(MarketsegmentId);

            // The name has the form "{id}~{seg}", for example "2001~1024". The "~" keeps it apart
            // from input statement names such as "300516", and it is what ProcessShowAlert splits
            // on.
            if (!epAlertService.EPAdministrator.StatementNames.Contains(PredefinedId.ToString() + "~" + MarketsegmentId))
            {
                string strEPL = dictConditions[PredefinedId];
                // Placeholder and stream substitution work as for input templates, giving
                // SymbolPriceWindow{seg} and MarketData{seg}.
                strEPL = strEPL.Replace("[Window_Name]", "SymbolPriceWindow" + MarketsegmentId);
                strEPL = strEPL.Replace("MarketData", "MarketData" + MarketsegmentId);
                EPStatement alertStmt = epAlertService.EPAdministrator.CreateEPL(strEPL, PredefinedId.ToString() + "~" + MarketsegmentId);
                alertStmt.Events += ShowAlert;
            }
            // Each segment has its own SymbolPrice class, so the row lands in that segment's
            // window. A segment without a case keeps its statement but gets no row.
            switch (MarketsegmentId)
            {
                case ((int)MarketData.MktSegment.Eq):
                    SymbolPrice16 eqSymbol = new SymbolPrice16(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(eqSymbol);
                    break;

                case ((int)MarketData.MktSegment.BSE):
                    SymbolPrice1024 bseSymbol = new SymbolPrice1024(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(bseSymbol);
                    break;

                case ((int)MarketData.MktSegment.MF):
                    SymbolPrice16385 mfSymbol = new SymbolPrice16385(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(mfSymbol);
                    break;

                case ((int)MarketData.MktSegment.SI):
                    SymbolPrice32 siSymbol = new SymbolPrice32(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(siSymbol);
                    break;

                case ((int)MarketData.MktSegment.BSE_SmeEquity):
                    SymbolPrice1025 smeEquityEqSymbol = new SymbolPrice1025(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(smeEquityEqSymbol);
                    break;

                case ((int)MarketData.MktSegment.BSE_CurrencyFutures):
                    SymbolPrice2048 bseCurrFutSymbol = new SymbolPrice2048(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(bseCurrFutSymbol);
                    break;

                case ((int)MarketData.MktSegment.CD):
                    SymbolPrice64 cdSymbol = new SymbolPrice64(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(cdSymbol);
                    break;

                case ((int)MarketData.MktSegment.FO):
                    SymbolPrice256 foSymbol = new SymbolPrice256(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(foSymbol);
                    break;

                case ((int)MarketData.MktSegment.BSE_Bonds):
                    SymbolPrice1 bseBondsSymbol = new SymbolPrice1(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(bseBondsSymbol);
                    break;

                case ((int)MarketData.MktSegment.BSE_RealEstate):
                    SymbolPrice128 bseRealEstSymbol = new SymbolPrice128(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(bseRealEstSymbol);
                    break;

                case ((int)MarketData.MktSegment.CAP):
                    SymbolPrice2 capSymbol = new SymbolPrice2(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(capSymbol);
                    break;

                case ((int)MarketData.MktSegment.SLBM):
                    SymbolPrice257 slbmSymbol = new SymbolPrice257(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(slbmSymbol);
                    break;

                case ((int)MarketData.MktSegment.COMMODITY):
                    SymbolPrice2049 commSymbol = new SymbolPrice2049(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(commSymbol);
                    break;

                case ((int)MarketData.MktSegment.CX):
                    SymbolPrice4096 cxSymbol = new SymbolPrice4096(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(cxSymbol);
                    break;

                case ((int)MarketData.MktSegment.MCX):
                    SymbolPrice16384 mcxSymbol = new SymbolPrice16384(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(mcxSymbol);
                    break;

                case ((int)MarketData.MktSegment.FO_IRD):
                    SymbolPrice512 iedSymbol = new SymbolPrice512(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(iedSymbol);
                    break;

                case ((int)MarketData.MktSegment.FO_DOLLAR1500):
                    SymbolPrice8 do1500 = new SymbolPrice8(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(do1500);
                    break;

                case ((int)MarketData.MktSegment.FO_FX):
                    SymbolPrice4 fxSymbol = new SymbolPrice4(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(fxSymbol);
                    break;
                case ((int)MarketData.MktSegment.FO_FXFUTURE):
                    SymbolPrice8388608 fxFutSymbol = new SymbolPrice8388608(MarketsegmentId, Token, PredefinedId);
                    epAlertService.EPRuntime.SendEvent(fxFutSymbol);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Delete predefined window, if alert condition satified & Reoccuring flag is false
        /// </summary>
        /// <param name="QryStampid"></param>
        /// <param name="nMarketSegmentId"></param>
        /// <param name="nToken"></param>
        public void DeleteFromPredefinedWindow(long QryStampid, long nMarketSegmentId, long nToken)
        {
            // The on-delete statement is created on the first call for each segment. The delete
            // matches on rule id, segment and token.
            lock (Program.objLoadPredefinedQuery.epAlertService.EPAdministrator)
            {
                // If both references name the same object, this inner lock re-enters without
                // blocking, because C# locks are re-entrant for the thread that holds them.
                lock (epAlertService.EPAdministrator)
                {
                    // GetStatement returns null until the first delete for this segment, so the
                    // delete type and its on-delete statement are created once per segment.
                    if (epAlertService.EPAdministrator.GetStatement("DeleteSymbolPrice" + nMarketSegmentId) == null)
                    {
                        epAlertService.EPAdministrator.Configuration.AddEventType("DeleteSymbolPrice" + nMarketSegmentId,
                            "AlertEngine.DeleteSymbolPrice" + nMarketSegmentId);
                        string strEPL = "on DeleteSymbolPrice" + nMarketSegmentId + " delete from SymbolPriceWindow" + nMarketSegmentId +
                                 " as a where a.PredefinedQueryId = DeleteSymbolPrice" + nMarketSegmentId + ".QueryStampId and a.MarketSegment = DeleteSymbolPrice" + nMarketSegmentId + ".MarketSegment and a.Token = DeleteSymbolPrice" + nMarketSegmentId + ".Token";
                        epAlertService.EPAdministrator.CreateEPL(strEPL, "DeleteSymbolPrice" + nMarketSegmentId);
                    }

                    // Eq and BSE reuse field instances updated in place, while the other cases
                    // allocate a new event. A segment without a case sends nothing.
                    switch (nMarketSegmentId)
                    {
                        case (int)MarketData.MktSegment.Eq:
                            objDeleteSymbolPrice16.Update(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice16);
                            break;
                        case (int)MarketData.MktSegment.BSE:
                            objDeleteSymbolPrice1024.Update(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice1024);
                            break;
                        case (int)MarketData.MktSegment.MF:
                            DeleteSymbolPrice16385 objDeleteSymbolPrice16385 = new DeleteSymbolPrice16385(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice16385);
                            break;
                        case (int)MarketData.MktSegment.SI:
                            DeleteSymbolPrice32 objDeleteSymbolPrice32 = new DeleteSymbolPrice32(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice32);
                            break;
                        case (int)MarketData.MktSegment.BSE_SmeEquity:
                            DeleteSymbolPrice1025 objDeleteSymbolPrice1025 = new DeleteSymbolPrice1025(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice1025);
                            break;
                        case (int)MarketData.MktSegment.BSE_CurrencyFutures:
                            DeleteSymbolPrice2048 objDeleteSymbolPrice2048 = new DeleteSymbolPrice2048(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice2048);
                            break;
                        case (int)MarketData.MktSegment.CD:
                            DeleteSymbolPrice64 objDeleteSymbolPrice64 = new DeleteSymbolPrice64(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice64);
                            break;
                        case (int)MarketData.MktSegment.FO:
                            DeleteSymbolPrice256 objDeleteSymbolPrice256 = new DeleteSymbolPrice256(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice256);
                            break;
                        case (int)MarketData.MktSegment.BSE_Bonds:
                            DeleteSymbolPrice1 objDeleteSymbolPrice1 = new DeleteSymbolPrice1(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice1);
                            break;
                        case (int)MarketData.MktSegment.BSE_RealEstate:
                            DeleteSymbolPrice128 objDeleteSymbolPrice128 = new DeleteSymbolPrice128(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice128);
                            break;
                        case (int)MarketData.MktSegment.CAP:
                            DeleteSymbolPrice2 objDeleteSymbolPrice2 = new DeleteSymbolPrice2(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice2);
                            break;
                        case (int)MarketData.MktSegment.SLBM:
                            DeleteSymbolPrice257 objDeleteSymbolPrice257 = new DeleteSymbolPrice257(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice257);
                            break;
                        case (int)MarketData.MktSegment.COMMODITY:
                            DeleteSymbolPrice2049 objDeleteSymbolPrice2049 = new DeleteSymbolPrice2049(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice2049);
                            break;
                        case (int)MarketData.MktSegment.CX:
                            DeleteSymbolPrice4096 objDeleteSymbolPrice4096 = new DeleteSymbolPrice4096(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice4096);
                            break;
                        case (int)MarketData.MktSegment.MCX:
                            DeleteSymbolPrice16384 objDeleteSymbolPrice16384 = new DeleteSymbolPrice16384(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice16384);
                            break;
                        case (int)MarketData.MktSegment.FO_IRD:
                            DeleteSymbolPrice512 objDeleteSymbolPrice512 = new DeleteSymbolPrice512(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice512);
                            break;
                        case (int)MarketData.MktSegment.FO_DOLLAR1500:
                            DeleteSymbolPrice8 objDeleteSymbolPrice8 = new DeleteSymbolPrice8(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice8);
                            break;
                        case (int)MarketData.MktSegment.FO_FX:
                            DeleteSymbolPrice4 objDeleteSymbolPrice4 = new DeleteSymbolPrice4(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice4);
                            break;
                        case (int)MarketData.MktSegment.FO_FXFUTURE:
                            DeleteSymbolPrice8388608 objDeleteSymbolPrice8388608 = new DeleteSymbolPrice8388608(QryStampid, nMarketSegmentId, nToken);
                            epAlertService.EPRuntime.SendEvent(objDeleteSymbolPrice8388608);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Display the result, if resultset contains rows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eplstmt_Events(object sender, UpdateEventArgs e)
        {
            // Writes a fixed marker text to the console and ignores the event data.
            System.Console.WriteLine("22324");
        }

        public void CreateNamedWindowForInput(long MarketSegId)
        {
            // For each segment this builds six input windows, the plain one and _1 to _5. Each has
            // its own event type, keep-all window, insert-into statement and on-delete statement
            // keyed by QueryStampId. The SplitInputQueryWindow methods pick the window by band: _1
            // for 3001–3005 up to _5 for 3041–3060, and the plain window for 3061–3064.
            if (!lstInputWindow.Contains(MarketSegId))
            {
                // Both InitializeNesper, for segments known at startup, and AddQueryInWindow, for
                // any other segment, call this method; the list makes every later call for the
                // segment return immediately.
                lstInputWindow.Add(MarketSegId);
                //InputQuery 1
                epAlertService.EPAdministrator.Configuration.AddEventType("SymbolPriceInput" + MarketSegId,
                    "AlertEngine.SymbolPriceInput" + MarketSegId);
                string strEPL = "create window SymbolPriceInputWindow" + MarketSegId + ".win:keepall() as select * from SymbolPriceInput" +
                    MarketSegId;
                epAlertService.EPAdministrator.CreateEPL(strEPL, "SymbolwindowInput" + MarketSegId);

                //insert Window
                strEPL = "insert into SymbolPriceInputWindow" + MarketSegId + " select * from SymbolPriceInput" + MarketSegId;
                epAlertService.EPAdministrator.CreateEPL(strEPL, "InsertIntoSymbolPriceInput" + MarketSegId);

                //Delete from Input query window
                epAlertService.EPAdministrator.Configuration.AddEventType("DeleteSymbolPriceInput" + MarketSegId,
                    "AlertEngine.DeleteSymbolPriceInput" + MarketSegId);
                // DeleteSymbolPriceInput{seg} events, sent by the SplitInputQueryWindowForDelete
                // methods, remove rows with the matching QueryStampId from the plain window.
                strEPL = "on DeleteSymbolPriceInput" + MarketSegId + " delete from SymbolPriceInputWindow" + MarketSegId +
                      " as a where a.QueryStampId = DeleteSymbolPriceInput" + MarketSegId + ".QueryStampId ";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "DeleteSymbolPriceInput" + MarketSegId);

                #region InputWindows1 Predefined Queries - 1

                // Band _1 repeats the same four steps with "_1" appended to every type, window and
                // statement name, for example SymbolPriceInput256_1 and
                // SymbolPriceInputWindow256_1. Bands _2 to _5 below follow the same pattern.
                epAlertService.EPAdministrator.Configuration.AddEventType("SymbolPriceInput" + MarketSegId + "_1",
                    "AlertEngine.SymbolPriceInput" + MarketSegId + "_1");

                strEPL = "create window SymbolPriceInputWindow" + MarketSegId + "_1.win:keepall() as select * from SymbolPriceInput" +
                    MarketSegId + "_1";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "SymbolwindowInput" + MarketSegId + "_1");

                //insert Window
                strEPL = "insert into SymbolPriceInputWindow" + MarketSegId + "_1 select * from SymbolPriceInput" + MarketSegId + "_1";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "InsertIntoSymbolPriceInput" + MarketSegId + "_1");

                //Delete from Input query window
                epAlertService.EPAdministrator.Configuration.AddEventType("DeleteSymbolPriceInput" + MarketSegId + "_1",
                    "AlertEngine.DeleteSymbolPriceInput" + MarketSegId + "_1");
                strEPL = "on DeleteSymbolPriceInput" + MarketSegId + "_1" + " delete from SymbolPriceInputWindow" + MarketSegId + "_1" +
                      " as a where a.QueryStampId = DeleteSymbolPriceInput" + MarketSegId + "_1" + ".QueryStampId ";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "DeleteSymbolPriceInput" + MarketSegId + "_1");


                #endregion //InputWindows - 1

                #region InputWindows1 Predefined Queries - 2

                epAlertService.EPAdministrator.Configuration.AddEventType("SymbolPriceInput" + MarketSegId + "_2",
                    "AlertEngine.SymbolPriceInput" + MarketSegId + "_2");
                strEPL = "create window SymbolPriceInputWindow" + MarketSegId + "_2.win:keepall() as select * from SymbolPriceInput" +
                    MarketSegId + "_2";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "SymbolwindowInput" + MarketSegId + "_2");

                //insert Window
                strEPL = "insert into SymbolPriceInputWindow" + MarketSegId + "_2 select * from SymbolPriceInput" + MarketSegId + "_2";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "InsertIntoSymbolPriceInput" + MarketSegId + "_2");

                //Delete from Input query window
                epAlertService.EPAdministrator.Configuration.AddEventType("DeleteSymbolPriceInput" + MarketSegId + "_2",
                    "AlertEngine.DeleteSymbolPriceInput" + MarketSegId + "_2");
                strEPL = "on DeleteSymbolPriceInput" + MarketSegId + "_2" + " delete from SymbolPriceInputWindow" + MarketSegId + "_2" +
                      " as a where a.QueryStampId = DeleteSymbolPriceInput" + MarketSegId + "_2" + ".QueryStampId ";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "DeleteSymbolPriceInput" + MarketSegId + "_2");

                #endregion //InputWindows - 2

                #region InputWindows1 Predefined Queries - 3

                epAlertService.EPAdministrator.Configuration.AddEventType("SymbolPriceInput" + MarketSegId + "_3",
                    "AlertEngine.SymbolPriceInput" + MarketSegId + "_3");
                strEPL = "create window SymbolPriceInputWindow" + MarketSegId + "_3.win:keepall() as select * from SymbolPriceInput" +
                    MarketSegId + "_3";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "SymbolwindowInput" + MarketSegId + "_3");

                //insert Window
                strEPL = "insert into SymbolPriceInputWindow" + MarketSegId + "_3 select * from SymbolPriceInput" + MarketSegId + "_3";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "InsertIntoSymbolPriceInput" + MarketSegId + "_3");

                //Delete from Input query window
                epAlertService.EPAdministrator.Configuration.AddEventType("DeleteSymbolPriceInput" + MarketSegId + "_3",
                    "AlertEngine.DeleteSymbolPriceInput" + MarketSegId + "_3");
                strEPL = "on DeleteSymbolPriceInput" + MarketSegId + "_3" + " delete from SymbolPriceInputWindow" + MarketSegId + "_3" +
                      " as a where a.QueryStampId = DeleteSymbolPriceInput" + MarketSegId + "_3" + ".QueryStampId ";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "DeleteSymbolPriceInput" + MarketSegId + "_3");

                #endregion //InputWindows - 3

                #region InputWindows1 Predefined Queries - 4

                epAlertService.EPAdministrator.Configuration.AddEventType("SymbolPriceInput" + MarketSegId + "_4",
                    "AlertEngine.SymbolPriceInput" + MarketSegId + "_4");
                strEPL = "create window SymbolPriceInputWindow" + MarketSegId + "_4.win:keepall() as select * from SymbolPriceInput" +
                    MarketSegId + "_4";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "SymbolwindowInput" + MarketSegId + "_4");

                //insert Window
                strEPL = "insert into SymbolPriceInputWindow" + MarketSegId + "_4 select * from SymbolPriceInput" + MarketSegId + "_4";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "InsertIntoSymbolPriceInput" + MarketSegId + "_4");

                //Delete from Input query window
                epAlertService.EPAdministrator.Configuration.AddEventType("DeleteSymbolPriceInput" + MarketSegId + "_4",
                    "AlertEngine.DeleteSymbolPriceInput" + MarketSegId + "_4");
                strEPL = "on DeleteSymbolPriceInput" + MarketSegId + "_4" + " delete from SymbolPriceInputWindow" + MarketSegId + "_4" +
                      " as a where a.QueryStampId = DeleteSymbolPriceInput" + MarketSegId + "_4" + ".QueryStampId ";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "DeleteSymbolPriceInput" + MarketSegId + "_4");

                #endregion //InputWindows - 4

                #region InputWindows1 Predefined Queries - 5

                epAlertService.EPAdministrator.Configuration.AddEventType("SymbolPriceInput" + MarketSegId + "_5",
                    "AlertEngine.SymbolPriceInput" + MarketSegId + "_5");
                strEPL = "create window SymbolPriceInputWindow" + MarketSegId + "_5.win:keepall() as select * from SymbolPriceInput" +
                    MarketSegId + "_5";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "SymbolwindowInput" + MarketSegId + "_5");

                //insert Window
                strEPL = "insert into SymbolPriceInputWindow" + MarketSegId + "_5 select * from SymbolPriceInput" + MarketSegId + "_5";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "InsertIntoSymbolPriceInput" + MarketSegId + "_5");

                //Delete from Input query window
                epAlertService.EPAdministrator.Configuration.AddEventType("DeleteSymbolPriceInput" + MarketSegId + "_5",
                    "AlertEngine.DeleteSymbolPriceInput" + MarketSegId + "_5");
                strEPL = "on DeleteSymbolPriceInput" + MarketSegId + "_5" + " delete from SymbolPriceInputWindow" + MarketSegId + "_5" +
                      " as a where a.QueryStampId = DeleteSymbolPriceInput" + MarketSegId + "_5" + ".QueryStampId ";
                epAlertService.EPAdministrator.CreateEPL(strEPL, "DeleteSymbolPriceInput" + MarketSegId + "_5");

                #endregion //InputWindows - 5

                // DeleteFromWindow removes a stamp with QueryDeleteObject for the base window and
                // QueryDeleteObject1 to QueryDeleteObject5 for the _1 to _5 windows.
                for (int iWindow = 0; iWindow <= 5; iWindow++)
                {
                    // Iteration 0 uses the plain names and iterations 1 to 5 the suffixed ones.
                    // The statement name adds "~" and the window name, for example
                    // "QueryDeleteObject2~SymbolPriceInputWindow256_2", so each segment's
                    // statement has a distinct name even though the event type is shared.
                    string strDeleteType = "QueryDeleteObject" + (iWindow == 0 ? "" : iWindow.ToString());
                    string strWindow = "SymbolPriceInputWindow" + MarketSegId + (iWindow == 0 ? "" : "_" + iWindow);
                    epAlertService.EPAdministrator.Configuration.AddEventType(strDeleteType, "AlertEngine." + strDeleteType);
                    strEPL = "on " + strDeleteType + " delete from " + strWindow + " as a where a.QueryStampId = " + strDeleteType + ".QueryStampId";
                    epAlertService.EPAdministrator.CreateEPL(strEPL, strDeleteType + "~" + strWindow);
                }
            }
        }

        private void DeleteSymbolPriceInputevnt(object sender, UpdateEventArgs e)
        {

        }

        private void eplstmt1_Events(object sender, UpdateEventArgs e)
        {

        }

        /// <summary>
        /// Adds queries in Input window
        /// </summary>
        /// <param name="Token"></param>
        public void AddQueryInWindow(double pPriceValue, long Token, long MarketsegmentId, long QueryStamp, int PredefinedId, string strFormat)
        {
            // Adds an input-based subscription. It makes sure the segment's six input windows
            // exist, then hands off to the segment's SplitInputQueryWindow method, which creates
            // the band's statement and sends the row. Exceptions are logged, and a segment without
            // a case adds nothing.
            try
            {
                CreateNamedWindowForInput(MarketsegmentId);

                Int64 nPredefinedSegmentId = Convert.ToInt64(PredefinedId.ToString() + MarketsegmentId);

                switch (MarketsegmentId)
                {
                    case ((int)MarketData.MktSegment.Eq):
                        SplitInputQueryWindow16(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.BSE):
                        SplitInputQueryWindow1024(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.MF):
                        SplitInputQueryWindow16385(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.SI):
                        SplitInputQueryWindow32(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.BSE_SmeEquity):
                        SplitInputQueryWindow1025(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.BSE_CurrencyFutures):
                        SplitInputQueryWindow2048(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.CD):
                        SplitInputQueryWindow64(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.FO):
                        SplitInputQueryWindow256(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.BSE_Bonds):
                        SplitInputQueryWindow1(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.BSE_RealEstate):
                        SplitInputQueryWindow128(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.CAP):
                        SplitInputQueryWindow2(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.SLBM):
                        SplitInputQueryWindow257(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.COMMODITY):
                        SplitInputQueryWindow2049(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.CX):
                        SplitInputQueryWindow4096(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.MCX):
                        SplitInputQueryWindow16384(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.FO_IRD):
                        SplitInputQueryWindow512(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.FO_DOLLAR1500):
                        SplitInputQueryWindow8(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;

                    case ((int)MarketData.MktSegment.FO_FX):
                        SplitInputQueryWindow4(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;
                    case ((int)MarketData.MktSegment.FO_FXFUTURE):
                        SplitInputQueryWindow8388608(PredefinedId, MarketsegmentId, Token, pPriceValue, QueryStamp, strFormat, PredefinedId);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                ErrorLog.WriteLog(exp.GetBaseException().ToString());
            }
        }

        private void AddEPLForInput(long PredefinedId, long MarketsegmentId, string InputWindowIndicator)
        {
            // Creates one statement per predefined id and segment, named by the id followed by the
            // segment digits with no separator; 3005 and 16 give "300516". In the template,
            // [Window_Name] becomes the band's window, such as SymbolPriceInputWindow16_1, and
            // "MarketData" becomes "MarketData16". The indexer throws if dictInputAlertQuery has
            // no entry for the id.
            if (!epAlertService.EPAdministrator.StatementNames.Contains(PredefinedId.ToString() + MarketsegmentId))
            {
                string strEPL = dictInputAlertQuery[PredefinedId];
                strEPL = strEPL.Replace("[Window_Name]", "SymbolPriceInputWindow" + MarketsegmentId + InputWindowIndicator);
                strEPL = strEPL.Replace("MarketData", "MarketData" + MarketsegmentId);
                EPStatement alertStmt = epAlertService.EPAdministrator.CreateEPL(strEPL, PredefinedId.ToString() + MarketsegmentId);
                alertStmt.Events += ShowInputBasedAlerts;
            }
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput16 family. It picks the band from the plain
        /// predefined id, makes sure that band's statement exists, and sends the matching row,
        /// which the band's insert-into statement places in its window. For example, 3010 falls in
        /// 3006–3015, so the statement reads SymbolPriceInputWindow16_2 and the row is a
        /// SymbolPriceInput16_2.
        /// </summary>
        private void SplitInputQueryWindow16(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;

            // The concatenated id stored on the row matches the statement name; for PredefinedId
            // 3010 and segment 16 it is 301016. It must fit in Int32, up to 2,147,483,647, which
            // holds for a four-digit id followed by up to five segment digits.
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            // Bands: 3001–3005 is _1, 3006–3015 is _2, 3016–3025 is _3, 3026–3040 is _4, 3041–3060
            // is _5, and 3061–3064 is the plain window. DeleteFromWindow and the
            // SplitInputQueryWindowForDelete methods use the same bands, so a delete targets the
            // window the row went into.
            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                // Row arguments, in order: segment, token, price level, query stamp, concatenated
                // id, format code and the plain predefined id.
                objSymbol = new SymbolPriceInput16_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput16_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput16_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput16_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput16_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput16(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput1024 family. For PredefinedId 3020 with segment 1024,
        /// the id falls in 3016–3025, so the statement uses SymbolPriceInputWindow1024_3 and a
        /// SymbolPriceInput1024_3 row is sent.
        /// </summary>
        private void SplitInputQueryWindow1024(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;

            // For example, 3020 and segment 1024 give the concatenated id 30201024, the number the
            // statement name also spells.
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput1024_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput1024_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput1024_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput1024_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput1024_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput1024(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput16385 family. For 3045 the band is 3041–3060, so the
        /// statement reads SymbolPriceInputWindow16385_5 and a SymbolPriceInput16385_5 row is sent.
        /// </summary>
        private void SplitInputQueryWindow16385(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;

            // For example, 3045 and segment 16385 give 304516385, still below Int32's
            // 2,147,483,647.
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput16385_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput16385_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput16385_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput16385_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput16385_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput16385(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput32 family. For 3002 with segment 32 the band is _1,
        /// the window is SymbolPriceInputWindow32_1, and the concatenated id is 300232.
        /// </summary>
        private void SplitInputQueryWindow32(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;

            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput32_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput32_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput32_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput32_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput32_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput32(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput1025 family. For 3062 with segment 1025 the id falls
        /// in 3061–3064, so the plain SymbolPriceInputWindow1025 and a SymbolPriceInput1025 row are
        /// used, with concatenated id 30621025.
        /// </summary>
        private void SplitInputQueryWindow1025(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;

            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput1025_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput1025_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput1025_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput1025_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput1025_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput1025(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput2048 family. For 3030 with segment 2048 the id falls
        /// in 3026–3040, band _4, and the concatenated id is 30302048.
        /// </summary>
        private void SplitInputQueryWindow2048(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput2048_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput2048_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput2048_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput2048_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput2048_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput2048(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput64 family. 3015 is the top of 3006–3015, so with
        /// segment 64 it uses band _2 and the concatenated id 301564.
        /// </summary>
        private void SplitInputQueryWindow64(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput64_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput64_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput64_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput64_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput64_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput64(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput256 family. 3016 opens band _3; with segment 256 the
        /// row goes to SymbolPriceInputWindow256_3 with concatenated id 3016256.
        /// </summary>
        private void SplitInputQueryWindow256(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput256_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput256_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput256_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput256_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput256_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput256(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput1 family. 3040 closes band _4; with segment 1 the
        /// concatenated id is 30401 and the window is SymbolPriceInputWindow1_4.
        /// </summary>
        private void SplitInputQueryWindow1(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput1_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput1_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput1_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput1_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput1_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput128 family. 3041 opens band _5; with segment 128 the
        /// concatenated id is 3041128.
        /// </summary>
        private void SplitInputQueryWindow128(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput128_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput128_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput128_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput128_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput128_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput128(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput2 family. 3005 closes band _1; with segment 2 the
        /// concatenated id is 30052 and the window is SymbolPriceInputWindow2_1.
        /// </summary>
        private void SplitInputQueryWindow2(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput2_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput2_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput2_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput2_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput2_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput257 family. 3064 is the last id of the plain window;
        /// with segment 257 the concatenated id is 3064257.
        /// </summary>
        private void SplitInputQueryWindow257(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput257_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput257_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput257_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput257_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput257_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput257(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput2049 family. 3025 closes band _3; with segment 2049
        /// the concatenated id is 30252049.
        /// </summary>
        private void SplitInputQueryWindow2049(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput2049_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput2049_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput2049_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput2049_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput2049_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput2049(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput4096 family. 3008 lies in band _2; with segment 4096
        /// the concatenated id is 30084096.
        /// </summary>
        private void SplitInputQueryWindow4096(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput4096_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput4096_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput4096_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput4096_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput4096_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput4096(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput16384 family. 3050 lies in band _5; with segment
        /// 16384 the concatenated id is 305016384, within Int32.
        /// </summary>
        private void SplitInputQueryWindow16384(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput16384_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput16384_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput16384_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput16384_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput16384_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput16384(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput512 family. 3035 lies in band _4; with segment 512
        /// the concatenated id is 3035512.
        /// </summary>
        private void SplitInputQueryWindow512(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput512_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput512_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput512_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput512_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput512_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput512(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput8 family. 3001 opens band _1; with segment 8 the
        /// concatenated id is 30018.
        /// </summary>
        private void SplitInputQueryWindow8(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput8_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput8_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput8_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput8_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput8_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput8(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput4 family. 3061 opens the plain window; with segment 4
        /// the concatenated id is 30614.
        /// </summary>
        private void SplitInputQueryWindow4(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            int nPredefinedSegmentId = Convert.ToInt32(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput4_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput4_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput4_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput4_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput4_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Builds rows of the SymbolPriceInput8388608 family. Unlike the other families, it keeps
        /// the concatenated id as Int64.
        /// </summary>
        private void SplitInputQueryWindow8388608(long PredefinedId, long MarketsegmentId, long Token, double pPriceValue, long QueryStamp,
            string strFormat, long pPQID)
        {
            SymbolPriceParent objSymbol = null;
            // Seven segment digits make the id too large for Int32: 3005 and 8388608 give
            // 30058388608, about 30 billion, hence Convert.ToInt64.
            long nPredefinedSegmentId = Convert.ToInt64(PredefinedId.ToString() + MarketsegmentId);

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_1");
                objSymbol = new SymbolPriceInput8388608_1(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_2");
                objSymbol = new SymbolPriceInput8388608_2(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_3");
                objSymbol = new SymbolPriceInput8388608_3(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_4");
                objSymbol = new SymbolPriceInput8388608_4(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "_5");
                objSymbol = new SymbolPriceInput8388608_5(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                AddEPLForInput(PredefinedId, MarketsegmentId, "");
                objSymbol = new SymbolPriceInput8388608(MarketsegmentId, Token, pPriceValue, QueryStamp, nPredefinedSegmentId, strFormat, pPQID);
            }

            epAlertService.EPRuntime.SendEvent(objSymbol);
        }

        /// <summary>
        /// Delete Input window, if alert condition satified
        /// </summary>
        /// <param name="QryStampid"></param>
        /// <param name="MarketSegmentId"></param>
        public void DeleteFromInputWindow(long QryStampid, long MarketSegmentId, long PredefinedId)
        {
            // PredefinedId here is the row's concatenated id. Each family's delete method strips a
            // fixed number of trailing characters to recover the plain id: 2 for the 16 family, 4
            // for 1024, 5 for 16385 and 7 for 8388608. It then sends the delete type for that id's
            // band. This runs under the EPAdministrator lock like the other deletes.
            lock (Program.objLoadPredefinedQuery.epAlertService.EPAdministrator)
            {
                switch (MarketSegmentId)
                {
                    case (int)MarketData.MktSegment.Eq:
                        SplitInputQueryWindowForDelete16(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.BSE:
                        SplitInputQueryWindowForDelete1024(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.MF:
                        SplitInputQueryWindowForDelete16385(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.SI:
                        SplitInputQueryWindowForDelete32(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.BSE_SmeEquity:
                        SplitInputQueryWindowForDelete1025(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.BSE_CurrencyFutures:
                        SplitInputQueryWindowForDelete2048(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.CD:
                        SplitInputQueryWindowForDelete64(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.FO:
                        SplitInputQueryWindowForDelete256(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.BSE_Bonds:
                        SplitInputQueryWindowForDelete1(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.BSE_RealEstate:
                        SplitInputQueryWindowForDelete128(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.CAP:
                        SplitInputQueryWindowForDelete2(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.SLBM:
                        SplitInputQueryWindowForDelete257(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.COMMODITY:
                        SplitInputQueryWindowForDelete2049(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.CX:
                        SplitInputQueryWindowForDelete4096(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.MCX:
                        SplitInputQueryWindowForDelete16384(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.FO_IRD:
                        SplitInputQueryWindowForDelete512(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.FO_DOLLAR1500:
                        SplitInputQueryWindowForDelete8(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.FO_FX:
                        SplitInputQueryWindowForDelete4(PredefinedId, QryStampid);
                        break;
                    case (int)MarketData.MktSegment.FO_FXFUTURE:
                        SplitInputQueryWindowForDelete8388608(PredefinedId, QryStampid);
                        break;
                }
            }
        }

        /// <summary>
        /// For the 1024 family, the last four characters are dropped, so 30201024 becomes 3020.
        /// That id is in band _3, so a DeleteSymbolPriceInput1024_3 carrying the query stamp is
        /// sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete1024(long PredefinedId, long QueryStamp)
        {
            try
            {
                PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 4));
                DeleteSymbolPriceInputParent objDelete = null;

                if (PredefinedId >= 3001 && PredefinedId <= 3005)
                {
                    objDelete = new DeleteSymbolPriceInput1024_1(QueryStamp);
                }
                else if (PredefinedId >= 3006 && PredefinedId <= 3015)
                {
                    objDelete = new DeleteSymbolPriceInput1024_2(QueryStamp);
                }
                else if (PredefinedId >= 3016 && PredefinedId <= 3025)
                {
                    objDelete = new DeleteSymbolPriceInput1024_3(QueryStamp);
                }
                else if (PredefinedId >= 3026 && PredefinedId <= 3040)
                {
                    objDelete = new DeleteSymbolPriceInput1024_4(QueryStamp);
                }
                else if (PredefinedId >= 3041 && PredefinedId <= 3060)
                {
                    objDelete = new DeleteSymbolPriceInput1024_5(QueryStamp);
                }
                else if (PredefinedId >= 3061 && PredefinedId <= 3064)
                {
                    objDelete = new DeleteSymbolPriceInput1024(QueryStamp);
                }

                // The on-delete statement of CreateNamedWindowForInput then removes every row in
                // the band window whose QueryStampId equals the stamp.
                epAlertService.EPRuntime.SendEvent(objDelete);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// For the 16 family, two characters are dropped, so 301016 becomes 3010. That is in band
        /// _2, so a DeleteSymbolPriceInput16_2 is sent for the stamp.
        /// </summary>
        private void SplitInputQueryWindowForDelete16(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt64(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 2));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput16_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput16_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput16_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput16_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput16_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput16(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 16385 family, five characters are dropped, so 304516385 becomes 3045. That is in
        /// band _5, so a DeleteSymbolPriceInput16385_5 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete16385(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 5));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput16385_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput16385_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput16385_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput16385_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput16385_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput16385(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 32 family, two characters are dropped, so 300232 becomes 3002. That is in band
        /// _1, so a DeleteSymbolPriceInput32_1 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete32(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 2));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput32_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput32_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput32_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput32_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput32_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput32(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 1025 family, four characters are dropped, so 30621025 becomes 3062. That falls
        /// in 3061–3064, so the plain DeleteSymbolPriceInput1025 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete1025(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 4));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput1025_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput1025_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput1025_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput1025_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput1025_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput1025(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 2048 family, four characters are dropped, so 30302048 becomes 3030. That is in
        /// band _4, so a DeleteSymbolPriceInput2048_4 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete2048(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 4));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput2048_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput2048_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput2048_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput2048_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput2048_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput2048(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 64 family, two characters are dropped, so 301564 becomes 3015. That is in band
        /// _2, so a DeleteSymbolPriceInput64_2 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete64(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 2));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput64_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput64_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput64_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput64_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput64_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput64(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 256 family, three characters are dropped, so 3016256 becomes 3016. That is in
        /// band _3, so a DeleteSymbolPriceInput256_3 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete256(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 3));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput256_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput256_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput256_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput256_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput256_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput256(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 8 family, one character is dropped, so 30018 becomes 3001. That is in band _1,
        /// so a DeleteSymbolPriceInput8_1 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete8(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 1));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput8_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput8_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput8_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput8_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput8_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput8(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 4 family, one character is dropped, so 30614 becomes 3061. That falls in
        /// 3061–3064, so the plain DeleteSymbolPriceInput4 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete4(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 1));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput4_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput4_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput4_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput4_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput4_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput4(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 512 family, three characters are dropped, so 3035512 becomes 3035. That is in
        /// band _4, so a DeleteSymbolPriceInput512_4 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete512(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 3));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput512_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput512_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput512_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput512_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput512_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput512(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 16384 family, five characters are dropped, so 305016384 becomes 3050. That is in
        /// band _5, so a DeleteSymbolPriceInput16384_5 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete16384(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 5));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput16384_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput16384_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput16384_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput16384_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput16384_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput16384(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 4096 family, four characters are dropped, so 30084096 becomes 3008. That is in
        /// band _2, so a DeleteSymbolPriceInput4096_2 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete4096(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 4));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput4096_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput4096_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput4096_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput4096_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput4096_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput4096(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 2049 family, four characters are dropped, so 30252049 becomes 3025. That is in
        /// band _3, so a DeleteSymbolPriceInput2049_3 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete2049(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 4));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput2049_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput2049_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput2049_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput2049_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput2049_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput2049(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 257 family, three characters are dropped, so 3064257 becomes 3064. That is in
        /// the plain range, so DeleteSymbolPriceInput257 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete257(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 3));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput257_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput257_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput257_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput257_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput257_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput257(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 2 family, one character is dropped, so 30052 becomes 3005. That is in band _1,
        /// so a DeleteSymbolPriceInput2_1 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete2(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 1));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput2_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput2_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput2_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput2_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput2_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput2(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 128 family, three characters are dropped, so 3041128 becomes 3041. That is in
        /// band _5, so a DeleteSymbolPriceInput128_5 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete128(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 3));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput128_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput128_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput128_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput128_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput128_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput128(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        /// <summary>
        /// For the 1 family, one character is dropped, so 30401 becomes 3040. That is in band _4,
        /// so a DeleteSymbolPriceInput1_4 is sent.
        /// </summary>
        private void SplitInputQueryWindowForDelete1(long PredefinedId, long QueryStamp)
        {

            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 1));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput1_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput1_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput1_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput1_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput1_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput1(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }

        private void SplitInputQueryWindowForDelete8388608(long PredefinedId, long QueryStamp)
        {
            // For the 8388608 family, seven characters are dropped, so 30058388608 becomes 3005.
            // The remaining four digits fit Int32; the id is in band _1, so a
            // DeleteSymbolPriceInput8388608_1 is sent.
            PredefinedId = Convert.ToInt32(PredefinedId.ToString().Substring(0, PredefinedId.ToString().Length - 7));
            DeleteSymbolPriceInputParent objDelete = null;

            if (PredefinedId >= 3001 && PredefinedId <= 3005)
            {
                objDelete = new DeleteSymbolPriceInput8388608_1(QueryStamp);
            }
            else if (PredefinedId >= 3006 && PredefinedId <= 3015)
            {
                objDelete = new DeleteSymbolPriceInput8388608_2(QueryStamp);
            }
            else if (PredefinedId >= 3016 && PredefinedId <= 3025)
            {
                objDelete = new DeleteSymbolPriceInput8388608_3(QueryStamp);
            }
            else if (PredefinedId >= 3026 && PredefinedId <= 3040)
            {
                objDelete = new DeleteSymbolPriceInput8388608_4(QueryStamp);
            }
            else if (PredefinedId >= 3041 && PredefinedId <= 3060)
            {
                objDelete = new DeleteSymbolPriceInput8388608_5(QueryStamp);
            }
            else if (PredefinedId >= 3061 && PredefinedId <= 3064)
            {
                objDelete = new DeleteSymbolPriceInput8388608(QueryStamp);
            }

            epAlertService.EPRuntime.SendEvent(objDelete);
        }


    }
}
