/*
 * Receives alert subscription requests through a local queue and applies them to the shared
 * in-memory subscription maps held by Program.objLoadPredefinedQuery, to the query windows those
 * maps feed, and to the database through DataAccess. The constructor reads id ranges from
 * configuration XML and wires ProcesRequest as the queue's dequeue handler, so callers only need
 * SendQueryRequest. The ranges sort a predefined query id into a script-or-option class, an
 * event-scanner class or neither. ProcesRequest routes each multiple-alert message by its code to
 * the add, update or delete path. Each path walks the message's records and keeps the nested map
 * (stamp id, dealer, market segment, token) in step with the window calls and the stored rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AlertMessageQueue;
using System.Collections;
using System.Xml.Linq;


namespace AlertEngine
{
    /// <summary>
    /// Holds the id ranges and stamp-id baseline that every request path consults. An instance
    /// built with the parameterless constructor has no queue and all ranges at zero, so
    /// DefineQueryRange returns 0 for id 0 and -1 for any other id.
    /// </summary>
    public class AddOnlineSubscription
    {
        /// <summary>
        /// Local queue created in the XML constructor; ProcesRequest is the handler this class
        /// attaches to it, so objects passed to SendQueryRequest are handled there.
        /// </summary>
        public AlertQueue objAlertRequestQueue;
        /// <summary>
        /// Lowest stamp id a new user-input subscription may get; the add path raises it past
        /// existing ids when needed.
        /// </summary>
        public long UserInputQueryidMinRange;
        public long UserInputQueryidMaxRange;
        /// <summary>
        /// Inclusive id bounds read from the XML: Opt for OptionQuery, SInput and S for
        /// ScriptAlertWithInput and ScriptAlertWithoutInput, EInput and E for EventScannerWithInput
        /// and EventScannerWithoutInput. DefineQueryRange and the option checks compare ids against
        /// them.
        /// </summary>
        public int OptMin, OptMax, SInputMin, SInputMax, SMin, SMax, EInputMin, EInputMax, EMin, EMax;
        /// <summary>
        /// Largest stored stamp id, read once when the object is built. Later inserts do not change
        /// it, so the add path also looks at the largest key in dictPredefinedId.
        /// </summary>
        public long MaxQueryStampId;

        public AddOnlineSubscription()
        { 
        }
        /// <summary>
        /// Needs the UserInputQuery, OptionQuery, EventScanner and ScriptAlert parts in the XML. A
        /// missing element or attribute makes the chained .Value calls throw. A present but
        /// non-numeric value leaves the field at 0, because TryParse sets its out argument to 0 on
        /// failure.
        /// </summary>
        public AddOnlineSubscription(XElement elePredefinedQueryXMLObject)
        {
            objAlertRequestQueue = AlertQueue.CreateQueue("objAlertRequestQueue", true, ZEBUS_QUEUE_TYPE.ZQT_LOCAL);
            // ProcesRequest is the only handler this class attaches, so it is where every enqueued
            // request is examined.
            objAlertRequestQueue.DataDequeueHandlerDelegateFunction += ProcesRequest;

            //For User Define Queries
            Int64.TryParse(elePredefinedQueryXMLObject.Descendants("UserInputQuery").Attributes("MinRange").FirstOrDefault().Value, out UserInputQueryidMinRange);
            // Like the line above, this searches all descendants and takes the first matching
            // attribute, whereas the ranges below must sit directly under the root element.
            Int64.TryParse(elePredefinedQueryXMLObject.Descendants("UserInputQuery").Attributes("MaxRange").FirstOrDefault().Value, out UserInputQueryidMaxRange);

            //Options Queries
            Int32.TryParse(elePredefinedQueryXMLObject.Element("OptionQuery").Attribute("MinRange").Value, out OptMin);
            Int32.TryParse(elePredefinedQueryXMLObject.Element("OptionQuery").Attribute("MaxRange").Value, out OptMax);

            //Event
            Int32.TryParse(elePredefinedQueryXMLObject.Element("EventScanner").Element("EventScannerWithInput").Attribute("MinRange").Value, out EInputMin);
            Int32.TryParse(elePredefinedQueryXMLObject.Element("EventScanner").Element("EventScannerWithInput").Attribute("MaxRange").Value, out EInputMax);
            Int32.TryParse(elePredefinedQueryXMLObject.Element("EventScanner").Element("EventScannerWithoutInput").Attribute("MinRange").Value, out EMin);
            Int32.TryParse(elePredefinedQueryXMLObject.Element("EventScanner").Element("EventScannerWithoutInput").Attribute("MaxRange").Value, out EMax);

            //Script
            Int32.TryParse(elePredefinedQueryXMLObject.Element("ScriptAlert").Element("ScriptAlertWithInput").Attribute("MinRange").Value, out SInputMin);
            Int32.TryParse(elePredefinedQueryXMLObject.Element("ScriptAlert").Element("ScriptAlertWithInput").Attribute("MaxRange").Value, out SInputMax);
            Int32.TryParse(elePredefinedQueryXMLObject.Element("ScriptAlert").Element("ScriptAlertWithoutInput").Attribute("MinRange").Value, out SMin);
            Int32.TryParse(elePredefinedQueryXMLObject.Element("ScriptAlert").Element("ScriptAlertWithoutInput").Attribute("MaxRange").Value, out SMax);
            // Max value to be inserted to QueryStampId in t_subscription_detail 
            MaxQueryStampId = DataAccess.GetMaxQueryStampID();

        }

        /// <summary>
        /// Classifies a predefined id by the configured inclusive ranges: 0 for either script-alert
        /// range or the option range, 1 for either event-scanner range, -1 otherwise. The
        /// script/option test runs first, so an id inside overlapping ranges gets 0. Example: with
        /// SInputMin 100 and SInputMax 199, id 150 returns 0; with EMin 300, EMax 399 and no other
        /// match, id 350 returns 1 and id 500 returns -1.
        /// </summary>
        public int DefineQueryRange(int PredefinedId)
        {
            // return 0 for predefined query 
            if ((PredefinedId >= SInputMin && PredefinedId <= SInputMax) || (PredefinedId >= SMin && PredefinedId <= SMax) || (PredefinedId >= OptMin && PredefinedId <= OptMax))
                return 0;
            else if ((PredefinedId >= EInputMin && PredefinedId <= EInputMax) || (PredefinedId >= EMin && PredefinedId <= EMax))
                return 1;
            else
                return -1;
        }

        /// <summary>
        /// Only enqueues; the request is handled when the queue hands it to ProcesRequest, so
        /// callers get no result or error back from this call.
        /// </summary>
        public void SendQueryRequest(object objAlertQuery)
        {
            objAlertRequestQueue.Enqueue(objAlertQuery);
        }

        /// <summary>
        /// Dispatches on the simple runtime type name, so only objects whose type is named
        /// tagNesperPredefinedMultipleAlert are handled and everything else is dropped without a
        /// log entry.
        /// </summary>
        private void ProcesRequest(object objRequest)
        {
            switch (objRequest.GetType().Name)
            {
                case "tagNesperPredefinedMultipleAlert":
                    clsStructs.tagNesperPredefinedMultipleAlert objMultiAlertReq = (clsStructs.tagNesperPredefinedMultipleAlert)objRequest;

                    // Each operation answers to two message codes: 1001/3006 add, 1002/3007
                    // update, 1003/3008 delete; any other code is ignored.
                    switch (objMultiAlertReq.tagMsgeHeader.MsgCode) //MsgCode
                    {
                        case 1001:
                        case 3006:
                            //Add Alert
                            AddQueryRequestInNesper(objMultiAlertReq);
                            break;
                        case 1002:
                        case 3007:
                            //Update alert
                            UpdateQueryRequestInNesper(objMultiAlertReq);

                            break;
                        case 1003:
                        case 3008:
                            //Delete alert
                            DeleteAlert(objMultiAlertReq);
                            break;
                        default:
                            break;
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Registers each record of an add request. Records whose predefined id has an entry in
        /// dictConditions share one subscription keyed by that id, while records found in
        /// dictInputAlertQuery get a fresh stamp id of their own. Records in neither dictionary are
        /// skipped silently. Any exception, such as a Convert.ToInt32 overflow on an input or a
        /// missing format entry, is logged and ends the whole request, so later records are not
        /// added while earlier ones stay registered.
        /// </summary>
        private void AddQueryRequestInNesper(clsStructs.tagNesperPredefinedMultipleAlert objMultiAlertReq)
        {
            try
            {
                // Holding the service's EPAdministrator lock keeps the shared dictionaries and
                // window additions from interleaving with other code that locks the same object
                // while all records of this request are processed.
                lock (Program.objLoadPredefinedQuery.epAlertService.EPAdministrator)
                {
                    string strEPL = string.Empty;
                    for (int iQueryCount = 0; iQueryCount < objMultiAlertReq.NoOfRecords; iQueryCount++)
                    {
                        int iPredefinedId = objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId;
                        // 0 sends the record down the script/option branch, 1 down the
                        // event-scanner branch, and -1 only logs.
                        int iQueryTypeId = DefineQueryRange(iPredefinedId);
                        strEPL = string.Empty;
                        //if the query is available in the dictionary dictConditions
                        if (Program.objLoadPredefinedQuery.dictConditions.TryGetValue(objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId, out strEPL))
                        {
                            clsDealerId objDealer;
                            // All dealers subscribing to the same predefined query share one
                            // clsDealerId under the predefined id; the group code, remark and
                            // subscription type come from the request that first creates it.
                            if (!Program.objLoadPredefinedQuery.objDictPredefinedQuery.dictPredefinedId.TryGetValue(objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId, out objDealer))
                            {
                                objDealer = new clsDealerId(objMultiAlertReq.GroupCode, objMultiAlertReq.strRemark, objMultiAlertReq.AlertQuery[iQueryCount].AlertSubscriptionType);
                                Program.objLoadPredefinedQuery.objDictPredefinedQuery.dictPredefinedId.Add(objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId, objDealer);
                            }
                            // For conditions from dictConditions the stamp id written back into
                            // the record is simply the predefined id.
                            objMultiAlertReq.AlertQuery[iQueryCount].QueryStampId = Convert.ToUInt64(objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId);
                            //update 
                            if (iQueryTypeId == 0) // For Script Alert
                            {
                                #region Code preDefined PredefinedId as QueryStampId
                                clsMketSegId objdictMktSegId;
                                if (!objDealer.dictDealerInfo.TryGetValue(objMultiAlertReq.DealerId, out objdictMktSegId))
                                {
                                    objdictMktSegId = new clsMketSegId();
                                    objDealer.dictDealerInfo.Add(objMultiAlertReq.DealerId, objdictMktSegId);
                                }
                                // The first two inputs carry the market segment and token.
                                // Convert.ToInt32 throws OverflowException for values outside the
                                // int range, which aborts the request through the outer catch.
                                int iMktSegId = Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]);
                                int iToken = Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[1]);
                                clsQueryInfo objClsQueryInfo;
                                if (!objdictMktSegId.dictMktSegInfo.TryGetValue(iMktSegId, out objClsQueryInfo))
                                {
                                    objClsQueryInfo = new clsQueryInfo();
                                    objdictMktSegId.dictMktSegInfo.Add(iMktSegId, objClsQueryInfo);
                                }

                                TokenInfo objTokenInfo;
                                // Only a token not yet known for this dealer and segment is added
                                // to the window and saved, so repeating the same add request has
                                // no further effect. The save passes false, so the stored
                                // projected array holds only zeros.
                                if (!objClsQueryInfo.dictTokenInfo.TryGetValue(iToken, out objTokenInfo))
                                {
                                    objTokenInfo = new TokenInfo(iToken, iMktSegId, Convert.ToBoolean(objMultiAlertReq.AlertQuery[iQueryCount].ReoccurenceFlag));
                                    objClsQueryInfo.dictTokenInfo.Add(iToken, objTokenInfo);
                                    Program.objLoadPredefinedQuery.AddQueryInPredefinedWindow(iToken, iMktSegId, iPredefinedId);
                                    SaveinDB(objMultiAlertReq, iQueryCount, strEPL, false);
                                }
                                #endregion
                            }
                            else if (iQueryTypeId == 1) //For Event Scanners
                            {
                                #region Code preDefined PredefinedId as QueryStampId
                                // One subscription row is built per entry in MultipleTokens, so
                                // NoOfTokens must not exceed that array's length.
                                for (int iToken = 0; iToken < objMultiAlertReq.NoOfTokens; iToken++)
                                {
                                    int iMktSegId = objMultiAlertReq.MultipleTokens[iToken].MarketSegmentId;
                                    int Token = objMultiAlertReq.MultipleTokens[iToken].Token;

                                    clsMketSegId objdictMktSegId;
                                    if (!objDealer.dictDealerInfo.TryGetValue(objMultiAlertReq.DealerId, out objdictMktSegId))
                                    {
                                        objdictMktSegId = new clsMketSegId();
                                        objDealer.dictDealerInfo.Add(objMultiAlertReq.DealerId, objdictMktSegId);
                                    }
                                    clsQueryInfo objClsQueryInfo;
                                    if (!objdictMktSegId.dictMktSegInfo.TryGetValue(iMktSegId, out objClsQueryInfo))
                                    {
                                        objClsQueryInfo = new clsQueryInfo();
                                        objClsQueryInfo.dictTokenInfo = new Dictionary<int, TokenInfo>();
                                        objdictMktSegId.dictMktSegInfo.Add(iMktSegId, objClsQueryInfo);
                                    }
                                    // When a stored one-time result exists for this segment and
                                    // token, CheckForOneTimeExecutable has already sent it to the
                                    // dealer and the token is not registered; otherwise the token
                                    // is registered. Either way the row is saved below.
                                    if (!CheckForOneTimeExecutable(iPredefinedId, iMktSegId, Token, objMultiAlertReq, objMultiAlertReq.AlertQuery[iQueryCount].AlertSubscriptionType))
                                    {
                                        TokenInfo objTokenInfo;
                                        if (!objClsQueryInfo.dictTokenInfo.TryGetValue(Token, out objTokenInfo))
                                        {
                                            objTokenInfo = new TokenInfo(Token, iMktSegId, Convert.ToBoolean(objMultiAlertReq.AlertQuery[iQueryCount].ReoccurenceFlag));
                                            objClsQueryInfo.dictTokenInfo.Add(Token, objTokenInfo);
                                        }
                                        // One-time executable queries are kept out of the
                                        // predefined window; their stored results are sent by
                                        // CheckForOneTimeExecutable.
                                        if (!Program.objLoadPredefinedQuery.dictOnetimeExecutableQuery.ContainsKey(iPredefinedId.ToString()))
                                        { Program.objLoadPredefinedQuery.AddQueryInPredefinedWindow(Token, iMktSegId, iPredefinedId); }
                                    }
                                    // This overload stores the token index with the row, so each
                                    // token of the loop gets its own insert.
                                    SaveinDB(objMultiAlertReq, iQueryCount, strEPL, iToken);
                                }
                                #endregion
                            }
                            else
                            {
                                // A record whose id is in dictConditions but outside every
                                // configured range gets only this log entry; the dealer entry
                                // created above stays in the dictionary.
                                ErrorLog.WriteLog(" Query is not for Script or Option or event scanner");

                            }
                        }
                        else if (Program.objLoadPredefinedQuery.dictInputAlertQuery.ContainsKey(iPredefinedId))
                        {
                            // Picks the stamp id for the new user-input subscription. It starts
                            // from the configured minimum and, if that is not above the larger of
                            // the largest dictPredefinedId key and the stored maximum, uses that
                            // larger value plus one. Example: minimum 5000, stored maximum 5010
                            // and largest key 5012 give 5013; largest key 300 gives 5011; minimum
                            // 9000 with both lower stays 9000.
                            long UserInputMinQueryId = UserInputQueryidMinRange;
                            // The maximum is taken over every key, predefined ids included; an
                            // empty dictionary counts as 0 because Max on an empty sequence would
                            // throw.
                            long DictMaxQueryId = Program.objLoadPredefinedQuery.objDictPredefinedQuery.dictPredefinedId.Count > 0 ? Program.objLoadPredefinedQuery.objDictPredefinedQuery.dictPredefinedId.Keys.Select(c => c).Max() : 0;
                            if (DictMaxQueryId > MaxQueryStampId)
                            {
                                if (UserInputQueryidMinRange <= DictMaxQueryId)
                                {
                                    UserInputMinQueryId = DictMaxQueryId + 1;
                                }
                            }
                            else
                            {
                                if (UserInputQueryidMinRange <= MaxQueryStampId)
                                {
                                    UserInputMinQueryId = MaxQueryStampId + 1;
                                }
                            }
                            // Both lookups use the indexer, so a predefined id missing from
                            // dictInputAlertFormat throws KeyNotFoundException and ends the
                            // request.
                            string CondExpBCast = Program.objLoadPredefinedQuery.dictInputAlertQuery[iPredefinedId];
                            //Process format
                            string strFormat = Program.objLoadPredefinedQuery.dictInputAlertFormat[iPredefinedId];
                            StringBuilder sbFormat = new StringBuilder();


                            clsDealerId objDealer = new clsDealerId(objMultiAlertReq.GroupCode, objMultiAlertReq.strRemark, objMultiAlertReq.AlertQuery[iQueryCount].AlertSubscriptionType);
                            // Each user-input subscription gets its own clsDealerId under the new
                            // stamp id, and that id is written back into the record.
                            Program.objLoadPredefinedQuery.objDictPredefinedQuery.dictPredefinedId.Add(UserInputMinQueryId, objDealer);
                            objMultiAlertReq.AlertQuery[iQueryCount].QueryStampId = Convert.ToUInt64(UserInputMinQueryId);
                            //First iNPUT project then MktSegId                        
                            if (iQueryTypeId == 0) // For Query with Input
                            {
                                #region Query With Input

                                strEPL = CondExpBCast;
                                // Registers the inputs in the option window or the general window
                                // depending on the option range; see AddInputParamQueryInWindow
                                // for which inputs each needs.
                                AddInputParamQueryInWindow(UserInputMinQueryId, iPredefinedId, objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs, strFormat);
                                clsMketSegId objdictMktSegId;
                                if (!objDealer.dictDealerInfo.TryGetValue(objMultiAlertReq.DealerId, out objdictMktSegId))
                                {
                                    objdictMktSegId = new clsMketSegId();
                                    objDealer.dictDealerInfo.Add(objMultiAlertReq.DealerId, objdictMktSegId);
                                }
                                int iMktSegId = Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]);
                                int iToken = Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[1]);
                                clsQueryInfo objClsQueryInfo;
                                if (!objdictMktSegId.dictMktSegInfo.TryGetValue(iMktSegId, out objClsQueryInfo))
                                {
                                    objClsQueryInfo = new clsQueryInfo();
                                    objClsQueryInfo.dictTokenInfo = new Dictionary<int, TokenInfo>();
                                    objdictMktSegId.dictMktSegInfo.Add(iMktSegId, objClsQueryInfo);
                                }

                                TokenInfo objTokenInfo;
                                if (!objClsQueryInfo.dictTokenInfo.TryGetValue(iToken, out objTokenInfo))
                                {
                                    objTokenInfo = new TokenInfo(iToken, iMktSegId, Convert.ToBoolean(objMultiAlertReq.AlertQuery[iQueryCount].ReoccurenceFlag));
                                    objClsQueryInfo.dictTokenInfo.Add(iToken, objTokenInfo);
                                }

                                // Passing true copies the inputs from index 2 onward into the
                                // stored projected array.
                                SaveinDB(objMultiAlertReq, iQueryCount, strEPL, true);
                                #endregion
                            }
                            else if (iQueryTypeId == 1) // For InstrumentID  with  MktSeg
                            {
                                #region InstrumentId With MktSegId

                                strEPL = CondExpBCast; ;
                                clsMketSegId objdictMktSegId;

                                if (!objDealer.dictDealerInfo.TryGetValue(objMultiAlertReq.DealerId, out objdictMktSegId))
                                {
                                    objdictMktSegId = new clsMketSegId();
                                    objDealer.dictDealerInfo.Add(objMultiAlertReq.DealerId, objdictMktSegId);
                                }
                                // The dealer entry is fetched once before the loop because all
                                // tokens of the record share it.
                                for (int iToken = 0; iToken < objMultiAlertReq.NoOfTokens; iToken++)
                                {
                                    int iMktSegId = objMultiAlertReq.MultipleTokens[iToken].MarketSegmentId;
                                    int Token = objMultiAlertReq.MultipleTokens[iToken].Token;
                                    clsQueryInfo objClsQueryInfo;
                                    if (!objdictMktSegId.dictMktSegInfo.TryGetValue(iMktSegId, out objClsQueryInfo))
                                    {
                                        objClsQueryInfo = new clsQueryInfo();
                                        objClsQueryInfo.dictTokenInfo = new Dictionary<int, TokenInfo>();
                                        objdictMktSegId.dictMktSegInfo.Add(iMktSegId, objClsQueryInfo);
                                    }

                                    TokenInfo objTokenInfo;
                                    if (!objClsQueryInfo.dictTokenInfo.TryGetValue(Token, out objTokenInfo))
                                    {
                                        objTokenInfo = new TokenInfo(Token, iMktSegId, Convert.ToBoolean(objMultiAlertReq.AlertQuery[iQueryCount].ReoccurenceFlag));
                                        objClsQueryInfo.dictTokenInfo.Add(Token, objTokenInfo);
                                    }

                                    SaveinDB(objMultiAlertReq, iQueryCount, strEPL, iToken);
                                    int iPredefinedQueryId = objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId;
                                    // Each token is added to the window with the first input, its
                                    // own segment, the new stamp id and the format text of this
                                    // predefined id.
                                    Program.objLoadPredefinedQuery.AddQueryInWindow(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0], Token, iMktSegId,
                                        UserInputMinQueryId, iPredefinedQueryId, Program.objLoadPredefinedQuery.dictInputAlertFormat[iPredefinedQueryId]);
                                }

                                #endregion
                            }
                            else
                            {
                                ErrorLog.WriteLog(" Query is not for Script or Option or event scanner");
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; no failure reply is sent for the request.
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }

        /// <summary>
        /// Builds the stored struct from the record's full input array, passing QueryInputs[1] and
        /// QueryInputs[0] as ints. It then inserts a row that also carries the token index; the
        /// per-token paths use this overload.
        /// </summary>
        private void SaveinDB(clsStructs.tagNesperPredefinedMultipleAlert objMultiAlertReq, int iQueryCount, string strEPL, int iTokenCount)
        {
            byte[] objByteArr = DataAccess.SetStructInfo(Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[1]), Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]), objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs, objMultiAlertReq, iQueryCount);
            DataAccess.InsertQuery(objMultiAlertReq, iTokenCount, iQueryCount, strEPL, objByteArr);
        }

        /// <summary>
        /// Variant for single-token rows: the struct gets a ten-slot projected array instead of the
        /// raw inputs. With isInputAvail, inputs from index 2 onward are copied to the same
        /// positions and slots 0 and 1 stay 0; for example, inputs {7, 1234, 50, 60} give {0, 0,
        /// 50, 60, 0, ...}. Without it all slots are 0. More than ten inputs throw
        /// IndexOutOfRangeException.
        /// </summary>
        private void SaveinDB(clsStructs.tagNesperPredefinedMultipleAlert objMultiAlertReq, int iQueryCount, string strEPL, bool isInputAvail)
        {
            long[] infoInputProjected = new long[10];
            if (isInputAvail)
            {
                //Input projected
                for (int iInputProj = 2; iInputProj < objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs.Count(); iInputProj++)
                {
                    infoInputProjected[iInputProj] = objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[iInputProj];
                }
            }
            byte[] objByteArr = DataAccess.SetStructInfo(Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[1]), Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]), infoInputProjected, objMultiAlertReq, iQueryCount);
            // This InsertQuery overload takes no token index.
            DataAccess.InsertQuery(objMultiAlertReq, iQueryCount, strEPL, objByteArr);         

        }

        /// <summary>
        /// Option-range ids go to the option window with inputs 1 and 0 plus the whole array. Other
        /// ids go to the general window with inputs 2, 1 and 0 plus the format text, so they need
        /// at least three inputs.
        /// </summary>
        private void AddInputParamQueryInWindow(long QueryStamp, int PredefinedId, long[] pArrInput, string strFormat)
        {
            if (PredefinedId >= OptMin && PredefinedId <= OptMax)
            { Program.objLoadPredefinedQuery.AddQueryInOptionWindow(pArrInput[1], pArrInput[0], QueryStamp, PredefinedId, pArrInput); }
            else
            { Program.objLoadPredefinedQuery.AddQueryInWindow(pArrInput[2], pArrInput[1], pArrInput[0], QueryStamp, PredefinedId, strFormat); }
        }

        /// <summary>
        /// Returns true only when iQueryId is a one-time executable query and a result is stored
        /// for this market segment and token; that result is then sent straight to the dealer. A
        /// one-time query without a stored result is passed to AddForOneTimeExec and false is
        /// returned. Any other query returns false with no side effect. The outer dictionary is
        /// keyed by the id's string form.
        /// </summary>
        private bool CheckForOneTimeExecutable(int iQueryId, int mktSeg, int Token, clsStructs.tagNesperPredefinedMultipleAlert objAlert, Int16 AlertSubscritionType)
        {
            Dictionary<int, Dictionary<int, OneTimeExecutableQueryDef>> dictmktSeg;
            bool blnIsResultToBeSent = false;
            if (Program.objLoadPredefinedQuery.dictOnetimeExecutableQuery.TryGetValue(iQueryId.ToString(), out dictmktSeg))
            {
                Dictionary<int, OneTimeExecutableQueryDef> dictToken;
                OneTimeExecutableQueryDef objOneTimeExecutableQueryDef;
                if (dictmktSeg.TryGetValue(mktSeg, out dictToken) && dictToken.TryGetValue(Token, out objOneTimeExecutableQueryDef))
                {
                    Program.objLoadPredefinedQuery.SendResponseToClient(objAlert.DealerId, objAlert.GroupCode, Convert.ToUInt32(iQueryId), objOneTimeExecutableQueryDef.Result, objOneTimeExecutableQueryDef.TimeStamp, AlertSubscritionType, mktSeg, Token);
                    //res,Instrument
                    blnIsResultToBeSent = true;
                    //no need to update the interval list as the time
                    //for the event is called for the first time.
                }
                else
                {
                    Program.objLoadPredefinedQuery.AddForOneTimeExec(iQueryId);
                }
            }
            return blnIsResultToBeSent;
        }

        /// <summary>
        /// Removes each record's subscription for the requesting dealer. Records whose key is
        /// unknown, or whose matched entry has no subscription for this dealer, are skipped. An
        /// exception is logged and stops the remaining records.
        /// </summary>
        private void DeleteAlert(clsStructs.tagNesperPredefinedMultipleAlert objMultiAlertReq)
        {
            IEnumerable<KeyValuePair<long, clsDealerId>> objQueryMatches;
            IEnumerable<KeyValuePair<string, clsMketSegId>> objDealerMatches;
            int iQueryCheck;
            long QueryKey;
            try
            {
                for (int iQueryCount = 0; iQueryCount < objMultiAlertReq.NoOfRecords; iQueryCount++)
                {
                    // Matches either the predefined id, used as the key by shared predefined
                    // subscriptions, or the record's stamp id, used by user-input subscriptions.
                    // The query is lazy and is re-run by each Any and FirstOrDefault. When both
                    // keys are present, the first match follows the dictionary's enumeration
                    // order. Converting a stamp id above long.MaxValue throws OverflowException.
                    objQueryMatches = Program.objLoadPredefinedQuery.objDictPredefinedQuery.dictPredefinedId.Where(c => c.Key == objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId
                             || c.Key == Convert.ToInt64(objMultiAlertReq.AlertQuery[iQueryCount].QueryStampId));

                    if (objQueryMatches.Any())
                    {
                        objDealerMatches = objQueryMatches.FirstOrDefault().Value.dictDealerInfo.Where(c => c.Key == objMultiAlertReq.DealerId);
                        // Only a dealer subscribed under the matched key may delete it.
                        if (objDealerMatches.Any())
                        {
                            //query with parameters and number is not null and common for all dealer
                            if (Program.objLoadPredefinedQuery.dictInputAlertQuery.ContainsKey(objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId))
                            {
                                //For Option
                                if (objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId >= OptMin && objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId <= OptMax)
                                {
                                    // Option windows are cleared by stamp id and first input,
                                    // other windows by stamp id and predefined id.
                                    Program.objLoadPredefinedQuery.DeleteFromOptionWindow(Convert.ToInt64(objMultiAlertReq.AlertQuery[iQueryCount].QueryStampId), objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]);
                                }
                                else
                                {
                                    Program.objLoadPredefinedQuery.DeleteFromWindow(
                                    Convert.ToInt64(objMultiAlertReq.AlertQuery[iQueryCount].QueryStampId), objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId);
                                }

                                // Delete from DataBase for Input Query                               
                                DataAccess.DeleteQueryFromDB(objMultiAlertReq, iQueryCount);
                            }
                            else
                            {   //for option n alert
                                // Only the requesting dealer is removed from the shared entry
                                // before DisposeQuery is called with the key. The database delete
                                // then depends on the class: 0 uses DeletePerDefQueryFromDB, 1
                                // uses DeleteQueryFromDB, and -1 deletes no row.
                                iQueryCheck = DefineQueryRange(objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId);
                                QueryKey = objQueryMatches.FirstOrDefault().Key;
                                Program.objLoadPredefinedQuery.objDictPredefinedQuery.dictPredefinedId[QueryKey].dictDealerInfo.Remove(objMultiAlertReq.DealerId);
                                Program.objLoadPredefinedQuery.DisposeQuery(QueryKey);
                                // Delete from DataBase for Option Query
                                if (iQueryCheck == 0)
                                {
                                    DataAccess.DeletePerDefQueryFromDB(objMultiAlertReq, iQueryCount);
                                }
                                else if (iQueryCheck == 1)
                                {
                                    DataAccess.DeleteQueryFromDB(objMultiAlertReq, iQueryCount);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }

        /// <summary>
        /// Replaces existing subscriptions in place under their stamp id. A record is handled only
        /// when its QueryStampId is already a key of dictPredefinedId. Its predefined id must also
        /// be in dictInputAlertQuery, otherwise the indexer throws and the outer catch logs and
        /// ends the request. Class 0 rewrites one segment and token and updates the stored row.
        /// Class 1 deletes the window entries and rows, then re-inserts one per token. Class -1
        /// only clears the dealer's segments.
        /// </summary>
        private void UpdateQueryRequestInNesper(clsStructs.tagNesperPredefinedMultipleAlert objMultiAlertReq)
        {
            try
            {
                string strEPL = string.Empty;
                for (int iQueryCount = 0; iQueryCount < objMultiAlertReq.NoOfRecords; iQueryCount++)
                {
                    int iQueryCheck = DefineQueryRange(objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId);
                    strEPL = string.Empty;
                    //For Predefined Query
                    long idKey;
                    // Converting the unsigned stamp id throws OverflowException for values above
                    // long.MaxValue.
                    idKey = Convert.ToInt64(objMultiAlertReq.AlertQuery[iQueryCount].QueryStampId);
                    //For UserDefined Query
                    if (Program.objLoadPredefinedQuery.objDictPredefinedQuery.dictPredefinedId.ContainsKey(idKey))
                    {

                        {
                            string CondExpBCast = Program.objLoadPredefinedQuery.dictInputAlertQuery[objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId];
                            //for lower frame user-defined on input data
                            StringBuilder sbFormat = new StringBuilder();

                            //First add DealerGroup in Dictionary, under the stamp id the entry is kept by
                            clsDealerId objDealer;
                            // Because of the ContainsKey check above, this lookup normally finds
                            // the existing entry.
                            if (!Program.objLoadPredefinedQuery.objDictPredefinedQuery.dictPredefinedId.TryGetValue(idKey, out objDealer))
                            {
                                objDealer = new clsDealerId(objMultiAlertReq.GroupCode, objMultiAlertReq.strRemark, objMultiAlertReq.AlertQuery[iQueryCount].AlertSubscriptionType);
                                Program.objLoadPredefinedQuery.objDictPredefinedQuery.dictPredefinedId.Add(idKey, objDealer);
                            }

                            clsMketSegId objdictMktSegId;
                            if (!objDealer.dictDealerInfo.TryGetValue(objMultiAlertReq.DealerId, out objdictMktSegId))
                            {
                                objdictMktSegId = new clsMketSegId();
                                objDealer.dictDealerInfo.Add(objMultiAlertReq.DealerId, objdictMktSegId);
                            }
                            // Clearing drops every segment and token the dealer had under this
                            // stamp id, so the request's tokens fully replace the old ones rather
                            // than being merged.
                            objdictMktSegId.dictMktSegInfo.Clear();

                            if (iQueryCheck == 0)
                            {
                                strEPL = CondExpBCast;
                                //Unsubscribe from Window In C# and again Subscribe in C# and in DB                                 
                                clsQueryInfo objClsQueryInfo;
                                if (!objdictMktSegId.dictMktSegInfo.TryGetValue(Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]), out objClsQueryInfo))
                                {
                                    objClsQueryInfo = new clsQueryInfo();
                                    objClsQueryInfo.dictTokenInfo = new Dictionary<int, TokenInfo>();
                                    objdictMktSegId.dictMktSegInfo.Add(Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]), objClsQueryInfo);
                                }
                                // After the clear the segment is new, so this Add of the token
                                // from QueryInputs[1] does not hit a duplicate key.
                                objClsQueryInfo.dictTokenInfo.Add(Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[1]),
                                    new TokenInfo(Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[1]), Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]), Convert.ToBoolean(objMultiAlertReq.AlertQuery[iQueryCount].ReoccurenceFlag)));
                                //ID,Instrument,Recurrence

                                if (objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId >= OptMin && objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId <= OptMax)
                                {
                                    // The option window entry is dropped and re-added with the new
                                    // inputs under the same stamp id.
                                    Program.objLoadPredefinedQuery.DeleteFromOptionWindow(idKey, objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]);
                                    Program.objLoadPredefinedQuery.AddQueryInOptionWindow(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[1], objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0], idKey, objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId, objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs);
                                }
                                else if (objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId >= SInputMin && objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId <= SInputMax)
                                {
                                    // Script-with-input ids are refreshed in the general window
                                    // the same way. Ids in the script-without-input range skip
                                    // window changes and only get the stored row updated.
                                    Program.objLoadPredefinedQuery.DeleteFromWindow(idKey, objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId);
                                    Program.objLoadPredefinedQuery.AddQueryInWindow(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[2], objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[1], objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0],
                                                                                    idKey, objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId, Program.objLoadPredefinedQuery.dictInputAlertFormat[objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId]);
                                }

                                // Unlike the add path, the update stores the raw input array, not
                                // the ten-slot projected copy.
                                byte[] objByteArr = DataAccess.SetStructInfo(Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[1]), Convert.ToInt32(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]), objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs, objMultiAlertReq, iQueryCount);
                                DataAccess.UpdateQuery(objMultiAlertReq, iQueryCount, strEPL, objByteArr);
                            }
                            else if (iQueryCheck == 1)
                            { //Input Projected in QueryStr
                                // The old window entries and rows for this subscription are
                                // removed first, then each token is inserted again.
                                Program.objLoadPredefinedQuery.DeleteFromWindow(idKey, objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId);
                                DataAccess.DeleteQueryFromDB(objMultiAlertReq, iQueryCount);
                                //Insert query with input
                                for (int iToken = 0; iToken < objMultiAlertReq.NoOfTokens; iToken++)
                                {
                                    // sbFormat is cleared for each token, so strEPL takes one
                                    // formatted copy.
                                    sbFormat.Clear();
                                    // The condition text is formatted with the first input as
                                    // placeholder {0}; a placeholder with a higher index throws
                                    // FormatException.
                                    sbFormat.AppendFormat(CondExpBCast, objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0]);

                                    clsQueryInfo objClsQueryInfo;
                                    if (!objdictMktSegId.dictMktSegInfo.TryGetValue(objMultiAlertReq.MultipleTokens[iToken].MarketSegmentId, out objClsQueryInfo))
                                    {
                                        objClsQueryInfo = new clsQueryInfo();
                                        objClsQueryInfo.dictTokenInfo = new Dictionary<int, TokenInfo>();
                                        objdictMktSegId.dictMktSegInfo.Add(objMultiAlertReq.MultipleTokens[iToken].MarketSegmentId, objClsQueryInfo);
                                    }

                                    strEPL = sbFormat.ToString();
                                    TokenInfo objTokenInfo = new TokenInfo(objMultiAlertReq.MultipleTokens[iToken].Token, objMultiAlertReq.MultipleTokens[iToken].MarketSegmentId, Convert.ToBoolean(objMultiAlertReq.AlertQuery[iQueryCount].ReoccurenceFlag));///Recurrence
                                    // Dictionary.Add throws ArgumentException if the same token
                                    // appears twice for one segment in MultipleTokens, which ends
                                    // the request.
                                    objClsQueryInfo.dictTokenInfo.Add(objMultiAlertReq.MultipleTokens[iToken].Token, objTokenInfo);

                                    Program.objLoadPredefinedQuery.AddQueryInWindow(objMultiAlertReq.AlertQuery[iQueryCount].QueryInputs[0], objMultiAlertReq.MultipleTokens[iToken].Token, objMultiAlertReq.MultipleTokens[iToken].MarketSegmentId,
                                                                                    idKey, objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId, Program.objLoadPredefinedQuery.dictInputAlertFormat[objMultiAlertReq.AlertQuery[iQueryCount].PreDefinedQueryId]);
                                    // The row is stored with the text formatted for this token and
                                    // with its index.
                                    SaveinDB(objMultiAlertReq, iQueryCount, strEPL, iToken);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // GetBaseException logs the innermost exception; the sender gets no reply about
                // the failure.
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }
    }

}
