/*
 * Defines serializable delete-symbol-price input records, each deriving from
 * DeleteSymbolPriceInputParent and holding a query stamp, a token and a market segment as longs.
 * All classes share one shape. The constructor takes only the stamp, so Token and MarketSegment
 * start at 0 and a caller must assign them after construction. Because the members are identical,
 * code that tells the records apart can only do so by their type. Most groups have a bare name
 * plus numbered variants _1 to _6.
 */
using System;
namespace AlertEngine
{
	/// <summary>
	/// Marked [Serializable], but runtime serialization also needs the base
	/// DeleteSymbolPriceInputParent to be serializable, or serializing an instance fails.
	/// </summary>
	[Serializable]
	public class DeleteSymbolPriceInput2048_6 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Only a stamp is accepted and there is no parameterless constructor, so serializers that
		/// need one, such as XmlSerializer, cannot build this type.
		/// </summary>
		public DeleteSymbolPriceInput2048_6(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput2049 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Sets QueryStampId alone; Token and MarketSegment keep the long default of 0.
		/// </summary>
		public DeleteSymbolPriceInput2049(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput2049_1 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Example: new DeleteSymbolPriceInput2049_1(7) reads QueryStampId 7, Token 0 and
		/// MarketSegment 0 until the last two are assigned.
		/// </summary>
		public DeleteSymbolPriceInput2049_1(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput2049_2 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput2049_2(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		/// <summary>
		/// All three properties have public setters, so even the stamp can be replaced after
		/// construction.
		/// </summary>
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput2049_3 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// The stamp is stored as given; zero or negative values are not rejected.
		/// </summary>
		public DeleteSymbolPriceInput2049_3(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput2049_4 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput2049_4(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		/// <summary>
		/// Held as a long, which is wider than the int MarketData.MarketSegment, so a value copied
		/// there from here must fit in an int.
		/// </summary>
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput2049_5 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput2049_5(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		/// <summary>
		/// No check ties Token to MarketSegment; any pair of longs can be stored.
		/// </summary>
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	/// <summary>
	/// Differs from DeleteSymbolPriceInput2049 only in its type name.
	/// </summary>
	[Serializable]
	public class DeleteSymbolPriceInput2049_6 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput2049_6(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput4096 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Stamp-only constructor, like every record here; Token and MarketSegment are assigned
		/// separately.
		/// </summary>
		public DeleteSymbolPriceInput4096(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput4096_1 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput4096_1(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		/// <summary>
		/// Defaults to 0 after construction, and no MarketData.MktSegment member equals 0.
		/// </summary>
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput4096_2 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput4096_2(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		/// <summary>
		/// Public get and set, so the stamp given to the constructor can be overwritten later.
		/// </summary>
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	/// <summary>
	/// SerializableAttribute is not inherited, so a further subclass of this type would need its
	/// own attribute.
	/// </summary>
	[Serializable]
	public class DeleteSymbolPriceInput4096_3 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput4096_3(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput4096_4 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput4096_4(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		/// <summary>
		/// Starts at 0, so a token of 0 cannot be told apart from one never assigned.
		/// </summary>
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput4096_5 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Construction cannot fail; any long is accepted as the stamp.
		/// </summary>
		public DeleteSymbolPriceInput4096_5(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	/// <summary>
	/// Same shape as the other 4096 variants; only the type name sets it apart.
	/// </summary>
	[Serializable]
	public class DeleteSymbolPriceInput4096_6 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput4096_6(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16348 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Takes the stamp only; no market segment is derived from the class name.
		/// </summary>
		public DeleteSymbolPriceInput16348(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16348_1 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16348_1(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		/// <summary>
		/// Auto-property with no logic, so reads return exactly the last value written.
		/// </summary>
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16348_2 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16348_2(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		/// <summary>
		/// Not set by the constructor; a caller that forgets it leaves 0, which matches no
		/// MarketData.MktSegment member.
		/// </summary>
		public long MarketSegment { get; set; }
	}
	/// <summary>
	/// An object initializer still has to pass a stamp, as in new DeleteSymbolPriceInput16348_3(5)
	/// { Token = 10 }.
	/// </summary>
	[Serializable]
	public class DeleteSymbolPriceInput16348_3 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16348_3(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16348_4 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// The parent's parameterless constructor runs before the stamp is assigned.
		/// </summary>
		public DeleteSymbolPriceInput16348_4(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16348_5 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16348_5(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		/// <summary>
		/// Stored as a long, so segment values such as 8388608 fit without overflow.
		/// </summary>
		public long MarketSegment { get; set; }
	}
	/// <summary>
	/// Serializable like its siblings; serialization writes the backing fields of all three longs.
	/// </summary>
	[Serializable]
	public class DeleteSymbolPriceInput16348_6 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16348_6(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16384 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Only QueryStampId is initialised, so stamp 42 yields Token 0 and MarketSegment 0.
		/// </summary>
		public DeleteSymbolPriceInput16384(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16384_1 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16384_1(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		/// <summary>
		/// Given at construction, but the setter is public too, so the stamp can change later.
		/// </summary>
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	/// <summary>
	/// Identical to the other 16384 variants apart from its type name.
	/// </summary>
	[Serializable]
	public class DeleteSymbolPriceInput16384_2 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16384_2(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16384_3 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16384_3(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		/// <summary>
		/// Independent of the class name; the constructor does not fill it with 16384.
		/// </summary>
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16384_4 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Does not validate or normalise the stamp.
		/// </summary>
		public DeleteSymbolPriceInput16384_4(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16384_5 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16384_5(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		/// <summary>
		/// Stays 0 until set; nothing links it to the stamp.
		/// </summary>
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16384_6 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Each call creates a new record; no instances are cached or shared here.
		/// </summary>
		public DeleteSymbolPriceInput16384_6(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16385 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Sets the stamp and leaves the other two longs at 0.
		/// </summary>
		public DeleteSymbolPriceInput16385(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	/// <summary>
	/// Serializable; because the attribute is not inherited, any subclass of this type would need
	/// its own.
	/// </summary>
	[Serializable]
	public class DeleteSymbolPriceInput16385_1 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16385_1(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16385_2 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16385_2(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		/// <summary>
		/// Writable after construction; nothing freezes the record.
		/// </summary>
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16385_3 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16385_3(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		/// <summary>
		/// Defaults to 0 rather than 16385, so it has to be assigned explicitly.
		/// </summary>
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16385_4 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16385_4(long intQueryStampId)
		{
			// The stamp is copied into the auto-property and no other state is touched.
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16385_5 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput16385_5(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		/// <summary>
		/// Any long is accepted, negatives included.
		/// </summary>
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput16385_6 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// Same stamp-only construction as the other 16385 variants.
		/// </summary>
		public DeleteSymbolPriceInput16385_6(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput8388608 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// The constructor fills only QueryStampId, leaving Token and MarketSegment at 0.
		/// </summary>
		public DeleteSymbolPriceInput8388608(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	/// <summary>
	/// Runtime serialization succeeds only if the base type is serializable as well.
	/// </summary>
	[Serializable]
	public class DeleteSymbolPriceInput8388608_1 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput8388608_1(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput8388608_2 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput8388608_2(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		/// <summary>
		/// Keeps the constructor value until a caller overwrites it.
		/// </summary>
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput8388608_3 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput8388608_3(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		/// <summary>
		/// MarketSegment is not set to 8388608 by construction.
		/// </summary>
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput8388608_4 : DeleteSymbolPriceInputParent
	{
		/// <summary>
		/// No parameterless constructor, so serializers that need one cannot create this type.
		/// </summary>
		public DeleteSymbolPriceInput8388608_4(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPriceInput8388608_5 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput8388608_5(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		/// <summary>
		/// Example: stamp 3 with Token then set to 500 reads 3, 500 and 0.
		/// </summary>
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
}
