/*
 * Declares sixty-six serializable data holders deriving from SymbolPriceParent, grouped by the
 * numbers 1, 2, 4, 8, 16, 32, 64, 128 and 256 in their names. Each group starts with a SymbolPrice
 * class whose constructor sets MarketSegment, Token and PredefinedQueryId and gives PQID the same
 * predefined id. The input classes that follow also set PriceValue, QueryStampId and Format, and
 * take PQID as a separate long argument. Groups 1 to 128 each hold eight classes, SymbolPriceN,
 * SymbolPriceInputN and SymbolPriceInputN_1 to N_6, while group 256 holds only SymbolPrice256 and
 * SymbolPriceInput256. Every constructor only assigns its arguments to inherited members, with no
 * checks.
 */
using System;
using System.Net.NetworkInformation;
using System.Collections.Concurrent;

namespace AlertEngine
{
    /// <summary>
    /// Used to define the the placeholder for compiled query
    /// </summary>
    [Serializable]
    public class SymbolPrice1 : SymbolPriceParent
    {
        /// <summary>
        /// Constructor to use the properties that are defined in parent class
        /// </summary>
        /// <param name="pMarketsegmentId"></param>
        /// <param name="pToken"></param>
        /// <param name="PredefinedId"></param>
        public SymbolPrice1(long pMarketsegmentId, long pToken, Int32 PredefinedId)
        {
            // SymbolPriceParent's parameterless constructor runs before this body, so these four
            // assignments replace whatever it set for them. PriceValue, QueryStampId and Format
            // keep the values the parent gives, since this constructor never touches them.
            MarketSegment = pMarketsegmentId;
            // pMarketsegmentId and pToken are both long and sit side by side, so swapped arguments
            // still compile. new SymbolPrice1(3, 500, 7) gives MarketSegment 3 and Token 500, and
            // new SymbolPrice1(500, 3, 7) silently gives the reverse.
            Token = pToken;
            // PredefinedId is an Int32, so a caller holding a long id has to cast it first. In an
            // unchecked context, casting a long variable that holds 3000000000 arrives here as
            // -1294967296.
            PredefinedQueryId = PredefinedId;
            // PQID takes the same predefined id, widened from Int32 because PQID also accepts a
            // long in the input classes. After new SymbolPrice1(3, 500, 7), both PredefinedQueryId
            // and PQID were assigned 7, whereas an input object can carry two different values.
            PQID = PredefinedId;
        }
    }

