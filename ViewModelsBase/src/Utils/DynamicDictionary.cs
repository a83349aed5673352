/*
 * Stores objects under string keys, with every access locked on the inner dictionary. Entries can
 * be reached by indexer or as dynamic members, so d.Name reads or writes the key "Name".
 */
using System.Collections.Generic;
using System.Dynamic;

namespace Utils
{
	/// <summary>
	/// A string-keyed value store whose entries can also be read and written as dynamic members.
	/// </summary>
	public class DynamicDictionary : DynamicObject
	{
		private readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public object this[string key]
		{
			get
			{
				lock (Values)
				{
					return Values.TryGetValue(key, out var value) ? value : null;
				}
			}
			set
			{
				lock (Values)
				{
					Values[key] = value;
				}
			}
		}

		public bool TryGetValue(string key, out object value)
		{
			lock (Values)
			{
				return Values.TryGetValue(key, out value);
			}
		}

		/// <summary>
		/// Unlike the indexer, which returns null for a missing key, this reports an absent member
		/// as not found, so a dynamic read of it fails.
		/// </summary>
		public override bool TryGetMember(GetMemberBinder binder, out object result) => TryGetValue(binder.Name, out result);

		public override bool TrySetMember(SetMemberBinder binder, object value)
		{
			this[binder.Name] = value;
			return true;
		}
	}
}
