/*
 * Runs subscription requests against one engine on base port 5640, shared by the fixture across
 * these tests. Each test uses its own dealer ids and tokens, because the tables, the engine and
 * its Texts queue are shared. Tests add, update or delete rows, then read tbl_NesperAlertQueries
 * and feed ticks to see which dealers get texts. ReloadTests starts its own engine on 5650 to
 * check that stored rows are reloaded, and the range test loads the configuration in-process with
 * no engine.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace AlertEngine.Tests
{
    public class SubscriptionEngineFixture : IDisposable
    {
        public readonly Engine Engine;

        public SubscriptionEngineFixture()
        {
            // Instruments are written before Start, because the startup log shows the asset master
            // and market statistics being loaded then.
            Db.Instruments(111, 112, 113, 115, 116, 117, 118, 119);
            Engine = new Engine(5640).Start();
        }

        public void Dispose()
        {
            Engine.Dispose();
        }
    }

    public class SubscriptionTests : IClassFixture<SubscriptionEngineFixture>
    {
        readonly Engine engine;

        public SubscriptionTests(SubscriptionEngineFixture fixture)
        {
            engine = fixture.Engine;
        }

        static object[] Stored(string dealer)
        {
            // Columns by index: 0 QueryId, 1 stamp, 2 token, 3 segment, 4 inputs, 5 recurrence, 6
            // carry-forward, 7 group, 8 remark. SingleOrDefault gives null when no row exists and
            // throws on two.
            return Db.Rows("SELECT QueryId, QueryStampId, TokenNo, MarketSegmentId, InputValues, IsReoccured, CarryForwardFlag, GroupId, Remark FROM tbl_NesperAlertQueries WHERE DealerId = @p0", dealer).SingleOrDefault();
        }

        [Fact]
        public void AnAddedSubscriptionIsStoredAndWatched()
        {
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "S-ADD", 3001, new long[] { 16, 111, 245000 }, recurring: true, carryForward: true));

            object[] row = Stored("S-ADD");
            // Inputs {16, 111, 245000} are stored as segment 16 and token 111.
            Assert.Equal(new object[] { 3001, 16, 111 }, new[] { row[0], row[3], row[2] });
            Assert.True(Convert.ToInt64(row[1]) >= 100000, "an input alert gets a stamp from UserInputQuery's range");
            // Only the threshold stays in InputValues ("245000"); both flags are stored as 1.
            Assert.Equal(new object[] { "245000", (short)1, (short)1, "G1", "test" }, row.Skip(4).ToArray());

            // 246000 is above the 245000 threshold, so a text for S-ADD must come.
            engine.Broadcast(Ticks.Equity(111, 246000));
            Assert.NotNull(engine.NextText("S-ADD"));
        }

        [Fact]
        public void AnUpdateReplacesTheThreshold()
        {
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "S-UPD", 3001, new long[] { 16, 112, 245000 }, recurring: true));
            ulong stamp = Convert.ToUInt64(Stored("S-UPD")[1]);

            // The stamp from the add is what ties the update to the stored row.
            engine.Send(Request.Make(Request.Update, "S-UPD", 3001, new long[] { 16, 112, 250000 }, recurring: true, stamp: stamp));
            // The update deletes the row and stores the new one with the next flush.
            Assert.True(Engine.WaitFor(() => { object[] row = Stored("S-UPD"); return row != null && (string)row[4] == "250000"; }), engine.AlertLog);
            Assert.Equal(stamp, Convert.ToUInt64(Stored("S-UPD")[1]));

            engine.Broadcast(Ticks.Equity(112, 246000));
            // 246000 is below the new 250000 threshold, so nothing may arrive within 2 s; 251000
            // then crosses it.
            Assert.Null(engine.NextText("S-UPD", 2000));
            engine.Broadcast(Ticks.Equity(112, 251000));
            Assert.Contains("has crossed above 2500.00|", engine.NextText("S-UPD"));
        }

        [Fact]
        public void AnUpdateCanMoveTheAlertToAnotherInstrument()
        {
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "S-MOVE", 3001, new long[] { 16, 118, 245000 }, recurring: true));
            ulong stamp = Convert.ToUInt64(Stored("S-MOVE")[1]);

            engine.Send(Request.Make(Request.Update, "S-MOVE", 3001, new long[] { 16, 119, 245000 }, recurring: true, stamp: stamp));
            Assert.True(Engine.WaitFor(() => { object[] row = Stored("S-MOVE"); return row != null && (int)row[2] == 119; }), engine.AlertLog);

            engine.Broadcast(Ticks.Equity(119, 246000));
            // The text ends with queryId@segment@token, which shows the alert now watches token
            // 119.
            Assert.Contains("has crossed above 2450.00|3001@16@119@", engine.NextText("S-MOVE"));
        }

        [Fact]
        public void AnEventScannerUpdateStoresOneRulePerToken()
        {
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "S-SCAN", 3041, new long[] { 240000 }, tokens: new[] { 118 }));
            ulong stamp = Convert.ToUInt64(Stored("S-SCAN")[1]);

            // The update widens the scanner to two tokens, so two rows are expected. After this,
            // Stored would throw for S-SCAN.
            engine.Send(Request.Make(Request.Update, "S-SCAN", 3041, new long[] { 239000 }, stamp: stamp, tokens: new[] { 118, 119 }));
            Assert.True(Engine.WaitFor(() => Db.Rows("SELECT 1 FROM tbl_NesperAlertQueries WHERE DealerId = 'S-SCAN'").Count == 2), engine.AlertLog);

            var rules = Db.Rows("SELECT Query FROM tbl_NesperAlertQueries WHERE DealerId = 'S-SCAN'").Select(row => (string)row[0]).ToList();
            // Both rows carry the same rule text with the new threshold.
            Assert.Single(rules.Distinct());
            Assert.Contains("below 239000", rules[0]);
        }

        [Fact]
        public void ADeleteFromAnotherDealerLeavesTheSubscription()
        {
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "S-OWN", 3001, new long[] { 16, 115, 245000 }, recurring: true));
            ulong stamp = Convert.ToUInt64(Stored("S-OWN")[1]);

            // The owner's stamp, but sent under a different dealer.
            engine.Send(Request.Make(Request.Delete, "S-OTHER", 3001, new long[] { 16, 115 }, stamp: stamp));
            // Requests are handled in order, so once this one is stored the delete is done.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "S-MARK2", 2001, new long[] { 16, 115 }));

            Assert.NotNull(Stored("S-OWN"));
            engine.Broadcast(Ticks.Equity(115, 246000));
            Assert.NotNull(engine.NextText("S-OWN"));
        }

        [Fact]
        public void ADeletedSubscriptionIsGone()
        {
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "S-DEL", 3001, new long[] { 16, 113, 245000 }, carryForward: true));
            ulong stamp = Convert.ToUInt64(Stored("S-DEL")[1]);

            engine.Send(Request.Make(Request.Delete, "S-DEL", 3001, new long[] { 16, 113 }, stamp: stamp));
            Assert.True(Engine.WaitFor(() => Stored("S-DEL") == null), engine.AlertLog);

            engine.Broadcast(Ticks.Equity(113, 246000));
            Assert.Null(engine.NextText("S-DEL", 2000));
        }

        [Fact]
        public void RequestsThatCarryNothingToDoChangeNothing()
        {
            var unknownCode = Request.Make(1009, "S-NONE", 3001, new long[] { 16, 116, 245000 });
            var noRecords = Request.Make(Request.Add, "S-NONE", 3001, new long[] { 16, 116, 245000 });
            // With zero records, the add carries nothing to store.
            noRecords.NoOfRecords = 0;
            engine.Send(unknownCode);
            engine.Send(noRecords);
            // Requests are handled in order, so once this one is stored the two above are done.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "S-MARK", 2001, new long[] { 16, 116 }));

            Assert.Null(Stored("S-NONE"));
            engine.Broadcast(Ticks.Equity(116, 246000));
            Assert.Null(engine.NextText("S-NONE", 2000));
        }

        [Fact]
        public void ALaterSubscriberToAOneTimeRuleGetsTheRecordedHitAtOnce()
        {
            // Rule 1005 with input 0 on token 117: the tick opens at 230000, below the
            // previous-day low 235000 set by Db, which yields the expected text.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "S-ONCE1", 1005, new long[] { 0 }, tokens: new[] { 117 }));
            engine.Broadcast(Ticks.Equity(117, 231000, open: 230000, low: 229000));
            Assert.Contains(": opened at 2300.00, below previous day low 2350.00|1005@16@117@", engine.NextText("S-ONCE1"));

            // The hit is recorded just after it is sent.
            System.Threading.Thread.Sleep(500);
            engine.Send(Request.Make(Request.Add, "S-ONCE2", 1005, new long[] { 0 }, tokens: new[] { 117 }));
            clsStructs.tagNesperAlertResult result;
            // The second subscriber gets the recorded hit as a struct on endpoint 2, with no new
            // tick sent.
            Assert.True(engine.Results.TryTake(out result, 10000), engine.AlertLog);
            Assert.Equal(new object[] { "S-ONCE2", "G1", 1005UL, 117, (short)1024, 16 },
                new object[] { result.DealerId, result.GroupCode, result.QueryStampId, result.Token, result.tagMsgeHeader.MsgCode, result.tagMsgeHeader.MarketSegmentId });
            Assert.Contains(": opened at 2300.00, below previous day low 2350.00", result.strResult);
        }

        [Fact]
        public void QueryIdsAreRoutedByTheConfiguredRanges()
        {
            // Loads the test folder's configuration directly; DefineQueryRange returns 0, 1 or -1
            // for the ranges below.
            var subscriptions = new AddOnlineSubscription(XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PredefinedQuery.enc")));

            Assert.Equal(0, subscriptions.DefineQueryRange(2001));   // script alert
            Assert.Equal(0, subscriptions.DefineQueryRange(3001));   // script alert with input
            Assert.Equal(0, subscriptions.DefineQueryRange(4001));   // option alert
            Assert.Equal(1, subscriptions.DefineQueryRange(1001));   // event scanner
            Assert.Equal(1, subscriptions.DefineQueryRange(3064));   // event scanner with input
            Assert.Equal(-1, subscriptions.DefineQueryRange(5000));  // no range
        }
    }

    /// <summary>
    /// A class of its own, so it starts a separate engine on 5650 instead of sharing the fixture's.
    /// </summary>
    public class ReloadTests
    {
        [Fact]
        public void StoredSubscriptionsAreWatchedAgainAfterARestart()
        {
            Db.Instruments(114);
            using (var engine = new Engine(5650).Start())
            {
                AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "S-RELOAD", 3001, new long[] { 16, 114, 245000 }, carryForward: true));

                // Restart kills the process without clearing the tables, so the carry-forward row
                // must be loaded from the database again.
                engine.Restart();
                engine.Broadcast(Ticks.Equity(114, 246000));
                Assert.Contains(": LTP 2460.00 has crossed above 2450.00|3001@16@114@", engine.NextText("S-RELOAD"));
            }
        }
    }
}
