using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Local Cmd tab's jobs, against the module stand-in.
    /// </summary>
    public class LocalCmdTests
    {
        [Fact]
        public void ChannelSetSelectsTheModulesChannels() => App.Job(App.NetworkManager, app =>
        {
            ListBox channels = app.Control<ListBox>("Ch_List");
            app.Control<ComboBox>("Ch_Com").SelectedIndex = 1;
            channels.SetSelected(4, true);
            channels.SetSelected(9, true);
            // Two rows are picked by hand, yet the assertion expects three, 11 among them, once
            // the set succeeds.
            app.Click("Ch_Bt");
            app.WaitMsg("set channal succeeded");
            Assert.Equal(new[] { "11", "15", "20" }, channels.SelectedItems.Cast<string>());
        });

        [Fact]
        public void GroupsAddQueryAndReturn() => App.Job(App.NetworkManager, app =>
        {
            ListBox groups = app.Control<ListBox>("Gro_List");
            app.Set("Gro_Text", "01 00");
            app.Click("AddGro_Bt");
            app.WaitMsg("Add group success");
            // The list fills when the reply is decoded, after the Msg line, so the count is
            // polled.
            Assert.True(Ui.Wait(() => groups.Items.Count == 1));
            Assert.Equal("01 00 ", groups.Items[0]);
            // Adding the same group a second time is answered with an error.
            app.Click("AddGro_Bt");
            app.WaitMsg("Add group error");
            app.Click("QueGro_Bt");
            app.WaitMsg("Succeeded in querying the added group");
            groups.SelectedIndex = 0;
            app.Click("ReturnGro_Bt");
            app.WaitMsg("Back group success");
            Assert.True(Ui.Wait(() => groups.Items.Count == 0));
            // A list reply that holds fewer groups than its count shows the groups it holds.
            app.Link("Clear_Lb_LinkClicked");
            // Body 00 09, status 00, count 02, then one group 01 00; 07 counts those six bytes
            // plus the checksum, and 0A is their XOR.
            app.Call("Readbuffer", new byte[] { 0x55, 0x07, 0x00, 0x09, 0x00, 0x02, 0x01, 0x00, 0x0A });
            Assert.Equal("Succeeded in querying the added group\r\n", app.Msg);
            Assert.Equal(new[] { "01 00 " }, groups.Items.Cast<string>());
        });

        [Fact]
        public void ModuleAttributesReadAndSet() => App.Job(App.E18, app =>
        {
            app.Click("button1");
            app.WaitMsg("read modbus_id succeed");
            Assert.Equal("115200", app.Text("Baud_Set_Com"));
            Assert.Equal("00 00 ", app.Text("Target_Addr_Text"));
            Assert.Equal("01 ", app.Text("Short_EP_Text"));
            Assert.Equal("20", app.Text("Cmd_Power_Text"));
            Assert.Equal(3, app.Control<ComboBox>("Lp_Level_Com").SelectedIndex);
            app.Set("Baud_Set_Com", "9600");
            app.Set("Target_Addr_Text", "12 34");
            app.Set("Short_EP_Text", "02");
            app.Control<ComboBox>("Lp_Level_Com").SelectedIndex = 1;
            app.Control<ComboBox>("Cmd_Power_Text").SelectedIndex = 2;
            app.Set("Modbus_Text", "05");
            app.Click("button2");
            // The test waits for the modbus line, then expects the other five already present, so
            // it relies on that write being answered last.
            app.WaitMsg("write modbus_ip succeed");
            foreach (string done in new[] { "write baud succeed", "write short addr succeed", "write port succeed", "write low power succeed", "write power succeed" })
                Assert.Contains(done, app.Msg);
            // Clearing first keeps WaitMsg from matching the earlier read's line.
            app.Link("Clear_Lb_LinkClicked");
            app.Click("button1");
            app.WaitMsg("read modbus_id succeed");
            Assert.Equal("9600", app.Text("Baud_Set_Com"));
            Assert.Equal("12 34 ", app.Text("Target_Addr_Text"));
            // Power index 2 reads back as 16, not as the text the combo shows at that index.
            Assert.Equal("16", app.Text("Cmd_Power_Text"));
            Assert.Equal(1, app.Control<ComboBox>("Lp_Level_Com").SelectedIndex);
            Assert.Equal("05 ", app.Text("Modbus_Text"));
        });

        [Fact]
        public void ModuleRefusesABaudItDoesNotHave() => App.Job(App.E18, app =>
        {
            app.Set("Baud_Set_Com", "1200");
            app.Click("button2");
            app.WaitMsg("write baud error");
        });

        [Fact]
        public void UtcSetThenRead() => App.Job(App.NetworkManager, app =>
        {
            app.Set("UTC_Text", "2024-05-06 07:08:09");
            app.Click("SetUTC_Bt");
            app.WaitMsg("write succeed");
            // Blanking the box makes the read prove that the reply refilled it.
            app.Set("UTC_Text", "");
            app.Click("ReadUTC_Bt");
            app.WaitMsg("read succeed");
            Assert.StartsWith("2024-05-06 07:08:", app.Text("UTC_Text"));
        });
    }
}
