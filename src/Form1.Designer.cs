using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handler names differ from button names: DelNet_Bt runs Clear_Bt_Click, Ch_Bt runs
        /// button6_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Uart_Bt = new System.Windows.Forms.Button();
            this.Baud_Lb = new System.Windows.Forms.Label();
            this.Uart_Com = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DeviceMode_Com = new System.Windows.Forms.ComboBox();
            this.DelNet_Bt = new System.Windows.Forms.Button();
            this.Read_Bt = new System.Windows.Forms.Button();
            this.Baud_Com = new System.Windows.Forms.ComboBox();
            this.Write_Bt = new System.Windows.Forms.Button();
            this.Close_Net_Bt = new System.Windows.Forms.Button();
            this.Restore_Bt = new System.Windows.Forms.Button();
            this.Open_Net_Bt = new System.Windows.Forms.Button();
            this.Reset_Bt = new System.Windows.Forms.Button();
            this.Trans_Bt = new System.Windows.Forms.Button();
            this.Cmd_Bt = new System.Windows.Forms.Button();
            this.Msg = new System.Windows.Forms.TextBox();
            this.TB2 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.OUT_CLUSTER_LIST = new System.Windows.Forms.ListBox();
            this.IN_CLUSTER_LIST = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.RE_DEVICE_INF = new System.Windows.Forms.Button();
            this.Node_MACAddr_Text = new System.Windows.Forms.TextBox();
            this.Node_MACAddr_LB = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.Node_OutAddr_Help = new System.Windows.Forms.Label();
            this.Node_OutAddr_Text = new System.Windows.Forms.TextBox();
            this.Node_InAddr_Text = new System.Windows.Forms.TextBox();
            this.Node_Shortaddr_Bt = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Cluster_ID_Text = new System.Windows.Forms.TextBox();
            this.Cluster_ID_Lb = new System.Windows.Forms.Label();
            this.SN_Text = new System.Windows.Forms.TextBox();
            this.SN_Lb = new System.Windows.Forms.Label();
            this.Set_Con_Bt = new System.Windows.Forms.Button();
            this.Addr_Target_Text = new System.Windows.Forms.TextBox();
            this.SN_ZERO_Lb = new System.Windows.Forms.Label();
            this.Addr_Target_Lb = new System.Windows.Forms.Label();
            this.SN_Zero_Text = new System.Windows.Forms.TextBox();
            this.Del_Con_Bt = new System.Windows.Forms.Button();
            this.Read_Con_Bt = new System.Windows.Forms.Button();
            this.Con_List = new System.Windows.Forms.ListBox();
            this.TB1 = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.Modbus_Lb = new System.Windows.Forms.Label();
            this.Modbus_Text = new System.Windows.Forms.TextBox();
            this.Lp_Level_Com = new System.Windows.Forms.ComboBox();
            this.Baud_Set_Com = new System.Windows.Forms.ComboBox();
            this.Cmd_Power_Text = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.Lp_Level_Lb = new System.Windows.Forms.Label();
            this.Baud_Set_Lb = new System.Windows.Forms.Label();
            this.Target_Addr_Lb = new System.Windows.Forms.Label();
            this.Target_Addr_Text = new System.Windows.Forms.TextBox();
            this.Short_EP_Lb = new System.Windows.Forms.Label();
            this.Cmd_Power_Lb = new System.Windows.Forms.Label();
            this.Short_EP_Text = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.Mode_Lb = new System.Windows.Forms.Label();
            this.Softup_Lb = new System.Windows.Forms.Label();
            this.Softup_Com = new System.Windows.Forms.ComboBox();
            this.Mode_Com = new System.Windows.Forms.ComboBox();
            this.Pan_Lb = new System.Windows.Forms.Label();
            this.LastID_Text = new System.Windows.Forms.TextBox();
            this.Pan_Text = new System.Windows.Forms.TextBox();
            this.LastID_Lb = new System.Windows.Forms.Label();
            this.Key_Lb = new System.Windows.Forms.Label();
            this.Short_Text = new System.Windows.Forms.TextBox();
            this.Key_Text = new System.Windows.Forms.TextBox();
            this.Short_Lb = new System.Windows.Forms.Label();
            this.Mac_Lb = new System.Windows.Forms.Label();
            this.Net_Text = new System.Windows.Forms.TextBox();
            this.Mac_Text = new System.Windows.Forms.TextBox();
            this.Net_Lb = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.UTC_Text = new System.Windows.Forms.TextBox();
            this.UTC_Lb = new System.Windows.Forms.Label();
            this.SetUTC_Bt = new System.Windows.Forms.Button();
            this.ReadUTC_Bt = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Ch_Bt = new System.Windows.Forms.Button();
            this.Ch_Com = new System.Windows.Forms.ComboBox();
            this.Ch_List = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.QueGro_Bt = new System.Windows.Forms.Button();
            this.AddGro_Bt = new System.Windows.Forms.Button();
            this.ReturnGro_Bt = new System.Windows.Forms.Button();
            this.Gro_List = new System.Windows.Forms.ListBox();
            this.Gro_Text = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.ATTR_DATA_TEXT = new System.Windows.Forms.TextBox();
            this.ATTR_DATA_LB = new System.Windows.Forms.Label();
            this.data_type_txet = new System.Windows.Forms.TextBox();
            this.data_type_lb = new System.Windows.Forms.Label();
            this.Attr_List_ID_TXET = new System.Windows.Forms.TextBox();
            this.Attr_List_ID_LB = new System.Windows.Forms.Label();
            this.Device_Short_Addr_Lb = new System.Windows.Forms.Label();
            this.Device_Short_Addr_Text = new System.Windows.Forms.TextBox();
            this.Com_Mode_Com = new System.Windows.Forms.ComboBox();
            this.CLASSID_Lb = new System.Windows.Forms.Label();
            this.Com_Mode_Lb = new System.Windows.Forms.Label();
            this.CLASSID_TEXT = new System.Windows.Forms.TextBox();
            this.Ask_Com = new System.Windows.Forms.ComboBox();
            this.Senddate_Bt = new System.Windows.Forms.Button();
            this.Cmd_Com = new System.Windows.Forms.ComboBox();
            this.Vcode_Lb = new System.Windows.Forms.Label();
            this.Cmd_Lb = new System.Windows.Forms.Label();
            this.Vcode_Text = new System.Windows.Forms.TextBox();
            this.Ask_Lb = new System.Windows.Forms.Label();
            this.Devicepoint_Lb = new System.Windows.Forms.Label();
            this.AttrNum_Text = new System.Windows.Forms.TextBox();
            this.Devicepoint_Text = new System.Windows.Forms.TextBox();
            this.AttrNum_lb = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.Del_node_Lb = new System.Windows.Forms.Label();
            this.Read_Device_Status_Bt = new System.Windows.Forms.Button();
            this.Del_node_Bt = new System.Windows.Forms.Button();
            this.Del_node_Text = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.Net_Cfg = new System.Windows.Forms.TabPage();
            this.panel13 = new System.Windows.Forms.Panel();
            this.NET_Panel = new System.Windows.Forms.Panel();
            this.Net_Set = new System.Windows.Forms.Button();
            this.Dns_LB = new System.Windows.Forms.Label();
            this.Dns_TEXT = new System.Windows.Forms.TextBox();
            this.IP_Address_LB = new System.Windows.Forms.Label();
            this.IP_PORT_TEXT = new System.Windows.Forms.TextBox();
            this.NET_CONNECT_BT = new System.Windows.Forms.Button();
            this.NET_CLOSE_BT = new System.Windows.Forms.Button();
            this.IP_Address_TEXT = new System.Windows.Forms.TextBox();
            this.IP_PORT_LB = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Clear_Lb = new System.Windows.Forms.LinkLabel();
            this.EN_LB = new System.Windows.Forms.LinkLabel();
            this.CN_LB = new System.Windows.Forms.LinkLabel();
            this.ZCL_Msg = new System.Windows.Forms.TextBox();
            this.form2_Open = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.TB2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.TB1.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.Net_Cfg.SuspendLayout();
            this.NET_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Uart_Bt
            // 
            this.Uart_Bt.Location = new System.Drawing.Point(4, 2);
            this.Uart_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Uart_Bt.Name = "Uart_Bt";
            this.Uart_Bt.Size = new System.Drawing.Size(91, 30);
            this.Uart_Bt.TabIndex = 1;
            this.Uart_Bt.Text = "打开串口";
            this.Uart_Bt.UseVisualStyleBackColor = true;
            this.Uart_Bt.Click += new System.EventHandler(this.Uart_Bt_Click);
            // 
            // Baud_Lb
            // 
            this.Baud_Lb.AutoSize = true;
            this.Baud_Lb.Font = new System.Drawing.Font("宋体", 9F);
            this.Baud_Lb.Location = new System.Drawing.Point(9, 51);
            this.Baud_Lb.Name = "Baud_Lb";
            this.Baud_Lb.Size = new System.Drawing.Size(52, 15);
            this.Baud_Lb.TabIndex = 2;
            this.Baud_Lb.Text = "波特率";
            this.Baud_Lb.DoubleClick += new System.EventHandler(this.Baud_Lb_DoubleClick);
            // 
            // Uart_Com
            // 
            this.Uart_Com.FormattingEnabled = true;
            this.Uart_Com.Location = new System.Drawing.Point(100, 8);
            this.Uart_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Uart_Com.Name = "Uart_Com";
            this.Uart_Com.Size = new System.Drawing.Size(113, 23);
            this.Uart_Com.TabIndex = 3;
            this.Uart_Com.Click += new System.EventHandler(this.Uart_Com_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.DeviceMode_Com);
            this.panel1.Controls.Add(this.DelNet_Bt);
            this.panel1.Controls.Add(this.Read_Bt);
            this.panel1.Controls.Add(this.Baud_Com);
            this.panel1.Controls.Add(this.Write_Bt);
            this.panel1.Controls.Add(this.Close_Net_Bt);
            this.panel1.Controls.Add(this.Restore_Bt);
            this.panel1.Controls.Add(this.Open_Net_Bt);
            this.panel1.Controls.Add(this.Reset_Bt);
            this.panel1.Controls.Add(this.Trans_Bt);
            this.panel1.Controls.Add(this.Cmd_Bt);
            this.panel1.Controls.Add(this.Uart_Bt);
            this.panel1.Controls.Add(this.Uart_Com);
            this.panel1.Controls.Add(this.Baud_Lb);
            this.panel1.Location = new System.Drawing.Point(8, 13);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(799, 81);
            this.panel1.TabIndex = 4;
            // 
            // DeviceMode_Com
            // 
            this.DeviceMode_Com.FormattingEnabled = true;
            this.DeviceMode_Com.Items.AddRange(new object[] {
            "E18",
            "组网管理器",
            "E180",
            "E18-DTU",
            "E180-DTU",
            "E18-ETH",
            "E180-ETH"});
            this.DeviceMode_Com.Location = new System.Drawing.Point(577, 48);
            this.DeviceMode_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DeviceMode_Com.Name = "DeviceMode_Com";
            this.DeviceMode_Com.Size = new System.Drawing.Size(108, 23);
            this.DeviceMode_Com.TabIndex = 12;
            this.DeviceMode_Com.Text = "请选择型号";
            // 
            // DelNet_Bt
            // 
            this.DelNet_Bt.Location = new System.Drawing.Point(576, 2);
            this.DelNet_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DelNet_Bt.Name = "DelNet_Bt";
            this.DelNet_Bt.Size = new System.Drawing.Size(108, 31);
            this.DelNet_Bt.TabIndex = 11;
            this.DelNet_Bt.Text = "退出网络";
            this.DelNet_Bt.UseVisualStyleBackColor = true;
            this.DelNet_Bt.Click += new System.EventHandler(this.Clear_Bt_Click);
            // 
            // Read_Bt
            // 
            this.Read_Bt.Location = new System.Drawing.Point(347, 2);
            this.Read_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Read_Bt.Name = "Read_Bt";
            this.Read_Bt.Size = new System.Drawing.Size(107, 30);
            this.Read_Bt.TabIndex = 10;
            this.Read_Bt.Text = "读取参数";
            this.Read_Bt.UseVisualStyleBackColor = true;
            this.Read_Bt.Click += new System.EventHandler(this.Read_Bt_Click);
            // 
            // Baud_Com
            // 
            this.Baud_Com.FormattingEnabled = true;
            this.Baud_Com.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.Baud_Com.Location = new System.Drawing.Point(100, 48);
            this.Baud_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Baud_Com.Name = "Baud_Com";
            this.Baud_Com.Size = new System.Drawing.Size(113, 23);
            this.Baud_Com.TabIndex = 9;
            // 
            // Write_Bt
            // 
            this.Write_Bt.Location = new System.Drawing.Point(347, 44);
            this.Write_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Write_Bt.Name = "Write_Bt";
            this.Write_Bt.Size = new System.Drawing.Size(107, 28);
            this.Write_Bt.TabIndex = 8;
            this.Write_Bt.Text = "写入参数";
            this.Write_Bt.UseVisualStyleBackColor = true;
            this.Write_Bt.Click += new System.EventHandler(this.Write_Bt_Click);
            // 
            // Close_Net_Bt
            // 
            this.Close_Net_Bt.Location = new System.Drawing.Point(691, 44);
            this.Close_Net_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Close_Net_Bt.Name = "Close_Net_Bt";
            this.Close_Net_Bt.Size = new System.Drawing.Size(104, 28);
            this.Close_Net_Bt.TabIndex = 3;
            this.Close_Net_Bt.Text = "停止配网";
            this.Close_Net_Bt.UseVisualStyleBackColor = true;
            this.Close_Net_Bt.Click += new System.EventHandler(this.Close_Net_Bt_Click);
            // 
            // Restore_Bt
            // 
            this.Restore_Bt.Location = new System.Drawing.Point(459, 44);
            this.Restore_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Restore_Bt.Name = "Restore_Bt";
            this.Restore_Bt.Size = new System.Drawing.Size(112, 28);
            this.Restore_Bt.TabIndex = 7;
            this.Restore_Bt.Text = "恢复出厂";
            this.Restore_Bt.UseVisualStyleBackColor = true;
            this.Restore_Bt.Click += new System.EventHandler(this.Restore_Bt_Click);
            // 
            // Open_Net_Bt
            // 
            this.Open_Net_Bt.Location = new System.Drawing.Point(691, 2);
            this.Open_Net_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Open_Net_Bt.Name = "Open_Net_Bt";
            this.Open_Net_Bt.Size = new System.Drawing.Size(104, 30);
            this.Open_Net_Bt.TabIndex = 2;
            this.Open_Net_Bt.Text = "开始配网";
            this.Open_Net_Bt.UseVisualStyleBackColor = true;
            this.Open_Net_Bt.Click += new System.EventHandler(this.Open_Net_Bt_Click);
            // 
            // Reset_Bt
            // 
            this.Reset_Bt.Location = new System.Drawing.Point(459, 2);
            this.Reset_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Reset_Bt.Name = "Reset_Bt";
            this.Reset_Bt.Size = new System.Drawing.Size(112, 30);
            this.Reset_Bt.TabIndex = 6;
            this.Reset_Bt.Text = "重启";
            this.Reset_Bt.UseVisualStyleBackColor = true;
            this.Reset_Bt.Click += new System.EventHandler(this.Reset_Bt_Click);
            // 
            // Trans_Bt
            // 
            this.Trans_Bt.Location = new System.Drawing.Point(220, 44);
            this.Trans_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Trans_Bt.Name = "Trans_Bt";
            this.Trans_Bt.Size = new System.Drawing.Size(120, 29);
            this.Trans_Bt.TabIndex = 5;
            this.Trans_Bt.Text = "进入传输模式";
            this.Trans_Bt.UseVisualStyleBackColor = true;
            this.Trans_Bt.Click += new System.EventHandler(this.Trans_Bt_Click);
            // 
            // Cmd_Bt
            // 
            this.Cmd_Bt.Location = new System.Drawing.Point(220, 2);
            this.Cmd_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Cmd_Bt.Name = "Cmd_Bt";
            this.Cmd_Bt.Size = new System.Drawing.Size(120, 30);
            this.Cmd_Bt.TabIndex = 4;
            this.Cmd_Bt.Text = "进入参数配置";
            this.Cmd_Bt.UseVisualStyleBackColor = true;
            this.Cmd_Bt.Click += new System.EventHandler(this.Cmd_Bt_Click);
            // 
            // Msg
            // 
            this.Msg.Location = new System.Drawing.Point(556, 125);
            this.Msg.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Msg.Multiline = true;
            this.Msg.Name = "Msg";
            this.Msg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Msg.Size = new System.Drawing.Size(253, 254);
            this.Msg.TabIndex = 6;
            // 
            // TB2
            // 
            this.TB2.BackColor = System.Drawing.SystemColors.Control;
            this.TB2.Controls.Add(this.panel4);
            this.TB2.Controls.Add(this.panel8);
            this.TB2.Controls.Add(this.panel5);
            this.TB2.Location = new System.Drawing.Point(4, 25);
            this.TB2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TB2.Name = "TB2";
            this.TB2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TB2.Size = new System.Drawing.Size(533, 546);
            this.TB2.TabIndex = 1;
            this.TB2.Text = "网络指令";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.OUT_CLUSTER_LIST);
            this.panel4.Controls.Add(this.IN_CLUSTER_LIST);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.RE_DEVICE_INF);
            this.panel4.Controls.Add(this.Node_MACAddr_Text);
            this.panel4.Controls.Add(this.Node_MACAddr_LB);
            this.panel4.Location = new System.Drawing.Point(7, 340);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(519, 190);
            this.panel4.TabIndex = 35;
            // 
            // OUT_CLUSTER_LIST
            // 
            this.OUT_CLUSTER_LIST.FormattingEnabled = true;
            this.OUT_CLUSTER_LIST.ItemHeight = 15;
            this.OUT_CLUSTER_LIST.Location = new System.Drawing.Point(395, 78);
            this.OUT_CLUSTER_LIST.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.OUT_CLUSTER_LIST.Name = "OUT_CLUSTER_LIST";
            this.OUT_CLUSTER_LIST.Size = new System.Drawing.Size(121, 94);
            this.OUT_CLUSTER_LIST.TabIndex = 38;
            // 
            // IN_CLUSTER_LIST
            // 
            this.IN_CLUSTER_LIST.FormattingEnabled = true;
            this.IN_CLUSTER_LIST.ItemHeight = 15;
            this.IN_CLUSTER_LIST.Location = new System.Drawing.Point(131, 78);
            this.IN_CLUSTER_LIST.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.IN_CLUSTER_LIST.Name = "IN_CLUSTER_LIST";
            this.IN_CLUSTER_LIST.Size = new System.Drawing.Size(121, 94);
            this.IN_CLUSTER_LIST.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(257, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 15);
            this.label2.TabIndex = 36;
            this.label2.Text = "输出簇列表：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 35;
            this.label1.Text = "输入簇列表：";
            // 
            // RE_DEVICE_INF
            // 
            this.RE_DEVICE_INF.Location = new System.Drawing.Point(7, 2);
            this.RE_DEVICE_INF.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RE_DEVICE_INF.Name = "RE_DEVICE_INF";
            this.RE_DEVICE_INF.Size = new System.Drawing.Size(147, 68);
            this.RE_DEVICE_INF.TabIndex = 33;
            this.RE_DEVICE_INF.Text = "重传设备信息通知";
            this.RE_DEVICE_INF.UseVisualStyleBackColor = true;
            this.RE_DEVICE_INF.Click += new System.EventHandler(this.RE_DEVICE_INF_Click);
            // 
            // Node_MACAddr_Text
            // 
            this.Node_MACAddr_Text.Location = new System.Drawing.Point(248, 28);
            this.Node_MACAddr_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Node_MACAddr_Text.Name = "Node_MACAddr_Text";
            this.Node_MACAddr_Text.Size = new System.Drawing.Size(265, 25);
            this.Node_MACAddr_Text.TabIndex = 12;
            // 
            // Node_MACAddr_LB
            // 
            this.Node_MACAddr_LB.AutoSize = true;
            this.Node_MACAddr_LB.Location = new System.Drawing.Point(159, 30);
            this.Node_MACAddr_LB.Name = "Node_MACAddr_LB";
            this.Node_MACAddr_LB.Size = new System.Drawing.Size(61, 15);
            this.Node_MACAddr_LB.TabIndex = 34;
            this.Node_MACAddr_LB.Text = "MAC地址";
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.Node_OutAddr_Help);
            this.panel8.Controls.Add(this.Node_OutAddr_Text);
            this.panel8.Controls.Add(this.Node_InAddr_Text);
            this.panel8.Controls.Add(this.Node_Shortaddr_Bt);
            this.panel8.Location = new System.Drawing.Point(7, 8);
            this.panel8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(519, 94);
            this.panel8.TabIndex = 0;
            // 
            // Node_OutAddr_Help
            // 
            this.Node_OutAddr_Help.AutoSize = true;
            this.Node_OutAddr_Help.Location = new System.Drawing.Point(3, 36);
            this.Node_OutAddr_Help.Name = "Node_OutAddr_Help";
            this.Node_OutAddr_Help.Size = new System.Drawing.Size(442, 15);
            this.Node_OutAddr_Help.TabIndex = 4;
            this.Node_OutAddr_Help.Text = "根据输入数据为短地址或长地址，自动获取对应的短地址或长地址";
            // 
            // Node_OutAddr_Text
            // 
            this.Node_OutAddr_Text.Location = new System.Drawing.Point(323, 8);
            this.Node_OutAddr_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Node_OutAddr_Text.Name = "Node_OutAddr_Text";
            this.Node_OutAddr_Text.Size = new System.Drawing.Size(177, 25);
            this.Node_OutAddr_Text.TabIndex = 3;
            // 
            // Node_InAddr_Text
            // 
            this.Node_InAddr_Text.Location = new System.Drawing.Point(157, 8);
            this.Node_InAddr_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Node_InAddr_Text.Name = "Node_InAddr_Text";
            this.Node_InAddr_Text.Size = new System.Drawing.Size(159, 25);
            this.Node_InAddr_Text.TabIndex = 2;
            // 
            // Node_Shortaddr_Bt
            // 
            this.Node_Shortaddr_Bt.Location = new System.Drawing.Point(4, 4);
            this.Node_Shortaddr_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Node_Shortaddr_Bt.Name = "Node_Shortaddr_Bt";
            this.Node_Shortaddr_Bt.Size = new System.Drawing.Size(148, 29);
            this.Node_Shortaddr_Bt.TabIndex = 0;
            this.Node_Shortaddr_Bt.Text = "节点地址查询";
            this.Node_Shortaddr_Bt.UseVisualStyleBackColor = true;
            this.Node_Shortaddr_Bt.Click += new System.EventHandler(this.Node_Shortaddr_Bt_Click);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.Cluster_ID_Text);
            this.panel5.Controls.Add(this.Cluster_ID_Lb);
            this.panel5.Controls.Add(this.SN_Text);
            this.panel5.Controls.Add(this.SN_Lb);
            this.panel5.Controls.Add(this.Set_Con_Bt);
            this.panel5.Controls.Add(this.Addr_Target_Text);
            this.panel5.Controls.Add(this.SN_ZERO_Lb);
            this.panel5.Controls.Add(this.Addr_Target_Lb);
            this.panel5.Controls.Add(this.SN_Zero_Text);
            this.panel5.Controls.Add(this.Del_Con_Bt);
            this.panel5.Controls.Add(this.Read_Con_Bt);
            this.panel5.Controls.Add(this.Con_List);
            this.panel5.Location = new System.Drawing.Point(5, 108);
            this.panel5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(519, 227);
            this.panel5.TabIndex = 32;
            // 
            // Cluster_ID_Text
            // 
            this.Cluster_ID_Text.Location = new System.Drawing.Point(112, 196);
            this.Cluster_ID_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Cluster_ID_Text.Name = "Cluster_ID_Text";
            this.Cluster_ID_Text.Size = new System.Drawing.Size(63, 25);
            this.Cluster_ID_Text.TabIndex = 11;
            // 
            // Cluster_ID_Lb
            // 
            this.Cluster_ID_Lb.AutoSize = true;
            this.Cluster_ID_Lb.Location = new System.Drawing.Point(5, 202);
            this.Cluster_ID_Lb.Name = "Cluster_ID_Lb";
            this.Cluster_ID_Lb.Size = new System.Drawing.Size(38, 15);
            this.Cluster_ID_Lb.TabIndex = 10;
            this.Cluster_ID_Lb.Text = "簇ID";
            // 
            // SN_Text
            // 
            this.SN_Text.Location = new System.Drawing.Point(296, 196);
            this.SN_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SN_Text.Name = "SN_Text";
            this.SN_Text.Size = new System.Drawing.Size(217, 25);
            this.SN_Text.TabIndex = 9;
            // 
            // SN_Lb
            // 
            this.SN_Lb.AutoSize = true;
            this.SN_Lb.Location = new System.Drawing.Point(181, 202);
            this.SN_Lb.Name = "SN_Lb";
            this.SN_Lb.Size = new System.Drawing.Size(83, 15);
            this.SN_Lb.TabIndex = 8;
            this.SN_Lb.Text = "目标虚拟SN";
            // 
            // Set_Con_Bt
            // 
            this.Set_Con_Bt.Location = new System.Drawing.Point(5, 121);
            this.Set_Con_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Set_Con_Bt.Name = "Set_Con_Bt";
            this.Set_Con_Bt.Size = new System.Drawing.Size(116, 25);
            this.Set_Con_Bt.TabIndex = 3;
            this.Set_Con_Bt.Text = "设置常连接";
            this.Set_Con_Bt.UseVisualStyleBackColor = true;
            this.Set_Con_Bt.Click += new System.EventHandler(this.Set_Con_Bt_Click);
            // 
            // Addr_Target_Text
            // 
            this.Addr_Target_Text.Location = new System.Drawing.Point(112, 165);
            this.Addr_Target_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Addr_Target_Text.Name = "Addr_Target_Text";
            this.Addr_Target_Text.Size = new System.Drawing.Size(63, 25);
            this.Addr_Target_Text.TabIndex = 6;
            // 
            // SN_ZERO_Lb
            // 
            this.SN_ZERO_Lb.AutoSize = true;
            this.SN_ZERO_Lb.Location = new System.Drawing.Point(181, 168);
            this.SN_ZERO_Lb.Name = "SN_ZERO_Lb";
            this.SN_ZERO_Lb.Size = new System.Drawing.Size(68, 15);
            this.SN_ZERO_Lb.TabIndex = 7;
            this.SN_ZERO_Lb.Text = "源目标SN";
            // 
            // Addr_Target_Lb
            // 
            this.Addr_Target_Lb.AutoSize = true;
            this.Addr_Target_Lb.Location = new System.Drawing.Point(3, 168);
            this.Addr_Target_Lb.Name = "Addr_Target_Lb";
            this.Addr_Target_Lb.Size = new System.Drawing.Size(82, 15);
            this.Addr_Target_Lb.TabIndex = 5;
            this.Addr_Target_Lb.Text = "目标短地址";
            // 
            // SN_Zero_Text
            // 
            this.SN_Zero_Text.Location = new System.Drawing.Point(296, 165);
            this.SN_Zero_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SN_Zero_Text.Name = "SN_Zero_Text";
            this.SN_Zero_Text.Size = new System.Drawing.Size(217, 25);
            this.SN_Zero_Text.TabIndex = 4;
            // 
            // Del_Con_Bt
            // 
            this.Del_Con_Bt.Location = new System.Drawing.Point(3, 61);
            this.Del_Con_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Del_Con_Bt.Name = "Del_Con_Bt";
            this.Del_Con_Bt.Size = new System.Drawing.Size(116, 29);
            this.Del_Con_Bt.TabIndex = 2;
            this.Del_Con_Bt.Text = "删除常连接";
            this.Del_Con_Bt.UseVisualStyleBackColor = true;
            this.Del_Con_Bt.Click += new System.EventHandler(this.Del_Con_Bt_Click);
            // 
            // Read_Con_Bt
            // 
            this.Read_Con_Bt.Location = new System.Drawing.Point(3, 2);
            this.Read_Con_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Read_Con_Bt.Name = "Read_Con_Bt";
            this.Read_Con_Bt.Size = new System.Drawing.Size(117, 29);
            this.Read_Con_Bt.TabIndex = 1;
            this.Read_Con_Bt.Text = "查看常连接";
            this.Read_Con_Bt.UseVisualStyleBackColor = true;
            this.Read_Con_Bt.Click += new System.EventHandler(this.Read_Con_Bt_Click);
            // 
            // Con_List
            // 
            this.Con_List.FormattingEnabled = true;
            this.Con_List.ItemHeight = 15;
            this.Con_List.Location = new System.Drawing.Point(125, 2);
            this.Con_List.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Con_List.Name = "Con_List";
            this.Con_List.ScrollAlwaysVisible = true;
            this.Con_List.Size = new System.Drawing.Size(389, 154);
            this.Con_List.TabIndex = 0;
            // 
            // TB1
            // 
            this.TB1.BackColor = System.Drawing.SystemColors.Control;
            this.TB1.Controls.Add(this.panel12);
            this.TB1.Controls.Add(this.panel7);
            this.TB1.Controls.Add(this.panel6);
            this.TB1.Controls.Add(this.panel3);
            this.TB1.Controls.Add(this.panel2);
            this.TB1.Location = new System.Drawing.Point(4, 25);
            this.TB1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TB1.Name = "TB1";
            this.TB1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TB1.Size = new System.Drawing.Size(533, 546);
            this.TB1.TabIndex = 0;
            this.TB1.Text = "本地指令";
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.Modbus_Lb);
            this.panel12.Controls.Add(this.Modbus_Text);
            this.panel12.Controls.Add(this.Lp_Level_Com);
            this.panel12.Controls.Add(this.Baud_Set_Com);
            this.panel12.Controls.Add(this.Cmd_Power_Text);
            this.panel12.Controls.Add(this.button2);
            this.panel12.Controls.Add(this.button1);
            this.panel12.Controls.Add(this.Lp_Level_Lb);
            this.panel12.Controls.Add(this.Baud_Set_Lb);
            this.panel12.Controls.Add(this.Target_Addr_Lb);
            this.panel12.Controls.Add(this.Target_Addr_Text);
            this.panel12.Controls.Add(this.Short_EP_Lb);
            this.panel12.Controls.Add(this.Cmd_Power_Lb);
            this.panel12.Controls.Add(this.Short_EP_Text);
            this.panel12.Location = new System.Drawing.Point(9, 338);
            this.panel12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(521, 151);
            this.panel12.TabIndex = 34;
            // 
            // Modbus_Lb
            // 
            this.Modbus_Lb.AutoSize = true;
            this.Modbus_Lb.Location = new System.Drawing.Point(216, 79);
            this.Modbus_Lb.Name = "Modbus_Lb";
            this.Modbus_Lb.Size = new System.Drawing.Size(79, 15);
            this.Modbus_Lb.TabIndex = 39;
            this.Modbus_Lb.Text = "Modbus ID";
            // 
            // Modbus_Text
            // 
            this.Modbus_Text.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Modbus_Text.Location = new System.Drawing.Point(375, 69);
            this.Modbus_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Modbus_Text.Name = "Modbus_Text";
            this.Modbus_Text.Size = new System.Drawing.Size(117, 25);
            this.Modbus_Text.TabIndex = 40;
            // 
            // Lp_Level_Com
            // 
            this.Lp_Level_Com.FormattingEnabled = true;
            this.Lp_Level_Com.Items.AddRange(new object[] {
            "1000 ms",
            "3330 ms",
            "5000 ms",
            "always"});
            this.Lp_Level_Com.Location = new System.Drawing.Point(96, 37);
            this.Lp_Level_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Lp_Level_Com.Name = "Lp_Level_Com";
            this.Lp_Level_Com.Size = new System.Drawing.Size(113, 23);
            this.Lp_Level_Com.TabIndex = 38;
            // 
            // Baud_Set_Com
            // 
            this.Baud_Set_Com.FormattingEnabled = true;
            this.Baud_Set_Com.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.Baud_Set_Com.Location = new System.Drawing.Point(96, 6);
            this.Baud_Set_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Baud_Set_Com.Name = "Baud_Set_Com";
            this.Baud_Set_Com.Size = new System.Drawing.Size(113, 23);
            this.Baud_Set_Com.TabIndex = 31;
            // 
            // Cmd_Power_Text
            // 
            this.Cmd_Power_Text.FormattingEnabled = true;
            this.Cmd_Power_Text.Items.AddRange(new object[] {
            "0x0E(14dBm)",
            "0x0F(15dBm)",
            "0x10(16dBm)",
            "0x11(17dBm)",
            "0x12(18dBm)",
            "0x13(19dBm)",
            "0x14(20dBm)"});
            this.Cmd_Power_Text.Location = new System.Drawing.Point(375, 6);
            this.Cmd_Power_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Cmd_Power_Text.Name = "Cmd_Power_Text";
            this.Cmd_Power_Text.Size = new System.Drawing.Size(119, 23);
            this.Cmd_Power_Text.TabIndex = 36;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(375, 110);
            this.button2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(117, 28);
            this.button2.TabIndex = 28;
            this.button2.Text = "设置";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(231, 109);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(119, 28);
            this.button1.TabIndex = 27;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Lp_Level_Lb
            // 
            this.Lp_Level_Lb.AutoSize = true;
            this.Lp_Level_Lb.Location = new System.Drawing.Point(11, 45);
            this.Lp_Level_Lb.Name = "Lp_Level_Lb";
            this.Lp_Level_Lb.Size = new System.Drawing.Size(52, 15);
            this.Lp_Level_Lb.TabIndex = 37;
            this.Lp_Level_Lb.Text = "低功耗";
            // 
            // Baud_Set_Lb
            // 
            this.Baud_Set_Lb.AutoSize = true;
            this.Baud_Set_Lb.Location = new System.Drawing.Point(11, 12);
            this.Baud_Set_Lb.Name = "Baud_Set_Lb";
            this.Baud_Set_Lb.Size = new System.Drawing.Size(52, 15);
            this.Baud_Set_Lb.TabIndex = 29;
            this.Baud_Set_Lb.Text = "波特率";
            // 
            // Target_Addr_Lb
            // 
            this.Target_Addr_Lb.AutoSize = true;
            this.Target_Addr_Lb.Location = new System.Drawing.Point(216, 45);
            this.Target_Addr_Lb.Name = "Target_Addr_Lb";
            this.Target_Addr_Lb.Size = new System.Drawing.Size(82, 15);
            this.Target_Addr_Lb.TabIndex = 30;
            this.Target_Addr_Lb.Text = "目标短地址";
            // 
            // Target_Addr_Text
            // 
            this.Target_Addr_Text.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Target_Addr_Text.Location = new System.Drawing.Point(375, 37);
            this.Target_Addr_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Target_Addr_Text.Name = "Target_Addr_Text";
            this.Target_Addr_Text.Size = new System.Drawing.Size(117, 25);
            this.Target_Addr_Text.TabIndex = 32;
            // 
            // Short_EP_Lb
            // 
            this.Short_EP_Lb.AutoSize = true;
            this.Short_EP_Lb.Location = new System.Drawing.Point(11, 79);
            this.Short_EP_Lb.Name = "Short_EP_Lb";
            this.Short_EP_Lb.Size = new System.Drawing.Size(67, 15);
            this.Short_EP_Lb.TabIndex = 33;
            this.Short_EP_Lb.Text = "目标端口";
            // 
            // Cmd_Power_Lb
            // 
            this.Cmd_Power_Lb.AutoSize = true;
            this.Cmd_Power_Lb.Location = new System.Drawing.Point(216, 12);
            this.Cmd_Power_Lb.Name = "Cmd_Power_Lb";
            this.Cmd_Power_Lb.Size = new System.Drawing.Size(67, 15);
            this.Cmd_Power_Lb.TabIndex = 35;
            this.Cmd_Power_Lb.Text = "模块功率";
            // 
            // Short_EP_Text
            // 
            this.Short_EP_Text.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Short_EP_Text.Location = new System.Drawing.Point(95, 69);
            this.Short_EP_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Short_EP_Text.Name = "Short_EP_Text";
            this.Short_EP_Text.Size = new System.Drawing.Size(113, 25);
            this.Short_EP_Text.TabIndex = 34;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.Mode_Lb);
            this.panel7.Controls.Add(this.Softup_Lb);
            this.panel7.Controls.Add(this.Softup_Com);
            this.panel7.Controls.Add(this.Mode_Com);
            this.panel7.Controls.Add(this.Pan_Lb);
            this.panel7.Controls.Add(this.LastID_Text);
            this.panel7.Controls.Add(this.Pan_Text);
            this.panel7.Controls.Add(this.LastID_Lb);
            this.panel7.Controls.Add(this.Key_Lb);
            this.panel7.Controls.Add(this.Short_Text);
            this.panel7.Controls.Add(this.Key_Text);
            this.panel7.Controls.Add(this.Short_Lb);
            this.panel7.Controls.Add(this.Mac_Lb);
            this.panel7.Controls.Add(this.Net_Text);
            this.panel7.Controls.Add(this.Mac_Text);
            this.panel7.Controls.Add(this.Net_Lb);
            this.panel7.Location = new System.Drawing.Point(9, 4);
            this.panel7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(521, 144);
            this.panel7.TabIndex = 7;
            // 
            // Mode_Lb
            // 
            this.Mode_Lb.AutoSize = true;
            this.Mode_Lb.Location = new System.Drawing.Point(3, 6);
            this.Mode_Lb.Name = "Mode_Lb";
            this.Mode_Lb.Size = new System.Drawing.Size(67, 15);
            this.Mode_Lb.TabIndex = 4;
            this.Mode_Lb.Text = "模组类型";
            // 
            // Softup_Lb
            // 
            this.Softup_Lb.AutoSize = true;
            this.Softup_Lb.Location = new System.Drawing.Point(3, 42);
            this.Softup_Lb.Name = "Softup_Lb";
            this.Softup_Lb.Size = new System.Drawing.Size(52, 15);
            this.Softup_Lb.TabIndex = 0;
            this.Softup_Lb.Text = "软起动";
            // 
            // Softup_Com
            // 
            this.Softup_Com.FormattingEnabled = true;
            this.Softup_Com.Items.AddRange(new object[] {
            "手动",
            "自动"});
            this.Softup_Com.Location = new System.Drawing.Point(76, 35);
            this.Softup_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Softup_Com.Name = "Softup_Com";
            this.Softup_Com.Size = new System.Drawing.Size(89, 23);
            this.Softup_Com.TabIndex = 1;
            // 
            // Mode_Com
            // 
            this.Mode_Com.FormattingEnabled = true;
            this.Mode_Com.Items.AddRange(new object[] {
            "协调器",
            "路由器",
            "终端节点",
            "休眠节点"});
            this.Mode_Com.Location = new System.Drawing.Point(76, 2);
            this.Mode_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Mode_Com.Name = "Mode_Com";
            this.Mode_Com.Size = new System.Drawing.Size(89, 23);
            this.Mode_Com.TabIndex = 5;
            // 
            // Pan_Lb
            // 
            this.Pan_Lb.AutoSize = true;
            this.Pan_Lb.Location = new System.Drawing.Point(5, 78);
            this.Pan_Lb.Name = "Pan_Lb";
            this.Pan_Lb.Size = new System.Drawing.Size(47, 15);
            this.Pan_Lb.TabIndex = 9;
            this.Pan_Lb.Text = "PANID";
            // 
            // LastID_Text
            // 
            this.LastID_Text.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.LastID_Text.Location = new System.Drawing.Point(275, 74);
            this.LastID_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.LastID_Text.Name = "LastID_Text";
            this.LastID_Text.Size = new System.Drawing.Size(239, 25);
            this.LastID_Text.TabIndex = 26;
            // 
            // Pan_Text
            // 
            this.Pan_Text.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Pan_Text.Location = new System.Drawing.Point(76, 75);
            this.Pan_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Pan_Text.Name = "Pan_Text";
            this.Pan_Text.Size = new System.Drawing.Size(89, 25);
            this.Pan_Text.TabIndex = 10;
            // 
            // LastID_Lb
            // 
            this.LastID_Lb.AutoSize = true;
            this.LastID_Lb.Location = new System.Drawing.Point(181, 78);
            this.LastID_Lb.Name = "LastID_Lb";
            this.LastID_Lb.Size = new System.Drawing.Size(53, 15);
            this.LastID_Lb.TabIndex = 25;
            this.LastID_Lb.Text = "拓展ID";
            // 
            // Key_Lb
            // 
            this.Key_Lb.AutoSize = true;
            this.Key_Lb.Location = new System.Drawing.Point(3, 115);
            this.Key_Lb.Name = "Key_Lb";
            this.Key_Lb.Size = new System.Drawing.Size(67, 15);
            this.Key_Lb.TabIndex = 17;
            this.Key_Lb.Text = "网络密钥";
            // 
            // Short_Text
            // 
            this.Short_Text.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Short_Text.Location = new System.Drawing.Point(275, 35);
            this.Short_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Short_Text.Name = "Short_Text";
            this.Short_Text.Size = new System.Drawing.Size(53, 25);
            this.Short_Text.TabIndex = 24;
            // 
            // Key_Text
            // 
            this.Key_Text.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Key_Text.Location = new System.Drawing.Point(76, 112);
            this.Key_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Key_Text.Name = "Key_Text";
            this.Key_Text.Size = new System.Drawing.Size(437, 25);
            this.Key_Text.TabIndex = 18;
            // 
            // Short_Lb
            // 
            this.Short_Lb.AutoSize = true;
            this.Short_Lb.Location = new System.Drawing.Point(181, 42);
            this.Short_Lb.Name = "Short_Lb";
            this.Short_Lb.Size = new System.Drawing.Size(52, 15);
            this.Short_Lb.TabIndex = 23;
            this.Short_Lb.Text = "短地址";
            // 
            // Mac_Lb
            // 
            this.Mac_Lb.AutoSize = true;
            this.Mac_Lb.Location = new System.Drawing.Point(181, 6);
            this.Mac_Lb.Name = "Mac_Lb";
            this.Mac_Lb.Size = new System.Drawing.Size(52, 15);
            this.Mac_Lb.TabIndex = 19;
            this.Mac_Lb.Text = "长地址";
            // 
            // Net_Text
            // 
            this.Net_Text.Location = new System.Drawing.Point(427, 35);
            this.Net_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Net_Text.Name = "Net_Text";
            this.Net_Text.Size = new System.Drawing.Size(87, 25);
            this.Net_Text.TabIndex = 22;
            // 
            // Mac_Text
            // 
            this.Mac_Text.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Mac_Text.Location = new System.Drawing.Point(275, 2);
            this.Mac_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Mac_Text.Name = "Mac_Text";
            this.Mac_Text.Size = new System.Drawing.Size(239, 25);
            this.Mac_Text.TabIndex = 20;
            // 
            // Net_Lb
            // 
            this.Net_Lb.AutoSize = true;
            this.Net_Lb.Location = new System.Drawing.Point(331, 42);
            this.Net_Lb.Name = "Net_Lb";
            this.Net_Lb.Size = new System.Drawing.Size(67, 15);
            this.Net_Lb.TabIndex = 21;
            this.Net_Lb.Text = "网络状态";
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.UTC_Text);
            this.panel6.Controls.Add(this.UTC_Lb);
            this.panel6.Controls.Add(this.SetUTC_Bt);
            this.panel6.Controls.Add(this.ReadUTC_Bt);
            this.panel6.Location = new System.Drawing.Point(9, 494);
            this.panel6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(521, 40);
            this.panel6.TabIndex = 33;
            // 
            // UTC_Text
            // 
            this.UTC_Text.Location = new System.Drawing.Point(76, 4);
            this.UTC_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.UTC_Text.Name = "UTC_Text";
            this.UTC_Text.Size = new System.Drawing.Size(193, 25);
            this.UTC_Text.TabIndex = 3;
            // 
            // UTC_Lb
            // 
            this.UTC_Lb.AutoSize = true;
            this.UTC_Lb.Location = new System.Drawing.Point(9, 11);
            this.UTC_Lb.Name = "UTC_Lb";
            this.UTC_Lb.Size = new System.Drawing.Size(31, 15);
            this.UTC_Lb.TabIndex = 2;
            this.UTC_Lb.Text = "UTC";
            // 
            // SetUTC_Bt
            // 
            this.SetUTC_Bt.Location = new System.Drawing.Point(391, 4);
            this.SetUTC_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SetUTC_Bt.Name = "SetUTC_Bt";
            this.SetUTC_Bt.Size = new System.Drawing.Size(101, 31);
            this.SetUTC_Bt.TabIndex = 1;
            this.SetUTC_Bt.Text = "设置";
            this.SetUTC_Bt.UseVisualStyleBackColor = true;
            this.SetUTC_Bt.Click += new System.EventHandler(this.SetUTC_Bt_Click);
            // 
            // ReadUTC_Bt
            // 
            this.ReadUTC_Bt.Location = new System.Drawing.Point(287, 4);
            this.ReadUTC_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReadUTC_Bt.Name = "ReadUTC_Bt";
            this.ReadUTC_Bt.Size = new System.Drawing.Size(99, 30);
            this.ReadUTC_Bt.TabIndex = 0;
            this.ReadUTC_Bt.Text = "查询";
            this.ReadUTC_Bt.UseVisualStyleBackColor = true;
            this.ReadUTC_Bt.Click += new System.EventHandler(this.ReadUTC_Bt_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.Ch_Bt);
            this.panel3.Controls.Add(this.Ch_Com);
            this.panel3.Controls.Add(this.Ch_List);
            this.panel3.Location = new System.Drawing.Point(9, 154);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(223, 178);
            this.panel3.TabIndex = 30;
            // 
            // Ch_Bt
            // 
            this.Ch_Bt.Location = new System.Drawing.Point(3, 2);
            this.Ch_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Ch_Bt.Name = "Ch_Bt";
            this.Ch_Bt.Size = new System.Drawing.Size(83, 31);
            this.Ch_Bt.TabIndex = 15;
            this.Ch_Bt.Text = "信道";
            this.Ch_Bt.UseVisualStyleBackColor = true;
            this.Ch_Bt.Click += new System.EventHandler(this.button6_Click);
            // 
            // Ch_Com
            // 
            this.Ch_Com.FormattingEnabled = true;
            this.Ch_Com.Items.AddRange(new object[] {
            "除能信道",
            "使能信道",
            "覆盖信道"});
            this.Ch_Com.Location = new System.Drawing.Point(91, 8);
            this.Ch_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Ch_Com.Name = "Ch_Com";
            this.Ch_Com.Size = new System.Drawing.Size(119, 23);
            this.Ch_Com.TabIndex = 7;
            // 
            // Ch_List
            // 
            this.Ch_List.FormattingEnabled = true;
            this.Ch_List.ItemHeight = 15;
            this.Ch_List.Items.AddRange(new object[] {
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26"});
            this.Ch_List.Location = new System.Drawing.Point(5, 39);
            this.Ch_List.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Ch_List.Name = "Ch_List";
            this.Ch_List.ScrollAlwaysVisible = true;
            this.Ch_List.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.Ch_List.Size = new System.Drawing.Size(203, 124);
            this.Ch_List.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.QueGro_Bt);
            this.panel2.Controls.Add(this.AddGro_Bt);
            this.panel2.Controls.Add(this.ReturnGro_Bt);
            this.panel2.Controls.Add(this.Gro_List);
            this.panel2.Controls.Add(this.Gro_Text);
            this.panel2.Location = new System.Drawing.Point(237, 154);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(293, 178);
            this.panel2.TabIndex = 29;
            // 
            // QueGro_Bt
            // 
            this.QueGro_Bt.Location = new System.Drawing.Point(3, 8);
            this.QueGro_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.QueGro_Bt.Name = "QueGro_Bt";
            this.QueGro_Bt.Size = new System.Drawing.Size(119, 28);
            this.QueGro_Bt.TabIndex = 11;
            this.QueGro_Bt.Text = "查询加组";
            this.QueGro_Bt.UseVisualStyleBackColor = true;
            this.QueGro_Bt.Click += new System.EventHandler(this.QueGro_Bt_Click);
            // 
            // AddGro_Bt
            // 
            this.AddGro_Bt.Location = new System.Drawing.Point(3, 136);
            this.AddGro_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.AddGro_Bt.Name = "AddGro_Bt";
            this.AddGro_Bt.Size = new System.Drawing.Size(119, 28);
            this.AddGro_Bt.TabIndex = 12;
            this.AddGro_Bt.Text = "模组加组";
            this.AddGro_Bt.UseVisualStyleBackColor = true;
            this.AddGro_Bt.Click += new System.EventHandler(this.AddGro_Bt_Click);
            // 
            // ReturnGro_Bt
            // 
            this.ReturnGro_Bt.Location = new System.Drawing.Point(3, 69);
            this.ReturnGro_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReturnGro_Bt.Name = "ReturnGro_Bt";
            this.ReturnGro_Bt.Size = new System.Drawing.Size(119, 28);
            this.ReturnGro_Bt.TabIndex = 13;
            this.ReturnGro_Bt.Text = "模组退组";
            this.ReturnGro_Bt.UseVisualStyleBackColor = true;
            this.ReturnGro_Bt.Click += new System.EventHandler(this.ReturnGro_Bt_Click);
            // 
            // Gro_List
            // 
            this.Gro_List.FormattingEnabled = true;
            this.Gro_List.ItemHeight = 15;
            this.Gro_List.Location = new System.Drawing.Point(147, 8);
            this.Gro_List.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Gro_List.Name = "Gro_List";
            this.Gro_List.ScrollAlwaysVisible = true;
            this.Gro_List.Size = new System.Drawing.Size(123, 109);
            this.Gro_List.TabIndex = 14;
            // 
            // Gro_Text
            // 
            this.Gro_Text.Location = new System.Drawing.Point(147, 136);
            this.Gro_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Gro_Text.Name = "Gro_Text";
            this.Gro_Text.Size = new System.Drawing.Size(123, 25);
            this.Gro_Text.TabIndex = 16;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.TB1);
            this.tabControl.Controls.Add(this.TB2);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.Net_Cfg);
            this.tabControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tabControl.Location = new System.Drawing.Point(8, 100);
            this.tabControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(541, 575);
            this.tabControl.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.panel9);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(533, 546);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "设备控制指令";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel11);
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Location = new System.Drawing.Point(4, 4);
            this.panel9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(525, 538);
            this.panel9.TabIndex = 0;
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.ATTR_DATA_TEXT);
            this.panel11.Controls.Add(this.ATTR_DATA_LB);
            this.panel11.Controls.Add(this.data_type_txet);
            this.panel11.Controls.Add(this.data_type_lb);
            this.panel11.Controls.Add(this.Attr_List_ID_TXET);
            this.panel11.Controls.Add(this.Attr_List_ID_LB);
            this.panel11.Controls.Add(this.Device_Short_Addr_Lb);
            this.panel11.Controls.Add(this.Device_Short_Addr_Text);
            this.panel11.Controls.Add(this.Com_Mode_Com);
            this.panel11.Controls.Add(this.CLASSID_Lb);
            this.panel11.Controls.Add(this.Com_Mode_Lb);
            this.panel11.Controls.Add(this.CLASSID_TEXT);
            this.panel11.Controls.Add(this.Ask_Com);
            this.panel11.Controls.Add(this.Senddate_Bt);
            this.panel11.Controls.Add(this.Cmd_Com);
            this.panel11.Controls.Add(this.Vcode_Lb);
            this.panel11.Controls.Add(this.Cmd_Lb);
            this.panel11.Controls.Add(this.Vcode_Text);
            this.panel11.Controls.Add(this.Ask_Lb);
            this.panel11.Controls.Add(this.Devicepoint_Lb);
            this.panel11.Controls.Add(this.AttrNum_Text);
            this.panel11.Controls.Add(this.Devicepoint_Text);
            this.panel11.Controls.Add(this.AttrNum_lb);
            this.panel11.Location = new System.Drawing.Point(3, 302);
            this.panel11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(509, 230);
            this.panel11.TabIndex = 8;
            // 
            // ATTR_DATA_TEXT
            // 
            this.ATTR_DATA_TEXT.Location = new System.Drawing.Point(373, 104);
            this.ATTR_DATA_TEXT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ATTR_DATA_TEXT.Name = "ATTR_DATA_TEXT";
            this.ATTR_DATA_TEXT.Size = new System.Drawing.Size(121, 25);
            this.ATTR_DATA_TEXT.TabIndex = 31;
            // 
            // ATTR_DATA_LB
            // 
            this.ATTR_DATA_LB.AutoSize = true;
            this.ATTR_DATA_LB.Location = new System.Drawing.Point(288, 108);
            this.ATTR_DATA_LB.Name = "ATTR_DATA_LB";
            this.ATTR_DATA_LB.Size = new System.Drawing.Size(37, 15);
            this.ATTR_DATA_LB.TabIndex = 30;
            this.ATTR_DATA_LB.Text = "数据";
            // 
            // data_type_txet
            // 
            this.data_type_txet.Location = new System.Drawing.Point(169, 104);
            this.data_type_txet.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.data_type_txet.Name = "data_type_txet";
            this.data_type_txet.Size = new System.Drawing.Size(113, 25);
            this.data_type_txet.TabIndex = 29;
            // 
            // data_type_lb
            // 
            this.data_type_lb.AutoSize = true;
            this.data_type_lb.Location = new System.Drawing.Point(3, 111);
            this.data_type_lb.Name = "data_type_lb";
            this.data_type_lb.Size = new System.Drawing.Size(67, 15);
            this.data_type_lb.TabIndex = 28;
            this.data_type_lb.Text = "数据类型";
            // 
            // Attr_List_ID_TXET
            // 
            this.Attr_List_ID_TXET.Location = new System.Drawing.Point(373, 75);
            this.Attr_List_ID_TXET.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Attr_List_ID_TXET.Name = "Attr_List_ID_TXET";
            this.Attr_List_ID_TXET.Size = new System.Drawing.Size(121, 25);
            this.Attr_List_ID_TXET.TabIndex = 27;
            // 
            // Attr_List_ID_LB
            // 
            this.Attr_List_ID_LB.AutoSize = true;
            this.Attr_List_ID_LB.Location = new System.Drawing.Point(288, 78);
            this.Attr_List_ID_LB.Name = "Attr_List_ID_LB";
            this.Attr_List_ID_LB.Size = new System.Drawing.Size(53, 15);
            this.Attr_List_ID_LB.TabIndex = 26;
            this.Attr_List_ID_LB.Text = "属性ID";
            // 
            // Device_Short_Addr_Lb
            // 
            this.Device_Short_Addr_Lb.AutoSize = true;
            this.Device_Short_Addr_Lb.Location = new System.Drawing.Point(3, 12);
            this.Device_Short_Addr_Lb.Name = "Device_Short_Addr_Lb";
            this.Device_Short_Addr_Lb.Size = new System.Drawing.Size(82, 15);
            this.Device_Short_Addr_Lb.TabIndex = 9;
            this.Device_Short_Addr_Lb.Text = "目标短地址";
            // 
            // Device_Short_Addr_Text
            // 
            this.Device_Short_Addr_Text.Location = new System.Drawing.Point(169, 8);
            this.Device_Short_Addr_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Device_Short_Addr_Text.Name = "Device_Short_Addr_Text";
            this.Device_Short_Addr_Text.Size = new System.Drawing.Size(137, 25);
            this.Device_Short_Addr_Text.TabIndex = 10;
            // 
            // Com_Mode_Com
            // 
            this.Com_Mode_Com.FormattingEnabled = true;
            this.Com_Mode_Com.Items.AddRange(new object[] {
            "读取",
            "写入",
            "控制"});
            this.Com_Mode_Com.Location = new System.Drawing.Point(169, 135);
            this.Com_Mode_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Com_Mode_Com.Name = "Com_Mode_Com";
            this.Com_Mode_Com.Size = new System.Drawing.Size(113, 23);
            this.Com_Mode_Com.TabIndex = 25;
            this.Com_Mode_Com.SelectedIndexChanged += new System.EventHandler(this.Com_Mode_Com_SelectedIndexChanged);
            // 
            // CLASSID_Lb
            // 
            this.CLASSID_Lb.AutoSize = true;
            this.CLASSID_Lb.Location = new System.Drawing.Point(3, 170);
            this.CLASSID_Lb.Name = "CLASSID_Lb";
            this.CLASSID_Lb.Size = new System.Drawing.Size(38, 15);
            this.CLASSID_Lb.TabIndex = 11;
            this.CLASSID_Lb.Text = "簇ID";
            // 
            // Com_Mode_Lb
            // 
            this.Com_Mode_Lb.AutoSize = true;
            this.Com_Mode_Lb.Location = new System.Drawing.Point(3, 142);
            this.Com_Mode_Lb.Name = "Com_Mode_Lb";
            this.Com_Mode_Lb.Size = new System.Drawing.Size(67, 15);
            this.Com_Mode_Lb.TabIndex = 24;
            this.Com_Mode_Lb.Text = "指令类型";
            // 
            // CLASSID_TEXT
            // 
            this.CLASSID_TEXT.Location = new System.Drawing.Point(169, 160);
            this.CLASSID_TEXT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CLASSID_TEXT.Name = "CLASSID_TEXT";
            this.CLASSID_TEXT.Size = new System.Drawing.Size(113, 25);
            this.CLASSID_TEXT.TabIndex = 12;
            // 
            // Ask_Com
            // 
            this.Ask_Com.FormattingEnabled = true;
            this.Ask_Com.Items.AddRange(new object[] {
            "Default",
            "APS Ack"});
            this.Ask_Com.Location = new System.Drawing.Point(169, 189);
            this.Ask_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Ask_Com.Name = "Ask_Com";
            this.Ask_Com.Size = new System.Drawing.Size(113, 23);
            this.Ask_Com.TabIndex = 23;
            // 
            // Senddate_Bt
            // 
            this.Senddate_Bt.Location = new System.Drawing.Point(331, 135);
            this.Senddate_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Senddate_Bt.Name = "Senddate_Bt";
            this.Senddate_Bt.Size = new System.Drawing.Size(163, 78);
            this.Senddate_Bt.TabIndex = 8;
            this.Senddate_Bt.Text = "发送";
            this.Senddate_Bt.UseVisualStyleBackColor = true;
            this.Senddate_Bt.Click += new System.EventHandler(this.Senddate_Bt_Click);
            // 
            // Cmd_Com
            // 
            this.Cmd_Com.FormattingEnabled = true;
            this.Cmd_Com.Items.AddRange(new object[] {
            "控制端->受控端",
            "受控端->控制端"});
            this.Cmd_Com.Location = new System.Drawing.Point(169, 42);
            this.Cmd_Com.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Cmd_Com.Name = "Cmd_Com";
            this.Cmd_Com.Size = new System.Drawing.Size(137, 23);
            this.Cmd_Com.TabIndex = 22;
            // 
            // Vcode_Lb
            // 
            this.Vcode_Lb.AutoSize = true;
            this.Vcode_Lb.Location = new System.Drawing.Point(328, 45);
            this.Vcode_Lb.Name = "Vcode_Lb";
            this.Vcode_Lb.Size = new System.Drawing.Size(52, 15);
            this.Vcode_Lb.TabIndex = 13;
            this.Vcode_Lb.Text = "厂商码";
            // 
            // Cmd_Lb
            // 
            this.Cmd_Lb.AutoSize = true;
            this.Cmd_Lb.Location = new System.Drawing.Point(3, 45);
            this.Cmd_Lb.Name = "Cmd_Lb";
            this.Cmd_Lb.Size = new System.Drawing.Size(67, 15);
            this.Cmd_Lb.TabIndex = 21;
            this.Cmd_Lb.Text = "命令方向";
            // 
            // Vcode_Text
            // 
            this.Vcode_Text.Location = new System.Drawing.Point(425, 40);
            this.Vcode_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Vcode_Text.Name = "Vcode_Text";
            this.Vcode_Text.Size = new System.Drawing.Size(69, 25);
            this.Vcode_Text.TabIndex = 14;
            // 
            // Ask_Lb
            // 
            this.Ask_Lb.AutoSize = true;
            this.Ask_Lb.Location = new System.Drawing.Point(3, 198);
            this.Ask_Lb.Name = "Ask_Lb";
            this.Ask_Lb.Size = new System.Drawing.Size(67, 15);
            this.Ask_Lb.TabIndex = 19;
            this.Ask_Lb.Text = "应答模式";
            // 
            // Devicepoint_Lb
            // 
            this.Devicepoint_Lb.AutoSize = true;
            this.Devicepoint_Lb.Location = new System.Drawing.Point(328, 12);
            this.Devicepoint_Lb.Name = "Devicepoint_Lb";
            this.Devicepoint_Lb.Size = new System.Drawing.Size(67, 15);
            this.Devicepoint_Lb.TabIndex = 15;
            this.Devicepoint_Lb.Text = "目标端口";
            // 
            // AttrNum_Text
            // 
            this.AttrNum_Text.Location = new System.Drawing.Point(169, 75);
            this.AttrNum_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.AttrNum_Text.Name = "AttrNum_Text";
            this.AttrNum_Text.Size = new System.Drawing.Size(113, 25);
            this.AttrNum_Text.TabIndex = 18;
            // 
            // Devicepoint_Text
            // 
            this.Devicepoint_Text.Location = new System.Drawing.Point(423, 8);
            this.Devicepoint_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Devicepoint_Text.Name = "Devicepoint_Text";
            this.Devicepoint_Text.Size = new System.Drawing.Size(71, 25);
            this.Devicepoint_Text.TabIndex = 16;
            // 
            // AttrNum_lb
            // 
            this.AttrNum_lb.AutoSize = true;
            this.AttrNum_lb.Location = new System.Drawing.Point(3, 78);
            this.AttrNum_lb.Name = "AttrNum_lb";
            this.AttrNum_lb.Size = new System.Drawing.Size(67, 15);
            this.AttrNum_lb.TabIndex = 17;
            this.AttrNum_lb.Text = "属性数量";
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.Del_node_Lb);
            this.panel10.Controls.Add(this.Read_Device_Status_Bt);
            this.panel10.Controls.Add(this.Del_node_Bt);
            this.panel10.Controls.Add(this.Del_node_Text);
            this.panel10.Controls.Add(this.listView1);
            this.panel10.Location = new System.Drawing.Point(3, 5);
            this.panel10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(509, 291);
            this.panel10.TabIndex = 8;
            // 
            // Del_node_Lb
            // 
            this.Del_node_Lb.AutoSize = true;
            this.Del_node_Lb.Location = new System.Drawing.Point(3, 12);
            this.Del_node_Lb.Name = "Del_node_Lb";
            this.Del_node_Lb.Size = new System.Drawing.Size(82, 15);
            this.Del_node_Lb.TabIndex = 7;
            this.Del_node_Lb.Text = "目标序列号";
            // 
            // Read_Device_Status_Bt
            // 
            this.Read_Device_Status_Bt.Location = new System.Drawing.Point(367, 1);
            this.Read_Device_Status_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Read_Device_Status_Bt.Name = "Read_Device_Status_Bt";
            this.Read_Device_Status_Bt.Size = new System.Drawing.Size(131, 32);
            this.Read_Device_Status_Bt.TabIndex = 4;
            this.Read_Device_Status_Bt.Text = "刷新设备列表";
            this.Read_Device_Status_Bt.UseVisualStyleBackColor = true;
            this.Read_Device_Status_Bt.Click += new System.EventHandler(this.Read_Device_Status_Bt_Click);
            // 
            // Del_node_Bt
            // 
            this.Del_node_Bt.Location = new System.Drawing.Point(220, 2);
            this.Del_node_Bt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Del_node_Bt.Name = "Del_node_Bt";
            this.Del_node_Bt.Size = new System.Drawing.Size(127, 31);
            this.Del_node_Bt.TabIndex = 6;
            this.Del_node_Bt.Text = "删除节点";
            this.Del_node_Bt.UseVisualStyleBackColor = true;
            this.Del_node_Bt.Click += new System.EventHandler(this.Del_node_Bt_Click);
            // 
            // Del_node_Text
            // 
            this.Del_node_Text.Location = new System.Drawing.Point(123, 8);
            this.Del_node_Text.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Del_node_Text.Name = "Del_node_Text";
            this.Del_node_Text.Size = new System.Drawing.Size(81, 25);
            this.Del_node_Text.TabIndex = 8;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(5, 39);
            this.listView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(495, 242);
            this.listView1.TabIndex = 5;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "状态";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "序号";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "短地址";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "长地址";
            this.columnHeader4.Width = 160;
            // 
            // Net_Cfg
            // 
            this.Net_Cfg.BackColor = System.Drawing.SystemColors.Control;
            this.Net_Cfg.Controls.Add(this.panel13);
            this.Net_Cfg.Controls.Add(this.NET_Panel);
            this.Net_Cfg.Location = new System.Drawing.Point(4, 25);
            this.Net_Cfg.Margin = new System.Windows.Forms.Padding(4);
            this.Net_Cfg.Name = "Net_Cfg";
            this.Net_Cfg.Size = new System.Drawing.Size(533, 546);
            this.Net_Cfg.TabIndex = 3;
            this.Net_Cfg.Text = "以太网连接";
            // 
            // panel13
            // 
            this.panel13.Location = new System.Drawing.Point(4, 274);
            this.panel13.Margin = new System.Windows.Forms.Padding(4);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(523, 249);
            this.panel13.TabIndex = 7;
            // 
            // NET_Panel
            // 
            this.NET_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NET_Panel.Controls.Add(this.Net_Set);
            this.NET_Panel.Controls.Add(this.Dns_LB);
            this.NET_Panel.Controls.Add(this.Dns_TEXT);
            this.NET_Panel.Controls.Add(this.IP_Address_LB);
            this.NET_Panel.Controls.Add(this.IP_PORT_TEXT);
            this.NET_Panel.Controls.Add(this.NET_CONNECT_BT);
            this.NET_Panel.Controls.Add(this.NET_CLOSE_BT);
            this.NET_Panel.Controls.Add(this.IP_Address_TEXT);
            this.NET_Panel.Controls.Add(this.IP_PORT_LB);
            this.NET_Panel.Location = new System.Drawing.Point(4, 4);
            this.NET_Panel.Margin = new System.Windows.Forms.Padding(4);
            this.NET_Panel.Name = "NET_Panel";
            this.NET_Panel.Size = new System.Drawing.Size(522, 262);
            this.NET_Panel.TabIndex = 6;
            // 
            // Net_Set
            // 
            this.Net_Set.Location = new System.Drawing.Point(371, 201);
            this.Net_Set.Margin = new System.Windows.Forms.Padding(4);
            this.Net_Set.Name = "Net_Set";
            this.Net_Set.Size = new System.Drawing.Size(123, 41);
            this.Net_Set.TabIndex = 8;
            this.Net_Set.Text = "网络配置";
            this.Net_Set.UseVisualStyleBackColor = true;
            this.Net_Set.Click += new System.EventHandler(this.button3_Click);
            // 
            // Dns_LB
            // 
            this.Dns_LB.AutoSize = true;
            this.Dns_LB.Location = new System.Drawing.Point(28, 30);
            this.Dns_LB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Dns_LB.Name = "Dns_LB";
            this.Dns_LB.Size = new System.Drawing.Size(37, 15);
            this.Dns_LB.TabIndex = 6;
            this.Dns_LB.Text = "域名";
            // 
            // Dns_TEXT
            // 
            this.Dns_TEXT.Location = new System.Drawing.Point(148, 26);
            this.Dns_TEXT.Margin = new System.Windows.Forms.Padding(4);
            this.Dns_TEXT.Name = "Dns_TEXT";
            this.Dns_TEXT.Size = new System.Drawing.Size(200, 25);
            this.Dns_TEXT.TabIndex = 7;
            // 
            // IP_Address_LB
            // 
            this.IP_Address_LB.AutoSize = true;
            this.IP_Address_LB.Location = new System.Drawing.Point(28, 121);
            this.IP_Address_LB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IP_Address_LB.Name = "IP_Address_LB";
            this.IP_Address_LB.Size = new System.Drawing.Size(53, 15);
            this.IP_Address_LB.TabIndex = 0;
            this.IP_Address_LB.Text = "IP地址";
            // 
            // IP_PORT_TEXT
            // 
            this.IP_PORT_TEXT.Location = new System.Drawing.Point(148, 209);
            this.IP_PORT_TEXT.Margin = new System.Windows.Forms.Padding(4);
            this.IP_PORT_TEXT.Name = "IP_PORT_TEXT";
            this.IP_PORT_TEXT.Size = new System.Drawing.Size(200, 25);
            this.IP_PORT_TEXT.TabIndex = 5;
            // 
            // NET_CONNECT_BT
            // 
            this.NET_CONNECT_BT.Location = new System.Drawing.Point(371, 26);
            this.NET_CONNECT_BT.Margin = new System.Windows.Forms.Padding(4);
            this.NET_CONNECT_BT.Name = "NET_CONNECT_BT";
            this.NET_CONNECT_BT.Size = new System.Drawing.Size(123, 46);
            this.NET_CONNECT_BT.TabIndex = 1;
            this.NET_CONNECT_BT.Text = "连接服务器";
            this.NET_CONNECT_BT.UseVisualStyleBackColor = true;
            this.NET_CONNECT_BT.Click += new System.EventHandler(this.NET_CONNECT_BT_Click);
            // 
            // NET_CLOSE_BT
            // 
            this.NET_CLOSE_BT.Enabled = false;
            this.NET_CLOSE_BT.Location = new System.Drawing.Point(371, 118);
            this.NET_CLOSE_BT.Margin = new System.Windows.Forms.Padding(4);
            this.NET_CLOSE_BT.Name = "NET_CLOSE_BT";
            this.NET_CLOSE_BT.Size = new System.Drawing.Size(123, 50);
            this.NET_CLOSE_BT.TabIndex = 4;
            this.NET_CLOSE_BT.Text = "断开服务器";
            this.NET_CLOSE_BT.UseVisualStyleBackColor = true;
            this.NET_CLOSE_BT.Click += new System.EventHandler(this.NET_CLOSE_BT_Click);
            // 
            // IP_Address_TEXT
            // 
            this.IP_Address_TEXT.Location = new System.Drawing.Point(148, 118);
            this.IP_Address_TEXT.Margin = new System.Windows.Forms.Padding(4);
            this.IP_Address_TEXT.Name = "IP_Address_TEXT";
            this.IP_Address_TEXT.Size = new System.Drawing.Size(200, 25);
            this.IP_Address_TEXT.TabIndex = 2;
            // 
            // IP_PORT_LB
            // 
            this.IP_PORT_LB.AutoSize = true;
            this.IP_PORT_LB.Location = new System.Drawing.Point(31, 212);
            this.IP_PORT_LB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IP_PORT_LB.Name = "IP_PORT_LB";
            this.IP_PORT_LB.Size = new System.Drawing.Size(37, 15);
            this.IP_PORT_LB.TabIndex = 3;
            this.IP_PORT_LB.Text = "端口";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Interval = 5;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Clear_Lb
            // 
            this.Clear_Lb.AutoSize = true;
            this.Clear_Lb.Location = new System.Drawing.Point(725, 381);
            this.Clear_Lb.Name = "Clear_Lb";
            this.Clear_Lb.Size = new System.Drawing.Size(82, 15);
            this.Clear_Lb.TabIndex = 8;
            this.Clear_Lb.TabStop = true;
            this.Clear_Lb.Text = "清空消息框";
            this.Clear_Lb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Clear_Lb_LinkClicked);
            // 
            // EN_LB
            // 
            this.EN_LB.AutoSize = true;
            this.EN_LB.Location = new System.Drawing.Point(738, 104);
            this.EN_LB.Name = "EN_LB";
            this.EN_LB.Size = new System.Drawing.Size(63, 15);
            this.EN_LB.TabIndex = 9;
            this.EN_LB.TabStop = true;
            this.EN_LB.Text = "English";
            this.EN_LB.Visible = false;
            this.EN_LB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EN_LB_LinkClicked);
            // 
            // CN_LB
            // 
            this.CN_LB.AutoSize = true;
            this.CN_LB.Location = new System.Drawing.Point(684, 104);
            this.CN_LB.Name = "CN_LB";
            this.CN_LB.Size = new System.Drawing.Size(37, 15);
            this.CN_LB.TabIndex = 10;
            this.CN_LB.TabStop = true;
            this.CN_LB.Text = "中文";
            this.CN_LB.Visible = false;
            this.CN_LB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CN_LB_LinkClicked);
            // 
            // ZCL_Msg
            // 
            this.ZCL_Msg.Location = new System.Drawing.Point(556, 401);
            this.ZCL_Msg.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ZCL_Msg.Multiline = true;
            this.ZCL_Msg.Name = "ZCL_Msg";
            this.ZCL_Msg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ZCL_Msg.Size = new System.Drawing.Size(252, 268);
            this.ZCL_Msg.TabIndex = 11;
            // 
            // form2_Open
            // 
            this.form2_Open.AutoSize = true;
            this.form2_Open.Location = new System.Drawing.Point(582, 381);
            this.form2_Open.Name = "form2_Open";
            this.form2_Open.Size = new System.Drawing.Size(97, 15);
            this.form2_Open.TabIndex = 12;
            this.form2_Open.TabStop = true;
            this.form2_Open.Text = "设备暂存列表";
            this.form2_Open.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.form2_Open_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 682);
            this.Controls.Add(this.form2_Open);
            this.Controls.Add(this.ZCL_Msg);
            this.Controls.Add(this.CN_LB);
            this.Controls.Add(this.EN_LB);
            this.Controls.Add(this.Clear_Lb);
            this.Controls.Add(this.Msg);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "Form1";
            this.ShowIcon = false;
            this.Text = "Zigbee 3.0 Setting V1.7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TB2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.TB1.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.Net_Cfg.ResumeLayout(false);
            this.NET_Panel.ResumeLayout(false);
            this.NET_Panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Uart_Bt;
        private System.Windows.Forms.Label Baud_Lb;
        private System.Windows.Forms.ComboBox Uart_Com;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox DeviceMode_Com;
        private System.Windows.Forms.Button DelNet_Bt;
        private System.Windows.Forms.Button Read_Bt;
        private System.Windows.Forms.ComboBox Baud_Com;
        private System.Windows.Forms.Button Write_Bt;
        private System.Windows.Forms.Button Close_Net_Bt;
        private System.Windows.Forms.Button Restore_Bt;
        private System.Windows.Forms.Button Open_Net_Bt;
        private System.Windows.Forms.Button Reset_Bt;
        private System.Windows.Forms.Button Trans_Bt;
        private System.Windows.Forms.Button Cmd_Bt;
        private System.Windows.Forms.TextBox Msg;
        private System.Windows.Forms.TabPage TB2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ListBox OUT_CLUSTER_LIST;
        private System.Windows.Forms.ListBox IN_CLUSTER_LIST;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button RE_DEVICE_INF;
        private System.Windows.Forms.TextBox Node_MACAddr_Text;
        private System.Windows.Forms.Label Node_MACAddr_LB;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label Node_OutAddr_Help;
        private System.Windows.Forms.TextBox Node_OutAddr_Text;
        private System.Windows.Forms.TextBox Node_InAddr_Text;
        private System.Windows.Forms.Button Node_Shortaddr_Bt;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox Cluster_ID_Text;
        private System.Windows.Forms.Label Cluster_ID_Lb;
        private System.Windows.Forms.TextBox SN_Text;
        private System.Windows.Forms.Label SN_Lb;
        private System.Windows.Forms.Button Set_Con_Bt;
        private System.Windows.Forms.TextBox Addr_Target_Text;
        private System.Windows.Forms.Label SN_ZERO_Lb;
        private System.Windows.Forms.Label Addr_Target_Lb;
        private System.Windows.Forms.TextBox SN_Zero_Text;
        private System.Windows.Forms.Button Del_Con_Bt;
        private System.Windows.Forms.Button Read_Con_Bt;
        private System.Windows.Forms.ListBox Con_List;
        private System.Windows.Forms.TabPage TB1;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label Modbus_Lb;
        private System.Windows.Forms.TextBox Modbus_Text;
        private System.Windows.Forms.ComboBox Lp_Level_Com;
        private System.Windows.Forms.ComboBox Baud_Set_Com;
        private System.Windows.Forms.ComboBox Cmd_Power_Text;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label Lp_Level_Lb;
        private System.Windows.Forms.Label Baud_Set_Lb;
        private System.Windows.Forms.Label Target_Addr_Lb;
        private System.Windows.Forms.TextBox Target_Addr_Text;
        private System.Windows.Forms.Label Short_EP_Lb;
        private System.Windows.Forms.Label Cmd_Power_Lb;
        private System.Windows.Forms.TextBox Short_EP_Text;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label Mode_Lb;
        private System.Windows.Forms.Label Softup_Lb;
        private System.Windows.Forms.ComboBox Softup_Com;
        private System.Windows.Forms.ComboBox Mode_Com;
        private System.Windows.Forms.Label Pan_Lb;
        private System.Windows.Forms.TextBox LastID_Text;
        private System.Windows.Forms.TextBox Pan_Text;
        private System.Windows.Forms.Label LastID_Lb;
        private System.Windows.Forms.Label Key_Lb;
        private System.Windows.Forms.TextBox Short_Text;
        private System.Windows.Forms.TextBox Key_Text;
        private System.Windows.Forms.Label Short_Lb;
        private System.Windows.Forms.Label Mac_Lb;
        private System.Windows.Forms.TextBox Net_Text;
        private System.Windows.Forms.TextBox Mac_Text;
        private System.Windows.Forms.Label Net_Lb;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox UTC_Text;
        private System.Windows.Forms.Label UTC_Lb;
        private System.Windows.Forms.Button SetUTC_Bt;
        private System.Windows.Forms.Button ReadUTC_Bt;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button Ch_Bt;
        private System.Windows.Forms.ComboBox Ch_Com;
        private System.Windows.Forms.ListBox Ch_List;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button QueGro_Bt;
        private System.Windows.Forms.Button AddGro_Bt;
        private System.Windows.Forms.Button ReturnGro_Bt;
        private System.Windows.Forms.ListBox Gro_List;
        private System.Windows.Forms.TextBox Gro_Text;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TextBox ATTR_DATA_TEXT;
        private System.Windows.Forms.Label ATTR_DATA_LB;
        private System.Windows.Forms.TextBox data_type_txet;
        private System.Windows.Forms.Label data_type_lb;
        private System.Windows.Forms.TextBox Attr_List_ID_TXET;
        private System.Windows.Forms.Label Attr_List_ID_LB;
        private System.Windows.Forms.Label Device_Short_Addr_Lb;
        private System.Windows.Forms.TextBox Device_Short_Addr_Text;
        private System.Windows.Forms.ComboBox Com_Mode_Com;
        private System.Windows.Forms.Label CLASSID_Lb;
        private System.Windows.Forms.Label Com_Mode_Lb;
        private System.Windows.Forms.TextBox CLASSID_TEXT;
        private System.Windows.Forms.ComboBox Ask_Com;
        private System.Windows.Forms.Button Senddate_Bt;
        private System.Windows.Forms.ComboBox Cmd_Com;
        private System.Windows.Forms.Label Vcode_Lb;
        private System.Windows.Forms.Label Cmd_Lb;
        private System.Windows.Forms.TextBox Vcode_Text;
        private System.Windows.Forms.Label Ask_Lb;
        private System.Windows.Forms.Label Devicepoint_Lb;
        private System.Windows.Forms.TextBox AttrNum_Text;
        private System.Windows.Forms.TextBox Devicepoint_Text;
        private System.Windows.Forms.Label AttrNum_lb;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label Del_node_Lb;
        private System.Windows.Forms.Button Read_Device_Status_Bt;
        private System.Windows.Forms.Button Del_node_Bt;
        private System.Windows.Forms.TextBox Del_node_Text;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TabPage Net_Cfg;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel NET_Panel;
        private System.Windows.Forms.Button Net_Set;
        private System.Windows.Forms.Label Dns_LB;
        private System.Windows.Forms.TextBox Dns_TEXT;
        private System.Windows.Forms.Label IP_Address_LB;
        private System.Windows.Forms.TextBox IP_PORT_TEXT;
        private System.Windows.Forms.Button NET_CONNECT_BT;
        private System.Windows.Forms.Button NET_CLOSE_BT;
        private System.Windows.Forms.TextBox IP_Address_TEXT;
        private System.Windows.Forms.Label IP_PORT_LB;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.LinkLabel Clear_Lb;
        private System.Windows.Forms.LinkLabel EN_LB;
        private System.Windows.Forms.LinkLabel CN_LB;
        private System.Windows.Forms.TextBox ZCL_Msg;
        private System.Windows.Forms.LinkLabel form2_Open;
    }
}
