/*
 * Points Config at the Options.ini file under the test data directory and checks that section1's
 * boolvalue reads as true, which also passes only if the key is found, since the fallback is
 * false.
 */
using System.IO;
using NUnit.Framework;
using System.Windows.Forms;
using SmartUI = Xceed.SmartUI;
using SmartUIGrid = Xceed.Grid;
using IxneLia.WordController2;
using System.Security.Cryptography;
using IxneLia.SharedCode2;

namespace IxneLia.SharedCodeCS.Util.Tests
{
    /// <summary>
    /// This tests reading settings from an options file
    /// </summary>
    [TestFixture]
    public class OptionsTest : IxneLiaTest
    {
        [Test]
        public void Test()
        {
            Config.setFilename(Path.Combine(TestDataDirectory, @"SharedCodeCS\Util\Options.ini"));

            Assert.IsTrue(Config.getBooleanSetting("section1", "boolvalue", false));
        }
    }
}
