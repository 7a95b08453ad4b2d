// Stand-in for the maker's in-process queue library (namespace AlertMessageQueue), which no
// registry serves. Only the members the program calls: each queue hands its items, in order and
// one at a time, to its handler on one background consumer thread of its own.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Threading;

namespace AlertMessageQueue
{
    public enum ZEBUS_QUEUE_TYPE
    {
        Signal,
        LongConsumingDataService,
        ZQT_LOCAL,
        EMBEDDED,
        ZEBUS_Q_WAIT
    }

    public class AlertQueue : Queue
    {
        public delegate void DataDequeueHandlerDelegate(object item);

        // Items enqueued before a handler is attached wait for it.
        public DataDequeueHandlerDelegate DataDequeueHandlerDelegateFunction;

        private readonly BlockingCollection<object> items = new BlockingCollection<object>();
        private readonly string name;

        private AlertQueue(string name)
        {
            this.name = name;
            Thread consumer = new Thread(Consume);
            consumer.IsBackground = true;
            consumer.Name = name;
            consumer.Start();
        }

        // All five queue types behave alike here; the flag is kept by the caller only.
        public static AlertQueue CreateQueue(string name, bool flag, ZEBUS_QUEUE_TYPE type)
        {
            return new AlertQueue(name);
        }

        public override void Enqueue(object item)
        {
            items.Add(item);
        }

        private void Consume()
        {
            foreach (object item in items.GetConsumingEnumerable())
            {
                DataDequeueHandlerDelegate handler;
                while ((handler = DataDequeueHandlerDelegateFunction) == null)
                {
                    Thread.Sleep(10);
                }
                try
                {
                    handler(item);
                }
                catch (Exception ex)
                {
                    // Not through the program's ErrorLog, which itself runs on such a queue.
                    Console.Error.WriteLine("AlertQueue " + name + " :: " + ex.GetBaseException());
                }
            }
        }
    }
}
