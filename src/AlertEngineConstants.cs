/*
 * Holds shared compile-time values: fixed message and sender texts, channel codes and three
 * delimiter characters. The channel codes 1, 2 and 4 are separate bits, so they can be OR-ed
 * together into one value and each channel tested on its own.
 */
using System.Xml.Serialization;


namespace AlertEngine
{
    #region Define Public Constant for AlertEngine
    public static class AlertEngineConstants
    {
        public const string ErrMsg = "Invalid Licence For Alert Engine. Please Contact Contoso Corp.";
        public const string EBUZZ_API_KEY = "EBUZZ_API_KEY_PLACEHOLDER";
        public const string C_S_FTIL_ID = "~@~#~";
        public const string C_S_MESSAGE_CODE = "GENERAL";
        public const string C_S_SENDER = "NESPER";
        public const string C_S_SUBJECT = "NesperAlert";
        public const string C_S_VENDER_NAME = "";
        public const bool C_S_IsEncrypted = true;
        public const int C_S_SMS_CHANNEL = 1;
        public const int C_S_EMAIL_CHANNEL = 2;
        public const int C_S_ONLINE_CHANNEL = 4;
        /// <summary>
        /// Three distinct characters, so one string can be split at several levels without the
        /// separators clashing.
        /// </summary>
        public const char C_S_FIELD_DELIMITER = '|';
        public const char C_S_RECORD_DELIMITER = '$';
        public const char C_S_COLUMN_DELIMITER = ',';

    };
    #endregion
}