    /// <summary>
    /// Used to define the data to process in the compiled queries
    /// </summary>
    [Serializable]
    public class SymbolPriceInput1 : SymbolPriceParent
    {
        /// <summary>
        /// Constructor to use the properties that are defined in parent class
        /// </summary>
        /// <param name="pMarketsegmentId"></param>
        /// <param name="pToken"></param>
        /// <param name="pPriceValue"></param>
        /// <param name="QueryStamp"></param>
        /// <param name="PredefinedId"></param>
        /// <param name="strFormat"></param>
        /// <param name="pPQID"></param>
        public SymbolPriceInput1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            // Nothing here checks the arguments. Zero or negative ids and a null strFormat are
            // passed straight to the inherited members, so any limit on them has to come from
            // SymbolPriceParent or from the caller.
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            // PriceValue is a double, so NaN and the infinities pass through; it is also a member
            // that placeholder classes such as SymbolPrice1 never assign. A long price converts
            // implicitly and loses precision above 2^53: for example, 9007199254740993 becomes
            // 9007199254740992.
            PriceValue = pPriceValue;
            // QueryStamp and pPQID are long, as are the first two parameters, so four of the seven
            // arguments share one type and the compiler does not catch a misplaced one.
            QueryStampId = QueryStamp;
            // PredefinedQueryId is fed from the Int32 argument, not from pPQID. new
            // SymbolPriceInput1(3, 500, 101.25, 42, 7, fmt, 9) leaves PredefinedQueryId at 7 and
            // PQID at 9.
            PredefinedQueryId = PredefinedId;
            // Format receives the string reference as given, null included. Strings are immutable,
            // so the caller cannot change the text afterwards through its own variable.
            Format = strFormat;
            // Unlike the placeholder constructors, this one takes PQID from its own long argument,
            // so PQID can hold values beyond the Int32 range that limits PredefinedQueryId.
            PQID = pPQID;
        }
    }

    /// <summary>
    /// SymbolPriceInput1_1 has the same seven-argument constructor as SymbolPriceInput1 yet is a
    /// separate type. Each derives directly from SymbolPriceParent, so casting one to the other
    /// through a SymbolPriceParent reference throws InvalidCastException.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput1_1 : SymbolPriceParent
    {
        /// <summary>
        /// Declaring this constructor removes the implicit parameterless one, so new
        /// SymbolPriceInput1_1() does not compile and every instance needs all seven arguments. The
        /// same holds for every class in this file.
        /// </summary>
        public SymbolPriceInput1_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                           string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// SerializableAttribute is declared with Inherited set to false, so a class does not get it
    /// from SymbolPriceParent. Each class here carries its own, and formatters that require the
    /// attribute would refuse a class without it.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput1_2 : SymbolPriceParent
    {
        /// <summary>
        /// The parameter order is identical to SymbolPriceInput1's, so a caller can move between
        /// the group 1 types by changing only the class name in the new expression.
        /// </summary>
        public SymbolPriceInput1_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Each class here reaches SymbolPriceParent through the implicit base() call, so the parent
    /// needs an accessible parameterless constructor. Without one, every constructor in this file
    /// fails to compile.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput1_3 : SymbolPriceParent
    {
        public SymbolPriceInput1_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// new SymbolPriceInput1_4(1, 2, 0.0, 0, 0, null, 0) is accepted: a zero price, a zero stamp
    /// and a null format raise no error in this constructor.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput1_4 : SymbolPriceParent
    {
        public SymbolPriceInput1_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// GetType().Name on an instance reports SymbolPriceInput1_5. A test such as obj.GetType() ==
    /// typeof(SymbolPriceInput1) is false for it, even though its members are filled the same way.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput1_5 : SymbolPriceParent
    {
        public SymbolPriceInput1_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// SymbolPriceInput1_6 ends group 1. Group 2 below repeats the same eight-class layout, with 2
    /// in place of 1 in every name.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput1_6 : SymbolPriceParent
    {
        public SymbolPriceInput1_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Used to define the the placeholder for compiled query
    /// </summary>
    [Serializable]
    public class SymbolPrice2 : SymbolPriceParent
    {
        /// <summary>
        /// Makes the same four assignments as SymbolPrice1. new SymbolPrice2(5, 12, 40) assigns
        /// MarketSegment 5 and Token 12, and assigns 40 to both PredefinedQueryId and PQID.
        /// </summary>
        public SymbolPrice2(long pMarketsegmentId, long pToken, Int32 PredefinedId)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PredefinedQueryId = PredefinedId;
            // Every Int32 value fits in a long, so this widening cannot change the number, and
            // both ids are assigned the same value in every placeholder class.
            PQID = PredefinedId;
        }
    }

    /// <summary>
    /// Used to define the data to process in the compiled queries
    /// </summary>
    [Serializable]
    public class SymbolPriceInput2 : SymbolPriceParent
    {
        /// <summary>
        /// Constructor to use the properties that are defined in parent class
        /// </summary>
        /// <param name="pMarketsegmentId"></param>
        /// <param name="pToken"></param>
        /// <param name="pPriceValue"></param>
        /// <param name="QueryStamp"></param>
        /// <param name="PredefinedId"></param>
        /// <param name="strFormat"></param>
        /// <param name="pPQID"></param>
        public SymbolPriceInput2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            // Makes the same seven assignments as SymbolPriceInput1. For new SymbolPriceInput2(4,
            // 77, 12.5, 1000, 3, fmt, 3), PredefinedQueryId and PQID match only because the caller
            // passed 3 twice.
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            // An int argument such as 12 converts implicitly to the double parameter, so
            // PriceValue is assigned 12.0 without a cast at the call site.
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Like the group 1 variants, SymbolPriceInput2_1 does not derive from SymbolPriceInput2, so a
    /// method parameter typed SymbolPriceInput2 will not accept it. A SymbolPriceParent parameter
    /// accepts both.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput2_1 : SymbolPriceParent
    {
        /// <summary>
        /// An int passed as pMarketsegmentId, pToken, QueryStamp or pPQID widens implicitly to
        /// long, so callers holding int ids need no cast.
        /// </summary>
        public SymbolPriceInput2_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                           string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// SymbolPriceInput2_2 adds no members. Everything an instance holds lives in the inherited
    /// members, which this constructor either assigns or leaves at the parent's values.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput2_2 : SymbolPriceParent
    {
        public SymbolPriceInput2_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Negative values are accepted for every numeric argument, so new SymbolPriceInput2_3(-1, -1,
    /// -1.0, -1, -1, fmt, -1) runs without error here.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput2_3 : SymbolPriceParent
    {
        public SymbolPriceInput2_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// A price such as 0.1 has no exact binary double form, so PriceValue holds the nearest double.
    /// This constructor does no rounding of its own.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput2_4 : SymbolPriceParent
    {
        public SymbolPriceInput2_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// The Int32 PredefinedId accepts at most 2,147,483,647, while pPQID accepts up to
    /// 9,223,372,036,854,775,807, so only PQID can hold ids past the Int32 limit.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput2_5 : SymbolPriceParent
    {
        public SymbolPriceInput2_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// SymbolPriceInput2_6 ends group 2, and group 4 follows with the same layout.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput2_6 : SymbolPriceParent
    {
        public SymbolPriceInput2_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Used to define the the placeholder for compiled query
    /// </summary>
    [Serializable]
    public class SymbolPrice4 : SymbolPriceParent
    {
        /// <summary>
        /// new SymbolPrice4(2, 1001, 15) assigns MarketSegment 2 and Token 1001, assigns 15 to both
        /// ids, and leaves PriceValue, QueryStampId and Format to SymbolPriceParent.
        /// </summary>
        public SymbolPrice4(long pMarketsegmentId, long pToken, Int32 PredefinedId)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PredefinedQueryId = PredefinedId;
            PQID = PredefinedId;
        }
    }

    /// <summary>
    /// Used to define the data to process in the compiled queries
    /// </summary>
    [Serializable]
    public class SymbolPriceInput4 : SymbolPriceParent
    {
        /// <summary>
        /// Its seven parameters feed the same inherited members, in the same order, as the
        /// documented SymbolPriceInput1 constructor.
        /// </summary>
        public SymbolPriceInput4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// The group 4 variants mirror those of groups 1 and 2. Only the class named in its new
    /// expression ties an object to a group and number.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput4_1 : SymbolPriceParent
    {
        public SymbolPriceInput4_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                           string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// A null strFormat is passed on like any other value, and this constructor supplies no default
    /// in its place.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput4_2 : SymbolPriceParent
    {
        public SymbolPriceInput4_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// QueryStamp can be any long, zero and negative included, and this constructor does not
    /// compare it with the stamp of any other object.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput4_3 : SymbolPriceParent
    {
        public SymbolPriceInput4_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Only the class name separates SymbolPriceInput4_4 from SymbolPriceInput4_3 and
    /// SymbolPriceInput4_5; the constructor bodies in this group are the same line for line.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput4_4 : SymbolPriceParent
    {
        public SymbolPriceInput4_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// new SymbolPriceInput4_5(7, 7, 7.0, 7, 7, fmt, 7) is valid, so a test that reuses one number
    /// for every slot cannot detect swapped arguments, whereas distinct numbers per slot can.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput4_5 : SymbolPriceParent
    {
        public SymbolPriceInput4_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Last of group 4; group 8 follows.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput4_6 : SymbolPriceParent
    {
        public SymbolPriceInput4_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Used to define the the placeholder for compiled query
    /// </summary>
    [Serializable]
    public class SymbolPrice8 : SymbolPriceParent
    {
        /// <summary>
        /// SymbolPrice8 takes no price, stamp or format. new SymbolPrice8(1, 64, 8) assigns only
        /// MarketSegment 1 and Token 64, and assigns 8 to both ids.
        /// </summary>
        public SymbolPrice8(long pMarketsegmentId, long pToken, Int32 PredefinedId)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PredefinedQueryId = PredefinedId;
            PQID = PredefinedId;
        }
    }

    /// <summary>
    /// Used to define the data to process in the compiled queries
    /// </summary>
    [Serializable]
    public class SymbolPriceInput8 : SymbolPriceParent
    {
        /// <summary>
        /// new SymbolPriceInput8(9, 300, 250.75, 123456, 2, fmt, 2000000000000) is valid. A PQID of
        /// two trillion fits the long pPQID, though it could not be passed as PredefinedId.
        /// </summary>
        public SymbolPriceInput8(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// SymbolPriceInput8_1 through SymbolPriceInput8_6 repeat SymbolPriceInput8's constructor.
    /// Changing the parameter list of one does not change the others, so each must be edited on its
    /// own.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput8_1 : SymbolPriceParent
    {
        /// <summary>
        /// Like every constructor here, it is public on a public class, so code outside the
        /// AlertEngine namespace can create these objects directly.
        /// </summary>
        public SymbolPriceInput8_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                           string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput8_2 : SymbolPriceParent
    {
        /// <summary>
        /// Swapping QueryStamp and pPQID in a call to this constructor still compiles, since both
        /// are long, and leaves QueryStampId and PQID reversed.
        /// </summary>
        public SymbolPriceInput8_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput8_3 : SymbolPriceParent
    {
        /// <summary>
        /// Passing a long variable as PredefinedId fails to compile without a cast. That slot is
        /// the one place among the numeric ids where the compiler catches a wider value.
        /// </summary>
        public SymbolPriceInput8_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput8_4 : SymbolPriceParent
    {
        /// <summary>
        /// An int literal fits every numeric slot, the Int32 one included, so a call written with
        /// small literals compiles even when its id arguments are in the wrong order.
        /// </summary>
        public SymbolPriceInput8_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput8_5 : SymbolPriceParent
    {
        /// <summary>
        /// Passing double.NaN as pPriceValue is allowed, and NaN compares unequal to every value,
        /// itself included, under ==.
        /// </summary>
        public SymbolPriceInput8_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput8_6 : SymbolPriceParent
    {
        /// <summary>
        /// SymbolPriceInput8_6 closes group 8; group 16 follows.
        /// </summary>
        public SymbolPriceInput8_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Used to define the the placeholder for compiled query
    /// </summary>
    [Serializable]
    public class SymbolPrice16 : SymbolPriceParent
    {
        /// <summary>
        /// new SymbolPrice16(12, 4096, 16) assigns 16 to both PredefinedQueryId and PQID, the same
        /// pattern as every other placeholder class.
        /// </summary>
        public SymbolPrice16(long pMarketsegmentId, long pToken, Int32 PredefinedId)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PredefinedQueryId = PredefinedId;
            PQID = PredefinedId;
        }
    }

    /// <summary>
    /// Used to define the data to process in the compiled queries
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16 : SymbolPriceParent
    {
        /// <summary>
        /// Takes seven arguments in the usual order. With new SymbolPriceInput16(12, 4096, 3.5, 88,
        /// 16, fmt, 1600), PredefinedQueryId is 16 and PQID is 1600.
        /// </summary>
        public SymbolPriceInput16(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput16_1 : SymbolPriceParent
    {
        /// <summary>
        /// No parameterless constructor exists here either, so
        /// Activator.CreateInstance(typeof(SymbolPriceInput16_1)) with no arguments throws
        /// MissingMethodException.
        /// </summary>
        public SymbolPriceInput16_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                           string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput16_2 : SymbolPriceParent
    {
        /// <summary>
        /// A double.PositiveInfinity price is passed on like any finite one, since this constructor
        /// sets no upper bound.
        /// </summary>
        public SymbolPriceInput16_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput16_3 : SymbolPriceParent
    {
        /// <summary>
        /// Each group 16 variant accepts exactly the argument lists that SymbolPriceInput16 does,
        /// so a call can be retargeted by renaming the class alone.
        /// </summary>
        public SymbolPriceInput16_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput16_4 : SymbolPriceParent
    {
        /// <summary>
        /// The double price slot accepts an int or a long without a cast, but not a decimal, which
        /// needs an explicit conversion.
        /// </summary>
        public SymbolPriceInput16_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput16_5 : SymbolPriceParent
    {
        /// <summary>
        /// strFormat is the only reference-type parameter; every other argument is a value type and
        /// cannot be null.
        /// </summary>
        public SymbolPriceInput16_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput16_6 : SymbolPriceParent
    {
        /// <summary>
        /// Last of group 16; group 32 follows.
        /// </summary>
        public SymbolPriceInput16_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Used to define the the placeholder for compiled query
    /// </summary>
    [Serializable]
    public class SymbolPrice32 : SymbolPriceParent
    {
        /// <summary>
        /// new SymbolPrice32(0, 0, 0) is accepted and assigns zero to all four members it touches.
        /// </summary>
        public SymbolPrice32(long pMarketsegmentId, long pToken, Int32 PredefinedId)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PredefinedQueryId = PredefinedId;
            PQID = PredefinedId;
        }
    }

    /// <summary>
    /// Used to define the data to process in the compiled queries
    /// </summary>
    [Serializable]
    public class SymbolPriceInput32 : SymbolPriceParent
    {
        /// <summary>
        /// new SymbolPriceInput32(1, 2, 3.0, 4, 5, fmt, 6) assigns MarketSegment 1, Token 2,
        /// PriceValue 3.0, QueryStampId 4, PredefinedQueryId 5 and PQID 6, one argument per member
        /// in parameter order.
        /// </summary>
        public SymbolPriceInput32(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            // Only the input classes assign QueryStampId; the SymbolPrice placeholders leave it to
            // SymbolPriceParent.
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput32_1 : SymbolPriceParent
    {
        /// <summary>
        /// The group 32 variants carry no extra members or logic beyond this one constructor.
        /// </summary>
        public SymbolPriceInput32_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                           string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput32_2 : SymbolPriceParent
    {
        /// <summary>
        /// A pPQID of long.MaxValue, 9223372036854775807, is accepted. Nothing here adds to it, so
        /// no overflow can occur in this constructor.
        /// </summary>
        public SymbolPriceInput32_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput32_3 : SymbolPriceParent
    {
        /// <summary>
        /// An int.MinValue PredefinedId, -2147483648, is accepted just as a positive id is.
        /// </summary>
        public SymbolPriceInput32_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput32_4 : SymbolPriceParent
    {
        /// <summary>
        /// Arguments bind by position. Named arguments such as pPQID: 6 let a caller spell out each
        /// slot and avoid swapping the long ones.
        /// </summary>
        public SymbolPriceInput32_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput32_5 : SymbolPriceParent
    {
        /// <summary>
        /// The class is not sealed, so another class could derive from SymbolPriceInput32_5 and
        /// reuse this public constructor through base(...).
        /// </summary>
        public SymbolPriceInput32_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput32_6 : SymbolPriceParent
    {
        /// <summary>
        /// Last of group 32; group 64 follows.
        /// </summary>
        public SymbolPriceInput32_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Used to define the the placeholder for compiled query
    /// </summary>
    [Serializable]
    public class SymbolPrice64 : SymbolPriceParent
    {
        /// <summary>
        /// SymbolPrice64 takes the same three arguments as the other placeholders, and new
        /// SymbolPrice64(3, 640, 64) assigns 64 to both ids.
        /// </summary>
        public SymbolPrice64(long pMarketsegmentId, long pToken, Int32 PredefinedId)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PredefinedQueryId = PredefinedId;
            PQID = PredefinedId;
        }
    }

    /// <summary>
    /// Used to define the data to process in the compiled queries
    /// </summary>
    [Serializable]
    public class SymbolPriceInput64 : SymbolPriceParent
    {
        /// <summary>
        /// new SymbolPriceInput64(3, 640, 1e6, 5, 64, fmt, 64000) assigns PriceValue one million,
        /// PredefinedQueryId 64 and PQID 64000.
        /// </summary>
        public SymbolPriceInput64(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            // PredefinedQueryId comes from the Int32 slot here too, so no input class can set it
            // above 2,147,483,647 unless the caller's cast wraps.
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
        
    }

    [Serializable]
    public class SymbolPriceInput64_1 : SymbolPriceParent
    {
        /// <summary>
        /// SymbolPriceInput64_1 and SymbolPriceInput64 answer differently to GetType() but the same
        /// to is SymbolPriceParent, which is true for every class in this file.
        /// </summary>
        public SymbolPriceInput64_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                           string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput64_2 : SymbolPriceParent
    {
        /// <summary>
        /// A price literal such as 19.99 reaches PriceValue as the closest double, so comparing it
        /// for equality against decimal text can fail.
        /// </summary>
        public SymbolPriceInput64_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput64_3 : SymbolPriceParent
    {
        /// <summary>
        /// The class declares no static members, so building one instance shares nothing declared
        /// here with another.
        /// </summary>
        public SymbolPriceInput64_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput64_4 : SymbolPriceParent
    {
        /// <summary>
        /// The group 64 variants 4 to 6 match variant 3 in every assignment.
        /// </summary>
        public SymbolPriceInput64_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput64_5 : SymbolPriceParent
    {
        /// <summary>
        /// With new SymbolPriceInput64_5(8, 80, 2.5, 800, 8, fmt, 8000), each argument maps to the
        /// member in matching position, from MarketSegment 8 to PQID 8000.
        /// </summary>
        public SymbolPriceInput64_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput64_6 : SymbolPriceParent
    {
        /// <summary>
        /// Last of group 64; group 128 follows.
        /// </summary>
        public SymbolPriceInput64_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// SymbolPrice128 has no summary of its own, but its constructor matches the other placeholder
    /// classes assignment for assignment.
    /// </summary>
    [Serializable]
    public class SymbolPrice128 : SymbolPriceParent
    {
        /// <summary>
        /// new SymbolPrice128(6, 1280, 128) assigns 128 to both PredefinedQueryId and PQID.
        /// </summary>
        public SymbolPrice128(long pMarketsegmentId, long pToken, Int32 PredefinedId)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PredefinedQueryId = PredefinedId;
            PQID = PredefinedId;
        }
    }

    /// <summary>
    /// Used to define the data to process in the compiled queries
    /// </summary>
    [Serializable]
    public class SymbolPriceInput128 : SymbolPriceParent
    {
        /// <summary>
        /// Takes seven arguments, as in the smaller groups. new SymbolPriceInput128(6, 1280, 42.0,
        /// 9, 128, fmt, 12800) gives PQID 12800 alongside PredefinedQueryId 128.
        /// </summary>
        public SymbolPriceInput128(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
        
    }

    [Serializable]
    public class SymbolPriceInput128_1 : SymbolPriceParent
    {
        /// <summary>
        /// Variants 1 to 6 of group 128 cannot stand in for SymbolPriceInput128 where that exact
        /// type is required, since SymbolPriceParent is all they have in common.
        /// </summary>
        public SymbolPriceInput128_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                           string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput128_2 : SymbolPriceParent
    {
        /// <summary>
        /// The double slot takes float arguments through implicit widening, which keeps the float's
        /// value exactly.
        /// </summary>
        public SymbolPriceInput128_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput128_3 : SymbolPriceParent
    {
        /// <summary>
        /// A uint id can go to the long slots implicitly but needs a cast for the Int32
        /// PredefinedId.
        /// </summary>
        public SymbolPriceInput128_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput128_4 : SymbolPriceParent
    {
        /// <summary>
        /// No parameter is optional, so every call supplies all seven values.
        /// </summary>
        public SymbolPriceInput128_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput128_5 : SymbolPriceParent
    {
        /// <summary>
        /// byte, short and char values also widen implicitly into the long, Int32 and double slots.
        /// </summary>
        public SymbolPriceInput128_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    [Serializable]
    public class SymbolPriceInput128_6 : SymbolPriceParent
    {
        /// <summary>
        /// Last of group 128; group 256 follows.
        /// </summary>
        public SymbolPriceInput128_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            PQID = pPQID;
        }
    }

    /// <summary>
    /// Group 256 stops after SymbolPriceInput256. No SymbolPriceInput256_1 to _6 types are
    /// declared, so this group has two classes where every other group has eight.
    /// </summary>
    [Serializable]
    public class SymbolPrice256 : SymbolPriceParent
    {
        /// <summary>
        /// new SymbolPrice256(1, 2560, 256) assigns 256 to both ids, like every placeholder
        /// constructor above.
        /// </summary>
        public SymbolPrice256(long pMarketsegmentId, long pToken, Int32 PredefinedId)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PredefinedQueryId = PredefinedId;
            PQID = PredefinedId;
        }
    }

    /// <summary>
    /// Used to define the data to process in the compiled queries
    /// </summary>
    [Serializable]
    public class SymbolPriceInput256 : SymbolPriceParent
    {
        /// <summary>
        /// new SymbolPriceInput256(1, 2560, 7.25, 11, 256, fmt, 25600) gives PredefinedQueryId 256
        /// and PQID 25600, the two ids again coming from separate arguments.
        /// </summary>
        public SymbolPriceInput256(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, Int32 PredefinedId,
                            string strFormat, long pPQID)
        {
            MarketSegment = pMarketsegmentId;
            Token = pToken;
            PriceValue = pPriceValue;
            QueryStampId = QueryStamp;
            PredefinedQueryId = PredefinedId;
            Format = strFormat;
            // PQID is the last member assigned, matching the final position of pPQID in every
            // input constructor in this file.
            PQID = pPQID;
        }
    }
}
