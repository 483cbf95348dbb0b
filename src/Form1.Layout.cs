/*
 * Localises the main form and its companion device_form, reacts to model and command-type choices,
 * fills the device-command fields from preset templates, and runs a TCP client connection. ui_ref
 * rebuilds every combo box and caption for the current language value. DEVTYPE_CONN turns the
 * chosen module model into panel enable states, sleep_off and DEF_SLEEPTIME. NET_CONNECT_BT_Click
 * runs it first and only then opens the socket. RecMsg then reads on a background thread into the
 * shared redate buffer at offset IP_READ_FLAG_len, and marshals any UI change back with
 * BeginInvoke. device_net_in_list is shared with device_form, which is redrawn through ListviewAdd
 * whenever the list or the language changes.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Net.Sockets;
using System.Net;

namespace WindowsFormsApp1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets every caption and every combo box list to Chinese (language 0) or English (language
        /// 1). Any other language value leaves all controls untouched. The item order of each combo
        /// box matters, because other handlers here act on SelectedIndex rather than on the text.
        /// </summary>
        private void ui_ref()
        {
            // The Chinese branch and the English branch set the same controls in the same order,
            // so any control added to one branch must be added to the other as well.
            if (language == 0)
            {
                // The button text is the only record of the port state this method sees. Either
                // language's "open" caption means the port is closed, so the button gets the new
                // "open" caption. Any other text is treated as open and becomes "close", which
                // keeps the state across a language switch.
                if (Uart_Bt.Text == "Open Uart" || Uart_Bt.Text == "打开串口")
                {
                    this.Uart_Bt.Text = "打开串口";
                }
                else
                {
                    this.Uart_Bt.Text = "关闭串口";
                }
                // Each combo box has its text blanked and its items cleared before the new list is
                // added. Items.Clear resets SelectedIndex to -1, so after a language change the
                // user must pick the mode, channel, command type and model again.
                this.Mode_Com.Text = "";
                string[] Mode = { "协调器", "路由器", "终端节点", "休眠节点" };
                Mode_Com.Items.Clear();
                this.Mode_Com.Items.AddRange(Mode);
                this.Softup_Com.Text = "";
                string[] Sta = { "手动", "自动" };
                Softup_Com.Items.Clear();
                this.Softup_Com.Items.AddRange(Sta);
                this.Ch_Com.Text = "";
                string[] Ch = { "除能信道", "使能信道", "覆盖信道" };
                Ch_Com.Items.Clear();
                this.Ch_Com.Items.AddRange(Ch);
                this.Com_Mode_Com.Text = "";
                string[] Com = { "读取", "写入", "控制" };
                Com_Mode_Com.Items.Clear();
                this.Com_Mode_Com.Items.AddRange(Com);
                this.DeviceMode_Com.Text = "";
                this.Cmd_Com.Text = "";
                string[] cmd_com = { "控制端->受控端", "受控端->控制端" };
                Cmd_Com.Items.Clear();
                this.Cmd_Com.Items.AddRange(cmd_com);
                // The indices of this list are what DEVTYPE_CONN branches on: 0, 3 and 5 form one
                // group, 1 is handled alone, and 2, 4 and 6 form another. Reordering or inserting
                // names changes which model gets which settings.
                string[] Device_Mode = { "E18", "组网管理器", "E180", "E18-DTU", "E180-DTU", "E18-ETH", "E180-ETH" };
                DeviceMode_Com.Items.Clear();
                this.DeviceMode_Com.Items.AddRange(Device_Mode);
                // The positions in read_mode, write_mode and com_mode line up with the case labels
                // in fast_read, fast_write and fast_com. For example, read position 5 (ModbusID)
                // is the one fast_read maps to "06 00".
                device_form.read_AttrNum_com.Text = "";
                string[] read_mode = { "波特率", "目标短地址", "目标端口", "串口模式", "低功耗", "ModbusID" };
                device_form.read_AttrNum_com.Items.Clear();
                this.device_form.read_AttrNum_com.Items.AddRange(read_mode);
                device_form.write_AttrNum_com.Text = "";
                string[] write_mode = { "目标短地址", "目标端口", "串口模式", "ModbusID" };
                device_form.write_AttrNum_com.Items.Clear();
                this.device_form.write_AttrNum_com.Items.AddRange(write_mode);
                device_form.Com_AttrNum_com.Text = "";
                string[] com_mode = { "设置波特率", "设置休眠", "目标定位", "设备加组", "查询设备加组", "设备删组" };
                device_form.Com_AttrNum_com.Items.Clear();
                this.device_form.Com_AttrNum_com.Items.AddRange(com_mode);
                // Processes pending window messages after the lists are rebuilt, before the long
                // run of caption assignments.
                Application.DoEvents();
                this.Baud_Lb.Text = "波特率";
                this.Cmd_Bt.Text = "进入参数配置";
                this.Trans_Bt.Text = "进入传输模式";
                this.Read_Bt.Text = "读取参数";
                this.Write_Bt.Text = "写入参数";
                this.Reset_Bt.Text = "重启";
                this.Restore_Bt.Text = "恢复出厂";
                this.DelNet_Bt.Text = "退出网络";
                // Shows a prompt instead of an item. Because the items were just cleared,
                // SelectedIndex stays -1 until the user chooses, so DEVTYPE_CONN reports that no
                // model is selected.
                this.DeviceMode_Com.Text = "请选择型号";
                this.Open_Net_Bt.Text = "开始配网";
                this.Close_Net_Bt.Text = "停止配网";
                this.Mode_Lb.Text = "模组类型";
                this.Softup_Lb.Text = "软起动";
                this.Key_Lb.Text = "网络密钥";
                this.Mac_Lb.Text = "长地址";
                this.Short_Lb.Text = "短地址";
                this.Net_Lb.Text = "网络状态";
                this.LastID_Lb.Text = "拓展ID";
                this.Ch_Bt.Text = "信道";
                this.QueGro_Bt.Text = "查询加组";
                this.ReturnGro_Bt.Text = "模块退组";
                this.AddGro_Bt.Text = "模块加组";
                this.Baud_Set_Lb.Text = "波特率";
                this.Lp_Level_Lb.Text = "低功耗";
                this.Short_EP_Lb.Text = "目标端口";
                this.Cmd_Power_Lb.Text = "模块功率";
                this.Target_Addr_Lb.Text = "目标短地址";
                button1.Text = "查询";
                button2.Text = "设置";
                ReadUTC_Bt.Text = "查询";
                SetUTC_Bt.Text = "设置";
                Clear_Lb.Text = "清空消息框";
                Node_Shortaddr_Bt.Text = "节点地址查询";
                Node_OutAddr_Help.Text = "根据输入数据为短地址或长地址，自动获取对应的短地址或长地址";
                Read_Con_Bt.Text = "查看常连接";
                Del_Con_Bt.Text = "删除常连接";
                Set_Con_Bt.Text = "设置常连接";
                Addr_Target_Lb.Text = "目标短地址";
                Cluster_ID_Lb.Text = "簇ID";
                SN_ZERO_Lb.Text = "源目标SN";
                SN_Lb.Text = "目标虚拟SN";
                RE_DEVICE_INF.Text = "重传设备信息通知";
                Node_MACAddr_LB.Text = "MAC地址";
                label1.Text = "输入簇列表：";
                label2.Text = "输出簇列表：";
                Del_node_Lb.Text = "目标序列号";
                Del_node_Bt.Text = "删除节点";
                Read_Device_Status_Bt.Text = "刷新设备列表";
                Device_Short_Addr_Lb.Text = "目标短地址";
                Vcode_Lb.Text = "厂商码";
                Cmd_Lb.Text = "命令方向";
                Devicepoint_Lb.Text = "目标端口";
                CLASSID_Lb.Text = "簇ID";
                Ask_Lb.Text = "应答模式";
                Com_Mode_Lb.Text = "指令类型";
                Senddate_Bt.Text = "发送";
                AttrNum_lb.Text = "属性数量";
                Attr_List_ID_LB.Text = "属性ID";
                data_type_lb.Text = "数据类型";
                ATTR_DATA_LB.Text = "数据";
                columnHeader1.Text = "状态";
                columnHeader2.Text = "序号";
                columnHeader3.Text = "短地址";
                columnHeader4.Text = "长地址";
                TB1.Text = "本地指令";
                TB2.Text = "网络指令";
                tabPage1.Text = "设备控制指令";
                Net_Cfg.Text = "以太网连接";
                device_form.device_fast_label.Text = "设备控制模板区";
                device_form.read_AttrNum.Text = "读取属性";
                device_form.write_AttrNum.Text = "写入属性";
                device_form.Com_AttrNum.Text = "控制命令";
                device_form.read_bt.Text = "读取模板";
                device_form.write_bt.Text = "写入模板";
                device_form.com_bt.Text = "控制模板";
                device_form.Device_Restore_bt.Text = "设备列表重传";
                device_form.sendtime_lb.Text = "发送时间(ms)";
                device_form.Multi_KEY.Text = "多项开关";
                device_form.Multi_Send.Text = "批量发送";
                form2_Open.Text = "设备暂存列表";
                device_form.columnHeader1.Text = "SN";
                device_form.columnHeader2.Text = "短地址";
                device_form.columnHeader3.Text = "端口";
                device_form.columnHeader4.Text = "设备类型";
                device_form.columnHeader5.Text = "索引";
                // Redraws the device_form list from device_net_in_list after its column headers
                // are renamed, so the current entries stay visible in the new language.
                device_form.ListviewAdd(device_net_in_list);
                Dns_LB.Text = "域名";
                IP_Address_LB.Text = "IP地址";
                IP_PORT_LB.Text = "端口";
                NET_CONNECT_BT.Text = "连接服务器";
                NET_CLOSE_BT.Text = "断开服务器";
                Net_Set.Text = "网络配置";

            }
            else if(language == 1)
            {
                // The same open/close test as the Chinese branch. Both languages' "open" captions
                // are accepted, so switching from Chinese to English still recognises a closed
                // port.
                if (Uart_Bt.Text == "打开串口" || Uart_Bt.Text == "Open Uart")
                {
                    this.Uart_Bt.Text = "Open Uart";
                }
                else
                {
                    this.Uart_Bt.Text = "Close Uart";
                }
                this.Mode_Com.Text = "";
                string[] Mode = { "Coor", "Router", "node", "Dormant Node" };
                Mode_Com.Items.Clear();
                this.Mode_Com.Items.AddRange(Mode);
                this.Softup_Com.Text = "";
                string[] Sta = { "Manual", "Auto" };
                Softup_Com.Items.Clear();
                this.Softup_Com.Items.AddRange(Sta);
                this.Ch_Com.Text = "";
                string[] Ch = { "Decapacitation Chan", "Enable Chan", "Covering Chan" };
                Ch_Com.Items.Clear();
                this.Ch_Com.Items.AddRange(Ch);
                this.Com_Mode_Com.Text = "";
                string[] Com = { "Read", "Write", "Control" };
                Com_Mode_Com.Items.Clear();
                this.Com_Mode_Com.Items.AddRange(Com);
                this.DeviceMode_Com.Text = "";
                this.Cmd_Com.Text = "";
                string[] cmd_com = { "C2S", "S2C" };
                Cmd_Com.Items.Clear();
                this.Cmd_Com.Items.AddRange(cmd_com);
                string[] Device_Mode = { "E18", "Network Manager", "E180", "E18-DTU", "E180-DTU","E18-ETH", "E180-ETH" };
                DeviceMode_Com.Items.Clear();
                this.DeviceMode_Com.Items.AddRange(Device_Mode);

                device_form.read_AttrNum_com.Text = "";
                string[] read_mode = { "BAUD", "Short addr", "Port", "Uart Mode", "Sleep", "ModbusID" };
                device_form.read_AttrNum_com.Items.Clear();
                this.device_form.read_AttrNum_com.Items.AddRange(read_mode);
                device_form.write_AttrNum_com.Text = "";
                string[] write_mode = { "Target Short Addr", "Port", "Uart Mode", "ModbusID" };
                device_form.write_AttrNum_com.Items.Clear();
                this.device_form.write_AttrNum_com.Items.AddRange(write_mode);
                device_form.Com_AttrNum_com.Text = "";
                string[] com_mode = { "Set Baud", "Set Sleep", "Targeting", "Add Group", "Read Group", "Delete Group" };
                device_form.Com_AttrNum_com.Items.Clear();
                this.device_form.Com_AttrNum_com.Items.AddRange(com_mode);


                Application.DoEvents();
                this.Baud_Lb.Text = "Baud";
                this.Cmd_Bt.Text = "Setting Mode";
                this.Trans_Bt.Text = "Trans Mode";
                this.Read_Bt.Text = "Read Param";
                this.Write_Bt.Text = "Write Param";
                this.Reset_Bt.Text = "Rst";
                this.Restore_Bt.Text = "Restore";
                this.DelNet_Bt.Text = "Exit Net";
                this.DeviceMode_Com.Text = "Model";
                this.Open_Net_Bt.Text = "Start Net";
                this.Close_Net_Bt.Text = "Stop Net";
                this.Mode_Lb.Text = "Type";
                this.Softup_Lb.Text = "BAMG";
                this.Key_Lb.Text = "Net Key";
                this.Mac_Lb.Text = "Long Addr";
                this.Short_Lb.Text = "Short Addr";
                this.Net_Lb.Text = "Net State";
                this.LastID_Lb.Text = "Expand ID";
                this.Ch_Bt.Text = "Channal";
                this.QueGro_Bt.Text = "Query Group";
                this.ReturnGro_Bt.Text = "Return Group";
                this.AddGro_Bt.Text = "Add Group";
                this.Baud_Set_Lb.Text = "Baud";
                this.Lp_Level_Lb.Text = "Low Power";
                this.Short_EP_Lb.Text = "Dport";
                this.Cmd_Power_Lb.Text = "Power";
                this.Target_Addr_Lb.Text = "Target Short Addr";
                button1.Text = "Read";
                button2.Text = "Set";
                ReadUTC_Bt.Text = "Read";
                SetUTC_Bt.Text = "Set";
                Clear_Lb.Text = "Clear"; 
                Node_Shortaddr_Bt.Text = "Read Node Addr";
                // The English help text carries explicit \r\n breaks, while the Chinese one is a
                // single line.
                Node_OutAddr_Help.Text = "According to the input data is a short address or a long \r\n" +
                                     "address, the corresponding short address or long address \r\n" +
                                     "is automatically obtained ";
                Read_Con_Bt.Text = "Read Bind Connection";
                Del_Con_Bt.Text = "Delete Bind Connection";
                Set_Con_Bt.Text = "Set Bind Connection";
                Addr_Target_Lb.Text = "Short Addr";
                Cluster_ID_Lb.Text = "Cluster ID";
                SN_ZERO_Lb.Text = "Source SN";
                SN_Lb.Text = "Target SN\r\n";
                RE_DEVICE_INF.Text = "Retransmission Device Information";
                Node_MACAddr_LB.Text = "Mac Addr";
                label1.Text = "Input Clusters;";
                label2.Text = "Output Clusters;";
                Del_node_Lb.Text = "Target Serial";
                Del_node_Bt.Text = "Delete Node";
                Read_Device_Status_Bt.Text = "Refresh";
                Device_Short_Addr_Lb.Text = "Target Short Addr";
                Vcode_Lb.Text = "Ver Code";
                Cmd_Lb.Text = "Command Direction";
                Devicepoint_Lb.Text = "Dport";
                CLASSID_Lb.Text = "Cluster ID";
                Ask_Lb.Text = "Answer Node";
                Com_Mode_Lb.Text = "Instruction Type";
                Senddate_Bt.Text = "Send";
                AttrNum_lb.Text = "Attr Number";
                Attr_List_ID_LB.Text = "Attr ID";
                data_type_lb.Text = "Data Type";
                ATTR_DATA_LB.Text = "Data";
                columnHeader1.Text = "Status";
                columnHeader2.Text = "Serial";
                columnHeader3.Text = "Short Addr";
                columnHeader4.Text = "Long Addr";
                TB1.Text = "Local Cmd";
                TB2.Text = "Net Cmd";
                tabPage1.Text = "Device Cmd";
                Net_Cfg.Text = "NET Connect";

                device_form.device_fast_label.Text= "Equipment Control Template Area";
                device_form.read_AttrNum.Text = "Read Attributes";
                device_form.write_AttrNum.Text = "Write Attributes";
                device_form.Com_AttrNum.Text = "Control Command";
                device_form.read_bt.Text = "Read";
                device_form.write_bt.Text = "write";
                device_form.com_bt.Text = "Control";
                device_form.Device_Restore_bt.Text = "Retransmit Device List";
                device_form.sendtime_lb.Text = "Interval Time(ms)";
                device_form.Multi_KEY.Text = "Multi Check";
                device_form.Multi_Send.Text = "Multi Send";
                form2_Open.Text = "Device Join List";
                device_form.columnHeader1.Text = "SN";
                device_form.columnHeader2.Text = "Short";
                device_form.columnHeader3.Text = "Port";
                device_form.columnHeader4.Text = "Device";
                device_form.columnHeader5.Text = "Index";
                device_form.ListviewAdd(device_net_in_list);

                Dns_LB.Text = "Domain Name";
                IP_Address_LB.Text = "IP Address";
                IP_PORT_LB.Text = "Port";
                NET_CONNECT_BT.Text = "Connect";
                NET_CLOSE_BT.Text = "Disconnect";
                Net_Set.Text = "Net Set";

            }

            }

        /// <summary>
        /// Fits the argument labels and input fields to the command type. Index 0 (read) and index
        /// 2 (control) disable the data-type and data boxes. Index 1 (write) enables them. A
        /// SelectedIndex of -1, as after ui_ref clears the items, matches no case and changes
        /// nothing.
        /// </summary>
        private void Com_Mode_Com_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (Com_Mode_Com.SelectedIndex)
            {
                // Read: the attribute field takes a list of IDs, and no value or data type is
                // sent, so both value fields are disabled.
                case 0:
                    if (language == 0)
                    {
                        AttrNum_lb.Text = "属性数量";
                        Attr_List_ID_LB.Text = "属性ID列表";
                    }
                    else if (language == 1)
                    {
                        AttrNum_lb.Text = "Attr number";
                        Attr_List_ID_LB.Text = "Attr List";
                    }
                    data_type_txet.Enabled = false;
                    ATTR_DATA_TEXT.Enabled = false;
                    break;
                // Write: a single attribute ID plus its data type and data, so those inputs are
                // enabled.
                case 1:
                    if (language == 0)
                    {
                        AttrNum_lb.Text = "属性数量";
                        Attr_List_ID_LB.Text = "属性ID";
                    }
                    else if (language == 1)
                    {
                        AttrNum_lb.Text = "Attr number";
                        Attr_List_ID_LB.Text = "Attr ID";
                    }
                    data_type_txet.Enabled = true;
                    ATTR_DATA_TEXT.Enabled = true;
                    break;
                // Control: the two labels are reused for a command ID and its parameters, and the
                // data-type and data boxes stay disabled.
                case 2:
                    if (language == 0)
                    {
                        AttrNum_lb.Text = "命令ID";
                        Attr_List_ID_LB.Text = "命令参数";
                    }
                    else if (language == 1)
                    {
                        AttrNum_lb.Text = "Cmd ID";
                        Attr_List_ID_LB.Text = "Cmd Param";
                    }
                    data_type_txet.Enabled = false;
                    ATTR_DATA_TEXT.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Opens or hides the device list window through the same toggle used elsewhere in the
        /// form.
        /// </summary>
        private void form2_Open_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            form2_open_void();
        }

        /// <summary>
        /// Toggles device_form using device_information_form_isok rather than the form's Visible
        /// property. 0 shows the form and sets the flag to 1. Any other value hides it and sets the
        /// flag to 0.
        /// </summary>
        private void form2_open_void()
        {
            if (device_information_form_isok == 0)
            {
                device_form.Show();
                device_information_form_isok = 1;
            }
            else
            {
                device_form.Hide();
                device_information_form_isok = 0;
            }
        }

        /// <summary>
        /// Disposes the companion form and then calls Environment.Exit, which ends the whole
        /// process at once. This includes the background receive thread, so no later closing logic
        /// runs.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            device_form.Dispose(); 
            System.Environment.Exit(0);//结束掉所有进程 
        }

        /// <summary>
        /// Adds or replaces one entry in device_net_in_list, then redraws device_form. list_param
        /// must hold at least three strings, and so must every stored entry, or the indexing
        /// throws.
        /// </summary>
        private void add_device_void(string[] list_param)
        {
            foreach (string[] a in device_net_in_list)
            {
                // An entry is replaced when element 2 matches and either element 0 or element 1
                // matches. With a stored entry {"1","A","01"}, the new entry {"1","B","01"}
                // replaces it. The new entry {"1","A","02"} is appended beside it.
                if ((a[0] == list_param[0]) || (a[1] == list_param[1]))
                {
                    if (a[2] == list_param[2])
                    {
                        device_net_in_list.Remove(a);
                        // The break is required. Removing from a List inside foreach makes the
                        // next iteration throw InvalidOperationException. It also means only the
                        // first matching entry is removed.
                        break;
                    }
                }
            }
            // The new or updated entry always goes to the end of the list, so a replaced device
            // moves to the last row.
            device_net_in_list.Add(list_param);
            device_form.ListviewAdd(device_net_in_list);
        }

        /// <summary>
        /// Fills the device-command fields with a single-attribute read template. The command type
        /// is set first so its SelectedIndexChanged handler can relabel and disable the value
        /// fields before the rest are filled.
        /// </summary>
        private void fast_read()
        {
            this.Com_Mode_Com.Text = Com_Mode_Com.Items[0].ToString();
            Application.DoEvents();
            this.Cmd_Com.Text = Cmd_Com.Items[0].ToString();
            this.Vcode_Text.Text = "00 20";
            this.CLASSID_TEXT.Text = "08 FC";
            this.Ask_Com.Text = Ask_Com.Items[0].ToString();
            this.AttrNum_Text.Text = "01";
            // fast_mode[1] selects the attribute ID. The labels follow the read_mode order from
            // ui_ref. Position 5 maps to "06 00", not "05 00". A value outside "0" to "5" leaves
            // the attribute ID box as it was.
            switch (fast_mode[1])
            {
                case "0":
                    this.Attr_List_ID_TXET.Text = "00 00";//波特率
                    break;
                case "1":
                    this.Attr_List_ID_TXET.Text = "01 00";//目标短地址
                    break;
                case "2":
                    this.Attr_List_ID_TXET.Text = "02 00";//目标端口
                    break;
                case "3":
                    this.Attr_List_ID_TXET.Text = "03 00";//串口模式
                    break;
                case "4":
                    this.Attr_List_ID_TXET.Text = "04 00";//低功耗
                    break;
                case "5":
                    this.Attr_List_ID_TXET.Text = "06 00";//ModbusID
                    break;
            }
        }

        /// <summary>
        /// Fills a single-attribute write template, choosing write mode first so the data-type and
        /// data boxes are enabled before they are filled.
        /// </summary>
        private void fast_write()
        {
            this.Com_Mode_Com.Text = Com_Mode_Com.Items[1].ToString();
            Application.DoEvents();
            this.Cmd_Com.Text = Cmd_Com.Items[0].ToString();
            this.Vcode_Text.Text = "00 20";
            this.CLASSID_TEXT.Text = "08 FC";
            this.Ask_Com.Text = Ask_Com.Items[0].ToString();
            this.AttrNum_Text.Text = "01";
            // Each case sets the attribute ID, a data-type code and a default data value. The
            // labels follow the write_mode order from ui_ref, so case "3" is the ModbusID entry
            // with ID "06 00". An unmatched value leaves all three boxes unchanged.
            switch (fast_mode[1])
            {
                case "0":
                    this.Attr_List_ID_TXET.Text = "01 00";//目标短地址
                    this.data_type_txet.Text = "21";
                    this.ATTR_DATA_TEXT.Text = "00 01";
                    break;
                case "1":
                    this.Attr_List_ID_TXET.Text = "02 00";//目标端口
                    this.data_type_txet.Text = "20";
                    this.ATTR_DATA_TEXT.Text = "01";
                    break;
                case "2":
                    this.Attr_List_ID_TXET.Text = "03 00";//串口模式
                    this.data_type_txet.Text = "10";
                    this.ATTR_DATA_TEXT.Text = "00";
                    break;
                case "3":
                    this.Attr_List_ID_TXET.Text = "06 00";//ModbusID
                    this.data_type_txet.Text = "20";
                    this.ATTR_DATA_TEXT.Text = "00";
                    break;
            }
        }
        
        /// <summary>
        /// Fills a control-command template. Only the command type, direction and answer mode are
        /// fixed for every case. The cluster, vendor code, count and parameters depend on
        /// fast_mode[1].
        /// </summary>
        private void fast_com()
        {
            this.Com_Mode_Com.Text = Com_Mode_Com.Items[2].ToString();
            Application.DoEvents();
            this.Cmd_Com.Text = Cmd_Com.Items[0].ToString();
            this.Ask_Com.Text = Ask_Com.Items[0].ToString();

            // Cases "0" and "1" share cluster "08 FC" and vendor code "00 20". Cases "2" to "5"
            // use vendor code "00 00" with cluster "03 00" or "04 00". In case "1" the parameter
            // box ends up holding "xx", because that assignment comes last. An unmatched value
            // leaves every per-case field as it was.
            switch (fast_mode[1])
            {
                case "0":
                    this.CLASSID_TEXT.Text = "08 FC";
                    this.AttrNum_Text.Text = "02";
                    this.Vcode_Text.Text = "00 20";
                    this.Attr_List_ID_TXET.Text = "xx xx xx xx";
                    break;
                case "1":
                    this.Attr_List_ID_TXET.Text = "02 00";
                    this.CLASSID_TEXT.Text = "08 FC";
                    this.AttrNum_Text.Text = "03";
                    this.Vcode_Text.Text = "00 20";
                    this.Attr_List_ID_TXET.Text = "xx";
                    break;
                case "2":
                    this.CLASSID_TEXT.Text = "03 00";
                    this.AttrNum_Text.Text = "00";
                    this.Vcode_Text.Text = "00 00";
                    this.Attr_List_ID_TXET.Text = "xx xx";
                    break;
                case "3":
                    this.CLASSID_TEXT.Text = "04 00";
                    this.AttrNum_Text.Text = "00";
                    this.Vcode_Text.Text = "00 00";
                    this.Attr_List_ID_TXET.Text = "xx xx 00";
                    break;
                case "4":
                    this.CLASSID_TEXT.Text = "04 00";
                    this.AttrNum_Text.Text = "02";
                    this.Vcode_Text.Text = "00 00";
                    this.Attr_List_ID_TXET.Text = "00";
                    break;
                case "5":
                    this.CLASSID_TEXT.Text = "04 00";
                    this.AttrNum_Text.Text = "03";
                    this.Vcode_Text.Text = "00 00";
                    this.Attr_List_ID_TXET.Text = "xx xx";
                    break;
            }
        }

        /// <summary>
        /// Copies the MAC address of the double-clicked row into Node_MACAddr_Text. Nothing happens
        /// unless a row is both focused and selected.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int curId = 0;
            if (listView1.FocusedItem != null)
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    curId = this.listView1.SelectedItems[0].Index;
                    // Relies on row n of listView1 matching row n of device_addr_list, with column
                    // 3 holding the MAC text. A mismatch in sizes throws IndexOutOfRangeException.
                    Node_MACAddr_Text.Text = device_addr_list[curId, 3];
                }
            }
            
        }

        /// <summary>
        /// Applies the chosen module model to the form and reports whether a known model is
        /// selected. It returns true for indices 0 to 6 and false otherwise, so callers can stop
        /// before connecting.
        /// </summary>
        private bool DEVTYPE_CONN()
        {
            // Index 0 holds the English message and index 1 the Chinese one. This is the reverse
            // of the language numbering, which is why the Chinese branch uses [1].
            string[] open_uart_failed = {
                "Serial Open Failed！！！",
                "串口打开失败！！！"
            };

            // Both language branches run identical logic. Only the prompt and error strings
            // differ. A language value other than 0 or 1 skips both and returns false without
            // touching any control.
            if (language == 0)
            {
                try
                {
                    // The E18 family (E18, E18-DTU, E18-ETH) gets the baud, address, port and
                    // low-power inputs plus panel3. The four panels used by the network-manager
                    // model are disabled.
                    if (DeviceMode_Com.SelectedIndex == 0 || DeviceMode_Com.SelectedIndex == 3 || DeviceMode_Com.SelectedIndex == 5)
                    {
                        Baud_Set_Com.Enabled = true;
                        Target_Addr_Text.Enabled = true;
                        Short_EP_Text.Enabled = true;
                        Lp_Level_Com.Enabled = true;

                        panel6.Enabled = false;
                        panel5.Enabled = false;
                        panel10.Enabled = false;
                        panel4.Enabled = false;
                        Softup_Com.Enabled = false;
                        Trans_Bt.Enabled = true;
                        panel3.Enabled = true;
                        // DTU and ETH variants set sleep_off and use 100 for DEF_SLEEPTIME, while
                        // the plain model uses 50. sleep_off is only ever set to true in this
                        // method, so choosing a plain model afterwards does not clear it.
                        if (DeviceMode_Com.SelectedIndex == 3 || DeviceMode_Com.SelectedIndex == 5)
                        {
                            sleep_off = true;
                            DEF_SLEEPTIME = 100;
                        }
                        else
                        {
                            DEF_SLEEPTIME = 50;
                        }

                        // The ETH variant also loses the baud and low-power inputs, overriding the
                        // enables set at the top of this group.
                        if (DeviceMode_Com.SelectedIndex == 5)
                        {
                            Baud_Set_Com.Enabled = false;
                            Lp_Level_Com.Enabled = false;
                        }
     
                        return true;
                    }
                    else if (DeviceMode_Com.SelectedIndex == 1)
                    {
                        // The network manager is the reverse of the module groups. It disables the
                        // per-module serial settings and transparent mode, and enables every
                        // network panel and soft start.
                        Baud_Set_Com.Enabled = false;
                        Target_Addr_Text.Enabled = false;
                        Short_EP_Text.Enabled = false;
                        Lp_Level_Com.Enabled = false;

                        panel6.Enabled = true;
                        panel5.Enabled = true;
                        panel10.Enabled = true;
                        panel4.Enabled = true;
                        Softup_Com.Enabled = true;
                        Trans_Bt.Enabled = false;
                        panel3.Enabled = true;
                        DEF_SLEEPTIME = 50;

                        return true;
                    }
                    else if (DeviceMode_Com.SelectedIndex == 2 || DeviceMode_Com.SelectedIndex == 4 || DeviceMode_Com.SelectedIndex == 6)
                    {
                        // The E180 family matches the E18 family for serial settings. It differs
                        // by enabling panels 5, 10 and 4 and disabling panel3.
                        Baud_Set_Com.Enabled = true;
                        Target_Addr_Text.Enabled = true;
                        Short_EP_Text.Enabled = true;
                        Lp_Level_Com.Enabled = true;

                        panel6.Enabled = false;
                        panel5.Enabled = true;
                        panel10.Enabled = true;
                        panel4.Enabled = true;
                        Softup_Com.Enabled = false;
                        Trans_Bt.Enabled = true;
                        panel3.Enabled = false;

                        if (DeviceMode_Com.SelectedIndex == 4 || DeviceMode_Com.SelectedIndex == 6)
                        {
                            sleep_off = true;
                            DEF_SLEEPTIME = 100;
                        }
                        else
                        {
                            DEF_SLEEPTIME = 50;
                        }

                        if (DeviceMode_Com.SelectedIndex == 6)
                        {
                            Baud_Set_Com.Enabled = false;
                            Lp_Level_Com.Enabled = false;
                        }

                        return true;
                    }
                    else
                    {
                        // Reached when SelectedIndex is -1, as after ui_ref clears the list, or
                        // beyond 6. The user is prompted and the caller is told to stop.
                        MessageBox.Show("请选择产品型号");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    //出错则关闭串口，提醒出错信息
                    Uart_Bt.Text = "打开串口";
                    // On any exception the serial port is closed and the button is reset to its
                    // "open" caption, so the displayed state matches the port.
                    serialPort1.Close();
                    MessageBox.Show(ex.Message + open_uart_failed[1]);
                    return false;
                }
            }
            else if (language == 1)
            {
                try
                {
                    // Same model rules as the Chinese branch: groups {0,3,5}, {1} and {2,4,6},
                    // with 100 for DEF_SLEEPTIME on indices 3 to 6.
                    if (DeviceMode_Com.SelectedIndex == 0 || DeviceMode_Com.SelectedIndex == 3 || DeviceMode_Com.SelectedIndex == 5)
                    {
                        Baud_Set_Com.Enabled = true;
                        Target_Addr_Text.Enabled = true;
                        Short_EP_Text.Enabled = true;
                        Lp_Level_Com.Enabled = true;
                   
                        panel6.Enabled = false;
                        panel5.Enabled = false;
                        panel10.Enabled = false;
                        panel4.Enabled = false;
                        Softup_Com.Enabled = false;
                        Trans_Bt.Enabled = true;
                        panel3.Enabled = true;


                        if (DeviceMode_Com.SelectedIndex == 3 || DeviceMode_Com.SelectedIndex == 5)
                        {
                            sleep_off = true;
                            DEF_SLEEPTIME = 100;                                
                        }
                        else
                        {
                            DEF_SLEEPTIME = 50;
                        }

                        if (DeviceMode_Com.SelectedIndex == 5)
                        {
                            Baud_Set_Com.Enabled = false;
                            Lp_Level_Com.Enabled = false;
                        }

                        return true;
                    }
                    else if (DeviceMode_Com.SelectedIndex == 1)
                    {
                        Baud_Set_Com.Enabled = false;
                        Target_Addr_Text.Enabled = false;
                        Short_EP_Text.Enabled = false;
                        Lp_Level_Com.Enabled = false;
                        
                        panel6.Enabled = true;
                        panel5.Enabled = true;
                        panel10.Enabled = true;
                        panel4.Enabled = true;
                        Softup_Com.Enabled = true;
                        Trans_Bt.Enabled = false;
                        panel3.Enabled = true;
                        DEF_SLEEPTIME = 50;

                        return true;
                    }
                    else if (DeviceMode_Com.SelectedIndex == 2 || DeviceMode_Com.SelectedIndex == 4 || DeviceMode_Com.SelectedIndex == 6 )
                    {
                        Baud_Set_Com.Enabled = true;
                        Target_Addr_Text.Enabled = true;
                        Short_EP_Text.Enabled = true;
                        Lp_Level_Com.Enabled = true;
                        
                        panel6.Enabled = false;
                        panel5.Enabled = true;
                        panel10.Enabled = true;
                        panel4.Enabled = true;
                        Softup_Com.Enabled = false;
                        Trans_Bt.Enabled = true;
                        panel3.Enabled = false;

                        if (DeviceMode_Com.SelectedIndex == 4 || DeviceMode_Com.SelectedIndex == 6)
                        {
                            sleep_off = true;
                            DEF_SLEEPTIME = 100;
                        }
                        else
                        {
                            DEF_SLEEPTIME = 50;
                        }

                        if (DeviceMode_Com.SelectedIndex == 6)
                        {
                            Baud_Set_Com.Enabled = false;
                            Lp_Level_Com.Enabled = false;
                        }

                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Please select model");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    //出错则关闭串口，提醒出错信息
                    Uart_Bt.Text = "Open Uart";
                    serialPort1.Close();
                    MessageBox.Show(ex.Message + open_uart_failed[0]);
                    return false;
                }
            }
            // Only reached when language is neither 0 nor 1.
            return false;

        }


        #region ip连接
        /// <summary>
        /// Connects to the TCP server. DEVTYPE_CONN must approve the model first, and a false
        /// result returns before any socket is touched.
        /// </summary>
        private void NET_CONNECT_BT_Click(object sender, EventArgs e)
        {
            bool ok;

            ok = DEVTYPE_CONN();

            if (ok == false)
            {
                return;
            }
            
            // Any previous socket is closed and replaced, so only one socket is ever held in
            // socketClient.
            socketClient?.Close();
            socketClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // A non-empty domain name is resolved, and its first IPv4 address overwrites the IP
            // box. If no IPv4 address comes back, Array.Find returns null and the ToString call
            // throws. As with a bad IP, a non-numeric port or a refused connection, this lands in
            // the catch below.
            try
            {
                //获取textbox中输入的ip地址
                if(Dns_TEXT.Text.Trim() != "")
                     IP_Address_TEXT.Text = Array.Find(Dns.GetHostEntry(Dns_TEXT.Text.Trim()).AddressList, a => a.AddressFamily == AddressFamily.InterNetwork).ToString();

                //记录服务器的IP地址
                IPAddress ipaddress = IPAddress.Parse(IP_Address_TEXT.Text.Trim());
                //将获取的ip地址和端口号绑定
                IPEndPoint point = new IPEndPoint(ipaddress, int.Parse(IP_PORT_TEXT.Text.Trim()));
                // Connect blocks the UI thread until the server accepts the connection or the
                // attempt fails.
                socketClient.Connect(point);//与目标ip建立socket连接
                Msg.AppendText("Sueecssed!\r\n");
                // RecMsg runs as a background thread, so it does not keep the process alive once
                // the form is gone.
                ThreadStart ts = new ThreadStart(RecMsg);//创建线程
                threadClient = new Thread(ts);
                threadClient.IsBackground = true;//设置为后台线程
                // IP_connect is set before the thread starts, so it is already true when RecMsg
                // begins reading. RecMsg sets it back to false when the connection drops.
                IP_connect = true;
                threadClient.Start();
                NET_CONNECT_BT.Enabled = false;
                NET_CLOSE_BT.Enabled = true;
                Net_Set.Enabled = false;
            }
            catch (Exception ex)
            {

                // A failed attempt closes the new socket and leaves the connect button enabled for
                // a retry.
                socketClient.Close();
                Msg.AppendText(ex.Message + "\r\n");
                Msg.AppendText("Disconnect From Server!\r\n");
                IP_connect = false;
            }
        }

        /// <summary>
        /// Async receive callback. It reports a non-empty read to Readbuffer on the UI thread and
        /// then re-arms itself with the same state object. A zero-byte read, meaning the peer
        /// closed, is not re-armed, so the chain stops.
        /// </summary>
        private void TCP_REC_CB(IAsyncResult ar)
        {
            StateObject state = (StateObject)ar.AsyncState;
            Socket workSocket = state.workSocket;
            // Ends the receive on the state's own socket. Later, the re-arm uses socketClient.
            int count = workSocket.EndReceive(ar);
            if (count > 0)
            {
                IP_READ_FLAG = true;
                Thread.Sleep(10);
                // The selected tab is read through Invoke because this callback runs off the UI
                // thread. Data arriving while tab 0 is showing is dropped.
                int tab = (int)this.Invoke(new Func<int>(() => tabControl.SelectedIndex));
                if (tab == 2 || tab == 1 || tab == 3)
                {
                    byte[] readdat = new byte[count];
                    // Only the first count bytes of redate are copied. For example, a 12-byte read
                    // passes a 12-element array, however large redate is.
                    Array.Copy(redate, readdat, count);
                    this.Invoke(new READDATE(Readbuffer), new object[] { readdat });
                }
                // Keeps receiving into the start of redate with the same callback.
                socketClient.BeginReceive(redate, 0, redate.Length, SocketFlags.None, new AsyncCallback(TCP_REC_CB), state);
            }
        }

        /// <summary>
        /// Manual disconnect. Closing the socket first makes the blocking Receive in RecMsg return
        /// with an error.
        /// </summary>
        private void NET_CLOSE_BT_Click(object sender, EventArgs e)
        {
            //关闭socket
            socketClient.Close();
            threadClient.Abort();
            // Clears the connection flag and restores the buttons and network settings for the
            // next connect.
            IP_connect = false;

            NET_CONNECT_BT.Enabled = true;
            NET_CLOSE_BT.Enabled = false;
            Net_Set.Enabled = true;
        }

        /// <summary>
        /// Background loop that appends each received chunk to redate. It runs until any exception,
        /// including a graceful close, turns it into a disconnect report.
        /// </summary>
        private void RecMsg()
        {
            while (true)
            {
                try
                {
                    //接受服务器发送过来的消息
                    int reclen = socketClient.Receive(redate_O);
                    // A zero-length receive means the server closed the connection. It is turned
                    // into a SocketException so it takes the same path as a real error.
                    if (reclen > 0)
                    {
                        // Chunks are placed one after another. Reads of 5 and then 8 bytes land at
                        // offsets 0 and 5, leaving IP_READ_FLAG_len at 13. Nothing in this method
                        // resets the offset. If it passes the end of redate, ConstrainedCopy
                        // throws and the loop ends as a disconnect.
                        Array.ConstrainedCopy(redate_O, 0, redate, IP_READ_FLAG_len, reclen);
                        IP_READ_FLAG_len += reclen;
                        timerflag = 2;
                    }
                    else throw new SocketException((int)SocketError.Disconnecting);
                }
                catch (Exception)
                {
                    //服务器端断开
                    IP_connect = false;
                    // BeginInvoke posts the UI updates to the form's thread without waiting,
                    // because controls cannot be touched from this thread.
                    this.BeginInvoke(new Action(() =>
                    {
                        Msg.AppendText("Disconnect From Server!\r\n");
                        NET_CONNECT_BT.Enabled = true;
                        NET_CLOSE_BT.Enabled = false;
                    }));
                    // Returning ends the receive thread. A new connect starts a fresh one.
                    return;
                }

            }
        }
        #endregion

    }
}
