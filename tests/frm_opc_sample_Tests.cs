/*
 * Drives the sample form through its buttons, reading results back from its text box, combo box,
 * tree, list box and list view, against the connector's server files. Each test gets a new shown
 * form and first keeps the shipped server file's text; Dispose disconnects, deletes every other
 * file in the server folder and writes that text back, so no edit or added file reaches the next
 * test. Server changes are made by rewriting the file, which the connector's watcher sees within
 * half a second, so tests pump the message loop with WaitFor or Pump until the form shows them. A
 * message box blocks the click that opens it, so CloseNextMessageBox is started before that click.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OPC_Connector_UA;
using OPC_Conector_Sample;
using Xunit;

// The tests share the server files beside the program, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OPC_Conector_Sample.Tests
{
    /// <summary>Drives the form as Program starts it, against the shipped server file.</summary>
    public class frm_opc_sample_Tests : IDisposable
    {
        /// <summary>
        /// Must be the folder the connector reads its servers from, or the files written here would
        /// never be seen.
        /// </summary>
        static readonly string ServerFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Servers");
        static readonly string ShippedServer = Path.Combine(ServerFolder, "RoOPCServer.txt");
        /// <summary>
        /// Must equal the shipped file's first line exactly, since the connector matches URLs by
        /// plain string equality.
        /// </summary>
        const string ShippedUrl = "opc.tcp://localhost:56331/UA/RoOPCServer";

        /// <summary>
        /// Field initializers run before the constructor, so this holds the text before any test
        /// edits or deletes the file.
        /// </summary>
        readonly string shippedText = File.ReadAllText(ShippedServer);
        readonly frm_opc_sample form = new frm_opc_sample();

        /// <summary>
        /// A form made on the runner's thread would leave WinForms' synchronization context there, and the
        /// runner's own continuations would then wait in a message queue that nobody pumps after the test.
        /// </summary>
        static frm_opc_sample_Tests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public frm_opc_sample_Tests()
        {
            form.Show();
        }

        public void Dispose()
        {
            // Ends the session first so the watcher thread stops before the file is rewritten
            // below; Disconnect also works for tests that never connected.
            Click("bt_UA_disconect");
            form.Dispose();
            foreach (string file in Directory.GetFiles(ServerFolder).Where(file => file != ShippedServer))
            {
                File.Delete(file);
            }
            // Also brings the file back after the test that deletes it.
            File.WriteAllText(ShippedServer, shippedText);
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested controls such as tab pages; an unknown name throws on [0] rather
            // than returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        void Click(string name)
        {
            Find<Button>(name).PerformClick();
        }

        string[] Results()
        {
            return Find<ListBox>("li_ua_result").Items.Cast<string>().ToArray();
        }

        static void WaitFor(Func<bool> done)
        {
            // The last check after the loop lets a condition met at the deadline still pass, and
            // fails the test after five seconds.
            DateTime until = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < until)
            {
                // Runs the form's queued messages on this thread, which is the form's own.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>Pumps for a while, long enough for the server file's look and the form's timer.</summary>
        static void Pump(int milliseconds)
        {
            // Used where a test asserts that nothing happened; 1200 ms covers at least two of the
            // watcher's 500 ms looks.
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Changes the shipped server file in one step, as the device would.</summary>
        static void EditServer(string from, string to)
        {
            string text = File.ReadAllText(ShippedServer);
            // Fails loudly if the text to replace is absent, instead of leaving the file unchanged
            // and the test passing for nothing.
            Assert.Contains(from, text);
            File.WriteAllText(ShippedServer + ".new", text.Replace(from, to));
            // File.Replace swaps the whole file at once, so the watcher never reads a half-written
            // file in which items would seem to vanish and reappear as changes.
            File.Replace(ShippedServer + ".new", ShippedServer, null);
        }

        /// <summary>
        /// Closes the next message box as soon as it shows, on whichever thread showed it; the function
        /// returned waits for that and gives the box's text. The box is Mono's, whose text stands in its
        /// field msgbox_text.
        /// </summary>
        static Func<string> CloseNextMessageBox()
        {
            string text = null;
            Thread closer = new Thread(() =>
            {
                for (DateTime until = DateTime.Now.AddSeconds(10); text == null && DateTime.Now < until; Thread.Sleep(50))
                {
                    // Indexed so a box added by another thread while looping cannot break an
                    // enumerator.
                    for (int i = 0; i < Application.OpenForms.Count; i++)
                    {
                        Form box = Application.OpenForms[i];
                        if (box.GetType().Name == "MessageBoxForm")
                        {
                            text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                            // Closing must run on the box's own thread; closing it ends the
                            // blocking call that showed it.
                            box.Invoke(new Action(box.Close));
                            break;
                        }
                    }
                }
            });
            closer.Start();
            return () =>
            {
                // Join makes the closer's write of text visible here; text stays null if no box
                // showed within ten seconds, failing the caller's assert.
                closer.Join();
                return text;
            };
        }

        void Connect()
        {
            Click("bt_UA_Connect");
            // The form writes the connection state into textBox1 as "True" or "False".
            WaitFor(() => Find<TextBox>("textBox1").Text == "True");
        }

        #region Servers and connection

        [Fact]
        public void ServerBrows_ListsTheServerFilesOnLocalhost()
        {
            File.WriteAllText(Path.Combine(ServerFolder, "Second.txt"), "opc.tcp://localhost:4840/UA/Second\n[items]\nA=1\n");
            // Only Second is listed: Remote names host plant-pc, and the connector keeps only URLs
            // whose host matches.
            File.WriteAllText(Path.Combine(ServerFolder, "Remote.txt"), "opc.tcp://plant-pc:4840/UA/Remote\n[items]\nA=1\n");

            Click("bt_UA_Brows");

            // Sorted because file order is not fixed; ":4840" sorts before ":56331".
            string[] listed = Find<ComboBox>("com_UA_server_list").Items.Cast<string>().OrderBy(url => url).ToArray();
            Assert.Equal(new[] { "opc.tcp://localhost:4840/UA/Second", ShippedUrl }, listed);
        }

        [Fact]
        public void ServerBrows_TwiceListsEachServerOnce()
        {
            Click("bt_UA_Brows");
            Click("bt_UA_Brows");

            Assert.Equal(new[] { ShippedUrl }, Find<ComboBox>("com_UA_server_list").Items.Cast<string>());
        }

        [Fact]
        public void ConnectAndDisconnect_ShowTheStateInTheBox()
        {
            Connect();

            Click("bt_UA_disconect");

            WaitFor(() => Find<TextBox>("textBox1").Text == "False");
        }

        [Fact]
        public void Connect_WithAnEmptyServerBox_ShowsTheStandInsMessage()
        {
            // No server file has an empty URL, so Connect throws its ArgumentException, whose text
            // the form shows.
            Find<ComboBox>("com_UA_server_list").Text = "";
            Func<string> message = CloseNextMessageBox();

            Click("bt_UA_Connect");

            Assert.Equal("No OPC UA server answers at ''.", message());
        }

        [Fact]
        public void ServerFileRemoved_SaysTschuessAndTheBoxTurnsFalse()
        {
            Connect();
            Func<string> message = CloseNextMessageBox();

            // Within half a second the watcher finds the file gone, ends the session and raises
            // ServerClosed.
            File.Delete(ShippedServer);

            WaitFor(() => Find<TextBox>("textBox1").Text == "False");
            Assert.Equal("Tschüss", message());
        }

        #endregion

        #region Data access

        [Fact]
        public void ItemsBrows_FillsTheTree_AndSelectingANodeListsItsChildrenOnce()
        {
            Connect();

            Click("bt_UA_Items_Brows");

            TreeView tree = Find<TreeView>("tv_ua_browsing");
            TreeNode root = tree.Nodes[0];
            // The root's caption is the server file's name without its extension.
            Assert.Equal("RoOPCServer", root.Text);
            // Each child shows caption(nodeID); the intern folder's node ID is just "intern".
            Assert.Equal(new[] { "Merker0(Merker0)", "OPC1(OPC1)", "intern(intern)" }, root.Nodes.Cast<TreeNode>().Select(node => node.Text));
            Assert.Equal("OPCWatchdog", root.Nodes[2].Nodes[0].Text);
            Assert.Same(Find<TabPage>("tabPage6"), Find<TabControl>("tabControl2").SelectedTab);

            tree.SelectedNode = root.Nodes[2];
            tree.SelectedNode = root.Nodes[0];
            // Reselecting intern must not add OPCWatchdog twice; selecting Merker0, a leaf,
            // browses nothing below it and logs the single "No Items found".
            tree.SelectedNode = root.Nodes[2];

            Assert.Equal(new[] { "OPCWatchdog(intern/OPCWatchdog)" }, root.Nodes[2].Nodes.Cast<TreeNode>().Select(node => node.Text));
            Assert.Equal(new[] { "No Items found" }, Results());

            Click("bt_UA_disconect");
            // Started after the disconnect click because only the selection below shows a box:
            // browsing without a session throws InvalidOperationException.
            Func<string> message = CloseNextMessageBox();
            tree.SelectedNode = root.Nodes[1];
            Assert.Equal("Not connected to an OPC UA server.", message());
        }

        [Fact]
        public void ReadItems_LogsMerker0FromTheFile_ItsChange_AndItsAbsence()
        {
            Connect();

            Click("bt_UA_Read");
            // Merker0 is 12 in the shipped file.
            EditServer("Merker0=12", "Merker0=13");
            Pump(1200);
            Click("bt_UA_Read");
            // The emptied line is skipped when the file is read, so Merker0 is no longer an item
            // and a read gives Quality Bad.
            EditServer("Merker0=13", "");
            Pump(1200);
            Click("bt_UA_Read");

            string[] results = Results();
            Assert.EndsWith(" - Good - 12", results[0]);
            Assert.EndsWith(" - Good - 13", results[1]);
            Assert.EndsWith(" Error Read Item Merker0 - Bad", results[2]);
        }

        [Fact]
        public void WriteItems_SetsTheWatchdogToTheStateBoxText()
        {
            Connect();

            Click("bt_UA_Write");

            // Reads the form's private connector by reflection to check the value on the server
            // side after the write.
            OPC_UA_API.OPC_UA connector = (OPC_UA_API.OPC_UA)typeof(frm_opc_sample).GetField("MY_OPC_UA", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            OPC_UA_API.OPC_UA.OPCItemList items = new OPC_UA_API.OPC_UA.OPCItemList();
            items.Add(new OPC_UA_API.OPC_UA.OPCItem { ItemID = "intern/OPCWatchdog" });
            connector.Read(ref items);
            // The state box reads "True" once connected, and Write stores that text as the item's
            // value.
            Assert.Equal("True", items[0].DataValue);
        }

        [Fact]
        public void SubscribedOn_LogsOPC1AtOnceAndOnEachChangeInTheFile()
        {
            Connect();

            Click("bt_UA_IsSubscribed_on");
            // Subscribing raises DataChanged at once with OPC1's file value, 0.
            Assert.Single(Results(), line => line.StartsWith("OPC1 - ") && line.EndsWith(" - Good - 0"));

            EditServer("OPC1=0", "OPC1=5");
            // Only a subscribed item whose file value changed raises an event, so each edit adds
            // exactly one line.
            WaitFor(() => Results().Length == 2);
            EditServer("OPC1=5", "OPC1=6");
            WaitFor(() => Results().Length == 3);

            Assert.EndsWith(" - Good - 5", Results()[1]);
            Assert.EndsWith(" - Good - 6", Results()[2]);
        }

        [Fact]
        public void SubscribedOff_EndsTheSubscriptionOfOPC1()
        {
            Connect();
            Click("bt_UA_IsSubscribed_on");

            Click("bt_UA_IsSubscribed_off");
            EditServer("OPC1=0", "OPC1=5");
            Pump(1500);

            // The only line is the one logged when subscribing; the edit after unsubscribing logs
            // nothing.
            Assert.Single(Results());
        }

        #endregion

        #region Alarms

        ListView SubscribeAlarms()
        {
            Connect();
            Find<TabControl>("tabControl2").SelectedTab = Find<TabPage>("tabPage7");
            Click("bt_UAAE_IsSubscribed_on");
            return Find<ListView>("ConditionsLV");
        }

        static string[] Row(ListViewItem row)
        {
            return row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray();
        }

        [Fact]
        public void AESubscribedOn_FillsOneRowPerSourceWithItsFields()
        {
            ListView rows = SubscribeAlarms();

            Assert.Equal(2, rows.Items.Count);
            string[] tank = Row(rows.Items[0]);
            // Source is the last segment of Sourceid "Plant/Tank1"; Branch is always empty; column
            // 5, the time, is skipped as it changes each run.
            Assert.Equal(new[] { "Tank1", "LevelHigh", "", "ExclusiveLevelAlarmType", "500" }, tank.Take(5));
            Assert.Equal(new[] { "Enabled, Unacknowledged, Unconfirmed", "Tank 1 level above 90 %", "", "Plant/Tank1" }, tank.Skip(6));
            Assert.Equal("Plant/Pump1", Row(rows.Items[1])[9]);
        }

        [Fact]
        public void AlarmButtons_ChangeTheSelectedRow()
        {
            ListView rows = SubscribeAlarms();
            ListViewItem tank = rows.Items[0];
            // Clicked with no row selected, these buttons must leave every row as it was.
            foreach (string button in new[] { "bt_Event_Command", "bt_Acknowledge", "bt_Confirm", "bt_disiabel", "bt_enebeld" })
            {
                Click(button);
            }
            Assert.Equal("Enabled, Unacknowledged, Unconfirmed", tank.SubItems[6].Text);
            tank.Selected = true;

            Click("bt_Event_Command");
            // AddComment stores the text the form passes as the alarm's comment.
            Assert.Equal("Test", tank.SubItems[8].Text);
            Click("bt_Acknowledge");
            Assert.Equal(new[] { "Enabled, Acknowledged, Unconfirmed", "Acknowledge" }, new[] { tank.SubItems[6].Text, tank.SubItems[8].Text });
            Click("bt_Confirm");
            Assert.Equal(new[] { "Enabled, Acknowledged, Confirmed", "Confirm" }, new[] { tank.SubItems[6].Text, tank.SubItems[8].Text });
            Click("bt_disiabel");
            Assert.Equal("Disabled, Acknowledged, Confirmed", tank.SubItems[6].Text);
            Click("bt_enebeld");
            Assert.Equal("Enabled, Acknowledged, Confirmed", tank.SubItems[6].Text);
            // Each call raises an event for its own alarm only, so the pump row keeps its state.
            Assert.Equal("Enabled, Unacknowledged, Unconfirmed", rows.Items[1].SubItems[6].Text);
        }

        [Fact]
        public void AESubscribedOff_RowsNoLongerChange()
        {
            ListView rows = SubscribeAlarms();
            rows.Items[0].Selected = true;

            Click("bt_UAAE_IsSubscribed_off");
            // The alarm is still acknowledged, but with alarm events off no AEEvent reaches the
            // list view.
            Click("bt_Acknowledge");

            Assert.Equal("Enabled, Unacknowledged, Unconfirmed", rows.Items[0].SubItems[6].Text);
        }

        #endregion
    }
}
