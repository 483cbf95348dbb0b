/*
 * Drives the network features of the app through its controls and checks what they show. Each test
 * either uses Joined, which opens the device list and starts the network until three devices are
 * listed, or builds its own Module and App. Steps then set text boxes and combo boxes, click
 * buttons by name, and wait on a list count or a message, because replies arrive after the click.
 * Values are written and compared as space-separated hex bytes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Net Cmd and Device Cmd tabs and the device list window, with the stand-in's devices
    /// joined through Start Net.
    /// </summary>
    public class NetworkTests
    {
        /// <summary>
        /// Eight-byte address that the address lookup returns for short address 01 1A, and that the
        /// device list labels "DDT".
        /// </summary>
        const string DDT_IEEE = "00 12 4B 00 1A 2B 3C 01";

        /// <summary>
        /// Runs a job after Start Net has let the stand-in's three devices join.
        /// </summary>
        static void Joined(Action<App> job) => App.Job(App.NetworkManager, app => { Join(app); job(app); });

        /// <summary>
        /// Opens the device list through its link, then clicks Open_Net_Bt. It waits until three
        /// rows appear, and the tests rely on those rows being listed.
        /// </summary>
        static void Join(App app)
        {
            app.Link("form2_Open_LinkClicked");
            app.Click("Open_Net_Bt");
            // Ui.Wait returns false if the count never reaches three, so the assertion fails
            // instead of the test going on with a partial list.
            Assert.True(Ui.Wait(() => app.Control<ListView>("form2_list").Items.Count == 3));
        }

        [Fact]
        public void NodeAddressLookupBothWays() => Joined(app =>
        {
            app.Tab(1);
            app.Set("Node_InAddr_Text", "01 1A");
            app.Click("Node_Shortaddr_Bt");
            // Output fields end with a trailing space, which is why the expected text appends " ".
            Assert.True(Ui.Wait(() => app.Text("Node_OutAddr_Text") == DDT_IEEE + " "));
            // Reverse direction: an eight-byte address is looked up to get its two-byte short
            // address.
            app.Set("Node_InAddr_Text", "00 12 4B 00 1A 2B 3C 02");
            app.Click("Node_Shortaddr_Bt");
            Assert.True(Ui.Wait(() => app.Text("Node_OutAddr_Text") == "02 1A "));
        });

        [Fact]
        public void BindConnectionsSetReadDelete() => Joined(app =>
        {
            app.Tab(1);
            ListBox bindings = app.Control<ListBox>("Con_List");
            app.Set("Addr_Target_Text", "01 1A");
            app.Set("SN_Zero_Text", "01 " + DDT_IEEE);
            app.Set("Cluster_ID_Text", "06 00");
            app.Set("SN_Text", "02 00 12 4B 00 1A 2B 3C 02");
            app.Click("Set_Con_Bt");
            Assert.True(Ui.Wait(() => bindings.Items.Count == 1));
            // The listed binding is the SN_Text value plus the trailing space that output fields
            // add.
            Assert.Equal("02 00 12 4B 00 1A 2B 3C 02 ", bindings.Items[0]);
            // Clearing the list first means the row counted after Read_Con_Bt must come from the
            // read, not from the earlier set.
            bindings.Items.Clear();
            app.Click("Read_Con_Bt");
            Assert.True(Ui.Wait(() => bindings.Items.Count == 1));
            // Deleting the binding leaves the list empty, so a later read would start from
            // nothing.
            app.Click("Del_Con_Bt");
            Assert.True(Ui.Wait(() => bindings.Items.Count == 0));
        });

        /// <summary>
        /// A program started after the devices joined learns them by retransmission: one device
        /// from the Net Cmd tab, all of them from the device list window.
        /// </summary>
        [Fact]
        public void RetransmitDeviceInformation() => Ui.Run(() =>
        {
            // One Module serves both App instances, so devices joined through the first app are
            // still known when the second starts. The using block disposes the module after both
            // apps have closed.
            using (Module module = new Module())
            {
                App app = new App(module);
                Join(app);
                // After this close, the second App starts with an empty device list and has to
                // learn the devices again.
                app.Close();
                app = new App(module);
                app.Link("form2_Open_LinkClicked");
                ListView list = app.Control<ListView>("form2_list");
                app.Tab(1);
                // RE_DEVICE_INF uses the address in Node_MACAddr_Text, so only that one device
                // appears; its column 3 reads "DDT".
                app.Set("Node_MACAddr_Text", DDT_IEEE);
                app.Click("RE_DEVICE_INF");
                Assert.True(Ui.Wait(() => list.Items.Count == 1));
                Assert.Equal("DDT", list.Items[0].SubItems[3].Text);
                // Device_Restore_bt brings back every joined device, taking the list from one row
                // to three.
                app.Click("Device_Restore_bt");
                Assert.True(Ui.Wait(() => list.Items.Count == 3));
                app.Close();
            }
        });

        [Fact]
        public void RefreshAddressTableThenDoubleClickARow() => Joined(app =>
        {
            app.Tab(2);
            ListView table = app.Control<ListView>("listView1");
            app.Click("Read_Device_Status_Bt");
            // The table is only read after the completion message, because it fills
            // asynchronously.
            app.WaitMsg("Refresh list completed");
            // The table always has 10 rows; unused rows show "NULL" in the first column, as row 3
            // does.
            Assert.Equal(10, table.Items.Count);
            Assert.Equal(new[] { "normal", "00 00 ", "01 1A ", DDT_IEEE + " " }, table.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Equal("NULL", table.Items[3].Text);
            // The handler is called directly with a synthetic double click, so the row must be
            // selected and focused first, as a real click would leave it. The row's address then
            // lands in Node_MACAddr_Text.
            table.Items[0].Selected = true;
            table.Items[0].Focused = true;
            app.Call("listView1_MouseDoubleClick", table, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.Equal(DDT_IEEE + " ", app.Text("Node_MACAddr_Text"));
        });

        [Fact]
        public void DeleteNodeRemovesItFromTheDeviceList() => Joined(app =>
        {
            app.Tab(2);
            app.Set("Del_node_Text", "02 00 12 4B 00 1A 2B 3C 02");
            app.Click("Del_node_Bt");
            // Two messages follow a successful delete: the result and the removed device going
            // off-network.
            app.WaitMsg("delete node succeed");
            app.WaitMsg("00 12 4B 00 1A 2B 3C 02 off-network");
            ListView list = app.Control<ListView>("form2_list");
            // Two rows remain after the delete: the "DDT" device and one whose column 3 reads
            // "unknown".
            Assert.Equal(new[] { "DDT", "unknown" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            // Deleting the same node a second time reports an error.
            app.Click("Del_node_Bt");
            app.WaitMsg("delete node error");
        });

        [Fact]
        public void SendZclReadWriteAndCommand() => Joined(app =>
        {
            app.Tab(2);
            // Index 1 is the Write mode. It relabels the attribute field "Attr ID" and enables the
            // data type box, which the other modes relabel.
            app.Control<ComboBox>("Com_Mode_Com").SelectedIndex = 1;
            Assert.Equal("Attr ID", app.Text("Attr_List_ID_LB"));
            Assert.True(app.Control<TextBox>("data_type_txet").Enabled);
            app.Set("Device_Short_Addr_Text", "01 1A");
            app.Set("Devicepoint_Text", "01");
            app.Set("Vcode_Text", "00 20");
            app.Set("CLASSID_TEXT", "08 FC");
            app.Control<ComboBox>("Cmd_Com").SelectedIndex = 0;
            app.Control<ComboBox>("Ask_Com").SelectedIndex = 0;
            app.Set("AttrNum_Text", "01");
            app.Set("Attr_List_ID_TXET", "06 00");
            app.Set("data_type_txet", "20");
            app.Set("ATTR_DATA_TEXT", "07");
            app.Click("Senddate_Bt");
            // The expected text uses a full-width colon, so it must match the app's message
            // character for character.
            app.WaitMsg("ZCL received：55 12 82 01");
            app.Control<ComboBox>("Com_Mode_Com").SelectedIndex = 0;
            Assert.Equal("Attr List", app.Text("Attr_List_ID_LB"));
            app.Set("AttrNum_Text", "02");
            app.Set("Attr_List_ID_TXET", "00 00 06 00");
            app.Click("Senddate_Bt");
            // Reading two attributes returns Modbus_ID:07, the value the write above just stored
            // as 07.
            Assert.True(Ui.Wait(() => app.Text("ZCL_Msg").Contains("Modbus_ID:07")));
            Assert.Contains("baud:115200", app.Text("ZCL_Msg"));
            // Index 2 is Control: the attribute field is relabelled "Cmd Param" and holds command
            // parameters.
            app.Control<ComboBox>("Com_Mode_Com").SelectedIndex = 2;
            Assert.Equal("Cmd Param", app.Text("Attr_List_ID_LB"));
            app.Set("CLASSID_TEXT", "04 00");
            app.Set("AttrNum_Text", "00");
            app.Set("Attr_List_ID_TXET", "05 00 00");
            app.Click("Senddate_Bt");
            Assert.True(Ui.Wait(() => app.Text("ZCL_Msg").Contains("05 00 Add group successed")));
        });

        [Fact]
        public void DoubleClickADeviceTargetsIt() => Joined(app =>
        {
            ListView list = app.Control<ListView>("form2_list");
            list.Items[1].Selected = true;
            list.Items[1].Focused = true;
            // form2_list_MouseDoubleClick is non-public on device_information_form, so reflection
            // calls it on app.Devices. Row 1 then fills the target short address, endpoint and
            // both cluster lists.
            typeof(WindowsFormsApp1.device_information_form).GetMethod("form2_list_MouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(app.Devices, new object[] { list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
            Assert.Equal("02 1A", app.Text("Device_Short_Addr_Text"));
            Assert.Equal("01", app.Text("Devicepoint_Text"));
            Assert.Equal(new[] { "00 00", "03 00", "04 00", "06 00" }, app.Control<ListBox>("IN_CLUSTER_LIST").Items.Cast<string>());
            Assert.Equal(new[] { "19 00" }, app.Control<ListBox>("OUT_CLUSTER_LIST").Items.Cast<string>());
        });

        [Fact]
        public void TemplatesFillTheDeviceCmdFields() => Joined(app =>
        {
            app.Set("Device_Short_Addr_Text", "01 1A");
            app.Set("Devicepoint_Text", "01");
            // The read template at index 5 sets the mode, cluster and attribute. Senddate_Bt on
            // tab 2 then sends exactly those filled values.
            app.Control<ComboBox>("read_AttrNum_com").SelectedIndex = 5;
            app.Click("read_bt");
            Assert.Equal("Read", app.Text("Com_Mode_Com"));
            Assert.Equal("08 FC", app.Text("CLASSID_TEXT"));
            Assert.Equal("06 00", app.Text("Attr_List_ID_TXET"));
            app.Tab(2);
            app.Click("Senddate_Bt");
            Assert.True(Ui.Wait(() => app.Text("ZCL_Msg").Contains("Modbus_ID:01")));
            app.Control<ComboBox>("write_AttrNum_com").SelectedIndex = 0;
            app.Click("write_bt");
            Assert.Equal("Write", app.Text("Com_Mode_Com"));
            Assert.Equal("01 00", app.Text("Attr_List_ID_TXET"));
            Assert.Equal("21", app.Text("data_type_txet"));
            app.Control<ComboBox>("Com_AttrNum_com").SelectedIndex = 3;
            app.Click("com_bt");
            Assert.Equal("Control", app.Text("Com_Mode_Com"));
            Assert.Equal("04 00", app.Text("CLASSID_TEXT"));
            // The Control template leaves "xx xx" in the parameters for the user to replace.
            Assert.Equal("xx xx 00", app.Text("Attr_List_ID_TXET"));
        });

        [Fact]
        public void MultiSendReachesEachSelectedDevice() => Joined(app =>
        {
            app.Set("Vcode_Text", "00 00");
            app.Set("CLASSID_TEXT", "04 00");
            app.Control<ComboBox>("Com_Mode_Com").SelectedIndex = 2;
            app.Control<ComboBox>("Cmd_Com").SelectedIndex = 0;
            app.Control<ComboBox>("Ask_Com").SelectedIndex = 0;
            app.Set("AttrNum_Text", "00");
            app.Set("Attr_List_ID_TXET", "07 00 00");
            // With Multi_KEY checked, Multi_Send goes to each selected row in form2_list. The
            // reply for each device carries its short address, which is how the assertion tells
            // the two apart.
            app.Control<CheckBox>("Multi_KEY").Checked = true;
            ListView list = app.Control<ListView>("form2_list");
            list.Items[0].Selected = true;
            list.Items[1].Selected = true;
            app.Set("Muilt_time_txt", "100");
            app.Click("Multi_Send");
            // app.Msg is searched for both replies, because they may arrive in either order.
            Assert.True(Ui.Wait(() => app.Msg.Contains("ZCL received：55 12 82 0F 01 1A") && app.Msg.Contains("ZCL received：55 12 82 0F 02 1A")));
            // An empty interval sends without a pause.
            app.Link("Clear_Lb_LinkClicked");
            // Deselecting row 0 leaves only device 02 1A as a target.
            list.Items[0].Selected = false;
            app.Set("Muilt_time_txt", "");
            app.Click("Multi_Send");
            app.WaitMsg("ZCL received：55 12 82 0F 02 1A");
        });
    }
}
