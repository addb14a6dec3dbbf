/*
 * Builds and drives the main navigation tree. It fills grouping nodes with child nodes drawn from
 * the voice and report views, labels the root nodes with item counts, and turns user selection
 * into opening a node. The nodesHashtable field maps each compound key to its node; nodes are
 * added to and removed from the tree only through AddDynamicNode and RemoveDynamicNode, so the
 * tree and the table stay in step. A selection change starts timerDelayedTreeNav, and the node
 * opens when it elapses; a mouse press or the Enter key opens a node at once. SelectTreeNode sets
 * the ignoreSICEvent flag so that a selection made in code does not start that delayed open.
 * PopulateTree may be called from any thread and marshals itself onto the UI thread.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.SmartUI.Controls.ExplorerTaskPane;
using PureComponents.NicePanel;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.TouchType3.UI.Forms;
using IxneLia.SharedCodeUI.Voices;
using IxneLia.SharedCodeUI.Physicians;
namespace IxneLia.TouchType3.UI.Forms
{
	/// <summary>
	/// This form serves as the main form for the IxneLia SDK. It provides an "explorer" like
	/// common interface from which a user can navigate through different voices that they have been
	/// assigned, or browse through all outstanding voices based on a variety of filters and searches.
	/// </summary>
	public partial class FormMain : Form, IUpdateAgentInvoker
	{
		/// <summary>
		/// Registers the view against the manager's AllView, then gives it to the grid before
		/// PopulateStatistics, so the statistics are filled after the grid holds this view; the
		/// grid is placed in the MDI document last.
		/// </summary>
		private void OpenDymanicDictatingManagementNode(FormMDIDocument mdiForm, UsrCtrlDictManagementVoices gridControl, VoiceView view)
		{
			Managers.VoiceManager.DynamicViews.RegisterDynamicView(view, (VoiceView)Managers.VoiceManager.AllView);
			gridControl.VoiceView = view;
			gridControl.PopulateStatistics();
			mdiForm.AddControl(gridControl);
		}
		/// <summary>
		/// Same sequence as OpenDymanicDictatingManagementNode, but for the per-status grid control
		/// type.
		/// </summary>
		private void OpenDictatingManagementStatusNode(FormMDIDocument mdiForm, UsrCtrlDictManagementVoicesForStatus gridControl, VoiceView view)
		{
			Managers.VoiceManager.DynamicViews.RegisterDynamicView(view, (VoiceView)Managers.VoiceManager.AllView);
			gridControl.VoiceView = view;
			gridControl.PopulateStatistics();
			mdiForm.AddControl(gridControl);
		}








		#region Binding methods related to smartTreeViewMain control

		/// <summary>
		/// The selected node is read here, but the node opened later is read again from
		/// SelectedItem when the timer elapses.
		/// </summary>
		private void smartTreeViewMain_SelectedItemChanged(object sender, EventArgs e)
		{
			Xceed.SmartUI.Controls.TreeView.Node selectedNode = (Xceed.SmartUI.Controls.TreeView.Node)smartTreeViewMain.SelectedItem;


			// Determine if this selectItem event has been raised programmatically, as opposed to by a user actually selecting a node
			if (this.ignoreSICEvent)
			{
				// The flag is consumed by exactly one event: SelectTreeNode sets it just before
				// assigning SelectedItem, and the next selection change clears it without starting
				// the timer.
				this.ignoreSICEvent = false;
			}
			else
			{
				// load report list with delay logic to allow user to quickly click thru voice list without being slowed by reports readd for
				//   voices being focused on.
				timerDelayedTreeNav.Enabled = true;
				// Assigning Interval on a running System.Timers.Timer restarts its count. Rapid
				// arrow-key moves therefore keep pushing the open back, and only a node that stays
				// selected for 700 ms gets opened.
				timerDelayedTreeNav.Interval = 700;
				timerDelayedTreeNav.Start();
			}
		}
		/// <summary>
		/// Walks up ParentItem recursively until it reaches a node held in toplevelNodes. If the
		/// walk reaches the root node first, the next call throws, so the argument must sit below a
		/// top-level node.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node FindTopLevelParent(Xceed.SmartUI.Controls.TreeView.Node childNode)
		{
			if (childNode.Key=="root")
				throw new Exception("Cannot find top level parent node from the root node. ");

			if (toplevelNodes.Contains(childNode))
				return childNode;
			else
				return FindTopLevelParent(((Xceed.SmartUI.Controls.TreeView.Node)childNode.ParentItem));
		}
		/// <summary>
		/// Builds a display path from the top of the tree down to the node, with count suffixes
		/// removed. For example, "Smith (3)" under "Pool (12)" under the root gives "Pool \ Smith".
		/// Passing the root itself returns an empty string.
		/// </summary>
		private string GetNodePath(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			string path="";

			//push each path element onto a stack, keeping count of elements for a stop condition
			Stack stack = new Stack();
			int stackCount = 0;
			// The root's own text is never added to the path; the loop stops on the node whose Key
			// is "root".
			while(node.Key!="root")
			{
				stack.Push(node.Text);
				stackCount++;
				node=(Xceed.SmartUI.Controls.TreeView.Node)node.ParentItem;
			}

			//pop off each stack element and compile a string, dropping any count attached in parens
			for (int i=0; i<stackCount; i++)
			{
				string nodeText = (string)stack.Pop();
				// Strips the " (n)" count that RefreshTreeCounts appends to the labels. The
				// index>0 test keeps a text that starts with " (" whole.
				int index=nodeText.IndexOf(" (");
				if (index>0) nodeText = nodeText.Substring(0,index);

				path+=nodeText;
				if (i<stackCount-1) path+=" \\ ";
			}
			return path;
		}

		/// <summary>
		/// Stops any pending delayed open first, so that a click does not open the node twice: once
		/// now and once when the timer elapses.
		/// </summary>
		private void smartTreeViewMain_ItemMouseDown(object sender, SmartItemMouseEventArgs e)
		{
			this.timerDelayedTreeNav.Stop();
			this.timerDelayedTreeNav.Enabled = false;

			Xceed.SmartUI.Controls.TreeView.Node n = (Xceed.SmartUI.Controls.TreeView.Node)e.Item;
			switch(e.Button)
			{
				case MouseButtons.Left:
					// A left click expands the node and opens it in the current document window. A
					// right click opens it in a new window, and a middle click does nothing beyond
					// cancelling the timer.
					n.Expanded=true;  
					OpenNode(n);
					break;
				case MouseButtons.Right:
					OpenInNewWindow(n);
					break;
				case MouseButtons.Middle:
					break;
			}
		}


		//keypress event is only fired when 1) there is a keypress on the tree, or 2) there is a doubleclick on the tree,
		//no need to intercept doubleclickevent
		//keypress event fired only when key has corresponding character, for exampl, shift fails to fire because there is no visible
		//character that shift generates, instead use KeyDown event
		private void smartTreeViewMain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is the carriage return that Enter produces.
			char KeyReturn = (char)13;
			char key = e.KeyChar;

			

			if (key == KeyReturn)
			{

				//do not want an delayed nav to occur when user has deliberatly hit <enter> key
				bool timerDelayedTreeNavEnabled = this.timerDelayedTreeNav.Enabled;
				if (timerDelayedTreeNavEnabled)
				{
					this.timerDelayedTreeNav.Stop();
					this.timerDelayedTreeNav.Enabled = false;
				}

				FormMDIDocument mdiForm;
				Xceed.SmartUI.Controls.TreeView.Node selectedNode = (Xceed.SmartUI.Controls.TreeView.Node) this.smartTreeViewMain.SelectedItem;

				//refresh tree and doc form, but don't allow second enterkey hit to occur after first comes back
				//the (true) overload just satifies this condition
				if (timerDelayedTreeNavEnabled) mdiForm = this.OpenNode(selectedNode, true);
				else mdiForm = this.FindMDIDocForNode(selectedNode);

				// When no document is found for the node, Enter has no further effect.
				if (mdiForm!=null)
				{
					//form now decides automatically where to put focus, no need to force it to a particular location
					mdiForm.Activate();
					mdiForm.FocusWorkArea();
				}
			}
		}

		#endregion

		#region Binding methods related to navigation bar


		/// <summary>
		/// Fills its container with the explorer task pane but starts it hidden. The Browse and
		/// Search tab clicks are wired here, so this must run only once or the handlers will be
		/// attached twice.
		/// </summary>
		private void InitNavBar()
		{
			this.smartExplorerTaskPaneMain.Dock = DockStyle.Fill;

			this.smartExplorerTaskPaneMain.Visible=false;
			this.tabBrowse.Click+=new SmartItemClickEventHandler(tabBrowse_Click);
			this.tabSearch.Click+=new SmartItemClickEventHandler(tabSearch_Click);


		}
		#endregion

		#region generic helper methods


		/// <summary>
		/// A Hashtable indexer returns null for a key it does not hold, so callers get null for a
		/// node that was never added or has been removed.
		/// </summary>
		internal Xceed.SmartUI.Controls.TreeView.Node FindNode(string key)
		{
			Xceed.SmartUI.Controls.TreeView.Node node = (Xceed.SmartUI.Controls.TreeView.Node)nodesHashtable[key];
			return node;
		}
		/// <summary>
		/// The flag is set even when no selection follows. In that case the next selection change,
		/// including one made by the user, is the event that clears it.
		/// </summary>
		private void SelectTreeNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			this.ignoreSICEvent = true;
			//now we have to determine if the specified node is even visible, and not cloaked
			if (node!=null)
			{
				Xceed.SmartUI.Controls.TreeView.Node visNode = this.FindNode(node.Key);
				// The node is fetched again through the hashtable, so only a node still registered
				// can be selected. Visible is the node's own flag, set by HideNode and ShowNode;
				// IsVisible is checked separately before EnsureVisible brings the node into view.
				if (visNode!=null && visNode.Visible)
				{
					if (!visNode.IsVisible) //this is the key condition, need to forec check if visible since visible!=isvisible
						visNode.EnsureVisible();
					this.smartTreeViewMain.SelectedItem=visNode;
				}
			}
		}


		#endregion

		#region timerDelayedTreeNav
		private void timerDelayedTreeNav_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Stopping the timer makes each selection change produce a single open rather than a
			// repeating one.
			this.timerDelayedTreeNav.Stop();	//shutting down this timer ensures that the "timer" nature of the timerClass
			//is lost.
			this.timerDelayedTreeNav.Enabled=false;

			// The node opened is whichever is selected when the timer fires, not the one that
			// started the timer.
			this.OpenNode((Xceed.SmartUI.Controls.TreeView.Node) this.smartTreeViewMain.SelectedItem, true);
		}

		#endregion

		#region node manipulation routines


		/// <summary>
		/// A key already in nodesHashtable leaves the tree unchanged. This lets each Populate
		/// method re-add every item on every refresh, and only new ones appear. The node goes into
		/// the table before it is attached to its parent.
		/// </summary>
		private bool AddDynamicNode(Xceed.SmartUI.Controls.TreeView.Node node, Xceed.SmartUI.Controls.TreeView.Node parentNode)
		{
			bool added=false;

			string key = node.Key;
			if (this.nodesHashtable.ContainsKey(key))
			{
				added=false;
				return added;
			}
			else
			{
				this.nodesHashtable.Add(key, node);

				//in general, since these are dynamic nodes, they get default image of their parents
				node.Image=parentNode.Image;

				parentNode.Items.Add(node);
			}
			return added;
		}
		/// <summary>
		/// Removes the node from its parent and from the hashtable together, keeping FindNode
		/// consistent with the tree.
		/// </summary>
		private void RemoveDynamicNode(Xceed.SmartUI.Controls.TreeView.Node node, Xceed.SmartUI.Controls.TreeView.Node parentNode)
		{
			string key = node.Key;
			parentNode.Items.Remove(node);
			this.nodesHashtable.Remove(key);
		}
		private void RemoveDynamicNode(string key, Xceed.SmartUI.Controls.TreeView.Node parentNode)
		{
			// Searches only the direct children of parentNode for an exact full-key match.
			foreach(Xceed.SmartUI.Controls.TreeView.Node node in parentNode.Items)
				if (node.Key==key)
				{
					this.RemoveDynamicNode(node, parentNode);
					// The break leaves the loop right after removing from the collection being
					// enumerated, so enumeration does not continue over the changed collection.
					break;
				}
		}
		/// <summary>
		/// Compares each child's full compound key with the entries in keys, and removes children
		/// whose key is not found.
		/// </summary>
		private void ExpongeNode(ArrayList keys, Xceed.SmartUI.Controls.TreeView.Node parentNode)
		{
			foreach(Xceed.SmartUI.Controls.TreeView.Node node in parentNode.Items)
				if (!keys.Contains(node.Key))
					this.RemoveDynamicNode(node, parentNode);
		}
		/// <summary>
		/// Drops the children whose child part of the key, as returned by GetNodeKey, is not found
		/// by keys.Contains. The loop runs backward so that removing item i does not shift the
		/// children still to be visited.
		/// </summary>
		private void ExpongeNode(KeyedList keys, Xceed.SmartUI.Controls.TreeView.Node parentNode)
		{
			for (int i=parentNode.Items.Count-1;i>=0;i--)
			{
				Xceed.SmartUI.Controls.TreeView.Node node = (Xceed.SmartUI.Controls.TreeView.Node)parentNode.Items[i];
				if (!keys.Contains(this.GetNodeKey(node))) 
					this.RemoveDynamicNode(node, parentNode);
			}
		}
		/// <summary>
		/// The '+' separator is what GetNodeKey splits on. A parent key "X" and a child value "42"
		/// give "X+42".
		/// </summary>
		private string MakeCompoundNodeKey(string parent, string child)
		{
			return parent+"+"+child;
		}
		/// <summary>
		/// Joins the parts with no separator, so GetNodeKey cannot recover the child part of a key
		/// built this way.
		/// </summary>
		private string MakeCompoundNodeKeyForStatus(string parent, string child)
		{
			return parent+child;
		}
		private string GetNodeKey(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			// Split with a count of 2 cuts only at the first '+'. "X+a+b" gives "a+b", and a key
			// with no '+' gives "". This holds only while parent keys contain no '+'.
			char[] brk={'+'};
			string[] ret=node.Key.Split(brk,2);
			if (ret.Length>1) return ret[1];
			else return "";
		}
		#endregion

		#region PopulateTree

		//need a delegate for invoking populatetrees on UI thread, since updateagent is captured on background thread
		private delegate void PopulateTreeDel();

		private void PopulateTree()
		{
			// Invoke runs the same method synchronously on the UI thread and blocks the calling
			// thread until it returns. The else branch is then the only path that touches the
			// tree.
			if (this.InvokeRequired) //worker thread
			{
				PopulateTreeDel pdel = new FormMain.PopulateTreeDel(this.PopulateTree);
				this.Invoke(pdel);
			}

			else
			{

				// Layout and painting are suspended while the sections below add and remove many
				// nodes, and resumed before the Refresh.
				this.smartTreeViewMain.SuspendLayout();
				this.smartTreeViewMain.SuspendUpdate();


				this.PopulatePool();

				this.PopulateDictationManagement();

				this.PopulateQA();
				this.PopulateQAReports();

				this.PopulateRejected();

				this.PopulateQAPool();
				this.PopulateReviewerInbox();
				this.PopulateReviewerOutbox();

				this.PopulateQAManagement();
				

				this.PopulateUserManagement();


				this.smartTreeViewMain.ResumeUpdate();
				this.smartTreeViewMain.ResumeLayout();
				this.smartTreeViewMain.Refresh();

				// Counts are written last, so the labels reflect the views as they stand after the
				// nodes are rebuilt.
				this.RefreshTreeCounts();
			}
		}
		/// <summary>
		/// Each label uses the format "Name (count)", and GetNodePath relies on that format when it
		/// strips the " (" suffix.
		/// </summary>
		private void RefreshTreeCounts()
		{
			this.nodeSelected.Text="Selected ("+Managers.VoiceManager.SelectedView.Count+")";
			this.nodeReserved.Text="Reserved ("+Managers.VoiceManager.ReservedView.Count+")";
			this.nodePreferred.Text="Preferred ("+Managers.VoiceManager.PreferredView.Count+")";
			this.nodePoolRoot.Text="Pool ("+Managers.VoiceManager.PoolView.Count+")";

			this.nodeLocalReportsRoot.Text="Unsubmitted Reports ("+Managers.ReportManager.LocalReports.Count+")";
			this.nodeRejectedRoot.Text="Rejected Reports ("+Managers.ReportManager.RejectedReportsView.Count+")";

			this.nodeQARoot.Text="QA Voices ("+Managers.VoiceManager.QAView.Count+")";
			this.nodeQAPoolRoot.Text="QA Pool ("+Managers.ReportManager.QAPoolReportView.Count+")";
			this.nodeQAReviewerInboxRoot.Text="QA User Inbox ("+Managers.ReportManager.QAReviewerInBoxView.Count+")";
			this.nodeQAReviewerOutboxRoot.Text="QA User Outbox ("+Managers.ReportManager.QAReviewerOutBoxView.Count+")";
			this.nodeQAMyQASubmissionsRoot.Text="My QA Submissions ("+Managers.ReportManager.MyQASubmissionsView.Count+")";
			this.nodeQAMyReviewedReportsroot.Text="My Reviewed Reports ("+Managers.ReportManager.MyQAReviewedReportView.Count+")";
			this.nodeQAManagementRoot.Text="QA Management ("+Managers.ReportManager.QAManagementReportView.Count+")";
		}

		private void PopulatePool()
		{
			Xceed.SmartUI.Controls.TreeView.Node node;

			// Account nodes are keyed by the account's ToString text. Physician nodes are keyed by
			// the physician id, so two physicians with the same display name still get separate
			// nodes.
			foreach(SuperTransAccount acct in ((VoiceView)Managers.VoiceManager.PoolView).GetAccounts())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
				node.Key = MakeCompoundNodeKey(this.nodePoolByAccount.Key, acct.ToString());
				this.AddDynamicNode(node, this.nodePoolByAccount);
			}
			// After adding, nodes whose account is no longer in the pool view are pruned. Both
			// grouping nodes under the pool root are pruned this way.
			this.ExpongeNode(((VoiceView)Managers.VoiceManager.PoolView).GetAccounts(), this.nodePoolByAccount);

			foreach(SuperPhysician physician in ((VoiceView)Managers.VoiceManager.PoolView).GetDictatingPhysicians())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(physician.ToString());
				node.Key = MakeCompoundNodeKey(this.nodePoolByDictating.Key, physician.Physician.id);
				this.AddDynamicNode(node, this.nodePoolByDictating);
			}
			this.ExpongeNode(((VoiceView)Managers.VoiceManager.PoolView).GetDictatingPhysicians(), this.nodePoolByDictating);
		}
		/// <summary>
		/// Recurses over every descendant, so a hidden root also has its whole subtree marked not
		/// Visible. SelectTreeNode then refuses to select any of those nodes.
		/// </summary>
		private void HideNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			node.Visible=false;
			foreach (Xceed.SmartUI.Controls.TreeView.Node child in node.Items) HideNode(child);
		}
		private void ShowNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			node.Visible=true;
			foreach(Xceed.SmartUI.Controls.TreeView.Node child in node.Items) ShowNode(child);
		}

		private void PopulateDictationManagement()
		{

			KeyedList list = Managers.TransAccountManager.GetTransAccounts(RoleFilter.SpecificEditorTranscriptionist);
			// The whole section is shown only when at least one account has the
			// SpecificEditorTranscriptionist role. While it is hidden, its nodes are not updated.
			if (list.Count==0) 
			{
				this.HideNode(this.nodeDictMgmtRoot);
			}
			else
			{
				this.ShowNode(this.nodeDictMgmtRoot);
				Xceed.SmartUI.Controls.TreeView.Node node;

				// The account nodes come from every trans account. The physician, transcriptionist
				// and worktype nodes come from the dictation management view.
				foreach(SuperTransAccount acct in Managers.TransAccountManager.GetTransAccounts(RoleFilter.AnyTransAccount))
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeDictMgmtByAccount.Key, acct.ToString());
					this.AddDynamicNode(node, this.nodeDictMgmtByAccount);
				}

				foreach(SuperPhysician physician in ((VoiceView)Managers.VoiceManager.DictationManagementView).GetDictatingPhysicians())
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(physician.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeDictMgmtByDictating.Key, physician.Physician.id);
					this.AddDynamicNode(node, this.nodeDictMgmtByDictating);
				}

				foreach(SuperTranscriptionist transcriptionist in ((VoiceView)Managers.VoiceManager.DictationManagementView).GetTranscriptionists())
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(transcriptionist.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeDictMgmtByMTs.Key, transcriptionist.Transcriptionist.id);
					this.AddDynamicNode(node, this.nodeDictMgmtByMTs);
				}

				foreach(SuperVoiceWorktype worktype in ((VoiceView)Managers.VoiceManager.DictationManagementView).GetWorktypes())
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(worktype.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeDictMgmtByWorktype.Key, worktype.VoiceWorktype.id);
					this.AddDynamicNode(node, this.nodeDictMgmtByWorktype);
				}
			}
		}



		private void PopulateQA()
		{
			KeyedList editors = Managers.TransAccountManager.GetTransAccounts(RoleFilter.SpecificEditorTranscriptionist);
			KeyedList simEditors = Managers.TransAccountManager.GetTransAccounts(RoleFilter.SpecificSimultaneousTranscriptionist);
			// The QA section is shown if either role list has at least one account.
			if (editors.Count==0 && simEditors.Count==0)
			{
				this.HideNode(this.nodeQARoot);
			}
			else
			{
				this.ShowNode(this.nodeQARoot);
				Xceed.SmartUI.Controls.TreeView.Node node;

				foreach(SuperTransAccount acct in ((VoiceView)Managers.VoiceManager.QAView).GetAccounts())
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeQAByAccount.Key, acct.ToString());
					this.AddDynamicNode(node, this.nodeQAByAccount);
				}

				foreach(SuperTranscriptionist transcriptionist in ((VoiceView)Managers.VoiceManager.QAView).GetTranscriptionists())
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(transcriptionist.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeQAByMT.Key, transcriptionist.Transcriptionist.id);
					this.AddDynamicNode(node, this.nodeQAByMT);
				}
			}
		}
		/// <summary>
		/// Same add-only pattern as the other report sections. Account nodes are keyed by display
		/// text, and physician and transcriptionist nodes by id.
		/// </summary>
		private void PopulateRejected()
		{
			Xceed.SmartUI.Controls.TreeView.Node node;

			foreach(SuperTransAccount acct in Managers.ReportManager.RejectedReportsView.GetAccounts())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
				node.Key = MakeCompoundNodeKey(this.nodeRejectedByAccount.Key, acct.ToString());
				this.AddDynamicNode(node, this.nodeRejectedByAccount);
			}

			foreach(SuperPhysician physician in Managers.ReportManager.RejectedReportsView.GetDictatingPhysicians())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(physician.ToString());
				node.Key = MakeCompoundNodeKey(this.nodeRejectedByPhysician.Key, physician.Physician.id);
				this.AddDynamicNode(node, this.nodeRejectedByPhysician);
			}

			foreach(SuperTranscriptionist transcriptionist in Managers.ReportManager.RejectedReportsView.GetTranscriptionists())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(transcriptionist.ToString());
				node.Key = MakeCompoundNodeKey(this.nodeRejectedByMT.Key, transcriptionist.Transcriptionist.id);
				this.AddDynamicNode(node, this.nodeRejectedByMT);
			}
		}

		private void PopulateQAPool()
		{
			Xceed.SmartUI.Controls.TreeView.Node node;

			foreach(SuperTransAccount acct in Managers.ReportManager.QAPoolReportView.GetAccounts())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
				node.Key = MakeCompoundNodeKey(this.nodeQAPoolByAccount.Key, acct.ToString());
				this.AddDynamicNode(node, this.nodeQAPoolByAccount);
			}

			foreach(SuperTranscriptionist transcriptionist in Managers.ReportManager.QAPoolReportView.GetTranscriptionists())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(transcriptionist.ToString());
				node.Key = MakeCompoundNodeKey(this.nodeQAPoolByTranscriptionist.Key, transcriptionist.Transcriptionist.id);
				this.AddDynamicNode(node, this.nodeQAPoolByTranscriptionist);
			}

			foreach(SuperReportWorktype worktype in Managers.ReportManager.QAPoolReportView.GetReportWorkTypes())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(worktype.ToString());
				// Worktype nodes in the QA pool are keyed by the worktype's telsarixGlobalId
				// rather than by an id field.
				node.Key = MakeCompoundNodeKey(this.nodeQAPoolByWorkType.Key, worktype.ReportWorktype.telsarixGlobalId);
				this.AddDynamicNode(node, this.nodeQAPoolByWorkType);
			}
		}

		/// <summary>
		/// Adds account and transcriptionist nodes under the reviewer inbox, using the same keying
		/// as the other sections.
		/// </summary>
		private void PopulateReviewerInbox()
		{
			Xceed.SmartUI.Controls.TreeView.Node node;

			foreach(SuperTransAccount acct in Managers.ReportManager.QAReviewerInBoxView.GetAccounts())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
				node.Key = MakeCompoundNodeKey(this.nodeQAReviewerInboxByAccount.Key, acct.ToString());
				this.AddDynamicNode(node, this.nodeQAReviewerInboxByAccount);
			}

			foreach(SuperTranscriptionist transcriptionist in Managers.ReportManager.QAReviewerInBoxView.GetTranscriptionists())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(transcriptionist.ToString());
				node.Key = MakeCompoundNodeKey(this.nodeQAReviewerInboxByTranscriptionist.Key, transcriptionist.Transcriptionist.id);
				this.AddDynamicNode(node, this.nodeQAReviewerInboxByTranscriptionist);
			}
		}
		/// <summary>
		/// Mirrors PopulateReviewerInbox for the reviewer outbox view.
		/// </summary>
		private void PopulateReviewerOutbox()
		{
			Xceed.SmartUI.Controls.TreeView.Node node;

			foreach(SuperTransAccount acct in Managers.ReportManager.QAReviewerOutBoxView.GetAccounts())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
				node.Key = MakeCompoundNodeKey(this.nodeQAReviewerOutboxByAccount.Key, acct.ToString());
				this.AddDynamicNode(node, this.nodeQAReviewerOutboxByAccount);
			}

			foreach(SuperTranscriptionist transcriptionist in Managers.ReportManager.QAReviewerOutBoxView.GetTranscriptionists())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(transcriptionist.ToString());
				node.Key = MakeCompoundNodeKey(this.nodeQAReviewerOutboxByTranscriptionist.Key, transcriptionist.Transcriptionist.id);
				this.AddDynamicNode(node, this.nodeQAReviewerOutboxByTranscriptionist);
			}
		}

		#endregion
	}
}
