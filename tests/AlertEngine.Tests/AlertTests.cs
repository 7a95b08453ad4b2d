/*
 * Runs the alert engine end to end. A shared fixture seeds the instruments and one index call
 * option into the scrip master, then starts one engine for all AlertTests. Each test subscribes a
 * dealer, broadcasts market ticks and checks the alert text that dealer receives, or checks that
 * none arrives. Subscribe waits until the request's row is stored, so ticks go out only after the
 * engine holds the subscription. Each test in AlertTests uses its own dealer ids and tokens, so
 * one test's one-shot removals cannot silence another test. MarketFigureTests and
 * OutputSettingTests start their own engines, with changed settings and other ports, and dispose
 * them at the end.
 */
using System;
using System.Linq;
using RENBEMEX.ODIN.BcastReceiver;
using Xunit;

namespace AlertEngine.Tests
{
    public class AlertEngineFixture : IDisposable
    {
        /// <summary>
        /// xUnit builds one fixture for the whole AlertTests class, so this engine is started once,
        /// shared by every test in the class, and disposed with the fixture.
        /// </summary>
        public readonly Engine Engine;

        public AlertEngineFixture()
        {
            Db.Instruments(101, 102, 103, 104, 105, 107, 108, 109, 110, 141);
            // Token 141 is also seeded for segment 1024, the segment in which
            // AFiredScriptAlertIsRemovedInEverySegment subscribes and ticks.
            Db.InstrumentsOf(1024, 141);
            // An index call option, 30 days from expiry, strike 2500.00.
            int expiry = (int)(DateTime.Today.AddDays(30) - new DateTime(1980, 1, 1)).TotalSeconds;
            // nExpiryDate holds seconds since 1 January 1980, as computed above, and nStrikePrice
            // is in hundredths, so 250000 is the strike 2500.00. REPLACE overwrites a row with the
            // same key instead of failing when the fixture runs again.
            Db.Execute("REPLACE INTO tbl_ScripMaster (nMarketSegmentId, nToken, sSymbol, sInstrumentName, nExpiryDate, nStrikePrice, sOptionType) VALUES (16, 106, 'NIFTY', 'OPTIDX', @p0, 250000, 'CE')", expiry);
            // Port 5630 differs from the 5660, 5670 and 5680 used by the other classes' engines,
            // which may run alongside this one.
            Engine = new Engine(5630).Start();
        }

        public void Dispose()
        {
            Engine.Dispose();
        }

        /// <summary>Sends the request and waits until its subscription is stored.</summary>
        public static void Subscribe(Engine engine, AlertEngine.clsStructs.tagNesperPredefinedMultipleAlert request)
        {
            engine.Send(request);
            // The stored row shows that the engine has handled the request. A tick broadcast
            // before that could meet no subscription, and the expected alert would never come.
            Assert.True(Engine.WaitFor(() => Db.Rows("SELECT 1 FROM tbl_NesperAlertQueries WHERE DealerId = @p0", request.DealerId).Count > 0),
                "no subscription stored for " + request.DealerId + "\n" + engine.AlertLog);
        }
    }

    public class AlertTests : IClassFixture<AlertEngineFixture>
    {
        readonly Engine engine;

        public AlertTests(AlertEngineFixture fixture)
        {
            engine = fixture.Engine;
        }

        string Fire(string dealer, byte[] tick)
        {
            // Takes the next text for the dealer and fails, with the alert log attached, if none
            // arrives within NextText's default wait.
            engine.Broadcast(tick);
            string text = engine.NextText(dealer);
            Assert.True(text != null, "no alert for " + dealer + "\n" + engine.AlertLog);
            return text;
        }

        void NoAlert(string dealer, byte[] tick)
        {
            engine.Broadcast(tick);
            // A pass here only proves that no alert arrived within these two seconds.
            Assert.Null(engine.NextText(dealer, 2000));
        }

