/*
 * Starts the alert engine as a console process with a tray icon. It configures log4net, decrypts
 * the predefined-query file to a temporary XML file, loads that file and deletes the copy, then
 * opens the database and loads master data. It then builds the subscription and query objects from
 * the same XML. The incoming bus queue is connected only after those static objects exist, so its
 * callback can pass each decoded alert request to objAddOnlineSubscription. Application.Run then
 * blocks the main thread; any exception during startup is logged and the console waits for Enter.
 */
using log4net;
using RENBEMEX.Zeus.Utilities;
using System.IO;
using System;
using FTIL.Zeus.ZeBusWrapper;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Threading;

namespace AlertEngine
{                  
    /// <summary>
    /// Root of a nested lookup: a long id maps to a clsDealerId, whose dictDealerInfo maps a string
    /// key to clsMketSegId, then an int key to clsQueryInfo, then an int key to TokenInfo.
    /// </summary>
    internal class clsPredefinedQueryId
    {
        public Dictionary<long, clsDealerId> dictPredefinedId { get; set; }

        /// <summary>
        /// Every level's constructor creates its dictionary empty, so callers can add entries at
        /// once without null checks.
        /// </summary>
        public clsPredefinedQueryId()
        {
            dictPredefinedId = new Dictionary<long, clsDealerId>();
        }
    }

    internal class clsDealerId
    {
        public string Remarks { get; set; }

        public string GroupCode { get; set; }

        public Int16 SubscriptionType { get; set; }

        public Dictionary<string, clsMketSegId> dictDealerInfo { get; set; }

        public clsDealerId(String pstrGroupCode, string pRemarks, Int16 pSubscriptionType)
        {
            Remarks = pRemarks;
            GroupCode = pstrGroupCode;
            SubscriptionType = pSubscriptionType;
            dictDealerInfo = new Dictionary<string, clsMketSegId>();
        }
    }

    internal class clsMketSegId
    {
        public Dictionary<int, clsQueryInfo> dictMktSegInfo { get; set; }

        public clsMketSegId()
        {
            dictMktSegInfo = new Dictionary<int, clsQueryInfo>();
        }
    }

    internal class clsQueryInfo
    {
        public Dictionary<int, TokenInfo> dictTokenInfo { get; set; }

        public clsQueryInfo()
        {
            dictTokenInfo = new Dictionary<int, TokenInfo>();
        }
    }

    internal class TokenInfo
    {
        public int Token { get; set; }
        public int MarketSegmentId { get; set; }
        public bool ReoccuranceFlag { get; set; }

        public TokenInfo(int _intToken, int _intMarketSegmentId, bool _blnReoccuranceFlag)
        {
            Token = _intToken;
            MarketSegmentId = _intMarketSegmentId;
            ReoccuranceFlag = _blnReoccuranceFlag;
        }
     }

    /// <summary>
    /// Plain holder with no constructor; its properties start at their defaults (0, null, 0).
    /// </summary>
    class OneTimeExecutableQueryDef
    {
        public Int32 Token { get; set; }
        public string Result { get; set; }
        public Int32 TimeStamp { get; set; }
    }

    class Program
    {      
        /// <summary>
        /// Relative file name; Main derives the decrypted file's name by keeping the text before
        /// the first dot, giving PredefinedQuery.xml.
        /// </summary>
        const string strXMLPath = "PredefinedQuery.enc";
        /// <summary>
        /// These bus connections are shared through internal access and stay null until the
        /// matching Initialize method assigns them.
        /// </summary>
        internal static DotNetZebus ZCommObjMSMQWrite = null;
        internal static DotNetZebus ZCommObjMSMQRead = null;
        internal static DotNetZebus ZCommObjEbuzzMSMQWrite = null;
        public static LoadPredefinedQuery objLoadPredefinedQuery;
        static string ErrMsg = "Invalid Licence For Alert Engine. Please Contact Contoso Corp.";
        /// <summary>
        /// Filled by reference in VerifyLicenseForEngine.
        /// </summary>
        static UInt64 nConUsers = 0, nLicUsers = 0;
        static string sLicMessage = "";
        static Int16 sValue = 0;
        static Int16 sUserType = 547;
        public static AddOnlineSubscription objAddOnlineSubscription;

        public static readonly ILog log = LogManager.GetLogger(typeof(Program));
        public static int iLogFlag = 0; // for logging in alert engine

