/*
 * Collects alert results and writes them to tbl_NesperAlertResult in batches. AddInLog puts a
 * five-value array on a consuming queue whose handler, StoreAlertLog, appends one values tuple to
 * a shared buffer. The buffer goes out as one multi-row insert when the appended count reaches the
 * configured count or when the timer ticks, and both paths run under the same lock. The
 * constructor reads the period and the count from the AlertLog element before starting the timer,
 * because the timer uses the period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

using AlertMessageQueue;
using System.Threading;

namespace AlertEngine
{
    internal class AlertLog
    {
        
        public AlertQueue objStoreAlertLogQueue;

        private Timer timerAlertLog;            
        private TimerCallback timerAlertLogDelegate;
        
        /// <summary>
        /// Pending tuples, each ending in a comma; this buffer is also the lock object.
        /// </summary>
        private StringBuilder sbAlertLog = new StringBuilder();
        private long intAlertLogCounter;
        /// <summary>
        /// Milliseconds, so 500000 is 500 seconds; an unparsable XML value leaves zero here and in
        /// the count, as TryParse always sets its out argument.
        /// </summary>
        long intAlertLogInsertPeriod = 500000;
        long intAlertLogInsertCount = 1000;
        
        public AlertLog(XElement elePredefinedQueryXMLObject)
        {
            objStoreAlertLogQueue = AlertQueue.CreateQueue("objStoreAlertLogQueue", true, ZEBUS_QUEUE_TYPE.LongConsumingDataService);
            objStoreAlertLogQueue.DataDequeueHandlerDelegateFunction += StoreAlertLog;

            long.TryParse(elePredefinedQueryXMLObject.Descendants("AlertLog").Attributes("InsertTimePeriod").FirstOrDefault().Value, out intAlertLogInsertPeriod);
            long.TryParse(elePredefinedQueryXMLObject.Descendants("AlertLog").Attributes("InsertRecordCounter").FirstOrDefault().Value, out intAlertLogInsertCount);
            InitializeTimer();
        }

        private void InitializeTimer()
        {
            if (timerAlertLog != null)
            {
                timerAlertLog.Dispose();
                timerAlertLog = null;
            }

            if (timerAlertLogDelegate == null)
            {
                timerAlertLogDelegate = new TimerCallback(timerAlertLog_Elapsed);
            }
            // A due time of 0 ticks at once; after a write that tick finds an empty buffer, so the
            // next timed write comes a full period after the last one.
            timerAlertLog = new System.Threading.Timer(timerAlertLogDelegate, null, 0, intAlertLogInsertPeriod);
        }

        private void timerAlertLog_Elapsed(object obj)
        {          
            try
            {
                string strSql;
                lock (sbAlertLog)
                {
                    if (sbAlertLog.Length > 0)
                    {
                        // Drops the final comma: "(1,2,3,4,'a'),(5,6,7,8,'b')," yields two tuples
                        // separated by one comma.
                        strSql = "insert into tbl_NesperAlertResult values " + sbAlertLog.ToString(0, sbAlertLog.Length - 1);
                        // A failed write keeps the rows buffered, and the timer's next tick writes
                        // them with any rows added meanwhile.
                        if (!DataAccess.ExecuteQuery(strSql))
                            return;
                        if (timerAlertLog != null)
                        {
                            timerAlertLog.Dispose();
                            timerAlertLog = null;
                        }
                        sbAlertLog.Clear();
                        InitializeTimer();
                        intAlertLogCounter = 0;
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorLog.WriteLog(Ex.GetBaseException().ToString());
            }
        }

        private void StoreAlertLog(object obj)
        {
            try
            {
                object[] objalertlogMsg = (object[])obj;
                lock (sbAlertLog)
                {
                    intAlertLogCounter++;
                    // Field 0 keeps only the text before its first '~'; the result text doubles
                    // backslashes and single quotes so it stays inside its quotes.
                    sbAlertLog.Append(string.Format("({0},{1},{2},{3},'{4}'),",
                                  objalertlogMsg[0].ToString().Split('~')[0],
                                  objalertlogMsg[1],
                                  objalertlogMsg[2],
                                  objalertlogMsg[3],
                                  Convert.ToString(objalertlogMsg[4]).Replace("\\", "\\\\").Replace("'", "''")));

                    if (intAlertLogCounter == intAlertLogInsertCount)
                    {
                        // The nested lock in timerAlertLog_Elapsed is the same monitor, which is
                        // reentrant, so this write runs here without blocking.
                        timerAlertLog_Elapsed(null);
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorLog.WriteLog(Ex.GetBaseException().ToString());
            }
        }

        public void AddInLog(string strStmtName, int token, int mktSegment, long longDate, string result)
        {
            // Element order must match the indices StoreAlertLog formats.
            objStoreAlertLogQueue.Enqueue(new object[] {
                strStmtName, token, mktSegment, longDate, result
            });
        }
    }
}