        [Fact]
        public void AScriptAlertFiresOnceWithItsTextAndIsThenRemoved()
        {
            // Query 2001 takes the segment and token as inputs and fires once when the LTP crosses
            // the previous day high, which the text shows as 2500.00.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D2001", 2001, new long[] { 16, 101 }));

            // Tick prices are in hundredths: 251000 is the LTP 2510.00, which is above 2500.00.
            string text = Fire("D2001", Ticks.Equity(101, 251000));
            // The text is pipe-separated: dealer and group, the NesperAlert tag, the message, then
            // query@segment@token@... with the threshold input just before "test". Here it is 0
            // because query 2001 takes no threshold.
            Assert.StartsWith("4|D2001,G1|NesperAlert|", text);
            Assert.Contains("SCRIP101", text);
            Assert.Contains(": LTP 2510.00 crossed above previous day high 2500.00|2001@16@101@", text);
            Assert.EndsWith("@0@test|", text);

            // A still higher tick is silent, because the alert was removed when it fired.
            NoAlert("D2001", Ticks.Equity(101, 252000));
        }

        [Fact]
        public void AFiredScriptAlertIsRemovedInEverySegment()
        {
            // The same query and token are fired once in segment 16 and once in 1024, so a fired
            // row must be removed from each segment separately.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D-SEG16", 2001, new long[] { 16, 141 }));
            Fire("D-SEG16", Ticks.Equity(141, 251000));
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D-SEG1024", 2001, new long[] { 1024, 141 }));
            Fire("D-SEG1024", Ticks.Equity(141, 251000, segment: 1024));

            // Had the fired row stayed in the segment's window, a later subscriber would be matched twice.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D-SEGLATER", 2001, new long[] { 1024, 141 }, recurring: true));
            Fire("D-SEGLATER", Ticks.Equity(141, 252000, segment: 1024));
            // A second text for this one tick would mean the subscriber was matched twice.
            Assert.Null(engine.NextText("D-SEGLATER", 2000));
        }

        [Fact]
        public void ARecurringEventScannerFiresOnEveryQualifyingTick()
        {
            // Inputs {0} name no segment or token; the tokens argument sets the watched token, and
            // recurring keeps the subscription live after each hit.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D1002", 1002, new long[] { 0 }, recurring: true, tokens: new[] { 102 }));

            // Volumes 1500 and 1600 both exceed the previous day's 1000, so both ticks fire.
            Assert.Contains(": volume 1500 crossed previous day volume 1000|1002@16@102@", Fire("D1002", Ticks.Equity(102, 241000, volume: 1500)));
            Assert.Contains(": volume 1600 crossed previous day volume 1000|", Fire("D1002", Ticks.Equity(102, 241000, volume: 1600)));
        }

        [Fact]
        public void AOneTimeRuleRecordsItsFirstHit()
        {
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D1001", 1001, new long[] { 0 }, tokens: new[] { 103 }));

            // The tick opens at 2550.00, above the 2500.00 high; the text records that first hit.
            string text = Fire("D1001", Ticks.Equity(103, 256000, open: 255000));
            Assert.Contains(": opened at 2550.00, above previous day high 2500.00|1001@16@103@", text);
        }

        [Fact]
        public void AnInputAlertPutsTheThresholdIntoItsTextAndIsThenRemoved()
        {
            // The inputs are segment, token and threshold; 245000 appears as 2450.00 in the
            // message and raw at the end of the text.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D3001", 3001, new long[] { 16, 104, 245000 }));

            string text = Fire("D3001", Ticks.Equity(104, 246000));
            Assert.Contains(": LTP 2460.00 has crossed above 2450.00|3001@16@104@", text);
            Assert.EndsWith("@245000@test|", text);

            // Once the alert has fired and been removed, a tick above the threshold again sends
            // nothing.
            NoAlert("D3001", Ticks.Equity(104, 247000));
        }

        [Fact]
        public void AnEventScannerWithInputWatchesEachOfItsTokens()
        {
            // This query's inputs hold only the threshold 2400.00, and its message follows the
            // pipe directly with no scrip prefix.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D3041", 3041, new long[] { 240000 }, tokens: new[] { 105 }));

            Assert.Contains("|LTP has fallen below 2400.00|3041@16@105@", Fire("D3041", Ticks.Equity(105, 239000)));
        }

