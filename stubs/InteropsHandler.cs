// Stand-in for the maker's licence library front end (namespace InteropsHandler). The licence
// server cannot be had here, so this stand-in always refuses: every call answers with a failure
// code, writes no output key and reports no licences.
using System.Text;

namespace InteropsHandler
{
    public class LicenseDeclaration
    {
        private const short Refused = -1;

        public short GetMarketSegmentsAllowedWrapper(string inKey, string outKey, short[] segments) { return Refused; }

        public short IsLicenseLogonInfoOkayWrapper(string inKey, string outKey, short segmentId, short userId, string brokerId, string brokerName) { return 900; }

        public short GetLicenseInUseInfoDetailsWrapper(string inKey, string outKey, short segmentId, short userType, ulong inUse, ulong licensed) { return Refused; }

        public short GetLicenseInUseInfoDetailsWrapper(string inKey, string outKey, int segmentId, short userType, ref ulong inUse, ref ulong licensed)
        {
            inUse = 0;
            licensed = 0;
            return Refused;
        }

        public short VerifyLicenseInformationWrapper(string inKey, StringBuilder outKey, short userType, StringBuilder logonResponse, ref short segmentId, short userIdFromConnection, string memberId, long connectionNo) { return Refused; }

        public short UpdateLicenseInformationWrapper(string inKey, StringBuilder outKey, short connectOrDisconnect, short segmentId, short userType, long connectionNo) { return Refused; }

        public short InitializeWrapper(string inKey, StringBuilder outKey, long timestamp) { return Refused; }

        public short AddLicenseInfoWrapper(string inKey, string outKey, short exchangeSegment, short userType, string customer, string location, string memberId, string brokerName, short userId, short licences, long generationDate, short expiryDays, short permissionState, short expiryState) { return Refused; }

        public short CheckIntegrityWrapper(string inKey, string outKey, string folder, short testBed1, short testBed2) { return Refused; }

        public short DeinitializeWrapper(string inKey, StringBuilder outKey) { return Refused; }

        public short GetNumberOfConnectionsWrapper(string inKey, StringBuilder outKey) { return Refused; }

        public short AddLicenseHeaderWrapper(string inKey, string outKey, string brokerName, short licenceType, short tradingSegments, short broadcastSegments, long generalInfo, long clientInfo, short validateMac, byte[] mac, short validateIp, long ip, short validateHdd, string hddSerial, short totalConnections, short totalExchangeSegments, short exchangeSegments) { return Refused; }

        public short GetFeatureLicenseInfoWrapper(string inKey, string outKey, long generalInfo, long clientInfo) { return Refused; }

        public short GetBinaryMarketSegmendIdWrapper(short segmentId) { return Refused; }

        public short GetMarketSegmentIdWrapper(short binarySegmentId) { return Refused; }

        public short GetLicenseTypeWrapper(string inKey, string outKey, short segmentId, short licenceType) { return Refused; }

        public short GetLicenseHistoryLicWrapper(string inKey, StringBuilder outKey, short licenceType, ref object[] list) { return Refused; }
    }

    public class DeclarationFactory
    {
        public static readonly DeclarationFactory Instance = new DeclarationFactory();

        private readonly LicenseDeclaration declaration = new LicenseDeclaration();

        public LicenseDeclaration GetDeclaration()
        {
            return declaration;
        }
    }
}
