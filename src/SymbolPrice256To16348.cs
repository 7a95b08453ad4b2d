/*
 * Defines a family of serializable data carriers that derive from SymbolPriceParent and differ
 * from one another only by type name. Each class has one of two constructor shapes. The
 * three-argument shape records a market segment, a token and a predefined query id, and reuses
 * that id as PQID. The seven-argument shape also copies a price, a query stamp, a format string
 * and a separately supplied PQID. No class adds fields, methods or shared state, and no
 * constructor computes or checks anything, so code that needs to tell two instances apart by kind
 * can only do so through their runtime type.
 */
using System;

namespace AlertEngine
{


    #region Symbol Price Classes - 256

    /// <summary>
    /// Carrier built from the seven-argument shape that recurs through the rest of the file.
    /// [Serializable] is declared with Inherited set to false, so each derived class needs its own
    /// attribute: it does not pass down from SymbolPriceParent. Runtime formatters that honour the
    /// attribute also write the type's full name into the stream, so renaming the class or moving
    /// it to another namespace stops previously written data from being read back as this type.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput256_1 : SymbolPriceParent
    {

        /// <summary>
        /// The constructor writes each argument straight into an inherited member, with no
        /// arithmetic and no branching. Arguments are positional and two adjacent parameters share
        /// the same type, so argument order matters. For example, (3, 2885, 101.5, 900, 7, "N2",
        /// 42) yields MarketSegment 3, Token 2885, PriceValue 101.5, QueryStampId 900,
        /// PredefinedQueryId 7, Format "N2" and PQID 42.
        /// </summary>
        public SymbolPriceInput256_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat,long pPQID)
        {
            // pMarketsegmentId and pToken are both long. A call that passes them in the wrong
            // order still compiles and stores each value in the wrong member, so callers have to
            // match the parameter order exactly.
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            // The double is stored as it is. The constructor does not reject NaN, infinities or
            // negative values, so any range rule for prices has to be enforced by the caller or by
            // SymbolPriceParent.
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            // The string reference is assigned without a null or empty check here. A null format
            // reaches the Format member unchanged unless that member itself reacts to it.
            this.Format = strFormat;
            // PQID comes from its own argument rather than from PredefinedId, so the two ids can
            // differ on these input classes. Passing PredefinedId 7 and pPQID 42 leaves
            // PredefinedQueryId at 7 and PQID at 42.
            this.PQID = pPQID;
        }
    }

    /// <summary>
    /// Same constructor body as SymbolPriceInput256_1. Only the type name separates them, so any
    /// change to the stored members here should be matched in the sibling classes, or instances of
    /// different kinds will start carrying different data.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput256_2 : SymbolPriceParent
    {
        /// <summary>
        /// Same positional order as the other seven-argument constructors: segment, token, price,
        /// stamp, predefined id, format, PQID.
        /// </summary>
        public SymbolPriceInput256_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Another seven-argument carrier, identical in body to the others in this region. It needs its
    /// own [Serializable] because the attribute is not inherited from SymbolPriceParent.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput256_3 : SymbolPriceParent
    {
        public SymbolPriceInput256_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. Its stored data cannot be told apart from SymbolPriceInput256_3,
    /// so the type itself is what distinguishes an instance.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput256_4 : SymbolPriceParent
    {
        public SymbolPriceInput256_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape and member assignments as the other 256 carriers.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput256_5 : SymbolPriceParent
    {
        public SymbolPriceInput256_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// The last of the six suffixed input classes in this region. Its body matches
    /// SymbolPriceInput256_1 line for line.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput256_6 : SymbolPriceParent
    {
        public SymbolPriceInput256_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    }

    #endregion

    #region Symbol Price Classes - 257

    /// <summary>
    /// Carrier with the three-argument shape. It sets only the segment, token and query-id members.
    /// PriceValue, QueryStampId and Format are never assigned here, so they keep whatever value
    /// SymbolPriceParent gives them on construction.
    /// </summary>
    [Serializable()]
    public class SymbolPrice257 : SymbolPriceParent {

        /// <summary>
        /// Takes the predefined id as an int and uses it for two members, so an instance of this
        /// class has no way to hold a PQID that differs from its PredefinedQueryId.
        /// </summary>
        public SymbolPrice257(long pMarketsegmentId, long pToken, int PredefinedId) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            // The int is widened implicitly when assigned to PQID, so its numeric value carries
            // over unchanged, negative values included. PredefinedId 7 leaves both
            // PredefinedQueryId and PQID at 7.
            this.PQID = PredefinedId;
        }

    }

    /// <summary>
    /// Unsuffixed seven-argument carrier for this group. Unlike SymbolPrice257, it fills price,
    /// stamp and format, and takes PQID as a separate long.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput257 : SymbolPriceParent {

        /// <summary>
        /// Copies all seven arguments into inherited members. Because the PQID argument is a long,
        /// it can hold values beyond the int range that PredefinedId allows.
        /// </summary>
        public SymbolPriceInput257(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Seven-argument carrier, identical in body to SymbolPriceInput257. It is kept apart from that
    /// class only by its type name.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput257_1 : SymbolPriceParent {

        public SymbolPriceInput257_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. Changes to the assignment list should be mirrored across the
    /// whole family to keep every variant carrying the same data.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput257_2 : SymbolPriceParent {

        public SymbolPriceInput257_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape and assignments as the other 257 input classes.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput257_3 : SymbolPriceParent {

        public SymbolPriceInput257_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. As with its siblings, a null strFormat is stored without any
    /// check in this constructor.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput257_4 : SymbolPriceParent {

        public SymbolPriceInput257_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. pMarketsegmentId and pToken are both long, so their positions
    /// must not be swapped at the call site.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput257_5 : SymbolPriceParent {

        public SymbolPriceInput257_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Final seven-argument carrier of the 257 group, matching SymbolPriceInput257 member for
    /// member.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput257_6 : SymbolPriceParent {

        public SymbolPriceInput257_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    #endregion

    #region Symbol Price Classes - 512

    /// <summary>
    /// Three-argument carrier for this group. Like SymbolPrice257, it sets PQID from PredefinedId
    /// and leaves the price, stamp and format members unassigned.
    /// </summary>
    [Serializable()]
    public class SymbolPrice512 : SymbolPriceParent {

        public SymbolPrice512(long pMarketsegmentId, long pToken, int PredefinedId) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            // PQID mirrors PredefinedQueryId. Passing PredefinedId 12 sets both to 12.
            this.PQID = PredefinedId;
        }

    }

    /// <summary>
    /// Unsuffixed seven-argument carrier for this group, with PQID supplied separately from
    /// PredefinedId.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput512 : SymbolPriceParent {

        /// <summary>
        /// Straight copy of all seven arguments. No value is derived or validated.
        /// </summary>
        public SymbolPriceInput512(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Seven-argument carrier, identical in body to SymbolPriceInput512.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput512_1 : SymbolPriceParent {

        public SymbolPriceInput512_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. It is distinguished from its siblings only by type name.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput512_2 : SymbolPriceParent {

        public SymbolPriceInput512_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape and member assignments.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput512_3 : SymbolPriceParent {

        public SymbolPriceInput512_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. Price values such as NaN pass through unchanged.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput512_4 : SymbolPriceParent {

        public SymbolPriceInput512_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape as the rest of this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput512_5 : SymbolPriceParent {

        public SymbolPriceInput512_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Last seven-argument carrier in this group. It needs its own [Serializable] attribute for the
    /// same reason as the others.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput512_6 : SymbolPriceParent {
        /// <summary>
        /// Argument order matches every other seven-argument constructor in the file, so a caller
        /// can switch between these types without reordering arguments.
        /// </summary>
        public SymbolPriceInput512_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    }

    #endregion

    #region Symbol Price Classes - 1024

    /// <summary>
    /// Three-argument carrier. It records segment, token and a single id that fills both
    /// PredefinedQueryId and PQID.
    /// </summary>
    [Serializable()]
    public class SymbolPrice1024 : SymbolPriceParent {

        public SymbolPrice1024(long pMarketsegmentId, long pToken, int PredefinedId) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            // Widening int to long here means PQID can never exceed the int range on instances of
            // this class, unlike the input classes, which take PQID as a long.
            this.PQID = PredefinedId;
        }

    }

    /// <summary>
    /// Unsuffixed seven-argument carrier for this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1024 : SymbolPriceParent {

        /// <summary>
        /// Each parameter maps to exactly one member. Format receives strFormat and QueryStampId
        /// receives QueryStamp, even though the parameter names differ from the member names.
        /// </summary>
        public SymbolPriceInput1024(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Seven-argument carrier, identical in body to SymbolPriceInput1024.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1024_1 : SymbolPriceParent {

        public SymbolPriceInput1024_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. Only the type name sets it apart.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1024_2 : SymbolPriceParent {

        public SymbolPriceInput1024_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape and assignments.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1024_3 : SymbolPriceParent {

        public SymbolPriceInput1024_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape as the other carriers in this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1024_4 : SymbolPriceParent {

        public SymbolPriceInput1024_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. A null format string is stored as is.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1024_5 : SymbolPriceParent {

        public SymbolPriceInput1024_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Last seven-argument carrier of this group, matching its siblings member for member.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1024_6 : SymbolPriceParent {

        public SymbolPriceInput1024_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    #endregion

    #region Symbol Price Classes - 1025

    /// <summary>
    /// Three-argument carrier. Price, stamp and format are left to SymbolPriceParent's initial
    /// values.
    /// </summary>
    [Serializable()]
    public class SymbolPrice1025 : SymbolPriceParent {

        public SymbolPrice1025(long pMarketsegmentId, long pToken, int PredefinedId) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            // PQID is copied from the same int as PredefinedQueryId. An id of -1, for instance,
            // gives -1 in both members.
            this.PQID = PredefinedId;
        }

    }

    /// <summary>
    /// Unsuffixed seven-argument carrier for this group, taking PQID independently of PredefinedId.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1025 : SymbolPriceParent {

        /// <summary>
        /// Plain member-by-member copy of all seven arguments.
        /// </summary>
        public SymbolPriceInput1025(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Seven-argument carrier, identical in body to SymbolPriceInput1025.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1025_1 : SymbolPriceParent {

        public SymbolPriceInput1025_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape, distinguished only by type.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1025_2 : SymbolPriceParent {

        public SymbolPriceInput1025_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape and member assignments.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1025_3 : SymbolPriceParent {

        public SymbolPriceInput1025_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. Segment and token share the long type, so their order at call
    /// sites matters.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1025_4 : SymbolPriceParent {

        public SymbolPriceInput1025_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    }

    /// <summary>
    /// Same seven-argument shape as the rest of this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1025_5 : SymbolPriceParent {

        public SymbolPriceInput1025_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    }

    /// <summary>
    /// Last seven-argument carrier of this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput1025_6 : SymbolPriceParent {

        public SymbolPriceInput1025_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    }

    #endregion

    #region Symbol Price Classes - 2048

    /// <summary>
    /// Three-argument carrier. Its one id fills both id members, and the price-related members are
    /// not set.
    /// </summary>
    [Serializable()]
    public class SymbolPrice2048 : SymbolPriceParent {

        public SymbolPrice2048(long pMarketsegmentId, long pToken, int PredefinedId) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            // PQID equals PredefinedQueryId for every instance built through this constructor.
            this.PQID = PredefinedId;
        }

    }

    /// <summary>
    /// Unsuffixed seven-argument carrier for this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2048 : SymbolPriceParent {

        /// <summary>
        /// Copies each argument once. Nothing is computed from the price or the stamp.
        /// </summary>
        public SymbolPriceInput2048(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Seven-argument carrier, identical in body to SymbolPriceInput2048.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2048_1 : SymbolPriceParent {

        public SymbolPriceInput2048_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape, kept apart by type name only.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2048_2 : SymbolPriceParent {

        public SymbolPriceInput2048_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape and assignments.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2048_3 : SymbolPriceParent {

        public SymbolPriceInput2048_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape as its siblings.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2048_4 : SymbolPriceParent {

        public SymbolPriceInput2048_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. A null strFormat reaches Format unchecked by this constructor.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2048_5 : SymbolPriceParent {

        public SymbolPriceInput2048_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Last seven-argument carrier in this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2048_6 : SymbolPriceParent {

        public SymbolPriceInput2048_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    #endregion

    #region Symbol Price Classes - 2049

    /// <summary>
    /// Three-argument carrier. PriceValue, QueryStampId and Format stay at SymbolPriceParent's
    /// initial values.
    /// </summary>
    [Serializable()]
    public class SymbolPrice2049 : SymbolPriceParent {

        public SymbolPrice2049(long pMarketsegmentId, long pToken, int PredefinedId) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            // PQID copies the int PredefinedId. For example, PredefinedId 300 gives PQID 300.
            this.PQID = PredefinedId;
        }

    }

    /// <summary>
    /// Unsuffixed seven-argument carrier for this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2049 : SymbolPriceParent {

        /// <summary>
        /// Direct copy of the seven arguments. Validation, if any, lives only in
        /// SymbolPriceParent's members.
        /// </summary>
        public SymbolPriceInput2049(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Seven-argument carrier, identical in body to SymbolPriceInput2049.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2049_1 : SymbolPriceParent {

        public SymbolPriceInput2049_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape, distinguished only by type.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2049_2 : SymbolPriceParent {

        public SymbolPriceInput2049_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape and member assignments.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2049_3 : SymbolPriceParent {

        public SymbolPriceInput2049_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    }

    /// <summary>
    /// Same seven-argument shape as the other carriers here.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2049_4 : SymbolPriceParent {

        public SymbolPriceInput2049_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    }

    /// <summary>
    /// Same seven-argument shape. Price values pass through unchecked.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2049_5 : SymbolPriceParent {

        public SymbolPriceInput2049_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    }

    /// <summary>
    /// Last seven-argument carrier of this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput2049_6 : SymbolPriceParent {

        public SymbolPriceInput2049_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    }

    #endregion

    #region Symbol Price Classes - 4096

    /// <summary>
    /// Three-argument carrier. A single int id fills both PredefinedQueryId and PQID.
    /// </summary>
    [Serializable()]
    public class SymbolPrice4096 : SymbolPriceParent {

        public SymbolPrice4096(long pMarketsegmentId, long pToken, int PredefinedId) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            // Because PQID is derived from PredefinedId, the two cannot be set to different values
            // through this constructor.
            this.PQID = PredefinedId;
        }

    }

    /// <summary>
    /// Unsuffixed seven-argument carrier for this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput4096 : SymbolPriceParent {

        /// <summary>
        /// Member-by-member copy. PQID comes from pPQID, not from PredefinedId.
        /// </summary>
        public SymbolPriceInput4096(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }
    /// <summary>
    /// Seven-argument carrier, identical in body to SymbolPriceInput4096.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput4096_1 : SymbolPriceParent {

        public SymbolPriceInput4096_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape, kept distinct by type name.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput4096_2 : SymbolPriceParent {

        public SymbolPriceInput4096_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape and assignments.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput4096_3 : SymbolPriceParent {

        public SymbolPriceInput4096_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape as its siblings.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput4096_4 : SymbolPriceParent {

        public SymbolPriceInput4096_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Same seven-argument shape. Segment and token positions must not be swapped.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput4096_5 : SymbolPriceParent {

        public SymbolPriceInput4096_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    /// <summary>
    /// Last seven-argument carrier of this group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput4096_6 : SymbolPriceParent {

        public SymbolPriceInput4096_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }

    }

    #endregion

    #region Symbol Price Classes - 16348

    /// <summary>
    /// Three-argument carrier for the final group. The price, stamp and format members are left
    /// unassigned.
    /// </summary>
    [Serializable()]
    public class SymbolPrice16348 : SymbolPriceParent {

        public SymbolPrice16348(long pMarketsegmentId, long pToken, int PredefinedId) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            // PQID takes the widened int id. PredefinedId 5 leaves both id members at 5.
            this.PQID = PredefinedId;
        }

    }

    /// <summary>
    /// Unsuffixed seven-argument carrier for the final group.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput16348 : SymbolPriceParent {

        public SymbolPriceInput16348(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            // PQID is assigned from its own long argument, so PQID 42 with PredefinedId 5 leaves
            // the two ids different on this instance.
            this.PQID = pPQID;
        }

    }
    /// <summary>
    /// Seven-argument carrier of the final group. It needs its own [Serializable] attribute, like
    /// every class in the file, because the attribute does not pass down from SymbolPriceParent.
    /// </summary>
    [Serializable()]
    public class SymbolPriceInput16348_1 : SymbolPriceParent {

        /// <summary>
        /// Built the same way as SymbolPriceInput16348 and kept distinct only by its type name.
        /// </summary>
        public SymbolPriceInput16348_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, String strFormat, long pPQID) {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            // As in every seven-argument constructor here, PQID is written from pPQID rather than
            // from PredefinedId, so the two id members can differ.
            this.PQID = pPQID;
        }

    }
    #endregion
}
