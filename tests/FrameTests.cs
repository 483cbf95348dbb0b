/*
 * Builds module frames by hand, joins them into one buffer and hands it to Form1's private
 * Readbuffer by reflection, then checks what the decoder writes into Msg, ZCL_Msg, the parameter
 * boxes, the address table and the device list. Frame gives the wire layout, Feed the delivery,
 * and Join the body of a device notice. No port is open, so only the fed bytes reach the decoder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Frame building, the frame splitter and Readdate's branches, with frames built here and fed
    /// into a real Form1 the way the receive timer hands them on.
    /// </summary>
    public class FrameTests
    {
        /// <summary>
        /// 55, length, data, XOR of the data: the layout the module uses.
        /// </summary>
        static byte[] Frame(params int[] data)
        {
            byte x = 0;
            foreach (int b in data) x ^= (byte)b;
            // The length byte counts the data plus the checksum, not 55 or itself: Frame(0x80,
            // 0x00, 0x06) gives 55 04 80 00 06 86.
            return new byte[] { 0x55, (byte)(data.Length + 1) }.Concat(data.Select(b => (byte)b)).Concat(new[] { x }).ToArray();
        }

        /// <summary>
        /// All frames arrive as one buffer, so every test also makes the splitter cut several
        /// frames out of one read.
        /// </summary>
        static void Feed(App app, params byte[][] frames) => app.Call("Readbuffer", frames.SelectMany(f => f).ToArray());

        /// <summary>
        /// A type 80, command 05 notice for device sn; the eight bytes 00 12 4B 00 00 00 00 sn are
        /// the same bytes the offline notice below carries, and clusters are low-high pairs
        /// preceded by their pair count.
        /// </summary>
        static byte[] Join(int sn, int profileLow, params int[] clusters)
        {
            List<int> body = new List<int> { 0x80, 0x05, 0x00, sn, 0, 0x12, 0x4B, 0, 0, 0, 0, sn, sn, 0x1A, 0x01, profileLow, 0x01, 0x00, 0x01, clusters.Length / 2 };
            body.AddRange(clusters);
            body.Add(0);
            return Frame(body.ToArray());
        }

        [Fact]
        public void CmdAddBuildsFramesWithLengthAndChecksum()
        {
            Type type = typeof(WindowsFormsApp1.Form1).Assembly.GetType("WindowsFormsApp1.DATAPRO");
            object datapro = Activator.CreateInstance(type);
            Func<byte[], byte[]> cmdAdd = payload => (byte[])type.GetMethod("cmdAdd").Invoke(datapro, new object[] { (byte)0x00, (byte)0x0A, payload });
            // Length 06 counts the five bytes 00 0A 00 01 00 plus the checksum, and 0B is their
            // XOR; with no payload, 00 0A gives length 03 and checksum 0A.
            Assert.Equal(new byte[] { 0x55, 0x06, 0x00, 0x0A, 0x00, 0x01, 0x00, 0x0B }, cmdAdd(new byte[] { 0x00, 0x01, 0x00 }));
            Assert.Equal(new byte[] { 0x55, 0x03, 0x00, 0x0A, 0x0A }, cmdAdd(null));
        }

        [Fact]
        public void ReadbufferSplitsFramesAndSkipsNoise() => App.Frames(app =>
        {
            byte[] bad = Frame(0x80, 0x00, 0x01);
            bad[bad.Length - 1] ^= 0xFF;
            byte[] cut = Frame(0x80, 0x00, 0x07).Take(4).ToArray();
            Feed(app, new byte[] { 0x30, 0x55, 0x01 }, bad, Frame(0x80, 0x02, 0x00), Frame(0x80, 0x00, 0x06), cut);
            // The stray 30, the 55 01 header, the frame with a flipped checksum and the frame cut
            // after 55 04 80 00 add no line; the two intact notices show in feed order.
            Assert.Equal("coordinator closes the network\r\nsoft reset\r\n", app.Msg);
        });

        [Fact]
        public void StatusAndNoticeCodes() => App.Frames(app =>
        {
            // After type and command, 05 and 01 come out as unusual and Router and the eight bytes
            // as the spaced MAC; the 80 00 01 notice adds no Msg line.
            Feed(app, Frame(0x80, 0x00, 0x03), Frame(0x80, 0x00, 0x01), Frame(0x00, 0x00, 0x05, 0x01, 1, 2, 3, 4, 5, 6, 7, 8));
            Assert.Equal("Pin reset\r\nread succeed\r\n", app.Msg);
            Assert.Equal("unusual", app.Text("Net_Text"));
            Assert.Equal("Router", app.Text("Mode_Com"));
            Assert.Equal("01 02 03 04 05 06 07 08 ", app.Text("Mac_Text"));
        });

        [Fact]
        public void AddressTableRows() => App.Frames(app =>
        {
            string[,] table = app.Field<string[,]>("device_addr_list");
            // The row is the fourth body byte (02, then 01), and the last byte picks the column 0
            // word: 07 gives illegal, 08 normal.
            Feed(app, Frame(0x00, 0x22, 0x00, 0x02, 0x00, 0x05, 0x1A, 1, 2, 3, 4, 5, 6, 7, 8, 0x07),
                Frame(0x00, 0x22, 0x00, 0x01, 0x00, 0x06, 0x1A, 1, 2, 3, 4, 5, 6, 7, 9, 0x08));
            Assert.Equal(new[] { "illegal", "00 02 ", "05 1A ", "01 02 03 04 05 06 07 08 " }, Enumerable.Range(0, 4).Select(j => table[2, j]));
            Assert.Equal("normal", table[1, 0]);
            Feed(app, Frame(0x00, 0x22, 0xFF, 0x02));
            Assert.Equal(new[] { "NULL", "", "", "" }, Enumerable.Range(0, 4).Select(j => table[2, j]));
        });

        [Fact]
        public void JoinNoticesLabelDevicesAndOfflineNoticeRemovesThem() => App.Frames(app =>
        {
            ListView list = app.Control<ListView>("form2_list");
            // Profile byte 04 with clusters 0000 and FC08 labels E-home, 04 with 0006 unknown, 05
            // DDT; the second notice for device 1 adds no row.
            Feed(app, Join(1, 0x04, 0x00, 0x00, 0x08, 0xFC), Join(2, 0x04, 0x06, 0x00), Join(3, 0x05, 0x06, 0x00), Join(1, 0x04, 0x08, 0xFC));
            Assert.Equal(new[] { "E-home", "unknown", "DDT" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            Assert.Equal("01 1A ", list.Items[2].SubItems[1].Text);
            Feed(app, Frame(0x80, 0x06, 0, 0x12, 0x4B, 0, 0, 0, 0, 2));
            Assert.Equal(new[] { "unknown", "DDT" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            Feed(app, Join(4, 0x04, 0x06, 0x00));
            Assert.Equal(3, list.Items.Count);
        });

        [Fact]
        public void ZclAttributeRecordsAreDecodedInOrder() => App.Frames(app =>
        {
            // Each record is attribute ID, status 00, type and a value sized by the type: two
            // bytes for 21 (uint16), one for 10, 30 and 20. They decode in the order given, not
            // sorted by ID.
            Feed(app, Frame(0x82, 0x00, 0x01, 0x1A, 1, 1, 0, 0, 0x08, 0xFC, 0x20, 0x00, 0x00, 4,
                0x01, 0x00, 0x00, 0x21, 0x34, 0x12,
                0x03, 0x00, 0x00, 0x10, 0x01,
                0x04, 0x00, 0x00, 0x30, 0x02,
                0x02, 0x00, 0x00, 0x20, 0x09));
            Assert.Equal("short addr:34 12 \r\ntype: uint16\r\nsendmode:trans mode\r\ntype: bool\r\nLP level:5000ms\r\ntype: enum8\r\nport:09 \r\ntype: uint8\r\n", app.Text("ZCL_Msg"));
            // Cut off after 08, the reply is not decoded as records; Msg ends with the whole frame
            // in hex instead.
            Feed(app, Frame(0x82, 0x00, 0x01, 0x1A, 1, 1, 0, 0, 0x08));
            Assert.EndsWith("ZCL received：55 0A 82 00 01 1A 01 01 00 00 08 91 \r\n", app.Msg);
        });

        [Fact]
        public void ZclGroupReplies() => App.Frames(app =>
        {
            // Replies on the ZCL Groups cluster 0004, whose body starts with the response command:
            // 00 add, 02 membership, 03 remove.
            Func<int[], byte[]> group = body => Frame(new[] { 0x82, 0x0F, 0x01, 0x1A, 1, 1, 0, 0, 0x04, 0x00, 0x00, 0x00, 0x00 }.Concat(body).ToArray());
            Feed(app, group(new[] { 0x00, 0x8A, 0x05, 0x00 }), group(new[] { 0x02, 0x06, 0x02, 0x05, 0x00, 0x07, 0x00 }),
                group(new[] { 0x02, 0x08, 0x00, 0x00 }), group(new[] { 0x03, 0x8B, 0x05, 0x00 }));
            Assert.Equal("05 00 Add already\r\ngroup:05 00 07 00 \r\nnot found group:\r\n05 00 Del error\r\n", app.Text("ZCL_Msg"));
        });

        [Fact]
        public void CommandModeRepliesShowOnlyAfterSettingMode() => App.Frames(app =>
        {
            Feed(app, Frame(0xFF, 0xFF));
            Assert.Equal("", app.Msg);
            // The flag is private and no port is open to send the Setting Mode commands, so the
            // test sets it directly.
            typeof(WindowsFormsApp1.Form1).GetField("EnterCfgFlag", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(app.Form, true);
            Feed(app, Frame(0xFF, 0x00), Frame(0xFF, 0xFF));
            Assert.Equal("enter cmd_mode error\r\n", app.Msg);
        });
    }
}
