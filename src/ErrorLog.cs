/*
 * Log messages are placed on a named alert queue, and whatever the queue passes to its dequeue
 * handler is appended to a text file with a timestamp.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using AlertMessageQueue;


namespace AlertEngine
{
    class ErrorLog
    {
        /// <summary>
        /// Relative path, so it resolves against the process's current working directory.
        /// </summary>
        static string LogFileName = "AlertLog.txt";
        static AlertQueue objErrorLogQueue;

        static ErrorLog()
        {
            objErrorLogQueue = AlertQueue.CreateQueue("ErrorLogQueue", true, ZEBUS_QUEUE_TYPE.Signal);
            objErrorLogQueue.DataDequeueHandlerDelegateFunction += WriteLogDequeue;
        }

        public static void WriteLog(string strMessage)
        {
            ((Queue)objErrorLogQueue).Enqueue(strMessage);
        }

        public static void WriteLogDequeue(Object obj)
        {
            // Entries are separated by a blank line, with the local time in current-culture format
            // and a tab before the message.
            File.AppendAllText(LogFileName, "\n\n" + DateTime.Now + "\t" + obj.ToString());       
        }
    }
}
