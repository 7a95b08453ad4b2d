/*
 * Keeps one market-data record per instrument token for each segment id it recognises, with a
 * separate Dictionary per segment and one MarketData type per dictionary. Two entry points fill
 * these records. FillMktStatData writes the P-prefixed statistics and the 52-week fields.
 * UpdateMarketData writes each live quote, derives traded value, open-gap, volume, pivot, OI and
 * price-change figures, and returns the record. Either method creates a missing record the first
 * time it sees a token, copying asset name and display settings from DataAccess.dictScriptMaster
 * when that holds the token and using class defaults otherwise. UpdateMarketData measures open,
 * volume and last-quantity changes against PClose and PVolume, so those figures are skipped while
 * PClose or PVolume is zero, for example before FillMktStatData has run for the token; the 52-week
 * fields are written by both methods, so the later call wins.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlertEngine {
    /// <summary>
    /// Holds the per-segment record caches. A record stays in its dictionary from the first call
    /// that sees its token for as long as this instance lives, because nothing in this class
    /// removes or replaces entries; later calls only overwrite fields on the record already stored.
    /// </summary>
    class MarketDataContent {
        /// <summary>
        /// Eq records keyed by instrument token. This dictionary is public, so code outside this
        /// class can read the same records that both methods here fill and can change their fields.
        /// </summary>
        public Dictionary<int, MarketData16> dict16 = new Dictionary<int, MarketData16>();
        /// <summary>
        /// BSE records keyed by token, public like dict16. Every other dictionary below is private
        /// and is reached only through the two methods of this class, each one serving a single
        /// case in both of their switches.
        /// </summary>
        public Dictionary<int, MarketData1024> dict1024 = new Dictionary<int, MarketData1024>();
        Dictionary<int, MarketData256> dict256 = new Dictionary<int, MarketData256>();
        Dictionary<int, MarketData257> dict257 = new Dictionary<int, MarketData257>();
        Dictionary<int, MarketData1> dict1 = new Dictionary<int, MarketData1>();
        Dictionary<int, MarketData2> dict2 = new Dictionary<int, MarketData2>();
        Dictionary<int, MarketData1025> dict1025 = new Dictionary<int, MarketData1025>();
        Dictionary<int, MarketData16385> dict16385 = new Dictionary<int, MarketData16385>();
        Dictionary<int, MarketData16384> dict16384 = new Dictionary<int, MarketData16384>();
        Dictionary<int, MarketData32> dict32 = new Dictionary<int, MarketData32>();
        Dictionary<int, MarketData2048> dict2048 = new Dictionary<int, MarketData2048>();
        Dictionary<int, MarketData4> dict4 = new Dictionary<int, MarketData4>();
        Dictionary<int, MarketData64> dict64 = new Dictionary<int, MarketData64>();
        Dictionary<int, MarketData4096> dict4096 = new Dictionary<int, MarketData4096>();
        Dictionary<int, MarketData512> dict512 = new Dictionary<int, MarketData512>();
        Dictionary<int, MarketData8> dict8 = new Dictionary<int, MarketData8>();
        Dictionary<int, MarketData128> dict128 = new Dictionary<int, MarketData128>();
        Dictionary<int, MarketData2049> dict2049 = new Dictionary<int, MarketData2049>();
        /// <summary>
        /// Serves the literal segment id 16348 in both switches; that case is written as a plain
        /// number rather than as a MktSegment member, and it has its own dictionary and record
        /// type.
        /// </summary>
        Dictionary<int, MarketData16348> dict16348 = new Dictionary<int, MarketData16348>();
        Dictionary<int, MarketData8388608> dict8388608 = new Dictionary<int, MarketData8388608>();
        /// <summary>
        /// Default composite format string with two decimal places. It is copied into a new
        /// record's DecimalLocator when the script master has no entry for that segment and token,
        /// in every segment except BSE_CurrencyFutures and COMMODITY.
        /// </summary>
        static String DecimalLocator = "{0:f2}";
        /// <summary>
        /// Default nPriceBdAttribute, assigned together with DecimalLocator in the fallback
        /// branches of every segment except BSE_CurrencyFutures and COMMODITY, which use their own
        /// literal.
        /// </summary>
        static int nPriceBdAttribute = 100;
        /// <summary>
        /// Four-decimal format string set on BSE_CurrencyFutures and COMMODITY records whether or
        /// not the script master has the token. For those two segments it replaces the script
        /// master's own DecimalLocator.
        /// </summary>
        static String DecimalLocator4 = "{0:f4}";
        static int nPriceBdAttribute4 = 10000;

        public MarketDataContent(Int64 SegmentId, int token) {
        }

        /// <summary>
        /// Stores the statistics arguments on the token's record for the segment, creating the
        /// record first when needed; it computes nothing and returns nothing. Values are copied
        /// exactly as given, so a zero argument overwrites an earlier nonzero value. The PClose and
        /// PVolume written here are the divisors UpdateMarketData uses, so calling this before the
        /// first quote for a token lets the open-gap, volume and last-quantity percentages be
        /// computed from that quote on.
        /// </summary>
        public void FillMktStatData(int Token, int SegmentId, Int64 nOpenPrice, Int64 nHighPrice, Int64 nLowPrice, Int64 nClosingPrice, Int64 nFiftyTwoWeekHigh, Int64 nFiftyTwoWeekLow, Int64 nPOI, long nPvalue, long nPVolume) {
            // Read only inside the creation branches, to copy metadata onto a new record. An
            // existing record is never refreshed from the script master by this method.
            ScriptMaster _ScriptMaster = null;
            // SegmentId picks the dictionary and the record type. This switch has no default
            // branch, so an id that matches no case falls out of the switch and the call has no
            // effect at all.
            switch (SegmentId) {

                // Bonds records in dict1. Each later case repeats these same get-or-create and
                // copy steps with its own dictionary and MarketData type, so a change made here
                // usually has to be repeated in every other case and in the matching
                // UpdateMarketData case.
                case (int)MarketData.MktSegment.BSE_Bonds:
                    {

                        // Declared without a value; TryGetValue's out parameter sets it either to
                        // the stored record or to the type's default when the token is missing,
                        // and the branch below replaces that default with a new record.
                        MarketData1 obj_1;
                        // A record already stored by either method is found here, so statistics
                        // from this method and live quotes from UpdateMarketData land on the same
                        // record for a token.
                        if (!dict1.TryGetValue(Token, out obj_1))
                        {
                            //create new instance and put in content

                            obj_1 = new MarketData1();

                            // Both checks are needed because indexing a Dictionary with a missing
                            // key throws KeyNotFoundException. The && short-circuits, so the inner
                            // ContainsKey never runs when the segment itself has no script master
                            // dictionary.
                            if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                            {
                                _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                                // Asset name, format string and nPriceBdAttribute are copied only
                                // here, when the record is created; later changes to the script
                                // master entry do not reach a record that already exists.
                                obj_1.sAssetName = _ScriptMaster.sAssetName;
                                obj_1.DecimalLocator = _ScriptMaster.DecimalLocator;
                                obj_1.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                            }
                            else
                            {
                                // With no script master entry, sAssetName is left unset on the new
                                // record and the class-wide formatting defaults are used instead.
                                obj_1.DecimalLocator = DecimalLocator;
                                obj_1.nPriceBdAttribute = nPriceBdAttribute;
                            }
                            // Add cannot meet a duplicate key at this point, because TryGetValue
                            // has just reported the token missing from this dictionary.
                            dict1.Add(Token, obj_1);

                        }

                        // Runs for new and existing records alike and replaces whatever the
                        // previous call stored; nothing is accumulated across calls.
                        obj_1.POpen = nOpenPrice;
                        // These high and low statistics are kept apart from the High and Low that
                        // UpdateMarketData writes from each quote; the pivot there reads only the
                        // quote values.
                        obj_1.PHigh = nHighPrice;
                        obj_1.PLow = nLowPrice;
                        // PClose becomes the reference price for OpenPercentAbovePrevClose and
                        // OpenPercentBelowPrevClose in UpdateMarketData, which skips those figures
                        // while PClose is zero.
                        obj_1.PClose = nClosingPrice;
                        // The 52-week fields are also written by UpdateMarketData whenever a quote
                        // carries a nonzero lifetime high or low, so whichever method ran last for
                        // this token decides what they hold.
                        obj_1.wk52High = nFiftyTwoWeekHigh;
                        obj_1.wk52Low = nFiftyTwoWeekLow;
                        // POI and PValue are stored only; UpdateMarketData reads neither, and
                        // computes its own Value from ATP and TQT.
                        obj_1.POI = nPOI;
                        obj_1.PValue = nPvalue;
                        // PVolume is the divisor for both the volume and the last-quantity
                        // percentages in UpdateMarketData; a zero stored here turns both
                        // calculations off for later quotes.
                        obj_1.PVolume = nPVolume;
                    }
                    break;

                // CAP records in dict2, handled through the same steps as the BSE_Bonds case
                // above.
                case (int)MarketData.MktSegment.CAP:
                    {

                        MarketData2 obj_2;
                        // A record created here gets no MarketSegment or Token; this method never
                        // assigns those fields, and they are first set when UpdateMarketData
                        // processes a quote for the token.
                        if (!dict2.TryGetValue(Token, out obj_2))
                        {
                            //create new instance and put in content

                            obj_2 = new MarketData2();

                            if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                            {
                                _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                                obj_2.sAssetName = _ScriptMaster.sAssetName;
                                obj_2.DecimalLocator = _ScriptMaster.DecimalLocator;
                                obj_2.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                            }
                            else
                            {
                                obj_2.DecimalLocator = DecimalLocator;
                                obj_2.nPriceBdAttribute = nPriceBdAttribute;
                            }
                            dict2.Add(Token, obj_2);
                        }

                        obj_2.POpen = nOpenPrice;
                        obj_2.PHigh = nHighPrice;
                        obj_2.PLow = nLowPrice;
                        obj_2.PClose = nClosingPrice;
                        obj_2.wk52High = nFiftyTwoWeekHigh;
                        obj_2.wk52Low = nFiftyTwoWeekLow;
                        obj_2.POI = nPOI;
                        obj_2.PValue = nPvalue;
                        obj_2.PVolume = nPVolume;
                    }
                    break;

                // FO_FX records in dict4, handled through the same steps as the cases above.
                case (int)MarketData.MktSegment.FO_FX:
                    {
                        MarketData4 obj_4;
                        if (!dict4.TryGetValue(Token, out obj_4))
                        {
                            //create new instance and put in content

                            obj_4 = new MarketData4();

                            if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                            {
                                _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                                obj_4.sAssetName = _ScriptMaster.sAssetName;
                                obj_4.DecimalLocator = _ScriptMaster.DecimalLocator;
                                obj_4.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                            }
                            else
                            {
                                obj_4.DecimalLocator = DecimalLocator;
                                obj_4.nPriceBdAttribute = nPriceBdAttribute;
                            }
                            dict4.Add(Token, obj_4);
                        }

                        obj_4.POpen = nOpenPrice;
                        obj_4.PHigh = nHighPrice;
                        obj_4.PLow = nLowPrice;
                        obj_4.PClose = nClosingPrice;
                        obj_4.wk52High = nFiftyTwoWeekHigh;
                        obj_4.wk52Low = nFiftyTwoWeekLow;
                        obj_4.POI = nPOI;
                        obj_4.PValue = nPvalue;
                        obj_4.PVolume = nPVolume;
                    }

                    break;

                // FO_DOLLAR1500 records in dict8, handled through the same steps.
                case (int)MarketData.MktSegment.FO_DOLLAR1500:
                    {

                        MarketData8 obj_8;
                        if (!dict8.TryGetValue(Token, out obj_8))
                        {
                            //create new instance and put in content

                            obj_8 = new MarketData8();

                            if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                            {
                                _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                                obj_8.sAssetName = _ScriptMaster.sAssetName;
                                obj_8.DecimalLocator = _ScriptMaster.DecimalLocator;
                                obj_8.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                            }
                            else
                            {
                                obj_8.DecimalLocator = DecimalLocator;
                                obj_8.nPriceBdAttribute = nPriceBdAttribute;

                            }
                            dict8.Add(Token, obj_8);

                        }

                        obj_8.POpen = nOpenPrice;
                        obj_8.PHigh = nHighPrice;
                        obj_8.PLow = nLowPrice;
                        obj_8.PClose = nClosingPrice;
                        obj_8.wk52High = nFiftyTwoWeekHigh;
                        obj_8.wk52Low = nFiftyTwoWeekLow;
                        obj_8.POI = nPOI;
                        obj_8.PValue = nPvalue;
                        obj_8.PVolume = nPVolume;

                    }
                    break;


                // Eq records go into the public dict16, so outside readers of that dictionary see
                // these statistics on the record as soon as the assignments below run.
                case (int)MarketData.MktSegment.Eq:

                    {
                        MarketData16 obj_16;
                        if (!dict16.TryGetValue(Token, out obj_16))
                        {
                            //create new instance and put in content

                            obj_16 = new MarketData16();

                            if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                            {
                                _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                                obj_16.sAssetName = _ScriptMaster.sAssetName;
                                obj_16.DecimalLocator = _ScriptMaster.DecimalLocator;
                                obj_16.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                            }
                            else
                            {
                                obj_16.DecimalLocator = DecimalLocator;
                                obj_16.nPriceBdAttribute = nPriceBdAttribute;

                            }
                            dict16.Add(Token, obj_16);

                        }

                        // Writing into a record that is already in dict16 changes what outside
                        // readers see immediately; this class raises no notification when the
                        // fields change.
                        obj_16.POpen = nOpenPrice;
                        obj_16.PHigh = nHighPrice;
                        obj_16.PLow = nLowPrice;
                        obj_16.PClose = nClosingPrice;
                        obj_16.wk52High = nFiftyTwoWeekHigh;
                        obj_16.wk52Low = nFiftyTwoWeekLow;
                        obj_16.POI = nPOI;
                        obj_16.PValue = nPvalue;
                        obj_16.PVolume = nPVolume;

                    }



                    break;

                // SI records in dict32, handled through the same steps.
                case (int)MarketData.MktSegment.SI:
                    {

                        MarketData32 obj_32;
                        if (!dict32.TryGetValue(Token, out obj_32))
                        {
                            //create new instance and put in content

                            obj_32 = new MarketData32();

                            if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                            {
                                _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                                obj_32.sAssetName = _ScriptMaster.sAssetName;
                                obj_32.DecimalLocator = _ScriptMaster.DecimalLocator;
                                obj_32.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                            }
                            else
                            {
                                obj_32.DecimalLocator = DecimalLocator;
                                obj_32.nPriceBdAttribute = nPriceBdAttribute;
                            }
                            dict32.Add(Token, obj_32);
                        }

                        obj_32.POpen = nOpenPrice;
                        obj_32.PHigh = nHighPrice;
                        obj_32.PLow = nLowPrice;
                        obj_32.PClose = nClosingPrice;
                        obj_32.wk52High = nFiftyTwoWeekHigh;
                        obj_32.wk52Low = nFiftyTwoWeekLow;
                        obj_32.POI = nPOI;
                        obj_32.PValue = nPvalue;
                        obj_32.PVolume = nPVolume;
                    }
                    break;



                // BSE_CurrencyFutures records in dict2048. Unlike most cases, the format string is
                // forced to four decimals and the fallback nPriceBdAttribute is the literal
                // 10000000 rather than the class default.
                case (int)MarketData.MktSegment.BSE_CurrencyFutures:
                    {

                        MarketData2048 obj_2048;
                        if (!dict2048.TryGetValue(Token, out obj_2048))
                        {
                            //create new instance and put in content

                            obj_2048 = new MarketData2048();

                            if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                            {
                                _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                                obj_2048.sAssetName = _ScriptMaster.sAssetName;
                                // DecimalLocator4 is used even when the script master supplies its
                                // own DecimalLocator; only the asset name and nPriceBdAttribute
                                // come from the script master here.
                                obj_2048.DecimalLocator = DecimalLocator4;
                                obj_2048.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                            }
                            else
                            {
                                obj_2048.DecimalLocator = DecimalLocator4;
                                // This fallback literal differs from the class default
                                // nPriceBdAttribute; the COMMODITY case and the matching
                                // UpdateMarketData cases use the same literal, so either method
                                // creates an identical new record.
                                obj_2048.nPriceBdAttribute = 10000000;

                            }
                            dict2048.Add(Token, obj_2048);

                        }
                        // The statistics themselves are copied exactly as in every other segment;
                        // only the formatting set at creation differs for this one.
                        obj_2048.POpen = nOpenPrice;
                        obj_2048.PHigh = nHighPrice;
                        obj_2048.PLow = nLowPrice;
                        obj_2048.PClose = nClosingPrice;
                        obj_2048.wk52High = nFiftyTwoWeekHigh;
                        obj_2048.wk52Low = nFiftyTwoWeekLow;
                        obj_2048.POI = nPOI;
                        obj_2048.PValue = nPvalue;
                        obj_2048.PVolume = nPVolume;
                    }

                    break;

                // FO records in dict256. From here on the cases have no braces, and a local
                // declared in a switch section is in scope for the whole switch block, so each
                // case's local needs its own name such as obj_256.
                case (int)MarketData.MktSegment.FO:

                    MarketData256 obj_256;
                    if (!dict256.TryGetValue(Token, out obj_256))
                    {
                        //create new instance and put in content

                        obj_256 = new MarketData256();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_256.sAssetName = _ScriptMaster.sAssetName;
                            obj_256.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_256.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_256.DecimalLocator = DecimalLocator;
                            obj_256.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict256.Add(Token, obj_256);

                    }

                    obj_256.POpen = nOpenPrice;
                    obj_256.PHigh = nHighPrice;
                    obj_256.PLow = nLowPrice;
                    obj_256.PClose = nClosingPrice;
                    obj_256.wk52High = nFiftyTwoWeekHigh;
                    obj_256.wk52Low = nFiftyTwoWeekLow;
                    obj_256.POI = nPOI;
                    obj_256.PValue = nPvalue;
                    obj_256.PVolume = nPVolume;
                    break;

                // SLBM records in dict257, handled through the same steps.
                case (int)MarketData.MktSegment.SLBM:

                    MarketData257 obj_257;
                    if (!dict257.TryGetValue(Token, out obj_257))
                    {
                        //create new instance and put in content

                        obj_257 = new MarketData257();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_257.sAssetName = _ScriptMaster.sAssetName;
                            obj_257.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_257.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_257.DecimalLocator = DecimalLocator;
                            obj_257.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict257.Add(Token, obj_257);

                    }

                    obj_257.POpen = nOpenPrice;
                    obj_257.PHigh = nHighPrice;
                    obj_257.PLow = nLowPrice;
                    obj_257.PClose = nClosingPrice;
                    obj_257.wk52High = nFiftyTwoWeekHigh;
                    obj_257.wk52Low = nFiftyTwoWeekLow;
                    obj_257.POI = nPOI;
                    obj_257.PValue = nPvalue;
                    obj_257.PVolume = nPVolume;
                    break;

                // COMMODITY records in dict2049, formatted like BSE_CurrencyFutures:
                // DecimalLocator4 in both branches and 10000000 as the fallback nPriceBdAttribute.
                case (int)MarketData.MktSegment.COMMODITY:

                    MarketData2049 obj_2049;
                    if (!dict2049.TryGetValue(Token, out obj_2049))
                    {
                        //create new instance and put in content

                        obj_2049 = new MarketData2049();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_2049.sAssetName = _ScriptMaster.sAssetName;
                            obj_2049.DecimalLocator = DecimalLocator4;
                            obj_2049.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_2049.DecimalLocator = DecimalLocator4;
                            obj_2049.nPriceBdAttribute = 10000000;

                        }
                        dict2049.Add(Token, obj_2049);

                    }

                    obj_2049.POpen = nOpenPrice;
                    obj_2049.PHigh = nHighPrice;
                    obj_2049.PLow = nLowPrice;
                    obj_2049.PClose = nClosingPrice;
                    obj_2049.wk52High = nFiftyTwoWeekHigh;
                    obj_2049.wk52Low = nFiftyTwoWeekLow;
                    obj_2049.POI = nPOI;
                    obj_2049.PValue = nPvalue;
                    obj_2049.PVolume = nPVolume;
                    break;

                // BSE records in the public dict1024, handled through the same steps; outside
                // readers of that dictionary see the new statistics directly.
                case (int)MarketData.MktSegment.BSE:

                    MarketData1024 obj_1024;
                    if (!dict1024.TryGetValue(Token, out obj_1024))
                    {
                        //create new instance and put in content

                        obj_1024 = new MarketData1024();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_1024.sAssetName = _ScriptMaster.sAssetName;
                            obj_1024.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_1024.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_1024.DecimalLocator = DecimalLocator;
                            obj_1024.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict1024.Add(Token, obj_1024);

                    }

                    obj_1024.POpen = nOpenPrice;
                    obj_1024.PHigh = nHighPrice;
                    obj_1024.PLow = nLowPrice;
                    obj_1024.PClose = nClosingPrice;
                    obj_1024.wk52High = nFiftyTwoWeekHigh;
                    obj_1024.wk52Low = nFiftyTwoWeekLow;
                    obj_1024.POI = nPOI;
                    obj_1024.PValue = nPvalue;
                    obj_1024.PVolume = nPVolume;
                    break;

                // BSE_SmeEquity records in dict1025, handled through the same steps.
                case (int)MarketData.MktSegment.BSE_SmeEquity:

                    MarketData1025 obj_1025;
                    if (!dict1025.TryGetValue(Token, out obj_1025))
                    {
                        //create new instance and put in content

                        obj_1025 = new MarketData1025();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_1025.sAssetName = _ScriptMaster.sAssetName;
                            obj_1025.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_1025.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_1025.DecimalLocator = DecimalLocator;
                            obj_1025.nPriceBdAttribute = nPriceBdAttribute;
                        }
                        dict1025.Add(Token, obj_1025);
                    }

                    obj_1025.POpen = nOpenPrice;
                    obj_1025.PHigh = nHighPrice;
                    obj_1025.PLow = nLowPrice;
                    obj_1025.PClose = nClosingPrice;
                    obj_1025.wk52High = nFiftyTwoWeekHigh;
                    obj_1025.wk52Low = nFiftyTwoWeekLow;
                    obj_1025.POI = nPOI;
                    obj_1025.PValue = nPvalue;
                    obj_1025.PVolume = nPVolume;
                    break;

                // FO_IRD records in dict512, handled through the same steps.
                case (int)MarketData.MktSegment.FO_IRD:

                    MarketData512 obj_512;
                    if (!dict512.TryGetValue(Token, out obj_512))
                    {
                        //create new instance and put in content

                        obj_512 = new MarketData512();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_512.sAssetName = _ScriptMaster.sAssetName;
                            obj_512.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_512.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_512.DecimalLocator = DecimalLocator;
                            obj_512.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict512.Add(Token, obj_512);

                    }

                    obj_512.POpen = nOpenPrice;
                    obj_512.PHigh = nHighPrice;
                    obj_512.PLow = nLowPrice;
                    obj_512.PClose = nClosingPrice;
                    obj_512.wk52High = nFiftyTwoWeekHigh;
                    obj_512.wk52Low = nFiftyTwoWeekLow;
                    obj_512.POI = nPOI;
                    obj_512.PValue = nPvalue;
                    obj_512.PVolume = nPVolume;
                    break;

                // BSE_RealEstate records in dict128, handled through the same steps.
                case (int)MarketData.MktSegment.BSE_RealEstate:

                    MarketData128 obj_128;
                    if (!dict128.TryGetValue(Token, out obj_128))
                    {
                        //create new instance and put in content

                        obj_128 = new MarketData128();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_128.sAssetName = _ScriptMaster.sAssetName;
                            obj_128.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_128.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_128.DecimalLocator = DecimalLocator;
                            obj_128.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict128.Add(Token, obj_128);

                    }

                    obj_128.POpen = nOpenPrice;
                    obj_128.PHigh = nHighPrice;
                    obj_128.PLow = nLowPrice;
                    obj_128.PClose = nClosingPrice;
                    obj_128.wk52High = nFiftyTwoWeekHigh;
                    obj_128.wk52Low = nFiftyTwoWeekLow;
                    obj_128.POI = nPOI;
                    obj_128.PValue = nPvalue;
                    obj_128.PVolume = nPVolume;
                    break;

                // CD records in dict64, handled through the same steps.
                case (int)MarketData.MktSegment.CD:

                    MarketData64 obj_64;
                    if (!dict64.TryGetValue(Token, out obj_64))
                    {
                        //create new instance and put in content

                        obj_64 = new MarketData64();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_64.sAssetName = _ScriptMaster.sAssetName;
                            obj_64.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_64.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_64.DecimalLocator = DecimalLocator;
                            obj_64.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict64.Add(Token, obj_64);

                    }

                    obj_64.POpen = nOpenPrice;
                    obj_64.PHigh = nHighPrice;
                    obj_64.PLow = nLowPrice;
                    obj_64.PClose = nClosingPrice;
                    obj_64.wk52High = nFiftyTwoWeekHigh;
                    obj_64.wk52Low = nFiftyTwoWeekLow;
                    obj_64.POI = nPOI;
                    obj_64.PValue = nPvalue;
                    obj_64.PVolume = nPVolume;
                    break;

                // CX records in dict4096, handled through the same steps.
                case (int)MarketData.MktSegment.CX:

                    MarketData4096 obj_4096;
                    if (!dict4096.TryGetValue(Token, out obj_4096))
                    {
                        //create new instance and put in content

                        obj_4096 = new MarketData4096();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_4096.sAssetName = _ScriptMaster.sAssetName;
                            obj_4096.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_4096.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_4096.DecimalLocator = DecimalLocator;
                            obj_4096.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict4096.Add(Token, obj_4096);

                    }

                    obj_4096.POpen = nOpenPrice;
                    obj_4096.PHigh = nHighPrice;
                    obj_4096.PLow = nLowPrice;
                    obj_4096.PClose = nClosingPrice;
                    obj_4096.wk52High = nFiftyTwoWeekHigh;
                    obj_4096.wk52Low = nFiftyTwoWeekLow;
                    obj_4096.POI = nPOI;
                    obj_4096.PValue = nPvalue;
                    obj_4096.PVolume = nPVolume;
                    break;

                // Segment id 3 has an explicit empty case: no record is created and the statistics
                // are discarded, the same outcome as an id that matches no case.
                case 3:

                    break;


                // MCX records in dict16384, handled through the same steps.
                case (int)MarketData.MktSegment.MCX:

                    MarketData16384 obj_16384;
                    if (!dict16384.TryGetValue(Token, out obj_16384))
                    {
                        //create new instance and put in content

                        obj_16384 = new MarketData16384();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_16384.sAssetName = _ScriptMaster.sAssetName;
                            obj_16384.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_16384.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_16384.DecimalLocator = DecimalLocator;
                            obj_16384.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict16384.Add(Token, obj_16384);

                    }

                    obj_16384.POpen = nOpenPrice;
                    obj_16384.PHigh = nHighPrice;
                    obj_16384.PLow = nLowPrice;
                    obj_16384.PClose = nClosingPrice;
                    obj_16384.wk52High = nFiftyTwoWeekHigh;
                    obj_16384.wk52Low = nFiftyTwoWeekLow;
                    obj_16384.POI = nPOI;
                    obj_16384.PValue = nPvalue;
                    obj_16384.PVolume = nPVolume;
                    break;

                // MF records in dict16385, handled through the same steps.
                case (int)MarketData.MktSegment.MF:

                    MarketData16385 obj_16385;
                    if (!dict16385.TryGetValue(Token, out obj_16385))
                    {
                        //create new instance and put in content

                        obj_16385 = new MarketData16385();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_16385.sAssetName = _ScriptMaster.sAssetName;
                            obj_16385.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_16385.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_16385.DecimalLocator = DecimalLocator;
                            obj_16385.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict16385.Add(Token, obj_16385);

                    }

                    obj_16385.POpen = nOpenPrice;
                    obj_16385.PHigh = nHighPrice;
                    obj_16385.PLow = nLowPrice;
                    obj_16385.PClose = nClosingPrice;
                    obj_16385.wk52High = nFiftyTwoWeekHigh;
                    obj_16385.wk52Low = nFiftyTwoWeekLow;
                    obj_16385.POI = nPOI;
                    obj_16385.PValue = nPvalue;
                    obj_16385.PVolume = nPVolume;
                    break;

                // The literal id 16348, not a MktSegment member, selects dict16348 and
                // MarketData16348; UpdateMarketData matches the same literal, so statistics and
                // quotes for this id meet on one record.
                case 16348:

                    MarketData16348 obj_16348;
                    if (!dict16348.TryGetValue(Token, out obj_16348))
                    {
                        //create new instance and put in content

                        obj_16348 = new MarketData16348();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_16348.sAssetName = _ScriptMaster.sAssetName;
                            obj_16348.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_16348.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_16348.DecimalLocator = DecimalLocator;
                            obj_16348.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict16348.Add(Token, obj_16348);

                    }

                    obj_16348.POpen = nOpenPrice;
                    obj_16348.PHigh = nHighPrice;
                    obj_16348.PLow = nLowPrice;
                    obj_16348.PClose = nClosingPrice;
                    obj_16348.wk52High = nFiftyTwoWeekHigh;
                    obj_16348.wk52Low = nFiftyTwoWeekLow;
                    obj_16348.POI = nPOI;
                    obj_16348.PValue = nPvalue;
                    obj_16348.PVolume = nPVolume;
                    break;


                // FO_FXFUTURE records in dict8388608, the last listed segment; after it the switch
                // ends with no default branch.
                case (int)MarketData.MktSegment.FO_FXFUTURE:

                    MarketData8388608 obj_8388608;
                    if (!dict8388608.TryGetValue(Token, out obj_8388608))
                    {
                        //create new instance and put in content

                        obj_8388608 = new MarketData8388608();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token)))
                        {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_8388608.sAssetName = _ScriptMaster.sAssetName;
                            obj_8388608.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_8388608.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else
                        {
                            obj_8388608.DecimalLocator = DecimalLocator;
                            obj_8388608.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict8388608.Add(Token, obj_8388608);

                    }

                    obj_8388608.POpen = nOpenPrice;
                    obj_8388608.PHigh = nHighPrice;
                    obj_8388608.PLow = nLowPrice;
                    obj_8388608.PClose = nClosingPrice;
                    obj_8388608.wk52High = nFiftyTwoWeekHigh;
                    obj_8388608.wk52Low = nFiftyTwoWeekLow;
                    obj_8388608.POI = nPOI;
                    obj_8388608.PValue = nPvalue;
                    obj_8388608.PVolume = nPVolume;
                    break;
            }

        }

        /// <summary>
        /// Applies one live quote to the token's record for the segment, creating the record when
        /// needed, then derives traded value, open-gap percentages, volume and last-quantity
        /// percentages, pivot, OI percentage and price change, and returns the record as object.
        /// Most quote fields are overwritten on every call, while each derived figure is rewritten
        /// only when its inputs are nonzero, so a skipped figure keeps the value from an earlier
        /// call. Percent figures are multiplied by 100 twice, so two percent is stored as 200.
        /// </summary>
        public object UpdateMarketData(int Token, int SegmentId, double dblLTP, double dblOpen, double dblClose, double dblHigh, double dblLow, double dblBPrice, double dblSPrice, int intLTQ, int BQty, int SQty, double ATP, int TQT, Int64 LUT, int intOI, int intLifeTimeHigh, int intLifeTimeLow, int intNetChangeFromPrevClose, int intLifeTimehighOI) {
            ScriptMaster _ScriptMaster = null;
            // Looked up on every update, not only when the entry is created, so that Value gets
            // the lot and price conversion for entries made earlier or by FillMktStatData.
            if (DataAccess.dictScriptMaster.ContainsKey(SegmentId))
                DataAccess.dictScriptMaster[SegmentId].TryGetValue(Token, out _ScriptMaster);
            // Stays 1 unless the token has a script master, so Value then falls back to ATP * TQT.
            double dbConversionFactor = 1;
            // Only one case runs per call, so dbConversionFactor starts at 1 for every quote and
            // cannot carry a factor over from another token or segment.
            switch (SegmentId) {


                // Eq quotes update the public dict16, so readers of that dictionary see the new
                // values on the record once this case has run.
                case (int)MarketData.MktSegment.Eq: {
                    MarketData16 obj_16;
                    if (!dict16.TryGetValue(Token, out obj_16)) {
                        //create new instance and put in content

                        obj_16 = new MarketData16();

                        // When this branch runs, it reassigns _ScriptMaster to the same entry the
                        // lookup at the top of the method already found, so the Value step below
                        // uses it in either case.
                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_16.sAssetName = _ScriptMaster.sAssetName;
                            obj_16.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_16.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_16.DecimalLocator = DecimalLocator;
                            obj_16.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict16.Add(Token, obj_16);

                    }

                    // MarketSegment and Token are written on every update because FillMktStatData
                    // never sets them; a record created by that method gets both on its first
                    // quote.
                    obj_16.MarketSegment = SegmentId;
                    obj_16.Token = Token;
                    // Bid and ask prices and quantities replace the previous values even when this
                    // quote carries zeros.
                    obj_16.BPrice = dblBPrice;
                    obj_16.SPrice = dblSPrice;
                    obj_16.BQty = BQty;
                    obj_16.SQty = SQty;
                    // Close here is the close sent with this quote. The open-gap percentages below
                    // compare Open with PClose from FillMktStatData, not with this value.
                    obj_16.Open = dblOpen;
                    obj_16.High = dblHigh;
                    obj_16.Low = dblLow;
                    obj_16.Close = dblClose;
                    // When LTP or ATP is zero or negative, both ATP and Value keep what an earlier
                    // quote stored, while Volume below is still replaced by TQT.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_16.ATP = ATP;
                        // Checking nPriceDen first keeps the ratio from being computed with a zero
                        // divisor; when it is zero the factor stays 1 and nGenNum, nGenDen and
                        // nRegLot are all ignored.
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            // A zero nGenDen skips only this ratio; the price ratio and the lot
                            // still go into the factor.
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            // nRegLot is multiplied in whenever nPriceDen is nonzero, so a script
                            // master with a zero lot makes Value zero for every quote of this
                            // token.
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        // Example with a script master holding price ratio 1/1, gen ratio 1/1 and
                        // nRegLot 50: the factor is 50, so ATP 200 and TQT 10 give 200 * 10 * 50 =
                        // 100000.
                        obj_16.Value = ATP * TQT * dbConversionFactor;

                    }
                    // Volume is replaced by this quote's TQT, and the volume percentage below
                    // reads the value just stored.
                    obj_16.Volume = TQT;

                    // Skipped while PClose is zero, for example before FillMktStatData has stored
                    // it for this token, or when the quote's open is zero.
                    if (obj_16.Open != 0 && obj_16.PClose != 0) {
                        // Only a strictly greater open goes to the above field; an open equal to
                        // PClose lands in the below field as 0. Just one of the two fields is
                        // written per quote, so the other keeps whatever an earlier quote left in
                        // it.
                        if (obj_16.Open > obj_16.PClose) {
                            // Example: Open 105 and PClose 100 give (5 / 100) * 100 * 100 = 500,
                            // five percent scaled by 100.
                            obj_16.OpenPercentAbovePrevClose = ((obj_16.Open - obj_16.PClose) / obj_16.PClose) * 100 * 100;
                        }
                        else {
                            obj_16.OpenPercentBelowPrevClose = ((obj_16.PClose - obj_16.Open) / obj_16.PClose) * 100 * 100;
                        }
                    }

                    // Example: Volume 2000 against PVolume 1000 gives (1000 / 1000) * 100 * 100 =
                    // 10000. A zero TQT skips the step and leaves the earlier percentage on the
                    // record.
                    if (obj_16.Volume != 0 && obj_16.PVolume != 0) {
                        obj_16.VolumePercentCrossingPrevDayVolume = ((obj_16.Volume - obj_16.PVolume) / obj_16.PVolume) * 100 * 100;
                    }


                    // Uses this update's LTQ, which is stored in obj_16.LTQ further down.
                    if (intLTQ != 0 && obj_16.PVolume != 0) {
                        obj_16.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_16.PVolume) / obj_16.PVolume) * 100 * 100;
                    }

                    // Pivot is the plain average of this quote's high, low and close, recomputed
                    // on every call: 110, 90 and 100 give 300 / 3 = 100.
                    obj_16.Pivot = (obj_16.High + obj_16.Low + obj_16.Close) / 3;
                    // LTP and LTQ are stored only after the derived figures above, none of which
                    // reads the stored LTP or LTQ.
                    obj_16.LTP = dblLTP;
                    obj_16.LTQ = intLTQ;
                    // LUT is stored as received; the receive time on the next line is built
                    // separately by DataAccess and does not depend on this argument.
                    obj_16.LUT = LUT;
                    // Each update restamps the record with a time produced by the DataAccess
                    // helpers, so the field changes even when LUT repeats.
                    obj_16.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_16.OI = intOI;

                    // Converting to double before dividing keeps the fraction: intOI 900 and
                    // intLifeTimehighOI 1000 give (-100 / 1000) * 100 * 100 = -1000. A zero
                    // lifetime-high OI skips the step and keeps the old PerOI.
                    if (intLifeTimehighOI != 0) {
                        obj_16.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    // A nonzero lifetime high or low overwrites the 52-week field set by
                    // FillMktStatData; a zero leaves the stored value alone.
                    if (intLifeTimeHigh != 0) {
                        obj_16.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_16.wk52Low = intLifeTimeLow;
                    }

                    // This uses the close sent with this quote, not PClose, and is in percent
                    // times 100. Example: LTP 102 against close 100 gives 200. A zero close
                    // leaves the previous value in place.
                    if (dblClose != 0) {
                        obj_16.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    // Returned as object, so the caller has to cast it to MarketData16 to read the
                    // fields.
                    return obj_16;
                }

                // BSE_Bonds quotes update dict1 through the same steps as the Eq case above; the
                // examples in this and later cases trace other inputs through those steps.
                case (int)MarketData.MktSegment.BSE_Bonds: {
                    MarketData1 obj_1;
                    if (!dict1.TryGetValue(Token, out obj_1)) {
                        //create new instance and put in content

                        obj_1 = new MarketData1();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_1.sAssetName = _ScriptMaster.sAssetName;
                            obj_1.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_1.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_1.DecimalLocator = DecimalLocator;
                            obj_1.nPriceBdAttribute = nPriceBdAttribute;
                        }
                        dict1.Add(Token, obj_1);

                    }
                    obj_1.MarketSegment = SegmentId;
                    obj_1.Token = Token;
                    obj_1.BPrice = dblBPrice;
                    obj_1.SPrice = dblSPrice;
                    obj_1.BQty = BQty;
                    obj_1.SQty = SQty;
                    obj_1.Open = dblOpen;
                    obj_1.High = dblHigh;
                    obj_1.Low = dblLow;
                    obj_1.Close = dblClose;
                    // Without a script master entry, or with nPriceDen zero, the factor stays 1:
                    // ATP 50 and TQT 400 give Value 20000.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_1.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_1.Value = ATP * TQT * dbConversionFactor;

                    }

                    obj_1.Volume = TQT;

                    // Example for the below branch: Open 95 and PClose 100 give (5 / 100) * 100 *
                    // 100 = 500 in OpenPercentBelowPrevClose; the stored figure is positive even
                    // though the open is lower.
                    if (obj_1.Open != 0 && obj_1.PClose != 0) {
                        if (obj_1.Open > obj_1.PClose) {
                            obj_1.OpenPercentAbovePrevClose = ((obj_1.Open - obj_1.PClose) / obj_1.PClose) * 100 * 100;
                        }
                        else {
                            obj_1.OpenPercentBelowPrevClose = ((obj_1.PClose - obj_1.Open) / obj_1.PClose) * 100 * 100;
                        }
                    }

                    if (obj_1.Volume != 0 && obj_1.PVolume != 0) {
                        obj_1.VolumePercentCrossingPrevDayVolume = ((obj_1.Volume - obj_1.PVolume) / obj_1.PVolume) * 100 * 100;
                    }

                    // Compares the single last-trade quantity from this quote with the whole of
                    // PVolume: intLTQ 3000 and PVolume 1000 give (2000 / 1000) * 100 * 100 =
                    // 20000.
                    if (intLTQ != 0 && obj_1.PVolume != 0) {
                        obj_1.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_1.PVolume) / obj_1.PVolume) * 100 * 100;
                    }

                    obj_1.Pivot = (obj_1.High + obj_1.Low + obj_1.Close) / 3;
                    obj_1.LTP = dblLTP;
                    obj_1.LTQ = intLTQ;
                    obj_1.LUT = LUT;
                    obj_1.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_1.OI = intOI;
                    // PerOI is positive when OI exceeds the lifetime-high figure passed in: 1200
                    // against 1000 gives (200 / 1000) * 100 * 100 = 2000.
                    if (intLifeTimehighOI != 0) {
                        obj_1.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_1.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_1.wk52Low = intLifeTimeLow;
                    }

                    // A fall gives a negative figure: LTP 98 against a quote close of 100 gives
                    // (-2 / 100) * 100 * 100 = -200. A zero quote close skips the update.
                    if (dblClose != 0) {
                        obj_1.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    // Returned as object; the caller casts it to MarketData1.
                    return obj_1;
                }

                // CAP quotes update dict2 through the same steps.
                case (int)MarketData.MktSegment.CAP: {
                    MarketData2 obj_2;
                    if (!dict2.TryGetValue(Token, out obj_2)) {
                        //create new instance and put in content

                        obj_2 = new MarketData2();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_2.sAssetName = _ScriptMaster.sAssetName;
                            obj_2.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_2.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_2.DecimalLocator = DecimalLocator;
                            obj_2.nPriceBdAttribute = nPriceBdAttribute;
                        }
                        dict2.Add(Token, obj_2);

                    }
                    obj_2.MarketSegment = SegmentId;
                    obj_2.Token = Token;
                    obj_2.BPrice = dblBPrice;
                    obj_2.SPrice = dblSPrice;
                    obj_2.BQty = BQty;
                    obj_2.SQty = SQty;
                    obj_2.Open = dblOpen;
                    obj_2.High = dblHigh;
                    obj_2.Low = dblLow;
                    obj_2.Close = dblClose;
                    // An LTP of zero with a positive ATP still skips this whole block, so a quote
                    // without a last price never changes ATP or Value.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_2.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_2.Value = ATP * TQT * dbConversionFactor;

                    }

                    obj_2.Volume = TQT;

                    // A zero open in the quote skips both open-gap fields, so they keep the values
                    // from the last quote that carried an open.
                    if (obj_2.Open != 0 && obj_2.PClose != 0) {
                        if (obj_2.Open > obj_2.PClose) {
                            obj_2.OpenPercentAbovePrevClose = ((obj_2.Open - obj_2.PClose) / obj_2.PClose) * 100 * 100;
                        }
                        else {
                            obj_2.OpenPercentBelowPrevClose = ((obj_2.PClose - obj_2.Open) / obj_2.PClose) * 100 * 100;
                        }
                    }

                    // The Volume just set from TQT is compared with PVolume; equal volumes give 0.
                    if (obj_2.Volume != 0 && obj_2.PVolume != 0) {
                        obj_2.VolumePercentCrossingPrevDayVolume = ((obj_2.Volume - obj_2.PVolume) / obj_2.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_2.PVolume != 0) {
                        obj_2.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_2.PVolume) / obj_2.PVolume) * 100 * 100;
                    }

                    // Example: high 52, low 48 and close 50 give (52 + 48 + 50) / 3 = 50.
                    obj_2.Pivot = (obj_2.High + obj_2.Low + obj_2.Close) / 3;
                    obj_2.LTP = dblLTP;
                    obj_2.LTQ = intLTQ;
                    obj_2.LUT = LUT;
                    obj_2.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_2.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_2.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_2.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_2.wk52Low = intLifeTimeLow;
                    }

                    // Example: LTP 50 against close 50 gives 0; PerChange is recomputed on every
                    // quote that carries a nonzero close.
                    if (dblClose != 0) {
                        obj_2.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_2;
                }

                // FO_FX quotes update dict4. A record first created by FillMktStatData already
                // holds PClose and PVolume, so every derived figure can be computed from the first
                // quote.
                case (int)MarketData.MktSegment.FO_FX: {
                    MarketData4 obj_4;
                    if (!dict4.TryGetValue(Token, out obj_4)) {
                        //create new instance and put in content

                        obj_4 = new MarketData4();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_4.sAssetName = _ScriptMaster.sAssetName;
                            obj_4.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_4.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_4.DecimalLocator = DecimalLocator;
                            obj_4.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict4.Add(Token, obj_4);

                    }
                    obj_4.MarketSegment = SegmentId;
                    obj_4.Token = Token;
                    obj_4.BPrice = dblBPrice;
                    obj_4.SPrice = dblSPrice;
                    obj_4.BQty = BQty;
                    obj_4.SQty = SQty;
                    obj_4.Open = dblOpen;
                    obj_4.High = dblHigh;
                    obj_4.Low = dblLow;
                    obj_4.Close = dblClose;
                    if (dblLTP > 0 && ATP > 0) {
                        obj_4.ATP = ATP;
                        // Example with price ratio 2/1, gen ratio 1/1 and nRegLot 1000: the factor
                        // is 2 * 1 * 1000 = 2000, so ATP 80 and TQT 5 give 80 * 5 * 2000 = 800000.
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_4.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_4.Volume = TQT;

                    if (obj_4.Open != 0 && obj_4.PClose != 0) {
                        if (obj_4.Open > obj_4.PClose) {
                            obj_4.OpenPercentAbovePrevClose = ((obj_4.Open - obj_4.PClose) / obj_4.PClose) * 100 * 100;
                        }
                        else {
                            obj_4.OpenPercentBelowPrevClose = ((obj_4.PClose - obj_4.Open) / obj_4.PClose) * 100 * 100;
                        }
                    }

                    if (obj_4.Volume != 0 && obj_4.PVolume != 0) {
                        obj_4.VolumePercentCrossingPrevDayVolume = ((obj_4.Volume - obj_4.PVolume) / obj_4.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_4.PVolume != 0) {
                        obj_4.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_4.PVolume) / obj_4.PVolume) * 100 * 100;
                    }

                    obj_4.Pivot = (obj_4.High + obj_4.Low + obj_4.Close) / 3;
                    obj_4.LTP = dblLTP;
                    obj_4.LTQ = intLTQ;
                    obj_4.LUT = LUT;
                    obj_4.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    // OI is replaced by intOI on every quote, zero included, whether or not PerOI
                    // is refreshed below.
                    obj_4.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_4.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    // This overwrite runs after any earlier FillMktStatData call for the token, so
                    // the lifetime values stay in the 52-week fields until that method runs again.
                    if (intLifeTimeHigh != 0) {
                        obj_4.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_4.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_4.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_4;
                }

                // FO_DOLLAR1500 quotes update dict8 through the same steps.
                case (int)MarketData.MktSegment.FO_DOLLAR1500: {
                    MarketData8 obj_8;
                    // When a quote arrives for a token that has no record yet, the record is
                    // created here; its PClose and PVolume are set only by FillMktStatData, so the
                    // open-gap and volume percentages depend on that method having run for the
                    // token.
                    if (!dict8.TryGetValue(Token, out obj_8)) {
                        //create new instance and put in content

                        obj_8 = new MarketData8();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_8.sAssetName = _ScriptMaster.sAssetName;
                            obj_8.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_8.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_8.DecimalLocator = DecimalLocator;
                            obj_8.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict8.Add(Token, obj_8);

                    }
                    // Token is reassigned on each quote with the same value used as its dictionary
                    // key, so the record's own Token matches the key it is stored under.
                    obj_8.MarketSegment = SegmentId;
                    obj_8.Token = Token;
                    obj_8.BPrice = dblBPrice;
                    obj_8.SPrice = dblSPrice;
                    obj_8.BQty = BQty;
                    obj_8.SQty = SQty;
                    obj_8.Open = dblOpen;
                    obj_8.High = dblHigh;
                    obj_8.Low = dblLow;
                    obj_8.Close = dblClose;
                    if (dblLTP > 0 && ATP > 0) {
                        obj_8.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_8.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_8.Volume = TQT;

                    if (obj_8.Open != 0 && obj_8.PClose != 0) {
                        if (obj_8.Open > obj_8.PClose) {
                            obj_8.OpenPercentAbovePrevClose = ((obj_8.Open - obj_8.PClose) / obj_8.PClose) * 100 * 100;
                        }
                        else {
                            obj_8.OpenPercentBelowPrevClose = ((obj_8.PClose - obj_8.Open) / obj_8.PClose) * 100 * 100;
                        }
                    }

                    if (obj_8.Volume != 0 && obj_8.PVolume != 0) {
                        obj_8.VolumePercentCrossingPrevDayVolume = ((obj_8.Volume - obj_8.PVolume) / obj_8.PVolume) * 100 * 100;
                    }

                    // Example: intLTQ 1000 with PVolume 1000 gives 0. A zero intLTQ skips the step
                    // and keeps the earlier percentage.
                    if (intLTQ != 0 && obj_8.PVolume != 0) {
                        obj_8.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_8.PVolume) / obj_8.PVolume) * 100 * 100;
                    }

                    obj_8.Pivot = (obj_8.High + obj_8.Low + obj_8.Close) / 3;
                    obj_8.LTP = dblLTP;
                    obj_8.LTQ = intLTQ;
                    obj_8.LUT = LUT;
                    obj_8.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_8.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_8.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_8.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_8.wk52Low = intLifeTimeLow;
                    }
                    if (dblClose != 0) {
                        obj_8.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    // The caller gets null only from segment 3 or the default branch; each listed
                    // segment, this one included, returns its record.
                    return obj_8;
                }

                // SI quotes update dict32 through the same steps.
                case (int)MarketData.MktSegment.SI: {
                    MarketData32 obj_32;
                    if (!dict32.TryGetValue(Token, out obj_32)) {
                        //create new instance and put in content

                        obj_32 = new MarketData32();

                        // Metadata is copied only for a new record; an existing SI record keeps
                        // its first asset name and format even after the script master entry
                        // changes.
                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_32.sAssetName = _ScriptMaster.sAssetName;
                            obj_32.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_32.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_32.DecimalLocator = DecimalLocator;
                            obj_32.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict32.Add(Token, obj_32);

                    }
                    obj_32.MarketSegment = SegmentId;
                    obj_32.Token = Token;
                    obj_32.BPrice = dblBPrice;
                    obj_32.SPrice = dblSPrice;
                    obj_32.BQty = BQty;
                    obj_32.SQty = SQty;
                    obj_32.Open = dblOpen;
                    obj_32.High = dblHigh;
                    obj_32.Low = dblLow;
                    obj_32.Close = dblClose;
                    // ATP is written only inside this guard, so a quote with ATP 0 leaves the
                    // earlier ATP on the record.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_32.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_32.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_32.Volume = TQT;

                    // Open here is the value just copied from dblOpen, so the gap reflects this
                    // quote's open and not an earlier one.
                    if (obj_32.Open != 0 && obj_32.PClose != 0) {
                        if (obj_32.Open > obj_32.PClose) {
                            obj_32.OpenPercentAbovePrevClose = ((obj_32.Open - obj_32.PClose) / obj_32.PClose) * 100 * 100;
                        }
                        else {
                            obj_32.OpenPercentBelowPrevClose = ((obj_32.PClose - obj_32.Open) / obj_32.PClose) * 100 * 100;
                        }
                    }

                    if (obj_32.Volume != 0 && obj_32.PVolume != 0) {
                        obj_32.VolumePercentCrossingPrevDayVolume = ((obj_32.Volume - obj_32.PVolume) / obj_32.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_32.PVolume != 0) {
                        obj_32.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_32.PVolume) / obj_32.PVolume) * 100 * 100;
                    }

                    obj_32.Pivot = (obj_32.High + obj_32.Low + obj_32.Close) / 3;
                    obj_32.LTP = dblLTP;
                    obj_32.LTQ = intLTQ;
                    obj_32.LUT = LUT;
                    obj_32.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_32.OI = intOI;
                    // The OI percentage measures distance from the lifetime-high OI argument, not
                    // from any value stored on the record.
                    if (intLifeTimehighOI != 0) {
                        obj_32.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_32.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_32.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_32.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_32;
                }

                // BSE_CurrencyFutures quotes update dict2048; a record created here gets the same
                // four-decimal formatting as in FillMktStatData.
                case (int)MarketData.MktSegment.BSE_CurrencyFutures: {
                    MarketData2048 obj_2048;
                    if (!dict2048.TryGetValue(Token, out obj_2048)) {
                        //create new instance and put in content

                        obj_2048 = new MarketData2048();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_2048.sAssetName = _ScriptMaster.sAssetName;
                            // DecimalLocator4 replaces the script master's DecimalLocator here as
                            // well; asset name and nPriceBdAttribute still come from the script
                            // master.
                            obj_2048.DecimalLocator = DecimalLocator4;
                            obj_2048.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_2048.DecimalLocator = DecimalLocator4;
                            // Same fallback literal as the FillMktStatData case for this segment,
                            // so either method creates an identical new record.
                            obj_2048.nPriceBdAttribute = 10000000;

                        }
                        dict2048.Add(Token, obj_2048);

                    }
                    obj_2048.MarketSegment = SegmentId;
                    obj_2048.Token = Token;
                    obj_2048.BPrice = dblBPrice;
                    obj_2048.SPrice = dblSPrice;
                    obj_2048.BQty = BQty;
                    obj_2048.SQty = SQty;
                    obj_2048.Open = dblOpen;
                    obj_2048.High = dblHigh;
                    obj_2048.Low = dblLow;
                    obj_2048.Close = dblClose;
                    // Value uses the same conversion as every other segment; the four-decimal
                    // format affects only the stored DecimalLocator.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_2048.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_2048.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_2048.Volume = TQT;

                    if (obj_2048.Open != 0 && obj_2048.PClose != 0) {
                        if (obj_2048.Open > obj_2048.PClose) {
                            obj_2048.OpenPercentAbovePrevClose = ((obj_2048.Open - obj_2048.PClose) / obj_2048.PClose) * 100 * 100;
                        }
                        else {
                            obj_2048.OpenPercentBelowPrevClose = ((obj_2048.PClose - obj_2048.Open) / obj_2048.PClose) * 100 * 100;
                        }
                    }

                    if (obj_2048.Volume != 0 && obj_2048.PVolume != 0) {
                        obj_2048.VolumePercentCrossingPrevDayVolume = ((obj_2048.Volume - obj_2048.PVolume) / obj_2048.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_2048.PVolume != 0) {
                        obj_2048.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_2048.PVolume) / obj_2048.PVolume) * 100 * 100;
                    }

                    obj_2048.Pivot = (obj_2048.High + obj_2048.Low + obj_2048.Close) / 3;
                    obj_2048.LTP = dblLTP;
                    obj_2048.LTQ = intLTQ;
                    obj_2048.LUT = LUT;
                    obj_2048.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_2048.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_2048.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_2048.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_2048.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_2048.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_2048;
                }

                // FO quotes update dict256 through the same steps.
                case (int)MarketData.MktSegment.FO: {
                    MarketData256 obj_256;
                    if (!dict256.TryGetValue(Token, out obj_256)) {
                        //create new instance and put in content

                        obj_256 = new MarketData256();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_256.sAssetName = _ScriptMaster.sAssetName;
                            obj_256.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_256.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_256.DecimalLocator = DecimalLocator;
                            obj_256.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict256.Add(Token, obj_256);

                    }
                    obj_256.MarketSegment = SegmentId;
                    obj_256.Token = Token;
                    obj_256.BPrice = dblBPrice;
                    obj_256.SPrice = dblSPrice;
                    obj_256.BQty = BQty;
                    obj_256.SQty = SQty;
                    obj_256.Open = dblOpen;
                    obj_256.High = dblHigh;
                    obj_256.Low = dblLow;
                    obj_256.Close = dblClose;
                    if (dblLTP > 0 && ATP > 0) {
                        obj_256.ATP = ATP;
                        // With a script master present but nPriceDen zero, the factor stays 1 even
                        // when nRegLot is set, so Value is simply ATP * TQT.
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_256.Value = ATP * TQT * dbConversionFactor;

                    }
                    // Volume is not compared with the previous quote before being replaced, so a
                    // smaller TQT lowers the stored Volume.
                    obj_256.Volume = TQT;

                    if (obj_256.Open != 0 && obj_256.PClose != 0) {
                        if (obj_256.Open > obj_256.PClose) {
                            obj_256.OpenPercentAbovePrevClose = ((obj_256.Open - obj_256.PClose) / obj_256.PClose) * 100 * 100;
                        }
                        else {
                            obj_256.OpenPercentBelowPrevClose = ((obj_256.PClose - obj_256.Open) / obj_256.PClose) * 100 * 100;
                        }
                    }

                    if (obj_256.Volume != 0 && obj_256.PVolume != 0) {
                        obj_256.VolumePercentCrossingPrevDayVolume = ((obj_256.Volume - obj_256.PVolume) / obj_256.PVolume) * 100 * 100;
                    }

                    // intLTQ is the argument; obj_256.LTQ still holds the previous quote's
                    // quantity until it is assigned a few lines below.
                    if (intLTQ != 0 && obj_256.PVolume != 0) {
                        obj_256.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_256.PVolume) / obj_256.PVolume) * 100 * 100;
                    }

                    obj_256.Pivot = (obj_256.High + obj_256.Low + obj_256.Close) / 3;
                    obj_256.LTP = dblLTP;
                    obj_256.LTQ = intLTQ;
                    obj_256.LUT = LUT;
                    obj_256.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_256.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_256.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_256.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_256.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_256.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_256;
                }

                // SLBM quotes update dict257 through the same steps.
                case (int)MarketData.MktSegment.SLBM: {
                    MarketData257 obj_257;
                    if (!dict257.TryGetValue(Token, out obj_257)) {
                        //create new instance and put in content

                        obj_257 = new MarketData257();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_257.sAssetName = _ScriptMaster.sAssetName;
                            obj_257.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_257.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_257.DecimalLocator = DecimalLocator;
                            obj_257.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict257.Add(Token, obj_257);

                    }
                    obj_257.MarketSegment = SegmentId;
                    obj_257.Token = Token;
                    obj_257.BPrice = dblBPrice;
                    obj_257.SPrice = dblSPrice;
                    obj_257.BQty = BQty;
                    obj_257.SQty = SQty;
                    obj_257.Open = dblOpen;
                    obj_257.High = dblHigh;
                    obj_257.Low = dblLow;
                    obj_257.Close = dblClose;
                    // Example with no script master: dblLTP 10, ATP 9.5 and TQT 100 give Value 9.5
                    // * 100 * 1 = 950.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_257.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_257.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_257.Volume = TQT;

                    // Example: Open 102.5 and PClose 100 give (2.5 / 100) * 100 * 100 = 250 in
                    // OpenPercentAbovePrevClose.
                    if (obj_257.Open != 0 && obj_257.PClose != 0) {
                        if (obj_257.Open > obj_257.PClose) {
                            obj_257.OpenPercentAbovePrevClose = ((obj_257.Open - obj_257.PClose) / obj_257.PClose) * 100 * 100;
                        }
                        else {
                            obj_257.OpenPercentBelowPrevClose = ((obj_257.PClose - obj_257.Open) / obj_257.PClose) * 100 * 100;
                        }
                    }

                    // Example: Volume 3000 against PVolume 1000 gives (2000 / 1000) * 100 * 100 =
                    // 20000.
                    if (obj_257.Volume != 0 && obj_257.PVolume != 0) {
                        obj_257.VolumePercentCrossingPrevDayVolume = ((obj_257.Volume - obj_257.PVolume) / obj_257.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_257.PVolume != 0) {
                        obj_257.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_257.PVolume) / obj_257.PVolume) * 100 * 100;
                    }

                    obj_257.Pivot = (obj_257.High + obj_257.Low + obj_257.Close) / 3;
                    obj_257.LTP = dblLTP;
                    obj_257.LTQ = intLTQ;
                    obj_257.LUT = LUT;
                    obj_257.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_257.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_257.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_257.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_257.wk52Low = intLifeTimeLow;
                    }

                    // Example: LTP 101 against close 100 gives (1 / 100) * 100 * 100 = 100, one
                    // percent times 100.
                    if (dblClose != 0) {
                        obj_257.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_257;
                }

                // COMMODITY quotes update dict2049, with the four-decimal formatting and the
                // 10000000 fallback of the BSE_CurrencyFutures case.
                case (int)MarketData.MktSegment.COMMODITY: {
                    MarketData2049 obj_2049;
                    if (!dict2049.TryGetValue(Token, out obj_2049)) {
                        //create new instance and put in content

                        obj_2049 = new MarketData2049();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_2049.sAssetName = _ScriptMaster.sAssetName;
                            obj_2049.DecimalLocator = DecimalLocator4;
                            obj_2049.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_2049.DecimalLocator = DecimalLocator4;
                            obj_2049.nPriceBdAttribute = 10000000;

                        }
                        dict2049.Add(Token, obj_2049);

                    }
                    obj_2049.MarketSegment = SegmentId;
                    obj_2049.Token = Token;
                    obj_2049.BPrice = dblBPrice;
                    obj_2049.SPrice = dblSPrice;
                    obj_2049.BQty = BQty;
                    obj_2049.SQty = SQty;
                    obj_2049.Open = dblOpen;
                    obj_2049.High = dblHigh;
                    obj_2049.Low = dblLow;
                    obj_2049.Close = dblClose;
                    if (dblLTP > 0 && ATP > 0) {
                        obj_2049.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_2049.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_2049.Volume = TQT;

                    if (obj_2049.Open != 0 && obj_2049.PClose != 0) {
                        if (obj_2049.Open > obj_2049.PClose) {
                            obj_2049.OpenPercentAbovePrevClose = ((obj_2049.Open - obj_2049.PClose) / obj_2049.PClose) * 100 * 100;
                        }
                        else {
                            obj_2049.OpenPercentBelowPrevClose = ((obj_2049.PClose - obj_2049.Open) / obj_2049.PClose) * 100 * 100;
                        }
                    }

                    if (obj_2049.Volume != 0 && obj_2049.PVolume != 0) {
                        obj_2049.VolumePercentCrossingPrevDayVolume = ((obj_2049.Volume - obj_2049.PVolume) / obj_2049.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_2049.PVolume != 0) {
                        obj_2049.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_2049.PVolume) / obj_2049.PVolume) * 100 * 100;
                    }

                    // Example: high 1200, low 1100 and close 1150 give 3450 / 3 = 1150.
                    obj_2049.Pivot = (obj_2049.High + obj_2049.Low + obj_2049.Close) / 3;
                    obj_2049.LTP = dblLTP;
                    obj_2049.LTQ = intLTQ;
                    obj_2049.LUT = LUT;
                    obj_2049.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_2049.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_2049.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_2049.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_2049.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_2049.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_2049;
                }

                // BSE quotes update the public dict1024, so readers of that dictionary see this
                // quote once the case has run.
                case (int)MarketData.MktSegment.BSE: {
                    MarketData1024 obj_1024;
                    if (!dict1024.TryGetValue(Token, out obj_1024)) {
                        //create new instance and put in content

                        obj_1024 = new MarketData1024();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_1024.sAssetName = _ScriptMaster.sAssetName;
                            obj_1024.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_1024.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_1024.DecimalLocator = DecimalLocator;
                            obj_1024.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict1024.Add(Token, obj_1024);

                    }
                    obj_1024.MarketSegment = SegmentId;
                    obj_1024.Token = Token;
                    obj_1024.BPrice = dblBPrice;
                    obj_1024.SPrice = dblSPrice;
                    obj_1024.BQty = BQty;
                    obj_1024.SQty = SQty;
                    obj_1024.Open = dblOpen;
                    obj_1024.High = dblHigh;
                    obj_1024.Low = dblLow;
                    obj_1024.Close = dblClose;
                    if (dblLTP > 0 && ATP > 0) {
                        obj_1024.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_1024.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_1024.Volume = TQT;

                    if (obj_1024.Open != 0 && obj_1024.PClose != 0) {
                        if (obj_1024.Open > obj_1024.PClose) {
                            obj_1024.OpenPercentAbovePrevClose = ((obj_1024.Open - obj_1024.PClose) / obj_1024.PClose) * 100 * 100;
                        }
                        else {
                            obj_1024.OpenPercentBelowPrevClose = ((obj_1024.PClose - obj_1024.Open) / obj_1024.PClose) * 100 * 100;
                        }
                    }

                    // Example: Volume 4000 against PVolume 2000 gives (2000 / 2000) * 100 * 100 =
                    // 10000.
                    if (obj_1024.Volume != 0 && obj_1024.PVolume != 0) {
                        obj_1024.VolumePercentCrossingPrevDayVolume = ((obj_1024.Volume - obj_1024.PVolume) / obj_1024.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_1024.PVolume != 0) {
                        obj_1024.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_1024.PVolume) / obj_1024.PVolume) * 100 * 100;
                    }

                    obj_1024.Pivot = (obj_1024.High + obj_1024.Low + obj_1024.Close) / 3;
                    obj_1024.LTP = dblLTP;
                    obj_1024.LTQ = intLTQ;
                    obj_1024.LUT = LUT;
                    obj_1024.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_1024.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_1024.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_1024.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_1024.wk52Low = intLifeTimeLow;
                    }
                    if (dblClose != 0) {
                        obj_1024.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    // Returned as object; the caller casts it to MarketData1024.
                    return obj_1024;
                }


                // BSE_SmeEquity quotes update dict1025 through the same steps.
                case (int)MarketData.MktSegment.BSE_SmeEquity: {
                    MarketData1025 obj_1025;
                    if (!dict1025.TryGetValue(Token, out obj_1025)) {
                        //create new instance and put in content

                        obj_1025 = new MarketData1025();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_1025.sAssetName = _ScriptMaster.sAssetName;
                            obj_1025.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_1025.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_1025.DecimalLocator = DecimalLocator;
                            obj_1025.nPriceBdAttribute = nPriceBdAttribute;
                        }
                        dict1025.Add(Token, obj_1025);
                    }
                    obj_1025.MarketSegment = SegmentId;
                    obj_1025.Token = Token;
                    obj_1025.BPrice = dblBPrice;
                    obj_1025.SPrice = dblSPrice;
                    obj_1025.BQty = BQty;
                    obj_1025.SQty = SQty;
                    obj_1025.Open = dblOpen;
                    obj_1025.High = dblHigh;
                    obj_1025.Low = dblLow;
                    obj_1025.Close = dblClose;
                    // Example with price ratio 1/1, gen ratio 1/1 and nRegLot 2: the factor is 2,
                    // so ATP 25 and TQT 40 give 25 * 40 * 2 = 2000.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_1025.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_1025.Value = ATP * TQT * dbConversionFactor;

                    }

                    obj_1025.Volume = TQT;

                    if (obj_1025.Open != 0 && obj_1025.PClose != 0) {
                        if (obj_1025.Open > obj_1025.PClose) {
                            obj_1025.OpenPercentAbovePrevClose = ((obj_1025.Open - obj_1025.PClose) / obj_1025.PClose) * 100 * 100;
                        }
                        else {
                            obj_1025.OpenPercentBelowPrevClose = ((obj_1025.PClose - obj_1025.Open) / obj_1025.PClose) * 100 * 100;
                        }
                    }

                    if (obj_1025.Volume != 0 && obj_1025.PVolume != 0) {
                        obj_1025.VolumePercentCrossingPrevDayVolume = ((obj_1025.Volume - obj_1025.PVolume) / obj_1025.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_1025.PVolume != 0) {
                        obj_1025.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_1025.PVolume) / obj_1025.PVolume) * 100 * 100;
                    }

                    obj_1025.Pivot = (obj_1025.High + obj_1025.Low + obj_1025.Close) / 3;
                    obj_1025.LTP = dblLTP;
                    obj_1025.LTQ = intLTQ;
                    obj_1025.LUT = LUT;
                    obj_1025.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_1025.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_1025.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_1025.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_1025.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_1025.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_1025;
                }

                // FO_IRD quotes update dict512 through the same steps.
                case (int)MarketData.MktSegment.FO_IRD: {
                    MarketData512 obj_512;
                    if (!dict512.TryGetValue(Token, out obj_512)) {
                        //create new instance and put in content

                        obj_512 = new MarketData512();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_512.sAssetName = _ScriptMaster.sAssetName;
                            obj_512.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_512.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_512.DecimalLocator = DecimalLocator;
                            obj_512.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict512.Add(Token, obj_512);

                    }
                    obj_512.MarketSegment = SegmentId;
                    obj_512.Token = Token;
                    obj_512.BPrice = dblBPrice;
                    obj_512.SPrice = dblSPrice;
                    obj_512.BQty = BQty;
                    obj_512.SQty = SQty;
                    obj_512.Open = dblOpen;
                    obj_512.High = dblHigh;
                    obj_512.Low = dblLow;
                    obj_512.Close = dblClose;
                    if (dblLTP > 0 && ATP > 0) {
                        obj_512.ATP = ATP;
                        // When nGenDen is zero only the gen ratio is left out: price ratio 3/1 and
                        // nRegLot 10 give a factor of 30.
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_512.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_512.Volume = TQT;

                    if (obj_512.Open != 0 && obj_512.PClose != 0) {
                        if (obj_512.Open > obj_512.PClose) {
                            obj_512.OpenPercentAbovePrevClose = ((obj_512.Open - obj_512.PClose) / obj_512.PClose) * 100 * 100;
                        }
                        else {
                            obj_512.OpenPercentBelowPrevClose = ((obj_512.PClose - obj_512.Open) / obj_512.PClose) * 100 * 100;
                        }
                    }

                    if (obj_512.Volume != 0 && obj_512.PVolume != 0) {
                        obj_512.VolumePercentCrossingPrevDayVolume = ((obj_512.Volume - obj_512.PVolume) / obj_512.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_512.PVolume != 0) {
                        obj_512.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_512.PVolume) / obj_512.PVolume) * 100 * 100;
                    }

                    // Pivot uses this quote's Close, not PClose: high 8, low 6 and close 7 give 21
                    // / 3 = 7.
                    obj_512.Pivot = (obj_512.High + obj_512.Low + obj_512.Close) / 3;
                    obj_512.LTP = dblLTP;
                    obj_512.LTQ = intLTQ;
                    obj_512.LUT = LUT;
                    obj_512.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_512.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_512.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_512.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_512.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_512.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_512;

                }
                // BSE_RealEstate quotes update dict128 through the same steps.
                case (int)MarketData.MktSegment.BSE_RealEstate: {
                    MarketData128 obj_128;
                    if (!dict128.TryGetValue(Token, out obj_128)) {
                        //create new instance and put in content

                        obj_128 = new MarketData128();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_128.sAssetName = _ScriptMaster.sAssetName;
                            obj_128.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_128.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_128.DecimalLocator = DecimalLocator;
                            obj_128.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict128.Add(Token, obj_128);

                    }
                    obj_128.MarketSegment = SegmentId;
                    obj_128.Token = Token;
                    obj_128.BPrice = dblBPrice;
                    obj_128.SPrice = dblSPrice;
                    obj_128.BQty = BQty;
                    obj_128.SQty = SQty;
                    obj_128.Open = dblOpen;
                    obj_128.High = dblHigh;
                    obj_128.Low = dblLow;
                    obj_128.Close = dblClose;
                    if (dblLTP > 0 && ATP > 0) {
                        obj_128.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_128.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_128.Volume = TQT;

                    // Example: Open 100 with PClose 100 is not greater, so
                    // OpenPercentBelowPrevClose becomes 0 while OpenPercentAbovePrevClose keeps
                    // its previous value.
                    if (obj_128.Open != 0 && obj_128.PClose != 0) {
                        if (obj_128.Open > obj_128.PClose) {
                            obj_128.OpenPercentAbovePrevClose = ((obj_128.Open - obj_128.PClose) / obj_128.PClose) * 100 * 100;
                        }
                        else {
                            obj_128.OpenPercentBelowPrevClose = ((obj_128.PClose - obj_128.Open) / obj_128.PClose) * 100 * 100;
                        }
                    }

                    if (obj_128.Volume != 0 && obj_128.PVolume != 0) {
                        obj_128.VolumePercentCrossingPrevDayVolume = ((obj_128.Volume - obj_128.PVolume) / obj_128.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_128.PVolume != 0) {
                        obj_128.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_128.PVolume) / obj_128.PVolume) * 100 * 100;
                    }

                    obj_128.Pivot = (obj_128.High + obj_128.Low + obj_128.Close) / 3;
                    obj_128.LTP = dblLTP;
                    obj_128.LTQ = intLTQ;
                    obj_128.LUT = LUT;
                    obj_128.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_128.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_128.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    // Example: intLifeTimeHigh 500 replaces any wk52High from FillMktStatData,
                    // while an intLifeTimeLow of 0 leaves wk52Low as it was.
                    if (intLifeTimeHigh != 0) {
                        obj_128.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_128.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_128.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_128;
                }

                // CD quotes update dict64 through the same steps.
                case (int)MarketData.MktSegment.CD: {
                    MarketData64 obj_64;
                    if (!dict64.TryGetValue(Token, out obj_64)) {
                        //create new instance and put in content

                        obj_64 = new MarketData64();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_64.sAssetName = _ScriptMaster.sAssetName;
                            obj_64.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_64.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_64.DecimalLocator = DecimalLocator;
                            obj_64.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict64.Add(Token, obj_64);

                    }
                    // MarketSegment is rewritten with the SegmentId argument on every quote, so
                    // after the first quote it matches the dictionary the record sits in.
                    obj_64.MarketSegment = SegmentId;
                    obj_64.Token = Token;
                    obj_64.BPrice = dblBPrice;
                    obj_64.SPrice = dblSPrice;
                    obj_64.BQty = BQty;
                    obj_64.SQty = SQty;
                    obj_64.Open = dblOpen;
                    obj_64.High = dblHigh;
                    obj_64.Low = dblLow;
                    obj_64.Close = dblClose;
                    // With TQT 0 and positive LTP and ATP, Value becomes 0 whatever the factor is.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_64.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_64.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_64.Volume = TQT;

                    if (obj_64.Open != 0 && obj_64.PClose != 0) {
                        if (obj_64.Open > obj_64.PClose) {
                            obj_64.OpenPercentAbovePrevClose = ((obj_64.Open - obj_64.PClose) / obj_64.PClose) * 100 * 100;
                        }
                        else {
                            obj_64.OpenPercentBelowPrevClose = ((obj_64.PClose - obj_64.Open) / obj_64.PClose) * 100 * 100;
                        }
                    }

                    if (obj_64.Volume != 0 && obj_64.PVolume != 0) {
                        obj_64.VolumePercentCrossingPrevDayVolume = ((obj_64.Volume - obj_64.PVolume) / obj_64.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_64.PVolume != 0) {
                        obj_64.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_64.PVolume) / obj_64.PVolume) * 100 * 100;
                    }

                    obj_64.Pivot = (obj_64.High + obj_64.Low + obj_64.Close) / 3;
                    obj_64.LTP = dblLTP;
                    obj_64.LTQ = intLTQ;
                    obj_64.LUT = LUT;
                    obj_64.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_64.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_64.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_64.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_64.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_64.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_64;
                }

                // CX quotes update dict4096 through the same steps.
                case (int)MarketData.MktSegment.CX: {
                    MarketData4096 obj_4096;
                    if (!dict4096.TryGetValue(Token, out obj_4096)) {
                        //create new instance and put in content

                        obj_4096 = new MarketData4096();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_4096.sAssetName = _ScriptMaster.sAssetName;
                            obj_4096.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_4096.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_4096.DecimalLocator = DecimalLocator;
                            obj_4096.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict4096.Add(Token, obj_4096);

                    }
                    obj_4096.MarketSegment = SegmentId;
                    obj_4096.Token = Token;
                    obj_4096.BPrice = dblBPrice;
                    obj_4096.SPrice = dblSPrice;
                    obj_4096.BQty = BQty;
                    obj_4096.SQty = SQty;
                    obj_4096.Open = dblOpen;
                    obj_4096.High = dblHigh;
                    obj_4096.Low = dblLow;
                    obj_4096.Close = dblClose;
                    // Example with price ratio 1/1, gen ratio 4/2 and nRegLot 5: the factor is 1 *
                    // 2 * 5 = 10, so ATP 30 and TQT 7 give 2100.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_4096.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_4096.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_4096.Volume = TQT;

                    if (obj_4096.Open != 0 && obj_4096.PClose != 0) {
                        if (obj_4096.Open > obj_4096.PClose) {
                            obj_4096.OpenPercentAbovePrevClose = ((obj_4096.Open - obj_4096.PClose) / obj_4096.PClose) * 100 * 100;
                        }
                        else {
                            obj_4096.OpenPercentBelowPrevClose = ((obj_4096.PClose - obj_4096.Open) / obj_4096.PClose) * 100 * 100;
                        }
                    }

                    if (obj_4096.Volume != 0 && obj_4096.PVolume != 0) {
                        obj_4096.VolumePercentCrossingPrevDayVolume = ((obj_4096.Volume - obj_4096.PVolume) / obj_4096.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_4096.PVolume != 0) {
                        obj_4096.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_4096.PVolume) / obj_4096.PVolume) * 100 * 100;
                    }

                    obj_4096.Pivot = (obj_4096.High + obj_4096.Low + obj_4096.Close) / 3;
                    obj_4096.LTP = dblLTP;
                    obj_4096.LTQ = intLTQ;
                    obj_4096.LUT = LUT;
                    obj_4096.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_4096.OI = intOI;
                    // Example: intOI 0 with a lifetime-high OI of 1000 gives (-1000 / 1000) * 100
                    // * 100 = -10000.
                    if (intLifeTimehighOI != 0) {
                        obj_4096.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_4096.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_4096.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_4096.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_4096;

                }
                // Segment id 3 returns null before touching any dictionary, so the quote is
                // dropped and the caller sees the same null as for an unknown segment.
                case 3: {

                    return null;
                }

                // MCX quotes update dict16384 through the same steps.
                case (int)MarketData.MktSegment.MCX: {
                    MarketData16384 obj_16384;
                    if (!dict16384.TryGetValue(Token, out obj_16384)) {
                        //create new instance and put in content

                        obj_16384 = new MarketData16384();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_16384.sAssetName = _ScriptMaster.sAssetName;
                            obj_16384.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_16384.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_16384.DecimalLocator = DecimalLocator;
                            obj_16384.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict16384.Add(Token, obj_16384);

                    }
                    obj_16384.MarketSegment = SegmentId;
                    obj_16384.Token = Token;
                    obj_16384.BPrice = dblBPrice;
                    obj_16384.SPrice = dblSPrice;
                    obj_16384.BQty = BQty;
                    obj_16384.SQty = SQty;
                    obj_16384.Open = dblOpen;
                    obj_16384.High = dblHigh;
                    obj_16384.Low = dblLow;
                    obj_16384.Close = dblClose;
                    if (dblLTP > 0 && ATP > 0) {
                        obj_16384.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_16384.Value = ATP * TQT * dbConversionFactor;

                    }

                    obj_16384.Volume = TQT;

                    // Example: Open 4100 and PClose 4000 give (100 / 4000) * 100 * 100 = 250.
                    if (obj_16384.Open != 0 && obj_16384.PClose != 0) {
                        if (obj_16384.Open > obj_16384.PClose) {
                            obj_16384.OpenPercentAbovePrevClose = ((obj_16384.Open - obj_16384.PClose) / obj_16384.PClose) * 100 * 100;
                        }
                        else {
                            obj_16384.OpenPercentBelowPrevClose = ((obj_16384.PClose - obj_16384.Open) / obj_16384.PClose) * 100 * 100;
                        }
                    }

                    if (obj_16384.Volume != 0 && obj_16384.PVolume != 0) {
                        obj_16384.VolumePercentCrossingPrevDayVolume = ((obj_16384.Volume - obj_16384.PVolume) / obj_16384.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_16384.PVolume != 0) {
                        obj_16384.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_16384.PVolume) / obj_16384.PVolume) * 100 * 100;
                    }

                    obj_16384.Pivot = (obj_16384.High + obj_16384.Low + obj_16384.Close) / 3;
                    obj_16384.LTP = dblLTP;
                    obj_16384.LTQ = intLTQ;
                    obj_16384.LUT = LUT;
                    obj_16384.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_16384.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_16384.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_16384.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_16384.wk52Low = intLifeTimeLow;
                    }

                    // Example: LTP 4000 against close 4100 gives (-100 / 4100) * 100 * 100, about
                    // -243.9.
                    if (dblClose != 0) {
                        obj_16384.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_16384;

                }

                // MF quotes update dict16385 through the same steps.
                case (int)MarketData.MktSegment.MF: {
                    MarketData16385 obj_16385;
                    if (!dict16385.TryGetValue(Token, out obj_16385)) {
                        //create new instance and put in content

                        obj_16385 = new MarketData16385();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_16385.sAssetName = _ScriptMaster.sAssetName;
                            obj_16385.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_16385.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_16385.DecimalLocator = DecimalLocator;
                            obj_16385.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict16385.Add(Token, obj_16385);

                    }
                    obj_16385.MarketSegment = SegmentId;
                    obj_16385.Token = Token;
                    obj_16385.BPrice = dblBPrice;
                    obj_16385.SPrice = dblSPrice;
                    obj_16385.BQty = BQty;
                    obj_16385.SQty = SQty;
                    obj_16385.Open = dblOpen;
                    obj_16385.High = dblHigh;
                    obj_16385.Low = dblLow;
                    obj_16385.Close = dblClose;
                    // A negative LTP fails this guard the same way as zero, leaving ATP and Value
                    // unchanged.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_16385.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_16385.Value = ATP * TQT * dbConversionFactor;

                    }

                    obj_16385.Volume = TQT;

                    if (obj_16385.Open != 0 && obj_16385.PClose != 0) {
                        if (obj_16385.Open > obj_16385.PClose) {
                            obj_16385.OpenPercentAbovePrevClose = ((obj_16385.Open - obj_16385.PClose) / obj_16385.PClose) * 100 * 100;
                        }
                        else {
                            obj_16385.OpenPercentBelowPrevClose = ((obj_16385.PClose - obj_16385.Open) / obj_16385.PClose) * 100 * 100;
                        }
                    }

                    if (obj_16385.Volume != 0 && obj_16385.PVolume != 0) {
                        obj_16385.VolumePercentCrossingPrevDayVolume = ((obj_16385.Volume - obj_16385.PVolume) / obj_16385.PVolume) * 100 * 100;
                    }

                    // Example: intLTQ 5000 and PVolume 1000 give (4000 / 1000) * 100 * 100 =
                    // 40000.
                    if (intLTQ != 0 && obj_16385.PVolume != 0) {
                        obj_16385.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_16385.PVolume) / obj_16385.PVolume) * 100 * 100;
                    }

                    obj_16385.Pivot = (obj_16385.High + obj_16385.Low + obj_16385.Close) / 3;
                    obj_16385.LTP = dblLTP;
                    obj_16385.LTQ = intLTQ;
                    obj_16385.LUT = LUT;
                    obj_16385.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_16385.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_16385.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_16385.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_16385.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_16385.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_16385;
                }

                // The literal id 16348 selects dict16348 and MarketData16348, matching the
                // FillMktStatData case with the same value, so statistics and quotes share one
                // record.
                case 16348: {
                    MarketData16348 obj_16348;
                    if (!dict16348.TryGetValue(Token, out obj_16348)) {
                        //create new instance and put in content

                        obj_16348 = new MarketData16348();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_16348.sAssetName = _ScriptMaster.sAssetName;
                            obj_16348.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_16348.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_16348.DecimalLocator = DecimalLocator;
                            obj_16348.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict16348.Add(Token, obj_16348);

                    }
                    obj_16348.MarketSegment = SegmentId;
                    obj_16348.Token = Token;
                    obj_16348.BPrice = dblBPrice;
                    obj_16348.SPrice = dblSPrice;
                    obj_16348.BQty = BQty;
                    obj_16348.SQty = SQty;
                    obj_16348.Open = dblOpen;
                    obj_16348.High = dblHigh;
                    obj_16348.Low = dblLow;
                    obj_16348.Close = dblClose;
                    // Example with no script master: ATP 12 and TQT 250 give Value 3000.
                    if (dblLTP > 0 && ATP > 0) {
                        obj_16348.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_16348.Value = ATP * TQT * dbConversionFactor;

                    }
                    obj_16348.Volume = TQT;

                    if (obj_16348.Open != 0 && obj_16348.PClose != 0) {
                        if (obj_16348.Open > obj_16348.PClose) {
                            obj_16348.OpenPercentAbovePrevClose = ((obj_16348.Open - obj_16348.PClose) / obj_16348.PClose) * 100 * 100;
                        }
                        else {
                            obj_16348.OpenPercentBelowPrevClose = ((obj_16348.PClose - obj_16348.Open) / obj_16348.PClose) * 100 * 100;
                        }
                    }

                    if (obj_16348.Volume != 0 && obj_16348.PVolume != 0) {
                        obj_16348.VolumePercentCrossingPrevDayVolume = ((obj_16348.Volume - obj_16348.PVolume) / obj_16348.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_16348.PVolume != 0) {
                        obj_16348.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_16348.PVolume) / obj_16348.PVolume) * 100 * 100;
                    }

                    // Example: high 15, low 9 and close 12 give 36 / 3 = 12.
                    obj_16348.Pivot = (obj_16348.High + obj_16348.Low + obj_16348.Close) / 3;
                    obj_16348.LTP = dblLTP;
                    obj_16348.LTQ = intLTQ;
                    obj_16348.LUT = LUT;
                    obj_16348.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_16348.OI = intOI;
                    if (intLifeTimehighOI != 0) {
                        obj_16348.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_16348.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_16348.wk52Low = intLifeTimeLow;
                    }

                    if (dblClose != 0) {
                        obj_16348.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    return obj_16348;

                }

                // FO_FXFUTURE quotes update dict8388608, the last listed segment before the
                // default branch.
                case (int)MarketData.MktSegment.FO_FXFUTURE: {
                    MarketData8388608 obj_8388608;
                    if (!dict8388608.TryGetValue(Token, out obj_8388608)) {
                        //create new instance and put in content

                        obj_8388608 = new MarketData8388608();

                        if (DataAccess.dictScriptMaster.ContainsKey(SegmentId) && (DataAccess.dictScriptMaster[SegmentId].ContainsKey(Token))) {
                            _ScriptMaster = DataAccess.dictScriptMaster[SegmentId][Token];
                            obj_8388608.sAssetName = _ScriptMaster.sAssetName;
                            obj_8388608.DecimalLocator = _ScriptMaster.DecimalLocator;
                            obj_8388608.nPriceBdAttribute = _ScriptMaster.nPriceBdAttribute;
                        }
                        else {
                            obj_8388608.DecimalLocator = DecimalLocator;
                            obj_8388608.nPriceBdAttribute = nPriceBdAttribute;

                        }
                        dict8388608.Add(Token, obj_8388608);

                    }
                    obj_8388608.MarketSegment = SegmentId;
                    obj_8388608.Token = Token;
                    obj_8388608.BPrice = dblBPrice;
                    obj_8388608.SPrice = dblSPrice;
                    obj_8388608.BQty = BQty;
                    obj_8388608.SQty = SQty;
                    obj_8388608.Open = dblOpen;
                    obj_8388608.High = dblHigh;
                    obj_8388608.Low = dblLow;
                    obj_8388608.Close = dblClose;
                    if (dblLTP > 0 && ATP > 0) {
                        obj_8388608.ATP = ATP;
                        if ((_ScriptMaster != null) && (_ScriptMaster.nPriceDen != 0)) {
                            dbConversionFactor = (_ScriptMaster.nPriceNum / _ScriptMaster.nPriceDen);
                            if (_ScriptMaster.nGenDen != 0) {
                                dbConversionFactor *= (_ScriptMaster.nGenNum / _ScriptMaster.nGenDen);
                            }
                            dbConversionFactor *= (_ScriptMaster.nRegLot);
                        }
                        obj_8388608.Value = ATP * TQT * dbConversionFactor;

                    }

                    obj_8388608.Volume = TQT;

                    if (obj_8388608.Open != 0 && obj_8388608.PClose != 0) {
                        if (obj_8388608.Open > obj_8388608.PClose) {
                            obj_8388608.OpenPercentAbovePrevClose = ((obj_8388608.Open - obj_8388608.PClose) / obj_8388608.PClose) * 100 * 100;
                        }
                        else {
                            obj_8388608.OpenPercentBelowPrevClose = ((obj_8388608.PClose - obj_8388608.Open) / obj_8388608.PClose) * 100 * 100;
                        }
                    }

                    if (obj_8388608.Volume != 0 && obj_8388608.PVolume != 0) {
                        obj_8388608.VolumePercentCrossingPrevDayVolume = ((obj_8388608.Volume - obj_8388608.PVolume) / obj_8388608.PVolume) * 100 * 100;
                    }

                    if (intLTQ != 0 && obj_8388608.PVolume != 0) {
                        obj_8388608.LTQPercentCrossingPrevDayVolume = ((intLTQ - obj_8388608.PVolume) / obj_8388608.PVolume) * 100 * 100;
                    }

                    obj_8388608.Pivot = (obj_8388608.High + obj_8388608.Low + obj_8388608.Close) / 3;
                    obj_8388608.LTP = dblLTP;
                    obj_8388608.LTQ = intLTQ;
                    obj_8388608.LUT = LUT;
                    obj_8388608.localRecieveTime = DataAccess.GetDateTimeFromLUT(DataAccess.GetDateinTotalSec());
                    obj_8388608.OI = intOI;
                    // Example: intOI 1500 with a lifetime-high OI of 1000 gives (500 / 1000) * 100
                    // * 100 = 5000.
                    if (intLifeTimehighOI != 0) {
                        obj_8388608.PerOI = (Convert.ToDouble(intOI - intLifeTimehighOI) / intLifeTimehighOI) * 100 * 100;
                    }

                    if (intLifeTimeHigh != 0) {
                        obj_8388608.wk52High = intLifeTimeHigh;
                    }

                    if (intLifeTimeLow != 0) {
                        obj_8388608.wk52Low = intLifeTimeLow;
                    }

                    // Example: LTP 75 against close 60 gives (15 / 60) * 100 * 100 = 2500.
                    if (dblClose != 0) {
                        obj_8388608.PerChange = ((dblLTP - dblClose) / dblClose) * 100 * 100;
                    }
                    // Returned as object; the caller casts it to MarketData8388608.
                    return obj_8388608;

                }

                // Any segment id not listed above returns null without creating a record, so
                // nothing from the quote is kept.
                default: {
                    return null;
                }


            }
        }
    }
}