        static void Main(string[] args)
        {         
            try
            {   
                // First use of clsPCHelper, which runs its static constructor: that constructor
                // finds the window by the title still in place and strips its system menu before
                // the title changes here.
                clsPCHelper.SetConsoleTitle("Alert Engine");

                System.Console.WriteLine("Alert Engine initialization process started.");


                clsNotifyHelper objHelper = new clsNotifyHelper();
                objHelper.ShowIcon();


                // The config is read from the executable's directory, and ConfigureAndWatch
                // reloads it when the file changes, so logging settings can be altered while the
                // engine runs.
                String loggerConfigFile = AppDomain.CurrentDomain.BaseDirectory + "\\Log4Net.config";
                System.IO.FileInfo _logConfigFileInfo = new System.IO.FileInfo(loggerConfigFile);
                log4net.Config.XmlConfigurator.ConfigureAndWatch(_logConfigFileInfo);
                
                

                string DerivedKey = "DECRYPTION_PASSWORD_PLACEHOLDER";
                string strSourceFile = strXMLPath;

                string strDecryptFilePath = strSourceFile.Split('.')[0] + ".xml";
                // The returned status is not checked, so a missing or unreadable output file shows
                // up as an exception from XElement.Load below, which the outer catch logs.
                clsEncDec.zDecryptFileEx(strSourceFile, strDecryptFilePath, DerivedKey);

                XElement xelementSerializedClass;
                try
                {
                    xelementSerializedClass = XElement.Load(strDecryptFilePath);
                }
                finally
                {
                    // The decrypted copy is removed whether or not it loads.
                    System.IO.File.Delete(strDecryptFilePath);
                }

                ErrorLog.WriteLog("PredefinedQuery.enc loaded");

                // One IniFile instance is passed to both DataAccess and LoadPredefinedQuery.
                IniFile objIniFileAlertEngine = new IniFile("Nesper.ini");
      

                // Master data is loaded only when the connection succeeds; otherwise the failure
                // is logged and the engine never starts listening.
                if (DataAccess.CreateConnection(objIniFileAlertEngine,xelementSerializedClass))
                {
                    DataAccess.FillMarketSegment();

                    DataAccess.FillScriptMasters();
                    ErrorLog.WriteLog("Asset Master has been loaded.");

                    DataAccess.FillMarketStatistics();
                    ErrorLog.WriteLog("Market Statistics has been loaded.");
                    
                    // Both objects are built from the same parsed XML, and both must exist before
                    // InitializeReadMSMQ, because PCCallBackRead dereferences
                    // objAddOnlineSubscription.
                    objAddOnlineSubscription = new AddOnlineSubscription(xelementSerializedClass);

                    objLoadPredefinedQuery = new LoadPredefinedQuery(objIniFileAlertEngine, xelementSerializedClass);

                    Thread.Sleep(1000);
                    InitializeReadMSMQ();
                    ErrorLog.WriteLog("MSMQ configuration for reading data in queue has been done.");

                    System.Console.WriteLine("\n\nAlert Engine started successfully");
                    // Runs a Windows Forms message loop on the main thread, which keeps the
                    // process and its notify icon alive; Main does not continue until the loop
                    // exits.
                    Application.Run();
                    

                }
                else
                {
                    ErrorLog.WriteLog("DataBase connection failed");
                }


            }
            catch (Exception eX)
            {
                // GetBaseException logs the innermost exception, which is the root cause when
                // errors are wrapped.
                ErrorLog.WriteLog(eX.GetBaseException().ToString());
            }

            // Keeps the console open after a failed start or after the message loop ends, so the
            // output can still be read.
            System.Console.ReadLine();
        }
        /// <summary>
        /// The result depends only on nLicUsers after GetLicenseInUseInfoDetails: 5 licensed users
        /// gives true, 0 gives false.
        /// </summary>
        static bool VerifyLicenseForEngine()
        {
            bool blnStatus = false;

            StringBuilder sZ = new StringBuilder(1000);

            string strPlace = sZ.ToString();
            if (clsValidate.fnLicenseInitialize(ref sLicMessage ) == false)
            {
                blnStatus = true;
            }

            sValue = clsValidate.GetLicenseInUseInfoDetails(clsValidate.gsInputLicKey, sZ.ToString(), -1, sUserType, ref nConUsers, ref nLicUsers);
            if (nLicUsers > 0)
            {
                blnStatus = true;
            }
            else
            {
                blnStatus = false;
            }
            
            return blnStatus;
        }

