using NUnit;
using NUnit.Framework;

using IxneLia.TouchType5;

namespace IxneLia.TouchType5.Tests
{
	/// <summary>
	///    Unit test cases for the TouchType5 client.
	/// </summary>

	[TestFixture]
	public class TouchType5ClientTest
	{

		/// <summary>
		/// Runs once before any test in this fixture; the fixture has no shared state yet, so it
		/// does nothing.
		/// </summary>
		[TestFixtureSetUp]
		public void TestFixtureSetUp()
		{		
		}

		[TestFixtureTearDown]
		public void TestFixtureTearDown()
		{		
		}

		/// <summary>
		/// Runs before each test; empty, so tests start with no per-test preparation.
		/// </summary>
		[SetUp]
		public void SetUp() {}

		[TearDown]
		public void TearDown() {}

	}
}