        [Fact]
        public void AnOptionAlertCarriesTheImpliedVolatility()
        {
            // Spot 2500.00, rate 7%, volatility 20%; alert when the LTP's implied volatility reaches 10%.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D4001", 4001, new long[] { 16, 106, 10, 250000, 7, 20, 0, 0, 0 }));

            // With spot and strike at 2500.00, about 30 days left (t ≈ 0.082 years) and a rate of
            // 7%, a call price of 100.00 implies roughly 32%. That lies inside the asserted 25–45
            // and above the 10% threshold.
            string text = Fire("D4001", Ticks.Equity(106, 10000, open: 9000, low: 9000, close: 9000));
            // The IV is the third space-separated word of the fourth pipe field. It is parsed with
            // the invariant culture, so the decimal point reads the same on any machine.
            double iv = double.Parse(text.Split('|')[3].Split(' ')[2], System.Globalization.CultureInfo.InvariantCulture);
            Assert.InRange(iv, 25, 45);
            Assert.Contains(" crossed above 10|4001@16@106@", text);

            // The option alert is one-shot too, so a later, higher price is silent.
            NoAlert("D4001", Ticks.Equity(106, 11000, open: 9000, low: 9000, close: 9000));
        }

        [Fact]
        public void EveryFiredAlertIsWrittenToTheAlertLog()
        {
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D2001L", 2001, new long[] { 16, 108 }));
            Fire("D2001L", Ticks.Equity(108, 251000));

            // Count == 1 checks both that the fired alert was logged with its query, token,
            // segment and text, and that it was written only once.
            Assert.True(Engine.WaitFor(() => Db.Rows("SELECT 1 FROM tbl_NesperAlertResult WHERE QueryId = 2001 AND Token = 108 AND MarketSegmentId = 16 AND Result LIKE '%LTP 2510.00 crossed above previous day high 2500.00%'").Count == 1),
                engine.AlertLog);
        }

        [Fact]
        public void AlertsWhoseLogWriteFailsAreWrittenAtTheNextFlush()
        {
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D2001F", 2001, new long[] { 16, 110 }));
            // With the table renamed, the log write fails with MySQL's doesn't-exist error, yet
            // Fire below still receives the alert text.
            Db.Execute("RENAME TABLE tbl_NesperAlertResult TO tbl_NesperAlertResult_away");
            try
            {
                Fire("D2001F", Ticks.Equity(110, 251000));
                Assert.True(Engine.WaitFor(() => engine.AlertLog.Contains("tbl_NesperAlertResult' doesn't exist")), engine.AlertLog);
            }
            finally
            {
                // Restoring the table in finally keeps it in place for the other tests sharing
                // this database, even when an assert above fails.
                Db.Execute("RENAME TABLE tbl_NesperAlertResult_away TO tbl_NesperAlertResult");
            }

            // Once the table is back, the held alert is written exactly once by a later flush.
            Assert.True(Engine.WaitFor(() => Db.Rows("SELECT 1 FROM tbl_NesperAlertResult WHERE QueryId = 2001 AND Token = 110").Count == 1), engine.AlertLog);
        }

        [Fact]
        public void TicksThatMustNotFireSendNothing()
        {
            // Two subscriptions let each silent case be checked on its own. The closing Fire calls
            // show that neither silent tick used up its subscription.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D3001B", 3001, new long[] { 16, 107, 245000 }));
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D3001C", 3001, new long[] { 16, 109, 245000 }));

            // Below the threshold.
            NoAlert("D3001B", Ticks.Equity(107, 244000));
            // A message code the feed does not use.
            NoAlert("D3001C", Ticks.Equity(109, 246000, msgCode: 7299));

            // Both subscriptions are still live.
            Fire("D3001B", Ticks.Equity(107, 246000));
            Fire("D3001C", Ticks.Equity(109, 246000));
        }

        [Fact]
        public void ATokenMissingFromTheScripMasterUsesTheDefaultPriceFormat()
        {
            // Token 199 has no scrip master row, so the name before " : LTP" is empty, while the
            // prices still show two decimals.
            AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D3001M", 3001, new long[] { 16, 199, 245000 }));

            Assert.Contains("|NesperAlert| : LTP 2460.00 has crossed above 2450.00|3001@16@199@", Fire("D3001M", Ticks.Equity(199, 246000)));
        }
    }
}

