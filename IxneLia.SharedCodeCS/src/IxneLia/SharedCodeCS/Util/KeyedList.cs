using System;
using System.Collections;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// A list of values, each under its own key: values are looked up by key and come back in the
	/// order they were added (or in the order of the last Sort). Enumerating the list gives the
	/// values.
	/// </summary>
	[Serializable]
	public class KeyedList : IEnumerable
	{
		private ArrayList keys = new ArrayList();
		private Hashtable values = new Hashtable();

		/// <summary>
		/// Adds the value at the end; a key already in the list throws an ArgumentException.
		/// </summary>
		public void Add(object key, object value)
		{
			values.Add(key, value);
			keys.Add(key);
		}

		public bool Contains(object key)
		{
			return values.ContainsKey(key);
		}

		public int Count
		{
			get { return keys.Count; }
		}

		/// <summary>
		/// The value under the key, or null. Setting a new key adds it at the end; setting a
		/// key already in the list replaces its value in place.
		/// </summary>
		public object this[object key]
		{
			get { return values[key]; }
			set
			{
				if (!values.ContainsKey(key))
				{
					keys.Add(key);
				}
				values[key] = value;
			}
		}

		/// <summary>
		/// The keys in list order (a copy, so the list may be changed while they are walked).
		/// </summary>
		public ICollection Keys
		{
			get { return new ArrayList(keys); }
		}

		/// <summary>
		/// The values in list order (a copy).
		/// </summary>
		public ICollection Values
		{
			get { return GetArrayList(); }
		}

		/// <summary>
		/// A new ArrayList of the values in list order.
		/// </summary>
		public ArrayList GetArrayList()
		{
			ArrayList result = new ArrayList(keys.Count);
			foreach (object key in keys)
			{
				result.Add(values[key]);
			}
			return result;
		}

		/// <summary>
		/// Puts the list in the order the comparer gives its values.
		/// </summary>
		public void Sort(IComparer comparer)
		{
			object[] keyArray = keys.ToArray();
			object[] valueArray = GetArrayList().ToArray();
			Array.Sort(valueArray, keyArray, comparer);
			keys = new ArrayList(keyArray);
		}

		public void Clear()
		{
			keys.Clear();
			values.Clear();
		}

		/// <summary>
		/// Removes the key and its value; a key not in the list is ignored.
		/// </summary>
		public void Remove(object key)
		{
			if (values.ContainsKey(key))
			{
				values.Remove(key);
				keys.Remove(key);
			}
		}

		/// <summary>
		/// Walks a snapshot of the values, so the list may be changed during the walk.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return GetArrayList().GetEnumerator();
		}
	}
}
