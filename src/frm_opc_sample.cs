/*
 * A Windows Forms harness drives one OPC UA client object, MY_OPC_UA, from buttons. It lists local
 * servers, connects, browses item IDs into a tree, reads, writes and subscribes fixed items, and
 * handles alarm conditions. Connect must come first, because it attaches the data, alarm and
 * server-closed handlers. Data changes and alarm events may arrive on another thread, so their
 * handlers re-post themselves to the UI thread before they append to the result list or update a
 * row of the conditions list. Each alarm row's Tag keeps the condition handle that the alarm
 * buttons pass back to CallMethod, and a one-second timer shows the connection state.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using OPC_Connector_UA;



namespace OPC_Conector_Sample
{
    public partial class frm_opc_sample : Form
    {
        /// <summary>
        /// The one client used by every handler. It is created in the constructor and disconnected
        /// in Dispose if it is still connected.
        /// </summary>
        OPC_UA_API.OPC_UA MY_OPC_UA;
        #region Constructor and Destructor



        public frm_opc_sample()
        {
            InitializeComponent();
            // Created after InitializeComponent. timer1 is already enabled by then, but its Tick
            // only runs from the message loop, and timer1_Tick checks for null anyway.
            MY_OPC_UA = new OPC_UA_API.OPC_UA();


        }
        #endregion




        #region Clean up


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it stops the tick that reads MY_OPC_UA.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A form closed while connected ends its session, so no more events come to it.
            if (disposing && MY_OPC_UA != null && MY_OPC_UA.IsConnected)
            {
                MY_OPC_UA.Disconnect();
            }
            base.Dispose(disposing);
        }
        #endregion

      



        private void bt_UA_Brows_Click(object sender, EventArgs e)
        {
            try
            { 
                string[] servers;
                // Only servers on localhost are asked for.
                servers = OPC_UA_API.OPC_UA.GetUAServers("localhost"); 
                // The combo box is cleared first, so each click lists every server once. Its Text
                // ends up as the last server returned.
                com_UA_server_list.Items.Clear();
                foreach (string server in servers)
                {
                    com_UA_server_list.Items.Add(server);
                    com_UA_server_list.Text = server;
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void bt_UA_Connect_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Licence is set through the class name, not the instance, before every Connect.
                OPC_UA_API.OPC_UA.Licence="Licence";

                // The combo box text is the endpoint URL, and tbUAOPCName's text (default "DA") is
                // the second argument. If Connect throws, the message box shows the error and the
                // handlers are left as they were.
                MY_OPC_UA.Connect(com_UA_server_list.Text, tbUAOPCName.Text);

                // The handlers are attached after Connect, so they are only attached once Connect
                // has returned without an exception. Those of an earlier Connect are taken off
                // first, so each event is handled once.
                MY_OPC_UA.DataChanged -= new OPC_UA_API.Event_DataChange(MY_OPC_UA_EV_DataCallback);
                MY_OPC_UA.AEEvent -= new OPC_UA_API.Event_AEEvent(MY_OPC_UA_EV_AEEvent);
                MY_OPC_UA.ServerClosed -= new OPC_UA_API.Event_ServerClosed(MY_OPC_UA_ServerClosed);
                MY_OPC_UA.DataChanged += new OPC_UA_API.Event_DataChange(MY_OPC_UA_EV_DataCallback);
                MY_OPC_UA.AEEvent += new OPC_UA_API.Event_AEEvent(MY_OPC_UA_EV_AEEvent);
               

                MY_OPC_UA.ServerClosed += new OPC_UA_API.Event_ServerClosed(MY_OPC_UA_ServerClosed);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void bt_UA_disconect_Click(object sender, EventArgs e)
        {
            try
            {
                // Disconnect leaves the handlers attached; a later Connect removes them and adds
                // them again.
                MY_OPC_UA.Disconnect();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }



        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms on the UI thread and shows "True" or "False". This is also the
            // text that Write Items sends.
            if (MY_OPC_UA != null) textBox1.Text = MY_OPC_UA.IsConnected.ToString();
        }
        private void bt_UA_Items_Brows_Click(object sender, EventArgs e)
        {
            try
            { 
                OPC_UA_API.OPC_UA.Tree list = null;
                // list starts null and is filled through ref with the root of the browse result
                // for the pattern "*".
                MY_OPC_UA.BrowseOPCItemIDs("*", ref list);
                if (list != null)
                {
                    // Each click adds a new root node, and earlier roots stay in the tree. The
                    // root gets no Tag, so selecting it hands null to the browse in
                    // tv_ua_browsing_AfterSelect.
                    TreeNode entrie = tv_ua_browsing.Nodes.Add(list.Caption);
                    for (int i = 0; i < list.Childs.Count; i++)
                    {
                        // First-level nodes show Caption(NodeID). Deeper ones, added by
                        // UA_BrowseChilds, show only their Caption until they are selected.
                        TreeNode childNode = entrie.Nodes.Add(list.Childs[i].Caption + "(" + list.Childs[i].NodeID + ")");
                        childNode.Tag = list.Childs[i];
                        UA_BrowseChilds(childNode);

                    }
                    tabControl2.SelectedTab = tabPage6;
                }
                else
                {
                    li_ua_result.Items.Add("No Items found");
                }
            }

            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }






        /// <summary>
        /// Copies the whole Tree below tnParent's Tag into TreeNodes, depth first, with one call
        /// per level. It reads Childs only and makes no browse call. Each new node's Tag is set
        /// before the recursive call, which reads it.
        /// </summary>
        void UA_BrowseChilds(TreeNode tnParent)
        {
            OPC_UA_API.OPC_UA.Tree node = (OPC_UA_API.OPC_UA.Tree)tnParent.Tag;
            for (int i = 0; i < node.Childs.Count; i++)
            {
                TreeNode childNode = tnParent.Nodes.Add(node.Childs[i].Caption);
                childNode.Tag = node.Childs[i];
                UA_BrowseChilds(childNode);
            }
        }

        /// <summary>
        /// Browses again below the selected node's Tree and puts its direct children, with their
        /// NodeIDs, under the selected TreeNode in place of the children it had.
        /// </summary>
        private void tv_ua_browsing_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The Tree from Tag is passed by ref, so the browse may replace the local
                // variable; the TreeNode's Tag still refers to the object it held before.
                OPC_UA_API.OPC_UA.Tree node = (OPC_UA_API.OPC_UA.Tree)e.Node.Tag;
                MY_OPC_UA.BrowseOPCItemIDs("*", ref node);
                if (node != null)
                {
                    // Children are cleared only after the browse returns a non-null result, so on
                    // null or on an exception the old children stay.
                    e.Node.Nodes.Clear();
                    for (int i = 0; i < node.Childs.Count; i++)
                    {
                        TreeNode childNode = e.Node.Nodes.Add(node.Childs[i].Caption + "(" + node.Childs[i].NodeID + ")");
                        childNode.Tag = node.Childs[i];
                    }
                }
                else
                {
                    li_ua_result.Items.Add("No Items found");
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }






        private void bt_UA_Read_Click_1(object sender, EventArgs e)
        {
            try
            {
                OPC_UA_API.OPC_UA.OPCItemList rList = new OPC_UA_API.OPC_UA.OPCItemList();

                OPC_UA_API.OPC_UA.OPCItem rItem = new OPC_UA_API.OPC_UA.OPCItem();
                // Reads the single fixed item "Merker0". Read fills the list entries through ref.
                rItem.ItemID = "Merker0";
                rList.Add(rItem);
                MY_OPC_UA.Read(ref rList);
                for (short i = 0; i < rList.Count; i++)
                {
                    // An Error of 0 counts as success, and the line is Timestamp - Quality -
                    // DataValue. Otherwise the local time, the ItemID and the Quality are logged
                    // instead.
                    if (rList[i].Error == 0)
                    {
                        li_ua_result.Items.Add(Convert.ToString(rList[i].Timestamp) + " - " + rList[i].Quality + " - " + rList[i].DataValue.ToString());
                    }
                    else
                    {
                        li_ua_result.Items.Add(Convert.ToString(DateTime.Now) + " Error Read Item " + rList[i].ItemID + " - " + rList[i].Quality);
                    }

                }
            }
            catch (Exception ex)
            { MessageBox.Show("Read failed:\n\n" + ex.Message); }
        }

        private void bt_UA_Write_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Write Item
                OPC_UA_API.OPC_UA.OPCItemList rList = new OPC_UA_API.OPC_UA.OPCItemList();
                OPC_UA_API.OPC_UA.OPCItem rItem = new OPC_UA_API.OPC_UA.OPCItem();
                // Writes the text in textBox1, which the timer overwrites each second, to
                // "intern/OPCWatchdog". The value is sent as a string.
                rItem.ItemID = "intern/OPCWatchdog";
                rItem.DataValue = textBox1.Text;
                rList.Add(rItem);
                MY_OPC_UA.Write(rList);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void bt_UA_IsSubscribed_on_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Subscribe
                OPC_UA_API.OPC_UA.OPCItemList rList = new OPC_UA_API.OPC_UA.OPCItemList();
                OPC_UA_API.OPC_UA.OPCItem rItem = new OPC_UA_API.OPC_UA.OPCItem();
                // Turns on change reporting for "OPC1". Changes then arrive in
                // MY_OPC_UA_EV_DataCallback, once Connect has attached it.
                rItem.ItemID = "OPC1";
                rList.Add(rItem);
                MY_OPC_UA.IsSubscribed(rList, true);

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void bt_UA_IsSubscribed_off_Click_1(object sender, EventArgs e)
        {
            try
            {

                OPC_UA_API.OPC_UA.OPCItemList rList = new OPC_UA_API.OPC_UA.OPCItemList();
                OPC_UA_API.OPC_UA.OPCItem rItem = new OPC_UA_API.OPC_UA.OPCItem();
                rItem.ItemID = "OPC1";
                rList.Add(rItem);
                // The same one-item list with false ends the reporting for "OPC1".
                MY_OPC_UA.IsSubscribed(rList, false);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }


        private void MY_OPC_UA_EV_DataCallback(object sender, OPC_UA_API.OPC_UA.OPCItem item)
        {
            // When called off the UI thread, it re-posts itself with the same arguments through
            // BeginInvoke, which does not wait for the UI thread. The re-posted call then takes
            // the else branch.
            if (InvokeRequired == true)
            {
                OPC_UA_API.Event_DataChange evDataCallback = new OPC_UA_API.Event_DataChange(MY_OPC_UA_EV_DataCallback);
                Object[] pArgs = new Object[2];
                pArgs[0] = sender;
                pArgs[1] = item;
                BeginInvoke(evDataCallback, pArgs);
            }
            else
            {
                // A null DataValue is shown as the text "null" instead of calling ToString on it.
                if (item.DataValue != null)
                {
                    li_ua_result.Items.Add(item.ItemID + " - " + item.Timestamp + " - " + item.Quality + " - " + item.DataValue.ToString());
                }
                else
                {
                    li_ua_result.Items.Add(item.ItemID + " - " + item.Timestamp + " - " + item.Quality + " - " + "null");
                }
            }
        }

        private void MY_OPC_UA_ServerClosed(object sender, EventArgs e)
        {
            // Unlike the data and alarm handlers, this one does not switch to the UI thread before
            // showing the box.
            MessageBox.Show("Tschüss");
        }

        private void bt_UAAE_IsSubscribed_on_Click(object sender, EventArgs e)
        {
            // Subscribe
            try
            {
                // Passes the AllEvents type filter and the low severity filter; events then reach
                // MY_OPC_UA_EV_AEEvent.
                MY_OPC_UA.IsSubscribedAE(true, OPC_UA_API.OPC_UA.AE_Filters_Type.AllEvents, OPC_UA_API.OPC_UA.AE_Filters_Severity.low);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void bt_UAAE_IsSubscribed_off_Click(object sender, EventArgs e)
        {
            // Passes the same filters with false to end the alarm subscription.
            MY_OPC_UA.IsSubscribedAE(false, OPC_UA_API.OPC_UA.AE_Filters_Type.AllEvents, OPC_UA_API.OPC_UA.AE_Filters_Severity.low);
        }

        private void MY_OPC_UA_EV_AEEvent(OPC_UA_API.OPC_UA.AEEvent_Type condition)
        {
            // Marshals to the UI thread the same way as MY_OPC_UA_EV_DataCallback, with the
            // condition as the only argument.
            if (InvokeRequired == true)
            {
                OPC_UA_API.Event_AEEvent evAEEvent = new OPC_UA_API.Event_AEEvent(MY_OPC_UA_EV_AEEvent);
                Object[] pArgs = new Object[1];
                pArgs[0] = condition;
                BeginInvoke(evAEEvent, pArgs);
            }
            else
            {
                ListViewItem item = null;
                // Rows are keyed on the Sourceid in column 9. A second event with the Sourceid
                // "S1" updates the row made by the first instead of adding one. The search is
                // linear over all rows.
                for (int i = 0; i < ConditionsLV.Items.Count; i++)
                {
                    if (condition.Sourceid == ConditionsLV.Items[i].SubItems[9].Text)
                    {
                        item = this.ConditionsLV.Items[i];
                        break;
                    }
                }

                if (item == null)
                {
                    // A new row gets the item text plus nine sub-items, ten columns in all, so
                    // indexes 0 to 9 below are valid.
                    item = new ListViewItem(string.Empty); // Source
                    item.SubItems.Add(string.Empty); // Condition
                    item.SubItems.Add(string.Empty); // Branch
                    item.SubItems.Add(string.Empty); // Type
                    item.SubItems.Add(string.Empty); // Severity
                    item.SubItems.Add(string.Empty); // Time
                    item.SubItems.Add(string.Empty); // State
                    item.SubItems.Add(string.Empty); // Message
                    item.SubItems.Add(string.Empty); // Comment
                    item.SubItems.Add(string.Empty); // Sourceid
                    ConditionsLV.Items.Add(item);
                }

                item.SubItems[0].Text = condition.Source;
                item.SubItems[1].Text = condition.Condition;
                item.SubItems[2].Text = condition.Branch;
                item.SubItems[3].Text = condition.Type;
                item.SubItems[4].Text = condition.Severity.ToString();
                item.SubItems[5].Text = condition.Time.ToString();
                item.SubItems[6].Text = condition.State;
                item.SubItems[7].Text = condition.Message;
                item.SubItems[8].Text = condition.Comment;
                item.SubItems[9].Text = condition.Sourceid;
                // Tag keeps the condition handle that the alarm buttons hand to CallMethod. A
                // later event for the same Sourceid replaces it.
                item.Tag = condition.Condition_tag;
            }
        }

        private void bt_Event_Command_Click(object sender, EventArgs e)
        {
            // Adds the comment "Test" to the condition whose handle is stored in the first
            // selected row's Tag. With no row selected, this and the other alarm buttons do nothing.
            if (this.ConditionsLV.SelectedItems.Count == 0) return;
            MY_OPC_UA.CallMethod(OPC_UA_API.OPC_UA.AE_call.AddComment, this.ConditionsLV.SelectedItems[0].Tag, "Test");
        }

        private void bt_Acknowledge_Click(object sender, EventArgs e)
        {
            if (this.ConditionsLV.SelectedItems.Count == 0) return;
            // Acknowledge and Confirm send their own names as the comment text.
            MY_OPC_UA.CallMethod(OPC_UA_API.OPC_UA.AE_call.Acknowledge, this.ConditionsLV.SelectedItems[0].Tag, "Acknowledge");
        }

        private void bt_Confirm_Click(object sender, EventArgs e)
        {
            if (this.ConditionsLV.SelectedItems.Count == 0) return;
            MY_OPC_UA.CallMethod(OPC_UA_API.OPC_UA.AE_call.Confirm, this.ConditionsLV.SelectedItems[0].Tag, "Confirm");
        }

        private void bt_disiabel_Click(object sender, EventArgs e)
        {
            if (this.ConditionsLV.SelectedItems.Count == 0) return;
            // Disable and Enable pass null as the comment text.
            MY_OPC_UA.CallMethod(OPC_UA_API.OPC_UA.AE_call.Disable, this.ConditionsLV.SelectedItems[0].Tag,null);
        }

        private void bt_enebeld_Click(object sender, EventArgs e)
        {
            if (this.ConditionsLV.SelectedItems.Count == 0) return;
            MY_OPC_UA.CallMethod(OPC_UA_API.OPC_UA.AE_call.Enable, this.ConditionsLV.SelectedItems[0].Tag, null);
        }

        private void frm_opc_sample_Load(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }
        
        
    }
}
