/*
 * Runs AlertEngine.exe under mono in its own temporary folder, with bus endpoints and a UDP port
 * derived from one base port, and plays both sides around it. The constructor copies the files,
 * rewrites Nesper.ini and clears the two alert tables. Start launches the process and waits for
 * its startup line, then connects a push socket for requests and two pull sockets drained by one
 * background thread into Texts and Results. Send, Broadcast, NextText and WaitFor drive a running
 * engine, and Stop tears it down in reverse order. Request and Ticks build the wire structs, and
 * Db runs parameterised SQL against the one database every engine shares, which is why test
 * parallelisation is switched off.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AlertEngine;
using MySql.Data.MySqlClient;
using NetMQ;
using NetMQ.Sockets;
using RENBEMEX.ODIN.BcastReceiver;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlertEngine.Tests
{
    /// <summary>
    /// Runs AlertEngine.exe as its own process in a fresh working folder, on its own ports, and
    /// plays the client (requests on the bus), the feed (UDP datagrams) and the consumers of both
    /// write endpoints.
    /// </summary>
    public sealed class Engine : IDisposable
    {
        /// <summary>
        /// Db uses this connection string as well, so every engine instance and every test works on
        /// the same tables.
        /// </summary>
        public const string ConnectionString = "server=127.0.0.1;user id=nesper;password=nesper;database=nesper;SslMode=None";
        /// <summary>
        /// The test output folder, holding AlertEngine.exe, the Nesper.ini template and the
        /// configuration files each engine copies.
        /// </summary>
        static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// A new GUID per instance, so two engines never share an ini, a configuration copy or an
        /// AlertLog.txt.
        /// </summary>
        public readonly string WorkDir = Path.Combine(Path.GetTempPath(), "alertengine-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The endpoints sit at basePort+1, +2 and +3 and the UDP feed at basePort+9, so tests pick
        /// bases 10 apart (5610, 5620, 5640, 5650) to keep their ranges from overlapping.
        /// </summary>
        readonly int basePort;
        Process process;
        /// <summary>
        /// The process's output events append stdout and stderr here from their own threads, so
        /// every read or clear locks it.
        /// </summary>
        readonly StringBuilder console = new StringBuilder();
        /// <summary>
        /// textConsumer pulls from endpoint 3 and structConsumer from endpoint 2; only the consumer
        /// thread receives on them and disposes them.
        /// </summary>
        PullSocket textConsumer, structConsumer;
        PushSocket requests;
        Thread consumerThread;
        /// <summary>
        /// volatile, so the consumer loop sees Stop's false without a lock.
        /// </summary>
        volatile bool consuming;
        /// <summary>
        /// Unbounded and never cleared: when tests share one engine, entries from other dealers
        /// pile up here, and NextText consumes and drops any text that does not match.
        /// </summary>
        public readonly BlockingCollection<string> Texts = new BlockingCollection<string>();
        public readonly BlockingCollection<clsStructs.tagNesperAlertResult> Results = new BlockingCollection<clsStructs.tagNesperAlertResult>();

        public Engine(int basePort, params string[] settings)
        {
            this.basePort = basePort;
            Directory.CreateDirectory(WorkDir);
            // WorkDir is new and empty, so File.Copy cannot hit an existing target.
            foreach (string file in new[] { "PredefinedQuery.enc", "AlertEngine.ico" })
                File.Copy(Path.Combine(BinDir, file), Path.Combine(WorkDir, file));
            // The template's default endpoints and UDP port are rewritten; for example, base 5610
            // gives tcp ports 5611, 5612 and 5613 and UDP 5619.
            string ini = File.ReadAllText(Path.Combine(BinDir, "Nesper.ini"))
                .Replace("tcp://127.0.0.1:5601", Endpoint(1))
                .Replace("tcp://127.0.0.1:5602", Endpoint(2))
                .Replace("tcp://127.0.0.1:5603", Endpoint(3))
                .Replace("REMOTE_UDP_PORT=9999", "REMOTE_UDP_PORT=" + UdpPort);
            // Each setting is "KEY=value". The text before the first '=' becomes a regex anchored
            // at a line start, and that whole line is replaced by the setting. A key with no
            // matching line changes nothing.
            foreach (string setting in settings)
                ini = System.Text.RegularExpressions.Regex.Replace(ini, "(?m)^" + setting.Split('=')[0] + "=.*$", setting);
            File.WriteAllText(IniPath, ini);
            // Clearing happens here, before any Start. Restart reuses the instance without
            // clearing, so stored subscriptions survive it.
            Db.Execute("DELETE FROM tbl_NesperAlertQueries");
            Db.Execute("DELETE FROM tbl_NesperAlertResult");
        }

        /// <summary>Replaces a piece of this engine's copy of the configuration; call it before Start.</summary>
        public Engine Configure(string text, string replacement)
        {
            string path = Path.Combine(WorkDir, "PredefinedQuery.enc");
            string configuration = File.ReadAllText(path);
            // Fails the test when the text is absent, instead of silently leaving the
            // configuration unchanged.
            Assert.Contains(text, configuration);
            File.WriteAllText(path, configuration.Replace(text, replacement));
            // Returns the instance so calls chain as new Engine(...).Configure(...).Start().
            return this;
        }

        public string IniPath { get { return Path.Combine(WorkDir, "Nesper.ini"); } }
        public int UdpPort { get { return basePort + 9; } }
        /// <summary>
        /// A copy taken under the lock, so callers can search it while output keeps arriving.
        /// </summary>
        public string Console { get { lock (console) return console.ToString(); } }
        /// <summary>
        /// Empty until the engine creates the file, so polling conditions just read as not yet
        /// true.
        /// </summary>
        public string AlertLog { get { string path = Path.Combine(WorkDir, "AlertLog.txt"); return File.Exists(path) ? File.ReadAllText(path) : ""; } }
        string Endpoint(int n) { return "tcp://127.0.0.1:" + (basePort + n); }

        /// <summary>
        /// The loop launches at most twice. It retries only when Launch failed and the log shows
        /// the display error. The kill comes first so the old process stops writing, then the log
        /// and console are emptied so the old error and output do not satisfy the next launch's
        /// checks. Any other failure ends the loop, and the assertion reports the console and log.
        /// </summary>
        public Engine Start()
        {
            // Now and then Xvfb refuses a new client and the engine stops before it starts: start it again.
            for (int attempt = 1; attempt < 3 && !Launch() && AlertLog.Contains("Could not open display"); attempt++)
            {
                process.Kill();
                process.WaitForExit();
                File.Delete(Path.Combine(WorkDir, "AlertLog.txt"));
                lock (console) console.Clear();
            }
            Assert.True(Console.Contains("Alert Engine started successfully"), "the engine did not start:\n" + Console + AlertLog);
            // Sockets connect only after the engine reports it has started.
            StartConsumers();
            return this;
        }

        bool Launch()
        {
            // The working folder makes the engine find its ini and configuration copies by
            // relative path.
            var info = new ProcessStartInfo("mono", "--debug \"" + Path.Combine(BinDir, "AlertEngine.exe") + "\"")
            {
                WorkingDirectory = WorkDir,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // MONO_IOMAP=all makes mono map file paths case-insensitively and with either slash.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(info);
            // The handlers are attached before BeginOutputReadLine, so no early line is missed;
            // the final null Data at end of stream appends an empty line.
            process.OutputDataReceived += (s, e) => { lock (console) console.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (console) console.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Ends early on either outcome, within 60 s. It returns true only for the startup
            // line, so a display error or a timeout both give false.
            return WaitFor(() => Console.Contains("Alert Engine started successfully") || AlertLog.Contains("Could not open display"), 60000)
                && Console.Contains("Alert Engine started successfully");
        }

        public void Restart()
        {
            // AlertLog.txt is kept, so after the restart it holds lines from both runs, while the
            // console is emptied so Start sees only the new startup line.
            Stop();
            lock (console) console.Clear();
            Start();
        }

        void StartConsumers()
        {
            textConsumer = new PullSocket();
            textConsumer.Connect(Endpoint(3));
            structConsumer = new PullSocket();
            structConsumer.Connect(Endpoint(2));
            requests = new PushSocket();
            requests.Connect(Endpoint(1));
            consuming = true;
            // Alternating 20 ms polls let one thread serve both sockets, with each side waiting at
            // most about 20 ms while the other is idle.
            consumerThread = new Thread(() =>
            {
                while (consuming)
                {
                    byte[] bytes;
                    if (textConsumer.TryReceiveFrameBytes(TimeSpan.FromMilliseconds(20), out bytes))
                        Texts.Add(Encoding.ASCII.GetString(bytes));
                    if (structConsumer.TryReceiveFrameBytes(TimeSpan.FromMilliseconds(20), out bytes))
                        Results.Add(clsStructs.GetStructFromBytes<clsStructs.tagNesperAlertResult>(bytes));
                }
                // The sockets are disposed on the thread that received on them, after the loop
                // ends, so Stop never disposes a socket in the middle of a receive.
                textConsumer.Dispose();
                structConsumer.Dispose();
            }) { IsBackground = true };
            consumerThread.Start();
            // Gives the three connects time to complete before a test sends or expects messages.
            Thread.Sleep(500);
        }

        public void Stop()
        {
            // The order is: stop the loop, join the thread (within about one 40 ms cycle), close
            // the request socket, then kill the process. The null checks let Stop run before
            // Start.
            consuming = false;
            if (consumerThread != null) consumerThread.Join();
            if (requests != null) requests.Dispose();
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>Pushes one client request onto the engine's read endpoint.</summary>
        public void Send(clsStructs.tagNesperPredefinedMultipleAlert request)
        {
            // Locks the socket so concurrent callers never interleave frames.
            lock (requests)
                requests.SendFrame(clsStructs.GetBytesFromStruct(request));
        }

        public void Broadcast(byte[] datagram)
        {
            // A new UDP client per datagram, sent to the engine's loopback port.
            using (var udp = new UdpClient())
                udp.Send(datagram, datagram.Length, "127.0.0.1", UdpPort);
        }

        /// <summary>The next alert text for this dealer, or null when none comes in time.</summary>
        public string NextText(string dealer, int milliseconds = 10000)
        {
            // The remaining time is recomputed before each take. Math.Max keeps it at 0 or above,
            // because a timeout of -1 would make TryTake wait forever.
            var deadline = DateTime.UtcNow.AddMilliseconds(milliseconds);
            string text;
            while (Texts.TryTake(out text, Math.Max(0, (int)(deadline - DateTime.UtcNow).TotalMilliseconds)))
                if (text.Contains("|" + dealer + ","))
                    return text;
            return null;
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.UtcNow > deadline) return false;
                Thread.Sleep(100);
            }
            return true;
        }
    }

    /// <summary>Requests as a client builds them: one record, tokens for event scanners.</summary>
    public static class Request
    {
        /// <summary>
        /// Message codes for adding, updating and deleting a subscription.
        /// </summary>
        public const short Add = 1001, Update = 1002, Delete = 1003;

        /// <summary>
        /// Only record 0 is filled from the arguments. inputs may hold at most 10 values and tokens
        /// at most 50, or the copy or the indexing throws.
        /// </summary>
        public static clsStructs.tagNesperPredefinedMultipleAlert Make(short msgCode, string dealer, int queryId, long[] inputs,
            bool recurring = false, bool carryForward = false, ulong stamp = 0, int[] tokens = null, int segment = Ticks.Segment)
        {
            var request = new clsStructs.tagNesperPredefinedMultipleAlert
            {
                tagMsgeHeader = new clsStructs.tagMessageHeader { MsgCode = msgCode },
                DealerId = dealer,
                GroupCode = "G1",
                NoOfRecords = 1,
                AlertQuery = new clsStructs.tagNesperPredefinedAlert[20],
                MultipleTokens = new clsStructs.tagNesperUniqueToken[50],
                strRemark = "test",
            };
            // All 20 records get a 10-element inputs array, so none is left null.
            for (int i = 0; i < 20; i++) request.AlertQuery[i].QueryInputs = new long[10];
            Array.Copy(inputs, request.AlertQuery[0].QueryInputs, inputs.Length);
            request.AlertQuery[0].PreDefinedQueryId = queryId;
            request.AlertQuery[0].ReoccurenceFlag = (short)(recurring ? 1 : 0);
            request.AlertQuery[0].CarryForwardFlag = (short)(carryForward ? 1 : 0);
            request.AlertQuery[0].QueryStampId = stamp;
            // Each token is appended under the given segment, and NoOfTokens counts them, so no
            // tokens leaves it at 0.
            request.AlertQuery[0].AlertSubscriptionType = 4;
            foreach (int token in tokens ?? new int[0])
                request.MultipleTokens[request.NoOfTokens++] = new clsStructs.tagNesperUniqueToken { MarketSegmentId = segment, Token = token };
            return request;
        }
    }

    /// <summary>Market-data datagrams as the feed sends them (NSE equity best five).</summary>
    public static class Ticks
    {
        /// <summary>
        /// The segment used by default throughout; Db names it and the tests build ticks for it.
        /// </summary>
        public const int Segment = 16;

        public static byte[] Equity(int token, int ltp, int open = 240000, int high = 0, int low = 230000, int close = 240000,
            int volume = 500, short msgCode = (short)BroadcastMessage.NSE_EQ_MARKET_BEST_FIVE, int segment = Segment)
        {
            // HighPrice takes the larger of high and ltp, so the default high of 0 gives ltp; best
            // buy and sell sit 50 below and above ltp. Prices are scaled by 100 in the alert
            // texts: 246000 shows as 2460.00.
            var tick = new clsStructs.TagNSEEqBestFive
            {
                MsgHeader = new clsStructs.tagMessageHeader { MsgCode = msgCode, MarketSegmentId = segment, TimeStamp = 1000 },
                Token = token,
                LastTradedPrice = ltp,
                LastTradedQty = 10,
                AvgTradedPrice = ltp,
                TotalQtyTraded = volume,
                OpenPrice = open,
                HighPrice = Math.Max(high, ltp),
                LowPrice = low,
                ClosePrice = close,
                MBPBuy1 = new clsStructs.TagBestFiveDetails { Price = ltp - 50, Qty = 5 },
                MBPSell1 = new clsStructs.TagBestFiveDetails { Price = ltp + 50, Qty = 5 },
            };
            return clsStructs.GetBytesFromStruct(tick);
        }
    }

    public static class Db
    {
        public static void Execute(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(Engine.ConnectionString))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each row is an object[] of the provider's own types, which is why tests cast columns to
        /// int, short or string.
        /// </summary>
        public static List<object[]> Rows(string sql, params object[] values)
        {
            var rows = new List<object[]>();
            using (var connection = new MySqlConnection(Engine.ConnectionString))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        /// <summary>The instruments the tests trade, with the previous day's statistics.</summary>
        public static void Instruments(params int[] tokens)
        {
            InstrumentsOf(Ticks.Segment, tokens);
        }

        public static void InstrumentsOf(int segment, params int[] tokens)
        {
            // REPLACE overwrites an existing key, so registering the same instruments again in
            // later tests does not fail.
            Execute("REPLACE INTO tbl_MarketSegment VALUES (@p0, @p1)", segment, segment == Ticks.Segment ? "NSE EQ" : "SEG" + segment);
            foreach (int token in tokens)
            {
                // Here @p0 is the token and @p1 the segment, the reverse of their order in the
                // SQL.
                Execute("REPLACE INTO tbl_ScripMaster (nMarketSegmentId, nToken, sSymbol, sSeries, sInstrumentName) VALUES (@p1, @p0, @p2, 'EQ', 'EQTY')", token, segment, "SCRIP" + token);
                // Previous-day statistics: low 235000 is the "previous day low 2350.00" the tests
                // expect.
                Execute("REPLACE INTO tbl_MarketStatistics (nMarketSegmentId, nToken, nOpenPrice, nHighPrice, nLowPrice, nClosingPrice, nTotalQtyTraded) VALUES (@p1, @p0, 240000, 250000, 235000, 240000, 1000)", token, segment);
            }
        }
    }
}
