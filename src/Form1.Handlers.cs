using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static WindowsFormsApp1.cmd_date;

namespace WindowsFormsApp1
{
    public delegate void READDATE(byte[] readdate);
    public delegate void ADD_List(string[] list_param);

    /// <summary>
    /// State handed to BeginReceive for TCP_REC_CB.
    /// </summary>
    public class StateObject
    {
        public Socket workSocket = null;
    }

    public partial class Form1 : Form
    {
        DATAPRO datapro = new DATAPRO();
        CMD_TYPE cmd_type;
        CMD_TYPE_CFG cmd_type_cfg;
        ATT_TYPE readATTflag;
        ebytecmd.EBYTETRANSCMD_SERVER ebytetranscmd_server;
        int language = 0;
        byte COM_ID = 0x00;
        // Setting Mode: the escape into the module's command mode, then the AT command that leaves
        // its AT mode for the frame protocol.
        string cmd_set = "+++";
        string at_exat = "AT+EXAT\r\n";
        byte[] redate = new byte[4096];     //收到的数据
        byte[] redate_O = new byte[1024];
        bool IP_READ_FLAG = false;
        int IP_READ_FLAG_len = 0;
        int timerflag = 0;
        int run_tick = 0;
        int DEF_SLEEPTIME = 50;     //唤醒等待(ms)
        int DEF_TIMEOUT = 300;      //等待一条回应(ms)
        int DEF_CONRECV = 50;       //查询间隔(ms)
        bool sleep_flag = true;
        bool sleep_off = false;
        bool EnterCfgFlag = false;
        bool Del_node_flag = false;
        bool rec_flag = false;
        bool IP_connect = false;
        int test_flag = 1;
        int Cluster_sum = 0;
        string[,] device_addr_list = new string[10, 4];    //地址表
        List<string[]> device_net_in_list = new List<string[]>();   //入网设备
        device_information_form device_form = new device_information_form();
        int device_information_form_isok = 0;
        Socket socketClient;
        Thread threadClient;
        public static int device_net_in_list_count = 0;
        public static string[] fast_mode = new string[2];
        public static string[] device_cmd = new string[2];
        public static int[] multi_item = new int[256];
        public static int multitime = 0;

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public Form1()
        {
            InitializeComponent();
            device_form.Myevent += device_inf_void;
            device_form.B_Buttonevent += fast_mode_void;
            device_form.B_Deviceevent += device_cmd_void;
            // Mono never raises SerialPort.DataReceived, so there the timer reads what is waiting.
            if (Type.GetType("Mono.Runtime") != null)
            {
                timer1.Tick += (s, e) => { if (serialPort1.IsOpen && serialPort1.BytesToRead > 0) serialPort1_DataReceived(serialPort1, null); };
            }
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int reclen = serialPort1.Read(redate_O, 0, Math.Min(serialPort1.BytesToRead, redate_O.Length));
            Array.ConstrainedCopy(redate_O, 0, redate, IP_READ_FLAG_len, reclen);
            IP_READ_FLAG_len += reclen;
            timerflag = 2;
        }

        private void serialPortORNET(byte[] date, int offset, int count)
        {
            if (IP_connect)
                SentTCP(date);
            else
                serialPort1.Write(date, offset, count);
        }

        private void serialPortORNET(string date)
        {
            if (IP_connect)
                SentTCP(date);
            else
                serialPort1.Write(date);
        }