namespace AlertEngine.Tests
{
    public class MarketFigureTests
    {
        [Fact]
        public void AlertTextsCarryTheComputedMarketFigures()
        {
            Db.Instruments(131, 132);
            // The lot of 50 on token 131 is the last factor of the value figure below.
            Db.Execute("UPDATE tbl_ScripMaster SET nRegularLot = 50 WHERE nMarketSegmentId = 16 AND nToken = 131");
            // Configure swaps template text so that the messages also print placeholder {20}
            // (value) and {25} (change).
            using (var engine = new Engine(5680)
                .Configure("crossed above previous day high {12}'", "crossed above previous day high {12}, value {20}'")
                .Configure("above previous day high {12}'", "above previous day high {12}, change {25}'")
                .Start())
            {
                // Value is ATP * volume * lot: 2510.00 * 500 * 50, on the first live tick of a token
                // whose entry the market statistics made.
                AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D-VALUE", 2001, new long[] { 16, 131 }));
                engine.Broadcast(Ticks.Equity(131, 251000));
                // 2510.00 × 500 = 1,255,000, and × 50 = 62,750,000.00.
                Assert.Contains("crossed above previous day high 2500.00, value 62750000.00|", engine.NextText("D-VALUE"));

                // A one-time rule shows the percent change, 2560.00 against the close 2400.00.
                AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D-CHANGE", 1001, new long[] { 0 }, tokens: new[] { 132 }));
                engine.Broadcast(Ticks.Equity(132, 256000, open: 255000));
                // (2560.00 − 2400.00) / 2400.00 × 100 = 6.666…, shown rounded as 6.67.
                Assert.Contains("above previous day high 2500.00, change 6.67|", engine.NextText("D-CHANGE"));
            }
        }
    }

    public class OutputSettingTests
    {
        [Fact]
        public void WithStructOutputAnAlertGoesToTheClientAsAResultStruct()
        {
            Db.Instruments(121);
            // With STRING_OR_STRUCT=0 the alert arrives as a tagNesperAlertResult in Results
            // instead of as text.
            using (var engine = new Engine(5660, "STRING_OR_STRUCT=0").Start())
            {
                AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D-STRUCT", 3001, new long[] { 16, 121, 245000 }));
                engine.Broadcast(Ticks.Equity(121, 246000));

                clsStructs.tagNesperAlertResult result;
                Assert.True(engine.Results.TryTake(out result, 10000), engine.AlertLog);
                Assert.Equal(new object[] { "D-STRUCT", "G1", 300116UL, 121, (short)4, (short)1024, 16 },
                    new object[] { result.DealerId, result.GroupCode, result.QueryStampId, result.Token, result.AlertSubscriptionType, result.tagMsgeHeader.MsgCode, result.tagMsgeHeader.MarketSegmentId });
                Assert.Contains(": LTP 2460.00 has crossed above 2450.00 LUT :: ", result.strResult);
                // No text follows the struct, so struct output replaces text output rather than
                // adding to it.
                Assert.Null(engine.NextText("D-STRUCT", 1000));
            }
        }

        [Fact]
        public void WithShortSegmentsA24ByteHeaderIsWidened()
        {
            Db.Instruments(122);
            using (var engine = new Engine(5670, "SHORT_MARKET_SEGMENT=1").Start())
            {
                AlertEngineFixture.Subscribe(engine, Request.Make(Request.Add, "D-SHORT", 3001, new long[] { 16, 122, 245000 }));

                // The feed's header carries the segment in two bytes: drop the upper two.
                var tick = Ticks.Equity(122, 246000).ToList();
                tick.RemoveRange(24, 2);
                engine.Broadcast(tick.ToArray());
                // The alert still names segment 16, so the engine read the two-byte segment from
                // the shortened header before matching.
                Assert.Contains(": LTP 2460.00 has crossed above 2450.00|3001@16@122@", engine.NextText("D-SHORT"));
            }
        }
    }
}
