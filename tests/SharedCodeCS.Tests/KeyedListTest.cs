using System;
using System.Collections;
using NUnit.Framework;

namespace IxneLia.SharedCodeCS.Util.Tests
{
	[TestFixture]
	public class KeyedListTest
	{
		private class DescendingComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((int)y).CompareTo((int)x);
			}
		}

		/// <summary>
		/// Values come back by key and in the order they were added; setting a key keeps its
		/// place; Remove drops key and value; Sort reorders keys with their values.
		/// </summary>
		[Test]
		public void OrderAndLookup()
		{
			KeyedList list = new KeyedList();
			list.Add("b", 2);
			list.Add("a", 1);
			list.Add("c", 3);
			list["a"] = 10;
			list["d"] = 4;

			Assert.AreEqual(new object[] { 2, 10, 3, 4 }, list.GetArrayList().ToArray());
			Assert.AreEqual(new object[] { "b", "a", "c", "d" }, new ArrayList(list.Keys).ToArray());
			Assert.AreEqual(10, list["a"]);
			Assert.IsNull(list["x"]);

			foreach (string key in list.Keys)
			{
				if (key != "a")
				{
					list.Remove(key);
				}
			}
			list.Add("b", 20);
			list.Add("c", 30);
			list.Sort(new DescendingComparer());

			ArrayList walked = new ArrayList();
			foreach (int value in list)
			{
				walked.Add(value);
			}
			Assert.AreEqual(new object[] { 30, 20, 10 }, walked.ToArray());
			Assert.AreEqual(new object[] { "c", "b", "a" }, new ArrayList(list.Keys).ToArray());
			Assert.IsFalse(list.Contains("d"));
			Assert.AreEqual(3, list.Count);
		}

		[Test][ExpectedException(typeof(ArgumentException))]
		public void AddExistingKey()
		{
			KeyedList list = new KeyedList();
			list.Add("a", 1);
			list.Add("a", 2);
		}
	}
}
