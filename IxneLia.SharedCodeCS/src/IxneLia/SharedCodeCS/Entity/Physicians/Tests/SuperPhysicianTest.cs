/*
 * NUnit fixture whose one test only builds a SuperPhysician with its default constructor; SetUp is
 * empty.
 */
using NUnit.Framework;

namespace IxneLia.SharedCodeCS.Entity.Physicians.Tests
{
    [TestFixture]
    public class SuperPhysicianTest
    {
        [Test]
        public void ClonePhysician()
        {
            SuperPhysician test = new SuperPhysician();
        }

        [SetUp]
        public void SetUp()
        {
        }
    }
}