        #region Read_Data_From_MSMQ
        /// <summary>
        /// Bus callback for each incoming message: the byte array is read from offset 0 as a
        /// tagNesperPredefinedMultipleAlert and handed to SendQueryRequest. Exceptions are caught
        /// and logged so a malformed message does not propagate into the bus library's calling
        /// thread.
        /// </summary>
        private static void PCCallBackRead(byte[] bytes, IntPtr hHandle)
        {
            try
            {
                clsStructs.tagMessageHeader sTagMessageHeader = (clsStructs.tagMessageHeader)clsStructs.GetStructFromBytes(typeof(clsStructs.tagMessageHeader), bytes, 0);

                clsStructs.tagNesperPredefinedMultipleAlert _objtagNesperPredefinedMultipleAlert = (clsStructs.tagNesperPredefinedMultipleAlert)clsStructs.GetStructFromBytes(typeof(clsStructs.tagNesperPredefinedMultipleAlert), bytes, 0);

                objAddOnlineSubscription.SendQueryRequest(_objtagNesperPredefinedMultipleAlert);
            }
            catch (Exception eX)
            {
                ErrorLog.WriteLog("PCCallBackRead   :: " + eX.GetBaseException().ToString());
            }
        }
        #endregion

        #region Write_Data_To_MSMQ

        private static void PCCallBackWrite(byte[] bytes, IntPtr hHandle)
        {
        }

        /// <summary>
        /// Opens two outgoing ZMQ connections, each configured from its own section of Nesper.ini;
        /// a failed Connect is only logged, and the field keeps the unconnected object.
        /// </summary>
        internal static void InitializeWriteMSMQ()
        {
            ZCommObjMSMQWrite = new DotNetZebus("NesperWrite", "NesperWrite", ZEBUS_CONNECTOR_TYPE.ZMQ);
            // Attaches an empty handler, so nothing is done with data arriving on this connection.
            ZCommObjMSMQWrite.DotNetZebusDataHandlerDelegateFunction += new DotNetZebus.DotNetZebusDataHandlerDelegate(PCCallBackWrite);


            tagZMIR_ConfigData _stConfigData;
            _stConfigData = ZeBus_PInvoke.GetConfigData("Nesper.ini", "NESPER_TO_CLIENT_MSMQ");
            if (!ZCommObjMSMQWrite.Connect(_stConfigData))
            {
                ErrorLog.WriteLog("MSMQ :: NesperWrite initialization failed");
            }

            ZCommObjEbuzzMSMQWrite = new DotNetZebus("NesperEbuzzWrite", "NesperEbuzzWrite", ZEBUS_CONNECTOR_TYPE.ZMQ);
            ZCommObjEbuzzMSMQWrite.DotNetZebusDataHandlerDelegateFunction += new DotNetZebus.DotNetZebusDataHandlerDelegate(PCCallBackEbuzzWrite);
            _stConfigData = ZeBus_PInvoke.GetConfigData("Nesper.ini", "NESPER_TO_EBUZZ_MSMQ");
            if (!ZCommObjEbuzzMSMQWrite.Connect(_stConfigData))
            {
                ErrorLog.WriteLog("MSMQ ::Ebuzz NesperWrite initialization failed");
            }
        }

        /// <summary>
        /// Follows the same pattern as the writers, but for the inbound CLIENT_TO_NESPER_MSMQ
        /// section, with PCCallBackRead as the handler for arriving messages.
        /// </summary>
        private static void InitializeReadMSMQ()
        {
            ZCommObjMSMQRead = new DotNetZebus("NesperRead", "NesperRead", ZEBUS_CONNECTOR_TYPE.ZMQ);
            ZCommObjMSMQRead.DotNetZebusDataHandlerDelegateFunction += new DotNetZebus.DotNetZebusDataHandlerDelegate(PCCallBackRead);


            tagZMIR_ConfigData _stConfigData;
            _stConfigData = ZeBus_PInvoke.GetConfigData("Nesper.ini", "CLIENT_TO_NESPER_MSMQ");
            if (!ZCommObjMSMQRead.Connect(_stConfigData))
            {
                ErrorLog.WriteLog("MSMQ :: NesperRead initialization failed");
            }
        }

        private static void PCCallBackEbuzzWrite(byte[] bytes, IntPtr hHandle)
        {

        }
        #endregion

        /// <summary>
        /// Passes iShowHide straight through as the Win32 ShowWindow command, for example 0 hides
        /// the console window and 5 shows it.
        /// </summary>
        public static void ShowHideWindow(int iShowHide)
        {
            clsPCHelper.ShowHideMyWindow(iShowHide);
        }
    }
}
