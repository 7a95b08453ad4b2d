/*
 * Serializable holder for one long query stamp id, given to the constructor, which routes it
 * through the QueryStampId setter into the private backing field.
 */
using System;

namespace AlertEngine
{
    [Serializable()]
    public class QueryDeleteObject2
    {
        private long _intQueryStampId;

        public QueryDeleteObject2(long intQueryStampId)
        {
            QueryStampId = intQueryStampId;
        }

        public long QueryStampId
        {
            get
            {
                return _intQueryStampId;
            }
            set
            {
                _intQueryStampId = value;
            }
        }
    }
}
