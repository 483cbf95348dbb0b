using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's jobs, each run against the module stand-in.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void OpenAndClosePort() => App.Job(App.NetworkManager, app =>
        {
            Assert.True(app.Field<System.IO.Ports.SerialPort>("serialPort1").IsOpen);
            app.Click("Uart_Bt");
            Assert.Equal("Open Uart", app.Text("Uart_Bt"));
            Assert.False(app.Field<System.IO.Ports.SerialPort>("serialPort1").IsOpen);
        });

        [Fact]
        public void SettingModeAndTransMode() => App.Job(App.E18, app =>
        {
            app.Click("Trans_Bt");
            app.WaitMsg("enter trans_mode succeeded");
            app.Click("Cmd_Bt");
            app.WaitMsg("enter cmd_mode succeeded");
        });

        [Fact]
        public void ReadParamShowsTheNetwork() => App.Job(App.NetworkManager, app =>
        {
            app.Click("Read_Bt");
            app.WaitMsg("read succeed");
            Assert.Equal("connect", app.Text("Net_Text"));
            Assert.Equal("Coor", app.Text("Mode_Com"));
            Assert.Equal("00 12 4b 00 00 00 c0 01 ", app.Text("Mac_Text"));
            Assert.Equal("0B ", app.Text("Ch_Com"));
            Assert.Equal("34 12 ", app.Text("Pan_Text"));
        });

        [Fact]
        public void WriteParamSetsPanIdRoleAndStart() => App.Job(App.NetworkManager, app =>
        {
            // Reading first fills the boxes, so the write sends the read values apart from the
            // three that are changed.
            app.Click("Read_Bt");
            app.WaitMsg("read succeed");
            app.Set("Pan_Text", "78 56");
            app.Control<ComboBox>("Mode_Com").SelectedIndex = 1;
            app.Control<ComboBox>("Softup_Com").SelectedIndex = 1;
            app.Click("Write_Bt");
            app.WaitMsg("Soft-start write succeeded");
            app.WaitMsg("PANID write secceeded");
            app.WaitMsg("device type write succeeded");
            app.Click("Read_Bt");
            // "read succeed" is already in Msg from the first read, so the boxes themselves are
            // polled.
            Assert.True(Ui.Wait(() => app.Text("Pan_Text") == "78 56 " && app.Text("Mode_Com") == "Router"));
        });

        [Fact]
        public void RstRestartsTheModule() => App.Job(App.NetworkManager, app =>
        {
            app.Click("Reset_Bt");
            app.WaitMsg("Restart");
            app.WaitMsg("Factory restoration OR Logout OR reset succeeded");
            // Three lines: the button's own, the reply, and the notice that FrameTests gets from
            // an 80 00 06 frame.
            app.WaitMsg("soft reset");
        });

        [Fact]
        public void ExitNetLeavesAndRestoreNeedsANetwork() => App.Job(App.NetworkManager, app =>
        {
            app.Click("DelNet_Bt");
            app.WaitMsg("Factory restoration OR Logout OR reset succeeded");
            app.Click("Read_Bt");
            // After leaving, the read shows no network and an empty PAN ID, and Restore is then
            // refused.
            Assert.True(Ui.Wait(() => app.Text("Net_Text") == "not have"));
            Assert.Equal("", app.Text("Pan_Text"));
            app.Click("Restore_Bt");
            app.WaitMsg("Module is not connected to the network");
        });

        [Fact]
        public void RestoreLeavesTheNetwork() => App.Job(App.NetworkManager, app =>
        {
            app.Click("Restore_Bt");
            app.WaitMsg("Factory restoration OR Logout OR reset succeeded");
            app.Click("Open_Net_Bt");
            // Once restored, the module is out of the network, so opening it fails.
            app.WaitMsg("Open net error");
        });

        [Fact]
        public void StartNetListsJoinedDevicesAndStopNetCloses() => App.Job(App.NetworkManager, app =>
        {
            // The link toggles the device window: this first click shows it and the later one
            // hides it.
            app.Link("form2_Open_LinkClicked");
            Assert.True(app.Devices.Visible);
            app.Click("Open_Net_Bt");
            app.WaitMsg("Open net successed");
            ListView list = app.Control<ListView>("form2_list");
            // The rows come from join notices that arrive after the Msg line, so the count is
            // polled.
            Assert.True(Ui.Wait(() => list.Items.Count == 3));
            Assert.Equal(new[] { "DDT", "E-home", "unknown" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            Assert.Equal("01 00 12 4B 00 1A 2B 3C 01 ", list.Items[0].Text);
            Assert.Contains("short addr:01 1A", app.Text("ZCL_Msg"));
            app.Click("Close_Net_Bt");
            app.WaitMsg("Close net succeeded");
            app.WaitMsg("coordinator closes the network");
            app.Link("form2_Open_LinkClicked");
            Assert.False(app.Devices.Visible);
        });

        [Fact]
        public void ClearEmptiesBothMessageBoxes() => App.Job(App.NetworkManager, app =>
        {
            app.Click("Open_Net_Bt");
            // Waiting for a join line gives both boxes text, so the empty asserts below prove that
            // the link cleared them.
            Assert.True(Ui.Wait(() => app.Text("ZCL_Msg").Contains("net in")));
            app.Link("Clear_Lb_LinkClicked");
            Assert.Equal("", app.Msg);
            Assert.Equal("", app.Text("ZCL_Msg"));
        });

        [Fact]
        public void BaudDoubleClicksTurnOnTheRawLog() => App.Job(App.NetworkManager, app =>
        {
            // A modal dialog opened by a double-click would block Call, so this timer closes any
            // visible modal form other than the two windows.
            Timer dismiss = new Timer { Interval = 50 };
            dismiss.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f != app.Form && f != app.Devices && f.Visible && f.Modal) f.Close();
            };
            dismiss.Start();
            for (int i = 0; i < 5; i++)
                app.Call("Baud_Lb_DoubleClick", app.Form, System.EventArgs.Empty);
            app.Click("Read_Bt");
            app.WaitMsg("read succeed");
            // Five double-clicks are not enough: the read's reply is not logged raw.
            Assert.DoesNotContain("rec_flag", app.Msg);
            app.Call("Baud_Lb_DoubleClick", app.Form, System.EventArgs.Empty);
            dismiss.Stop();
            app.Click("Read_Bt");
            // The sixth turns the raw log on, and the next reply shows with its bytes after
            // rec_flag.
            app.WaitMsg("rec_flag: 55 2A 00 00 00");
        });
    }
}