        /// <summary>
        /// Drops whatever arrived before the next command.
        /// </summary>
        private void Discard()
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
            }
            IP_READ_FLAG_len = 0;
        }

        /// <summary>
        /// Waits while the window keeps handling messages, so replies are decoded meanwhile.
        /// </summary>
        private void Delay(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// The module counts UTC seconds from 2000-01-01 00:00:00, as ZigBee does.
        /// </summary>
        private static readonly DateTime UTC_EPOCH = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private string secondstoday(int seconds)
        {
            return UTC_EPOCH.AddSeconds((uint)seconds).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// The send sequence of every command: wake, wait, discard, send.
        /// </summary>
        private void SendFrame(CMD_TYPE type, byte command, byte[] data)
        {
            cmd_type = type;
            byte[] cmd = datapro.cmdAdd((byte)cmd_type, command, data);
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            Application.DoEvents();
            Discard();
            serialPortORNET(cmd, 0, cmd.Length);
        }

        private void Clear_Lb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Msg.Clear();
            ZCL_Msg.Clear();
        }

        private void EN_LB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            language = 1;
            ui_ref();
        }

        private void CN_LB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            language = 0;
            ui_ref();
        }

        private void ReadUTC_Bt_Click(object sender, EventArgs e)
        {
            cmd_type_cfg = CMD_TYPE_CFG.CFG_GET_UTC;
            SendFrame(CMD_TYPE.TYPE_CFG, (byte)cmd_type_cfg, null);
        }

        private void SetUTC_Bt_Click(object sender, EventArgs e)
        {
            cmd_type_cfg = CMD_TYPE_CFG.CFG_SET_UTC;
            DateTime time = DateTime.SpecifyKind(DateTime.Parse(UTC_Text.Text), DateTimeKind.Utc);
            uint seconds = (uint)(time - UTC_EPOCH).TotalSeconds;
            SendFrame(CMD_TYPE.TYPE_CFG, (byte)cmd_type_cfg, BitConverter.GetBytes(seconds));
        }

        /// <summary>
        /// A short address (2 bytes) asks for the long one, a long address (8 bytes) for the short.
        /// </summary>
        private void Node_Shortaddr_Bt_Click(object sender, EventArgs e)
        {
            byte[] addr = datapro.HexStringToBinary(Node_InAddr_Text.Text);
            CMD_TYPE_ZDO_REQ zdo = addr.Length == 2 ? CMD_TYPE_ZDO_REQ.ZDO_IEEE_ADDR_REQ : CMD_TYPE_ZDO_REQ.ZDO_NWK_ADDR_REQ;
            SendFrame(CMD_TYPE.TYPE_ZDO_REQ, (byte)zdo, addr);
        }

        /// <summary>
        /// Bind payload: target short address, source SN, cluster, target SN.
        /// </summary>
        private byte[] Con_Data()
        {
            List<byte> data = new List<byte>(datapro.HexStringToBinary(Addr_Target_Text.Text));
            data.AddRange(datapro.HexStringToBinary(SN_Zero_Text.Text));
            data.AddRange(datapro.HexStringToBinary(Cluster_ID_Text.Text));
            data.AddRange(datapro.HexStringToBinary(SN_Text.Text));
            return data.ToArray();
        }

        private void Read_Con_Bt_Click(object sender, EventArgs e)
        {
            SendFrame(CMD_TYPE.TYPE_ZDO_REQ, (byte)CMD_TYPE_ZDO_REQ.ZDO_MGMT_BIND_REQ, datapro.HexStringToBinary(Addr_Target_Text.Text));
        }

        private void Set_Con_Bt_Click(object sender, EventArgs e)
        {
            SendFrame(CMD_TYPE.TYPE_ZDO_REQ, (byte)CMD_TYPE_ZDO_REQ.ZDO_BIND_REQ, Con_Data());
        }

        private void Del_Con_Bt_Click(object sender, EventArgs e)
        {
            SendFrame(CMD_TYPE.TYPE_ZDO_REQ, (byte)CMD_TYPE_ZDO_REQ.ZDO_UNBIND_REQ, Con_Data());
        }

        private void RE_DEVICE_INF_Click(object sender, EventArgs e)
        {
            cmd_type_cfg = CMD_TYPE_CFG.CFG_RE_DEVICE_INFORMATION;
            SendFrame(CMD_TYPE.TYPE_CFG, (byte)cmd_type_cfg, datapro.HexStringToBinary(Node_MACAddr_Text.Text));
        }

        /// <summary>
        /// Asks for each row of the address table, one reply at a time, then shows the table.
        /// </summary>
        private void Read_Device_Status_Bt_Click(object sender, EventArgs e)
        {
            cmd_type_cfg = CMD_TYPE_CFG.CFG_GET_ADDRTABLE;
            for (int i = 0; i < device_addr_list.GetLength(0); i++)
            {
                SendFrame(CMD_TYPE.TYPE_CFG, (byte)cmd_type_cfg, new byte[1] { (byte)i });
                Delay(DEF_TIMEOUT);
            }
            ListviewAdd(device_addr_list);
        }

        private void Del_node_Bt_Click(object sender, EventArgs e)
        {
            Del_node_flag = true;
            SendFrame(CMD_TYPE.TYPE_ZDO_REQ, (byte)CMD_TYPE_ZDO_REQ.ZDO_MGMT_LEAVE_REQ, datapro.HexStringToBinary(Del_node_Text.Text));
        }

        /// <summary>
        /// ZCL payload in the panel's order: target short address, endpoint, manufacturer code,
        /// cluster, direction, answer mode, count or command ID, attribute IDs or parameters, and
        /// for a write the data type and data.
        /// </summary>
        private void Senddate_Bt_Click(object sender, EventArgs e)
        {
            CMD_TYPE_ZCL_SEND zcl;
            // The templates set the boxes' text, so the choice is read from the text.
            switch (Com_Mode_Com.Items.IndexOf(Com_Mode_Com.Text))
            {
                case 0: zcl = CMD_TYPE_ZCL_SEND.ZCL_READ_ATTR_REQ; break;
                case 1: zcl = CMD_TYPE_ZCL_SEND.ZCL_WRITE_ATTR_REQ; break;
                case 2: zcl = CMD_TYPE_ZCL_SEND.ZCL_CMD; break;
                default: return;
            }
            List<byte> data = new List<byte>(datapro.HexStringToBinary(Device_Short_Addr_Text.Text));
            data.AddRange(datapro.HexStringToBinary(Devicepoint_Text.Text));
            data.AddRange(datapro.HexStringToBinary(Vcode_Text.Text));
            data.AddRange(datapro.HexStringToBinary(CLASSID_TEXT.Text));
            data.Add((byte)Cmd_Com.Items.IndexOf(Cmd_Com.Text));
            data.Add((byte)Ask_Com.Items.IndexOf(Ask_Com.Text));
            data.AddRange(datapro.HexStringToBinary(AttrNum_Text.Text));
            data.AddRange(datapro.HexStringToBinary(Attr_List_ID_TXET.Text) ?? new byte[0]);
            if (zcl == CMD_TYPE_ZCL_SEND.ZCL_WRITE_ATTR_REQ)
            {
                data.AddRange(datapro.HexStringToBinary(data_type_txet.Text));
                data.AddRange(datapro.HexStringToBinary(ATTR_DATA_TEXT.Text));
            }
            SendFrame(CMD_TYPE.TYPE_ZCL_SEND, (byte)zcl, data.ToArray());
        }

        /// <summary>
        /// Myevent: shows the device double-clicked in the device list.
        /// </summary>
        private void device_inf_void()
        {
            string[] device = device_net_in_list[device_net_in_list_count];
            Device_Short_Addr_Text.Text = device[1].Trim();
            Devicepoint_Text.Text = device[2].Trim();
            Cluster_List(IN_CLUSTER_LIST, device[4]);
            Cluster_List(OUT_CLUSTER_LIST, device[5]);
        }

        /// <summary>
        /// One item per cluster of a device's "lo hi " cluster string.
        /// </summary>
        private void Cluster_List(ListBox list, string clusters)
        {
            list.Items.Clear();
            for (int i = 0; i + 6 <= clusters.Length; i += 6)
            {
                list.Items.Add(clusters.Substring(i, 5));
            }
        }

        /// <summary>
        /// B_Buttonevent: fills the Device Cmd fields from a template.
        /// </summary>
        private void fast_mode_void()
        {
            switch (fast_mode[0])
            {
                case "读": fast_read(); break;
                case "写": fast_write(); break;
                case "控": fast_com(); break;
            }
        }

        /// <summary>
        /// B_Deviceevent: device list retransmission, or the Device Cmd command sent to each
        /// selected device, multitime ms apart.
        /// </summary>
        private void device_cmd_void()
        {
            if (device_cmd[0] == "重传")
            {
                cmd_type_cfg = CMD_TYPE_CFG.CFG_RE_DEVICE_INFORMATION;
                SendFrame(CMD_TYPE.TYPE_CFG, (byte)cmd_type_cfg, null);
            }
            else if (device_cmd[0] == "批发")
            {
                for (int i = 0; i < int.Parse(device_cmd[1]); i++)
                {
                    device_net_in_list_count = multi_item[i];
                    device_inf_void();
                    Senddate_Bt_Click(Senddate_Bt, EventArgs.Empty);
                    Delay(multitime);
                }
            }
        }
    }
}
