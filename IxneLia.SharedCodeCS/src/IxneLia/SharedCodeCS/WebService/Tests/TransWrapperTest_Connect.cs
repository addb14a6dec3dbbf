/*
 * NUnit tests for how TransWrapper chooses between two server nodes. Each test toggles node status
 * with setNodeStatus, constructs wrappers and checks the static PreferredUrl shared by all
 * wrappers against each instance's ServerUrl. In these tests nodes[1] is the node whose URL
 * contains ":81". SetUp brings both nodes online and clears PreferredUrl, so every test starts
 * with a fresh preferred-node lookup. The cases cover the first lookup, later wrappers reusing the
 * preferred node, a new wrapper moving away from a disabled preferred node, and running wrappers
 * switching only when they next make a call.
 */
using System;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCode2;
using NUnit.Framework;

namespace IxneLia.SharedCodeCS.WebService.Tests
{
    [TestFixture]
    public class TransWrapperTest_Connect : TransWrapperTest
    {
        [Test]
        public void Connect_FirstConnection()
        {
            setNodeStatus("online", transServiceName, nodes[0]);
            setNodeStatus("disabled", transServiceName, nodes[1]);

            // first connection to lookup preferred node
            TransWrapper transWrapper1 = new TransWrapper();
            // Only nodes[0] is online, so the first lookup has to settle on it.
            Assert.IsNotNull(TransWrapper.PreferredUrl);
            Assert.IsFalse(IsOnNode1(TransWrapper.PreferredUrl));
        }

        [Test]
        public void Connect_NotFirstConnectionsShouldFollowFirst()
        {
            setNodeStatus("online", transServiceName, nodes[1]);
            setNodeStatus("disabled", transServiceName, nodes[0]);

            // first connection to lookup preferred node
            TransWrapper transWrapper1 = new TransWrapper();
            Assert.IsTrue(IsOnNode1(TransWrapper.PreferredUrl));
            Assert.IsTrue(IsOnNode1(transWrapper1.ServerUrl));

            // activate the other node
            setNodeStatus("online", transServiceName, nodes[0]);
            // PreferredUrl is already set, so the new wrapper keeps nodes[1] even though nodes[0]
            // is now online too.
            TransWrapper transWrapper2 = new TransWrapper();
            Assert.IsTrue(IsOnNode1(TransWrapper.PreferredUrl));
            Assert.IsTrue(IsOnNode1(transWrapper2.ServerUrl));
        }

        [Test]
        public void Connect_SecondConnectionToInvalidNodeShouldMigrate()
        {
            setNodeStatus("online", transServiceName, nodes[1]);
            setNodeStatus("disabled", transServiceName, nodes[0]);

            // first connection to lookup preferred node
            TransWrapper transWrapper1 = new TransWrapper();
            Assert.IsTrue(IsOnNode1(TransWrapper.PreferredUrl));
            Assert.IsTrue(IsOnNode1(transWrapper1.ServerUrl));

            // available node was offline. prefer new node
            setNodeStatus("online", transServiceName, nodes[0]);
            setNodeStatus("disabled", transServiceName, nodes[1]);

            setNodeStatus("online", transServiceName, nodes[0]);
            // The preferred node is now disabled, so the new wrapper moves PreferredUrl to
            // nodes[0] and connects there.
            TransWrapper transWrapper2 = new TransWrapper();
            Assert.IsFalse(IsOnNode1(TransWrapper.PreferredUrl));
            Assert.IsFalse(IsOnNode1(transWrapper2.ServerUrl));
        }


        [Test]
        public void Connect_AllConectionsShouldMigrateToPreferredUrl()
        {
            setNodeStatus("online", transServiceName, nodes[1]);
            setNodeStatus("disabled", transServiceName, nodes[0]);

            // first connection to lookup preferred node
            TransWrapper transWrapper1 = new TransWrapper();
            TransWrapper transWrapper2 = new TransWrapper();
            // Both wrappers authenticate; SetUp turned on UseSharedAuthentication for these tests.
            transWrapper1.Authenticate(UserNameIxnelia, PasswordIxnelia, null);
            transWrapper2.Authenticate(UserNameIxnelia, PasswordIxnelia, null);
            Assert.IsTrue(IsOnNode1(TransWrapper.PreferredUrl));
            Assert.IsTrue(IsOnNode1(transWrapper1.ServerUrl));
            Assert.IsTrue(IsOnNode1(transWrapper2.ServerUrl));

            // available node was offline. active non preferred node node
            setNodeStatus("online", transServiceName, nodes[0]);
            setNodeStatus("disabled", transServiceName, nodes[1]);

            // trigger transWrapper1 call to switch node
            transWrapper1.wait(0);
            // The wait(0) call hit the disabled node, which moved both transWrapper1 and the
            // static PreferredUrl to nodes[0].
            Assert.IsFalse(IsOnNode1(TransWrapper.PreferredUrl));
            Assert.IsFalse(IsOnNode1(transWrapper1.ServerUrl));

            // reactivate the first node
            setNodeStatus("online", transServiceName, nodes[1]);
            // transWrapper2 has made no call since the switch, so it still points at nodes[1].
            Assert.IsTrue(IsOnNode1(transWrapper2.ServerUrl));

            // trigger transWrapper2 call to switch node
            transWrapper2.wait(0);
            // After its own call, transWrapper2 follows PreferredUrl to nodes[0] even though
            // nodes[1] is online again.
            Assert.IsFalse(IsOnNode1(transWrapper2.ServerUrl));
        }
        private bool IsOnNode1(string url)
        {
            // A plain substring test on the URL text.
            return url.IndexOf(":81") != -1;
        }

        [SetUp]
        public override void SetUp()
        {
            setNodeStatus("online", transServiceName, nodes[0]);
            setNodeStatus("online", transServiceName, nodes[1]);

            // PreferredUrl is static, so it has to be cleared or a test would inherit the node
            // chosen by the one before it.
            TransWrapper.PreferredUrl = null;
            TransWrapper.UseSharedAuthentication = true;
        }
    }
}
