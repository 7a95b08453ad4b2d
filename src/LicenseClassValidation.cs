/*
 * Wraps a license-checking back end in the static methods of clsValidate. Each of these forwards
 * to DeclarationFactory.Instance.GetDeclaration() and returns its short status code. On top of
 * these, bool helpers pass the shared input key, compare the key written back into an output
 * buffer with the expected key, and turn failures into a message string.
 * fnUpdateLicenseInformation raises the shared bUpdate flag, and LicenseView then refreshes the
 * per-exchange, per-user-type counts in ht_LicExchnageInfo once and clears the flag again. Crypto
 * and TDESCrypto offer a string encrypt/decrypt pair: the base class passes text through
 * unchanged, and the derived class uses TripleDES keyed from an MD5 hash.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Text;

namespace AlertEngine
{
    using System.ComponentModel;
    using InteropsHandler;

    /// <summary>
    /// Every member is static, so the keys, the hashtable and the update flag are shared by every
    /// caller in the process.
    /// </summary>
    public class clsValidate
    {
        public const String DATE_DIFF = "01-01-1980";
        /// <summary>
        /// License File Will Be Stored Based On User Type
        /// All
        /// Odin Client
        /// Thick Client
        /// Admin
        /// Engine
        /// MultiAdmin
        /// SBS
        /// </summary>
        public enum UserType
        {
            /// <summary>
            /// This is the only negative code; every other member is zero or falls in the
            /// consecutive block from 500 to 509.
            /// </summary>
            RESERVED_ODIN_USER = -100,
            FREE_CONNECTION_USER = 0,
            /// <summary>
            /// LicenseView reads counts only for THICK_CLIENT_USER (502) and THIN_CLIENT_USER (503)
            /// out of this block.
            /// </summary>
            ODIN_CLIENT_USER = 500,
            VIEW_ONLY_ODIN_CLIENT_USER = 501,	//Not Required
            THICK_CLIENT_USER = 502,
            THIN_CLIENT_USER = 503,
            MINI_ADMIN_USER = 504,
            ENGINE_USER = 505,
            ARBITRAGE_USER = 506,
            EXCHANGE_USER_ID = 507,
            MULTI_ADMIN_USER = 508,
            SBS_USER = 509,
        }
        /*************************     bit wise   *************************						
        *******************************		******************************/
        public enum ExchangeType
        {
            /// <summary>
            /// Each member is a single distinct bit, so segments can be OR-ed into one mask, e.g.
            /// NSE_EQ | NSE_DERV = 0x0003. The enum has no Flags attribute, so ToString on such a
            /// mix prints the number 3, not member names.
            /// </summary>
            NSE_EQ = 0x0001,
            NSE_DERV = 0x0002,
            /// <summary>
            /// BSE_EQ takes bit 0x0008 and BSE_DERV takes 0x0004, the reverse of the NSE order,
            /// while bits 0x0020 and 0x0080 to 0x0200 belong to no member.
            /// </summary>
            BSE_EQ = 0x0008,
            BSE_DERV = 0x0004,
            MCX = 0x0010,
            NCDEX = 0x0040,
            MCXSX = 0x0400,
        }
        /// <summary>
        /// For Verifing Allowed Segments For Users
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <param name="pnSegmentArray"></param>
        /// <returns></returns>
        public static short GetMarketSegmentsAllowed(String pInputLicenseKey, String pOutputLicenseKey, short[] pnSegmentArray)
        {
            // Passes the arguments through unchanged and returns the callee's status; the array is
            // a reference, so the callee can fill it for the caller.
            return DeclarationFactory.Instance.GetDeclaration().GetMarketSegmentsAllowedWrapper(pInputLicenseKey, pOutputLicenseKey, pnSegmentArray);
        }
        
        /// <summary>
        /// For Sending Logon Details And Verifing With Database
        /// 900 - Unauthorized user
        /// 901 - Unknown market segment check the market segment!
        /// 902 - Registred Member Id check the user id!
        /// 903 - Connections exausted plese try with another login id!
        /// 904 - Invalid Member Id
        /// 905 - Invalid User Id
        /// 906 - Invalid DLR/BRK Code
        /// 907 - Change Password
        /// 908 - Expired User Id							
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <param name="nMarketSegmentId"></param>
        /// <param name="nUserId"></param>
        /// <param name="pBrokerId"></param>
        /// <param name="pBrokerName"></param>
        /// <returns></returns>
        public static short IsLicenseLogonInfoOkay(String pInputLicenseKey, String pOutputLicenseKey, short nMarketSegmentId, short nUserId, String pBrokerId, String pBrokerName)
        {
            // A pure forwarder; the 900 to 908 codes listed above come from the callee, not from
            // this method.
            return DeclarationFactory.Instance.GetDeclaration().IsLicenseLogonInfoOkayWrapper(pInputLicenseKey, pOutputLicenseKey, nMarketSegmentId, nUserId, pBrokerId, pBrokerName);
        }

        /// <summary>
        /// This overload takes both counts by value, so nothing the callee computes for them
        /// reaches the caller; LicenseView uses the ref overload below instead.
        /// </summary>
        public static short GetLicenseInUseInfoDetails(String pInputLicenseKey, String pOutputLicenseKey, short nMarketSegmentId,
                                                        short nUserType, ulong nLicensesInUse, ulong nLicensedConnections)
        {
            return DeclarationFactory.Instance.GetDeclaration().GetLicenseInUseInfoDetailsWrapper(pInputLicenseKey, pOutputLicenseKey, nMarketSegmentId, nUserType, nLicensesInUse, nLicensedConnections);
        }

        /// <summary>
        /// For Getting Licensed Details - No Of Connections,Licensed Users
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <param name="nMarketSegmentId"></param>
        /// <param name="nUserType"></param>
        /// <param name="nLicensesInUse"></param>
        /// <param name="nLicensedConnections"></param>
        /// <returns></returns>
        public static short GetLicenseInUseInfoDetails(String pInputLicenseKey, String pOutputLicenseKey, int nMarketSegmentId,
                                                        short nUserType, ref ulong nLicensesInUse, ref ulong nLicensedConnections)
        {
            // Differs from the overload above by its int segment id and ref counts, which let the
            // callee write the licensed connection count and the in-use count back into the
            // caller's variables.
            return DeclarationFactory.Instance.GetDeclaration().GetLicenseInUseInfoDetailsWrapper(pInputLicenseKey, pOutputLicenseKey, nMarketSegmentId, nUserType, ref nLicensesInUse, ref nLicensedConnections);
        }
        
        /// <summary>
        ///  For Verifing Connections And Users -
        ///  Called If Some Thin Client Is Added 
        ///  Just It Checks If We Exceed The Connections 
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <param name="nUserType"></param>
        /// <param name="pstLogonResponseTagStr"></param>
        /// <param name="nMarketSegmentId"></param>
        /// <param name="nUserIdFromConnection"></param>
        /// <param name="pMemberIdFromConnection"></param>
        /// <param name="nConnectionNo"></param>
        /// <returns></returns>
        public static short VerifyLicenseInformation(String pInputLicenseKey, StringBuilder pOutputLicenseKey, short nUserType, StringBuilder pstLogonResponseTagStr, ref short nMarketSegmentId, short nUserIdFromConnection, String pMemberIdFromConnection, long nConnectionNo)
        {
            // nMarketSegmentId is passed by ref, so its value after the call may differ from the
            // one given; fnOdinConnectLicenseVerifyUpdate feeds that value into the update step
            // that follows.
            return DeclarationFactory.Instance.GetDeclaration().VerifyLicenseInformationWrapper(pInputLicenseKey, pOutputLicenseKey, nUserType, pstLogonResponseTagStr, ref nMarketSegmentId, nUserIdFromConnection, pMemberIdFromConnection, nConnectionNo);
        }

        /// <summary>
        /// For Updating Connections And Users -
        /// Called After Exchange Connection 
        /// Update Con, User Count
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <param name="nConnectOrDisconnect"></param>
        /// <param name="nMarketSegmentId"></param>
        /// <param name="nUserType"></param>
        /// <param name="nConnectionNo"></param>
        /// <returns></returns>
        public static short UpdateLicenseInformation(String pInputLicenseKey, StringBuilder pOutputLicenseKey, short nConnectOrDisconnect, short nMarketSegmentId, short nUserType, long nConnectionNo)
        {
            // fnUpdateLicenseInformation compares what the callee writes into pOutputLicenseKey
            // against gsVerifyOutputLicKey once this returns.
            return DeclarationFactory.Instance.GetDeclaration().UpdateLicenseInformationWrapper(pInputLicenseKey, pOutputLicenseKey, nConnectOrDisconnect, nMarketSegmentId, nUserType, nConnectionNo);
        }

        /// <summary>
        /// For Verifing License File And Loading License Info
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <param name="nTimestamp"></param>
        /// <returns></returns>
        public static short Initialize(String pInputLicenseKey, StringBuilder pOutputLicenseKey, long nTimestamp)
        {
            // fnLicenseInitialize supplies nTimestamp as seconds since 1970 from GetDate.
            return DeclarationFactory.Instance.GetDeclaration().InitializeWrapper(pInputLicenseKey, pOutputLicenseKey, nTimestamp);
        }

        /// <summary>
        /// For Adding License Info.
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <param name="nExchSegment"></param>
        /// <param name="nUserType"></param>
        /// <param name="sCustomerName"></param>
        /// <param name="sLocation"></param>
        /// <param name="sMemberId"></param>
        /// <param name="sDisplayBrokerName"></param>
        /// <param name="nUserId"></param>
        /// <param name="nNoOfLicenses"></param>
        /// <param name="nLicenseGenerationDate"></param>
        /// <param name="nExpiryDays"></param>
        /// <param name="nPermissionState"></param>
        /// <param name="nExpiryState"></param>
        /// <returns></returns>
        public static short AddLicenseInfo(String pInputLicenseKey, String pOutputLicenseKey, short nExchSegment,
                                                            short nUserType, String sCustomerName, String sLocation, String sMemberId,
                                                           String sDisplayBrokerName, short nUserId, short nNoOfLicenses, long nLicenseGenerationDate,
                                                           short nExpiryDays, short nPermissionState, short nExpiryState)
        {
            // All fourteen arguments go through in the same order, so any change to the callee's
            // parameter list must be mirrored here.
            return DeclarationFactory.Instance.GetDeclaration().AddLicenseInfoWrapper(pInputLicenseKey, pOutputLicenseKey, nExchSegment, nUserType, sCustomerName, sLocation, sMemberId, sDisplayBrokerName, nUserId, nNoOfLicenses, nLicenseGenerationDate, nExpiryDays, nPermissionState, nExpiryState);
        }

        /// <summary>
        /// For Checking Integrity
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <param name="sFolder"></param>
        /// <param name="nTestBed1"></param>
        /// <param name="nTestBed2"></param>
        /// <returns></returns>
        public static short CheckIntegrity(String pInputLicenseKey, String pOutputLicenseKey, String sFolder, short nTestBed1, short nTestBed2)
        {
            // Folder and both test-bed values are forwarded unchanged.
            return DeclarationFactory.Instance.GetDeclaration().CheckIntegrityWrapper(pInputLicenseKey, pOutputLicenseKey, sFolder, nTestBed1, nTestBed2);
        }

        /// <summary>
        /// Madatory To Call At Last To Free Resources
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <returns></returns>
        public static short Deinitialize(String pInputLicenseKey, StringBuilder pOutputLicenseKey)
        {
            // fnLicenseDeinitialize treats only a returned 0 as success.
            return DeclarationFactory.Instance.GetDeclaration().DeinitializeWrapper(pInputLicenseKey, pOutputLicenseKey);
        }

        /// <summary>
        ///  For Geting No Of Licensed Connections
        ///  Error Mssg : If Any Otherwise Not Null String
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <returns></returns>
        public static short GetNumberOfConnections(String pInputLicenseKey, StringBuilder pOutputLicenseKey)
        {
            // The returned short doubles as the count: fnGetNumberOfConnectionsLicensed treats 0
            // or more as the number of connections and a negative value as failure.
            return DeclarationFactory.Instance.GetDeclaration().GetNumberOfConnectionsWrapper(pInputLicenseKey, pOutputLicenseKey);
        }

        /// <summary>
        /// For Generating License Header.
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <param name="sDisplayBrokerName"></param>
        /// <param name="nLicenseType"></param>
        /// <param name="nTradingSegmentsAllowed"></param>
        /// <param name="nBroadcastSegmentsAllowed"></param>
        /// <param name="nGeneralLicenseInformation"></param>
        /// <param name="nClientLicenseInformation"></param>
        /// <param name="nValidateMacAddress"></param>
        /// <param name="sMacAddress"></param>
        /// <param name="nValidateIPAddress"></param>
        /// <param name="nIPAddress"></param>
        /// <param name="nValidateHDDSerialNo"></param>
        /// <param name="sHDDSerialNo"></param>
        /// <param name="nTotalNoOfConnections"></param>
        /// <param name="nTotalExchangeSegmentCount"></param>
        /// <param name="pnExchangeSegments"></param>
        /// <returns></returns>
        public static short AddLicenseHeader(String pInputLicenseKey, String pOutputLicenseKey,
                                                             String sDisplayBrokerName, short nLicenseType, short nTradingSegmentsAllowed,
                                                             short nBroadcastSegmentsAllowed, long nGeneralLicenseInformation,
                                                             long nClientLicenseInformation, short nValidateMacAddress, byte[] sMacAddress,
                                                             short nValidateIPAddress, long nIPAddress, short nValidateHDDSerialNo,
                                                             String sHDDSerialNo, short nTotalNoOfConnections, short nTotalExchangeSegmentCount,
                                                             short pnExchangeSegments)
        {

            // All seventeen arguments are forwarded in order; the MAC address travels as a byte
            // array while the HDD serial number travels as a string.
            return DeclarationFactory.Instance.GetDeclaration().AddLicenseHeaderWrapper(pInputLicenseKey, pOutputLicenseKey,
                                                             sDisplayBrokerName, nLicenseType, nTradingSegmentsAllowed,
                                                             nBroadcastSegmentsAllowed, nGeneralLicenseInformation,
                                                             nClientLicenseInformation, nValidateMacAddress, sMacAddress,
                                                             nValidateIPAddress, nIPAddress, nValidateHDDSerialNo,
                                                             sHDDSerialNo, nTotalNoOfConnections, nTotalExchangeSegmentCount,
                                                             pnExchangeSegments);
        }

        /// <summary>
        /// For Reading License Flags.
        /// </summary>
        /// <param name="pInputLicenseKey"></param>
        /// <param name="pOutputLicenseKey"></param>
        /// <param name="pnGeneralLicenseInformation"></param>
        /// <param name="pnClientLicenseInformation"></param>
        /// <returns></returns>
        public static short GetFeatureLicenseInfo(String pInputLicenseKey, String pOutputLicenseKey, long pnGeneralLicenseInformation, long pnClientLicenseInformation)
        {
            // Both flag values are passed by value, so only the returned status reaches the
            // caller.
            return DeclarationFactory.Instance.GetDeclaration().GetFeatureLicenseInfoWrapper(pInputLicenseKey, pOutputLicenseKey, pnGeneralLicenseInformation, pnClientLicenseInformation);
        }

        public static short GetBinaryMarketSegmendId(short nMarketSegmentId)
        {
            // Returns whatever the callee maps the segment id to.
            return DeclarationFactory.Instance.GetDeclaration().GetBinaryMarketSegmendIdWrapper(nMarketSegmentId);
        }

        public static short GetMarketSegmentId(short nBinaryMarketSegmentId)
        {
            return DeclarationFactory.Instance.GetDeclaration().GetMarketSegmentIdWrapper(nBinaryMarketSegmentId);
        }

        public static short GetLicenseType(String pInputLicenseKey, String pOutputLicenseKey, short nMarketSegmentId, short pnLicenseType)
        {
            // pnLicenseType is passed by value, so only the returned status reaches the caller.
            return DeclarationFactory.Instance.GetDeclaration().GetLicenseTypeWrapper(pInputLicenseKey, pOutputLicenseKey, nMarketSegmentId, pnLicenseType);
        }

        public static short GetLicenseHistoryLic(String pInputLicenseKey, StringBuilder pOutputLicenseKey, short pnLicenseType, ref Object[] LICList)
        {
            // LICList is passed by ref, so the callee can replace the array the caller holds.
            return DeclarationFactory.Instance.GetDeclaration().GetLicenseHistoryLicWrapper(pInputLicenseKey, pOutputLicenseKey, pnLicenseType, ref LICList);
        }
        /// <summary>
        /// Gets DAte in Unix Time Stamp Format
        /// </summary>
        /// <param name="dateTime"> Date Time </param>
        /// <returns></returns>
        public static int GetDate(DateTime dateTime)
        {
            // Parsed with the current culture as an unspecified-kind value, so the subtraction
            // below is between two wall-clock times with no time-zone adjustment.
            DateTime datetimeFrom1970 = DateTime.Parse("01/01/1970");
            // Convert.ToInt32 rounds fractional seconds to the nearest integer and throws
            // OverflowException once the difference exceeds Int32.MaxValue. For example,
            // 1970-01-02 00:00:00.6 gives 86400.6, which is returned as 86401.
            return Convert.ToInt32((dateTime - datetimeFrom1970).TotalSeconds);         // For Seconds
        }

        public static bool fnLicenseInitialize(ref String sMessage)
        {
            try
            {
                long nTimestamp = 0;
                DateTime dtInputValue = DateTime.Now;
                // Initialize receives the current local time as seconds since 1970.
                nTimestamp = GetDate(dtInputValue);

                // Same capacity as gsVerifyOutputLicKey; the callee writes its output key here for
                // the comparison below.
                StringBuilder strOutputLicenseKey = new StringBuilder("", 11);
                Int16 dLicenseStatus = -2;
                dLicenseStatus = Initialize(gsInputLicKey, strOutputLicenseKey, nTimestamp);

                // The key check comes first, so a mismatched key reports the file-key message even
                // when the status is also nonzero; true needs both a matching key and a status of
                // 0.
                if (strOutputLicenseKey.ToString().Equals(gsVerifyOutputLicKey.ToString()))
                {
                    if (dLicenseStatus == 0)
                    {
                        return true;
                    }
                    else
                    {
                        sMessage = "License Initialize : Invalid License Input";
                        return false;
                    }
                }
                else
                {
                    sMessage = "License Initialize : Invalid License File(Key)";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception on the way, including an overflow from GetDate, becomes a false
                // result carrying its message.
                sMessage = "License Initialize : " + ex.Message.ToString();
                return false;
            }
        }

        public static bool fnLicenseDeinitialize(ref String sMessage)
        {
            try
            {
                // Only the status decides the outcome; this output buffer is not compared with the
                // expected key.
                StringBuilder strOutputLicenseKey = new StringBuilder("", 11);
                Int16 dLicenseStatus = Deinitialize(gsInputLicKey, strOutputLicenseKey);
                if (dLicenseStatus == 0)
                {
                    return true;
                }
                else
                {
                    sMessage = "License Deinitialize : Invalid License Input";
                    return false;
                }
            }
            catch (Exception ex)
            {
                sMessage = "License Deinitialize : " + ex.Message.ToString();
                return false;
            }
        }

        public static bool fnGetNumberOfConnectionsLicensed(ref Int64 nNoOfConnections, ref String sMessage)
        {
            try
            {
                StringBuilder strNoOfConnection = new StringBuilder("", 11);
                short dNoOfConnections = -2;
                dNoOfConnections = GetNumberOfConnections(gsInputLicKey, strNoOfConnection);
                // Compares the two builders with StringBuilder.Equals, whereas the other helpers
                // compare their ToString() values.
                if (strNoOfConnection.Equals(gsVerifyOutputLicKey))
                {
                    if (dNoOfConnections >= 0)
                    {
                        // A non-negative status is itself the count; for example, a return of 25
                        // sets nNoOfConnections to 25.
                        nNoOfConnections = dNoOfConnections;
                        return true;
                    }
                    else
                    {
                        sMessage = "GetNumberOfConnections Licensed : Invalid License Input";
                        // Every failure path sets the count to -1, which keeps it distinct from a
                        // valid count of 0.
                        nNoOfConnections = -1;
                        return false;
                    }
                }
                else
                {
                    sMessage = "GetNumberOfConnections Licensed : Invalid License File(Key)";
                    nNoOfConnections = -1;
                    return false;
                }
            }
            catch (Exception ex)
            {
                sMessage = "GetNumberOfConnections Licensed : " + ex.Message.ToString();
                nNoOfConnections = -1;
                return false;
            }
        }

        public static bool fnVerifyLicenseInformation(short nLicUserType, StringBuilder sVerifyLogonResponse, ref short nAllowMktSegmentIds, ref String sMessage)
        {
            // The callee's output key in sOutput is not checked afterwards, so success rests on
            // the returned status alone.
            StringBuilder sOutput = new StringBuilder(1000);
            try
            {
                Int16 nLicVerifyInfo = -2;

                // User id 0, an empty member id and connection number 0 are passed, and the callee
                // may rewrite nAllowMktSegmentIds.
                nLicVerifyInfo = VerifyLicenseInformation(gsInputLicKey, sOutput, nLicUserType, sVerifyLogonResponse, ref nAllowMktSegmentIds, 0, "", 0);
                if (nLicVerifyInfo == 0)
                {
                    return true;
                }
                else
                {
                    // On a nonzero status the message is whatever text the callee left in
                    // sVerifyLogonResponse, which may be empty.
                    sMessage = sVerifyLogonResponse.ToString();
                    return false;
                }
            }
            catch (Exception ex)
            {
                sMessage = "Verify License Information : " + ex.Message.ToString();
                return false;
            }
        }

        public static bool fnUpdateLicenseInformation(short nConnectOrDisconnect, short nMktSegmentId, short nLicUserType, ref String sMessage)
        {
            try
            {
                // Raised before the call, so the next LicenseView call refreshes its counts even
                // when this update is rejected or throws.
                bUpdate = true;

                StringBuilder sOutput = new StringBuilder(1000);
                short dReturn = -2;
                // Connection number 0 is passed; the result counts only if the output key matches
                // and the status is 0.
                dReturn = UpdateLicenseInformation(gsInputLicKey, sOutput, nConnectOrDisconnect, nMktSegmentId, nLicUserType, 0);
                if (sOutput.ToString().Equals(gsVerifyOutputLicKey.ToString()))
                {
                    if (dReturn == 0)
                    {
                        return true;
                    }
                    else
                    {
                        // For example, a rejected call with nConnectOrDisconnect 1, segment 2 and
                        // user type 502 gives "... Con/DisCon : 1 : SegmentId : 2 : Lic.UserType :
                        // 502".
                        sMessage = "Update License Information : Updation Rejected : Con/DisCon : " + nConnectOrDisconnect + " : SegmentId : " + nMktSegmentId +
                                    " : Lic.UserType : " + nLicUserType;
                        return false;
                    }
                }
                else
                {
                    sMessage = "Update License Information : Invalid License File(Key)";
                    return false;
                }
            }
            catch (Exception ex)
            {
                sMessage = "Update License Information : " + ex.Message.ToString();
                return false;
            }
        }


        public static bool fnOdinConnectLicenseVerifyUpdate(short nUserType, ref short nCheckAllowedMktSegId, short nConnectDisconnect, ref String sLicMessage)
        {
            // Capacity 1000 holds the callee's logon response text, which becomes the failure
            // message if verification fails.
            StringBuilder sVerifyLogonResponse = new StringBuilder(1000);

            sVerifyLogonResponse.Remove(0, sVerifyLogonResponse.Length);
            // Verification must run first because it may rewrite nCheckAllowedMktSegId, and the
            // update then uses that value as its segment; a failed verification returns before any
            // update is attempted.
            if (fnVerifyLicenseInformation(nUserType, sVerifyLogonResponse, ref nCheckAllowedMktSegId, ref sLicMessage) == false)
            {
                return false;
            }

            // sLicMessage is written only by whichever step fails.
            if (fnUpdateLicenseInformation(nConnectDisconnect, nCheckAllowedMktSegId, nUserType, ref sLicMessage) == false)
            {
                return false;
            }
            return true;
        }

        public static short fnGetFinalAllowedLicensedUserMktSegmentId(short nLicenseAllowedSegId, short nUserDBAllowedSegId)
        {
            // Each mask is expanded into low-first bit bytes by fnGetBitArray; the method returns
            // 0 whatever the inputs.
            fnGetBitArray(nLicenseAllowedSegId);
            fnGetBitArray(nUserDBAllowedSegId);
            return 0;
        }

        /// <summary>
        /// Writes the binary digits of nVal least significant first into an 8-byte array by
        /// repeated halving; 6 gives {0,1,1,0,0,0,0,0}, and 0 or 1 sets only element 0. Values from
        /// 256 up need a ninth slot and raise IndexOutOfRangeException, while a negative value
        /// skips the loop and makes Convert.ToByte throw OverflowException.
        /// </summary>
        public static byte[] fnGetBitArray(int nVal)
        {
            byte[] nBitArrayVal = new byte[8];
            int nDV, nMdValue;
            int nCntr = 0;
            nMdValue = 1;
            while (nVal > 1)
            {
                nDV = nVal / 2;
                nMdValue = nVal % 2;
                nBitArrayVal[nCntr] = Convert.ToByte(nMdValue);
                nVal = nDV;
                nCntr++;
            }
            // The last quotient, always 0 or 1 here, becomes the highest digit.
            nBitArrayVal[nCntr] = Convert.ToByte(nVal);

            return nBitArrayVal;
        }

        public static void LicenseView()
        {
            // Does nothing unless the flag has been raised since the last full pass, either by its
            // initial value or by fnUpdateLicenseInformation.
            if (bUpdate == false)
                return;
            String[] arrVal = Enum.GetNames(typeof(ExchangeType));
            ExchangeType nExchange;
            // Enum.GetValues returns members sorted by value, so BSE_DERV (0x0004) is visited
            // before BSE_EQ (0x0008).
            foreach (ExchangeType type_loopVariable in arrExcahngeListView)
            {
                nExchange = type_loopVariable;
                foreach (clsValidate.UserType nUserType in arrUserType)
                {
                    // Only thick and thin client counts are fetched; every other user type is
                    // skipped.
                    if (nUserType == clsValidate.UserType.THICK_CLIENT_USER || nUserType == clsValidate.UserType.THIN_CLIENT_USER)
                    {
                        // Convert.ToInt16 on the enum yields its numeric value; for example, MCXSX
                        // gives 1024, and that bit value is what the callee receives as the
                        // segment id.
                        short nMarketSegmentId = Convert.ToInt16(nExchange);
                        short nType = Convert.ToInt16(nUserType);
                        Int16 dLicenseVerifyInfo = 0;
                        ulong nLicensesInUse = 0, nLicensedConnections = 0;
                        // The int cast and the ref arguments select the overload that writes both
                        // counts back; the key passed is the expected output key, not a fresh
                        // buffer.
                        dLicenseVerifyInfo = clsValidate.GetLicenseInUseInfoDetails(gsInputLicKey, gsVerifyOutputLicKey.ToString(),
                                                                         (int)nMarketSegmentId, nType, ref nLicensesInUse, ref nLicensedConnections);
                        // Only -1 counts as failure, and on failure any earlier entry for this key
                        // is left unchanged.
                        if (dLicenseVerifyInfo != -1)
                        {
                            String sKey = "";
                            // For example, NSE_EQ with THIN_CLIENT_USER gives the key
                            // "NSE_EQ_THIN_CLIENT_USER", and with 10 licensed connections and 3 in
                            // use the stored value is "10_3", connections first.
                            sKey = nExchange.ToString() + "_" + nUserType.ToString();
                            if (ht_LicExchnageInfo.Contains(sKey))
                            {
                                ht_LicExchnageInfo[sKey] = nLicensedConnections.ToString() + "_" + nLicensesInUse.ToString();
                            }
                            else
                            {
                                ht_LicExchnageInfo.Add(sKey, nLicensedConnections.ToString() + "_" + nLicensesInUse.ToString());
                            }
                        }

                    }
                }
            }
            // Cleared only after the full pass, so later calls return at once until another update
            // raises the flag.
            bUpdate = false;
        } 

        #region Constants and variables

        /// <summary>
        /// The helpers compare the callee's output buffer with this value; it is public and
        /// mutable, so changing it alters every comparison.
        /// </summary>
        public static StringBuilder gsVerifyOutputLicKey = new StringBuilder("E4C3A2A1A0", 11);
        /// <summary>
        /// Sent as the first argument of every forwarder call the helpers and LicenseView make.
        /// </summary>
        public static string gsInputLicKey = "D9H8N7L6V5";

        //Create Hash table For Getting Information 
        public static Hashtable ht_LicExchnageInfo = new Hashtable();
        /// <summary>
        /// Starts true so that the first LicenseView call fills the table.
        /// </summary>
        public static bool bUpdate = true;
        /// <summary>
        /// Computed once when the type initializes; LicenseView loops over these values in
        /// ascending numeric order.
        /// </summary>
        public static Array arrExcahngeListView = Enum.GetValues(typeof(ExchangeType));
        public static Array arrUserType = Enum.GetValues(typeof(clsValidate.UserType));
        public static DataTable dt_LicInfo = null;
        /// <summary>
        /// Parsed with the current culture during type initialization; a parse failure would
        /// surface as a TypeInitializationException on first use of clsValidate.
        /// </summary>
        private static DateTime fromTime = DateTime.Parse("01-01-1980");
        #endregion
    }

    /// <summary>
    /// The base methods ignore Key and return Message unchanged, so code holding a Crypto reference
    /// gets plain text unless the instance is a subclass such as TDESCrypto.
    /// </summary>
    public class Crypto
    {
        public virtual String Encrypt(String Message, string Key)
        {
            return Message;
        }

        public virtual String Decrypt(String Message, string Key)
        {
            return Message;
        }
    }

    public class TDESCrypto : Crypto
    {
            
            /// <summary>
            /// Encrypts UTF-8 text with TripleDES in ECB mode with PKCS7 padding and returns
            /// Base64. Because ECB uses no IV, the same Message and Key always give the same
            /// output.
            /// </summary>
            public override string Encrypt(string Message, string Key)
            {
                byte[] results;            
                System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

                // Step 1. We hash the passphrase using MD5
                // We use the MD5 hash generator as the result is a 128 bit byte array
                // which is a valid length for the TripleDES encoder we use below

                System.Security.Cryptography.MD5CryptoServiceProvider hashProvider = new System.Security.Cryptography.MD5CryptoServiceProvider();
                // MD5 yields 16 bytes, which TripleDES accepts as a two-part key, so a Key string
                // of any length maps to a usable key size.
                byte[] TDESKey = hashProvider.ComputeHash(UTF8.GetBytes(Key));

                // Step 2. Create a new TripleDESCryptoServiceProvider object
                System.Security.Cryptography.TripleDESCryptoServiceProvider tdesProvider = new System.Security.Cryptography.TripleDESCryptoServiceProvider();

                // Step 3. Setup the encoder
                tdesProvider.Key=TDESKey;
                // Decrypt sets the same mode and padding; both sides must agree or the padding
                // check fails on decryption.
                tdesProvider.Mode = System.Security.Cryptography.CipherMode.ECB;
                tdesProvider.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                // Step 4. Convert the input string to a byte[]
                byte[] DataToEncrypt = UTF8.GetBytes(Message);

                // Step 5. Attempt to encrypt the string
                try
                {
                    System.Security.Cryptography.ICryptoTransform Encryptor = tdesProvider.CreateEncryptor();
                    // PKCS7 pads to the 8-byte block: a 5-byte message becomes one 8-byte block
                    // (12 Base64 characters), and a 16-byte message gains a full extra block,
                    // giving 24 bytes.
                    results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
                }
                finally
                {
                    // Clear the TripleDes and Hashprovider services of any sensitive information
                    tdesProvider.Clear();
                    // Clear runs in finally, so both providers are cleared even when the transform
                    // throws; the exception then propagates and nothing is returned.
                    hashProvider.Clear();
                }

                // Step 6. Return the encrypted string as a base64 encoded string
                return Convert.ToBase64String(results);
            }

            /// <summary>
            /// Reverses Encrypt, taking Base64 text in and returning UTF-8 text, with the key
            /// derived the same way.
            /// </summary>
            public override string Decrypt(string Message, string Key)
            {
                byte[] results;
                System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

                // Step 1. We hash the passphrase using MD5
                // We use the MD5 hash generator as the result is a 128 bit byte array
                // which is a valid length for the TripleDES encoder we use below

                System.Security.Cryptography.MD5CryptoServiceProvider hashProvider = new System.Security.Cryptography.MD5CryptoServiceProvider();
                // Must match Encrypt's derivation exactly; a different Key string gives a
                // different 16-byte key, and the padding check in TransformFinalBlock will then
                // usually throw CryptographicException.
                byte[] TDESKey = hashProvider.ComputeHash(UTF8.GetBytes(Key));

                // Step 2. Create a new TripleDESCryptoServiceProvider object
                System.Security.Cryptography.TripleDESCryptoServiceProvider tdesProvider = new System.Security.Cryptography.TripleDESCryptoServiceProvider();

                // Step 3. Setup the encoder
                tdesProvider.Key = TDESKey;
                tdesProvider.Mode = System.Security.Cryptography.CipherMode.ECB;
                tdesProvider.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                // Step 4. Convert the input string to a byte[]
                byte[] DataToDecrypt = Convert.FromBase64String(Message);

                // Step 5. Attempt to decrypt the string
                try
                {
                    // Text that is not valid Base64 has already thrown FormatException above; the
                    // decoded ciphertext length must also be a multiple of 8 bytes for the
                    // decryptor.
                    System.Security.Cryptography.ICryptoTransform Decryptor = tdesProvider.CreateDecryptor();
                    // TransformFinalBlock strips the PKCS7 padding and returns only the original
                    // message bytes.
                    results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
                }
                finally
                {
                    // Clear the TripleDes and Hashprovider services of any sensitive information
                    tdesProvider.Clear();
                    hashProvider.Clear();
                }

                // Step 6. Return the decrypted string in UTF8 format
                return UTF8.GetString(results);
            }
        
    }
}
