/*
 * Declares seven serializable subclasses of QueryDeleteOptionObject that differ only in name. Each
 * constructor stores the query stamp in a QueryStampId inherited from the parent, since none of
 * them declares its own.
 */
using System;
namespace AlertEngine
{
	[Serializable]
	public class QueryDeleteOption2048 : QueryDeleteOptionObject
	{
		/// <summary>
		/// The parent's parameterless constructor runs first, then the stamp is assigned; no other
		/// state is set here.
		/// </summary>
		public QueryDeleteOption2048(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
	}
	[Serializable]
	public class QueryDeleteOption2049 : QueryDeleteOptionObject
	{
		public QueryDeleteOption2049(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
	}
	[Serializable]
	public class QueryDeleteOption4096 : QueryDeleteOptionObject
	{
		public QueryDeleteOption4096(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
	}
	/// <summary>
	/// Shape is identical to the sibling classes, so only the type name separates them.
	/// </summary>
	[Serializable]
	public class QueryDeleteOption16348 : QueryDeleteOptionObject
	{
		public QueryDeleteOption16348(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
	}
	[Serializable]
	public class QueryDeleteOption16384 : QueryDeleteOptionObject
	{
		public QueryDeleteOption16384(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
	}
	[Serializable]
	public class QueryDeleteOption16385 : QueryDeleteOptionObject
	{
		public QueryDeleteOption16385(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
	}
	[Serializable]
	public class QueryDeleteOption8388608 : QueryDeleteOptionObject
	{
		public QueryDeleteOption8388608(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
	}
}
