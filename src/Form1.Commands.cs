/*
 * Handles the user-facing commands for a module reached over a serial port or a network link, and
 * decodes its replies into the form's controls. Each button's Click handler builds a command with
 * datapro.cmdAdd and sends it through the same sequence: wake-up, pause, Discard, then
 * serialPortORNET. Most commands have two reply readers. The *_Ser variant drains serialPort1
 * directly. The *_IP variant reads the shared redate buffer once run_sleep_tick has raised
 * IP_READ_FLAG. Both variants check the same header bytes and then hand status replies to
 * Read00cmd or ReadFFcmd, group replies to proread, or write a success or error line to Msg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.IO.Ports;
using static WindowsFormsApp1.cmd_date;
using System.Threading;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds listView1 from a two-dimensional table in which each row is one command and
        /// holds four text columns. Any items already in the list are discarded first. The
        /// BeginUpdate/EndUpdate pair wraps the additions so the control redraws only once.
        /// </summary>
        void ListviewAdd(string[,] devicecmd)
        {
            // 设置视图为详细信息模式，以便能够看到所有列
            listView1.View = View.Details;

            // 清空ListView中的所有项
            listView1.Items.Clear();

            // 将ListView控件的数据更新暂停，这样可以避免界面在逐步添加项时频繁更新
            listView1.BeginUpdate();

            // 循环遍历命令数组，为每个命令行向ListView添加一个新项
            for (int i = 0; i < devicecmd.Length / 4; i++)
            {
                // The row count is the array's Length divided by 4, because Length counts every
                // element of a 2-D array. A [5,4] table has Length 20 and gives 5 rows; the
                // table's second dimension must be 4 for this count to match the rows.
                ListViewItem lv = new ListViewItem(); // 创建新的ListView项
                // Column 0 becomes the item text, so it shows in the first ListView column.
                // Columns 1 to 3 follow as sub-items in the same order.
                lv.Text = devicecmd[i, 0]; // 设置项的第一列数据

                // 为每个命令行添加其余三个列的数据
                for (int j = 1; j < 4; j++)
                {
                    lv.SubItems.Add(devicecmd[i, j]); // 添加子项（列）
                }

                listView1.Items.Add(lv); // 将新项添加到ListView中
            }

            // 恢复ListView控件的数据更新，并显示更新后的数据
            listView1.EndUpdate();

            // 更新消息文本框，通知用户列表已刷新完成
            Msg.AppendText("Refresh list completed\r\n");
        }
        /// <summary>
        /// Removes every row the user currently has selected in listView1. Unselected rows stay as
        /// they are.
        /// </summary>
        void ListviewDel()
        {
            foreach (ListViewItem bt in listView1.SelectedItems)
            {
                //指定某行删除
                this.listView1.Items.Remove(bt);
            }


        }
        /// <summary>
        /// Fills Con_List from a reply in which byte 5 is an entry count and each entry is 9 bytes,
        /// starting at offset 6. With a count of 2, the loop reads bytes 6 to 14 and then 15 to 23.
        /// The buffer must hold at least 6 + 9 × count bytes. The list is cleared even when the
        /// count is zero, so a zero count leaves it empty.
        /// </summary>
        private void conread(byte[] redate)
        {
            int messagelen = redate[5];
            Con_List.Items.Clear();
            if (messagelen != 0)
            {
                if (messagelen != 0)
                {
                    // One 9-byte scratch array is reused for every entry. This is possible because
                    // ArrToStr's string result is taken before the array is overwritten on the
                    // next pass.
                    byte[] does = new byte[9];
                    string str;
                    for (int i = 0; i < messagelen * 9; i = i + 9)
                    {
                        does[0] = redate[i + 0 + 6];
                        does[1] = redate[i + 1 + 6];
                        does[2] = redate[i + 2 + 6];
                        does[3] = redate[i + 3 + 6];
                        does[4] = redate[i + 4 + 6];
                        does[5] = redate[i + 5 + 6];
                        does[6] = redate[i + 6 + 6];
                        does[7] = redate[i + 7 + 6];
                        does[8] = redate[i + 8 + 6];

                        str = datapro.ArrToStr(does);
                        // Each entry's text is upper-cased before it is added, so all rows share
                        // one letter case.
                        str = str.ToUpper();
                        Con_List.Items.Add(str);
                    }

                }

            }
        }

        private void proread(byte[] redate)
        {
            // Byte 5 is the group count, with 2 bytes per group starting at offset 6. A count of 3
            // reads bytes 6 to 11, as far as the buffer holds them.
            int messagelen = redate[5];
            Gro_List.Items.Clear();
            if (messagelen != 0)
            {
                byte[] does = new byte[2];
                string str;
                // The second condition requires both bytes i+6 and i+7 to exist. With a 10-byte
                // buffer and a count of 3, the loop reads pairs (6,7) and (8,9), then stops at i=4
                // because 11 is not below 10.
                for (int i = 0; i < messagelen * 2 && i + 7 < redate.Length; i = i + 2)
                {
                    does[0] = redate[i + 0 + 6];
                    does[1] = redate[i + 1 + 6];

                    str = datapro.ArrToStr(does);
                    str = str.ToUpper();
                    Gro_List.Items.Add(str);
                }

            }
        }

        /// <summary>
        /// Marks channels in the multi-select Ch_List from a reply. Each byte from offset 5 onward
        /// is a channel value, and value − 11 is the list index, so a byte of 11 selects item 0.
        /// The reply length minus 6 sets how many bytes are read; an 8-byte reply reads bytes 5 and
        /// 6.
        /// </summary>
        private void channelread(byte[] redate)
        {
            int messagelen = redate.Length - 6;
            // The earlier selection is cleared first, so only the channels in this reply stay
            // selected.
            Ch_List.SelectedItems.Clear();
            if (messagelen != 0)
            {
                for (int i = 0; i < messagelen; i++)
                {
                    Ch_List.SetSelected(redate[i + 5] - 11, true);
                }
            }
        }
        private void ReadNodeAddr(byte[] redate)
        {
            // Copies bytes 4 up to the second-to-last byte into Node_OutAddr_Text; the final byte
            // is not included. A 12-byte reply gives a 7-byte slice, bytes 4 through 10.
            byte[] buff = new byte[redate.Length - 5];
            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = redate[i + 4];
            }
            string str = datapro.ArrToStr(buff);
            Node_OutAddr_Text.Text = str;
        }


        /// <summary>
        /// Decodes a status reply for a module that reports a network. Byte 5 is the role. Bytes
        /// 6–13 are shown in Mac_Text, 14 in Ch_Com, 15–16 in Pan_Text, 17–18 in Short_Text, 19–26
        /// in LastID_Text and 27–42 in Key_Text. The buffer must be at least 43 bytes long, which
        /// the 44-byte length checked by the callers satisfies.
        /// </summary>
        private void Read00cmd(byte[] buffer)
        {
            {
                // All six fields are emptied first. If an index read later throws, the fields are
                // left blank rather than showing the previous module's values.
                Mac_Text.Text = "";
                Ch_Com.Text = "";
                Pan_Text.Text = "";
                Short_Text.Text = "";
                LastID_Text.Text = "";
                Key_Text.Text = "";
                // Mode_Com gets Chinese labels when language is 0 and English labels when it is 1,
                // which is the value Form1_Load sets. A role byte above 0x03, or any other
                // language value, leaves Mode_Com unchanged.
                if (language == 0)
                {
                    switch (buffer[5])
                    {
                        case 0x00:
                            Mode_Com.Text = "协调器";
                            break;
                        case 0x01:
                            Mode_Com.Text = "路由器";
                            break;
                        case 0x02:
                            Mode_Com.Text = "终端节点";
                            break;
                        case 0x03:
                            Mode_Com.Text = "休眠节点";
                            break;
                    }
                }
                else if (language == 1)
                {
                    switch (buffer[5])
                    {
                        case 0x00:
                            Mode_Com.Text = "Coor";
                            break;
                        case 0x01:
                            Mode_Com.Text = "Router";
                            break;
                        case 0x02:
                            Mode_Com.Text = "node";
                            break;
                        case 0x03:
                            Mode_Com.Text = "Dormant node";
                            break;
                    }
                }

                byte[] temp = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    temp[i] = buffer[i + 6];
                }
                Mac_Text.Text = datapro.ArrToStr(temp);



                // The channel is a single byte. It is upper-cased because Clear_Bt_Click and
                // Restore_Bt_Click later turn Ch_Com.Text back into a byte with HexStringToBinary.
                byte[] temp0 = new byte[1];
                temp0[0] = buffer[14];
                Ch_Com.Text = datapro.ArrToStr(temp0).ToUpper();

                // Pan_Text is filled from these two bytes, in this order. Clear_Bt_Click,
                // Restore_Bt_Click and Write_Bt_Click read Pan_Text back into id[1] and id[2], or
                // id[0] and id[1], in the same order.
                byte[] temp1 = new byte[2];
                temp1[0] = buffer[15];
                temp1[1] = buffer[16];
                Pan_Text.Text = datapro.ArrToStr(temp1);

                byte[] temp2 = new byte[2];
                temp2[0] = buffer[17];
                temp2[1] = buffer[18];
                Short_Text.Text = datapro.ArrToStr(temp2);

                byte[] temp3 = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    temp3[i] = buffer[i + 19];
                }
                LastID_Text.Text = datapro.ArrToStr(temp3);

                // The 16-byte field at offset 27 is the last one read. Its final byte, index 42,
                // sets the minimum reply size.
                byte[] temp4 = new byte[16];
                for (int i = 0; i < 16; i++)
                {
                    temp4[i] = buffer[i + 27];
                }
                Key_Text.Text = datapro.ArrToStr(temp4);
            }
        }
        private void delnetcmd(byte[] buffer)
        {
            {
            }
        }
        /// <summary>
        /// Decodes a status reply for a module that reports no network. Only the role (byte 5) and
        /// bytes 6–13 are read, so a 14-byte buffer is enough. Pan_Text and Ch_Com stay empty
        /// afterward, which makes Clear_Bt_Click and Restore_Bt_Click report that the module is not
        /// connected.
        /// </summary>
        private void ReadFFcmd(byte[] buffer)
        {
            {
                // 清空网络相关文本框
                Mac_Text.Text = "";      
                // Clearing these fields matters here: ReadFFcmd does not refill them, so clearing
                // removes any values left over from an earlier Read00cmd.
                Ch_Com.Text = "";       
                Pan_Text.Text = "";     
                Short_Text.Text = "";   
                LastID_Text.Text = "";   
                Key_Text.Text = "";      

                // 根据当前语言设置角色节点的文本
                if (language == 0)
                {
                    switch (buffer[5])
                    {
                        case 0x00:
                            Mode_Com.Text = "协调器"; // 协调器
                            break;
                        case 0x01:
                            Mode_Com.Text = "路由器"; // 路由器
                            break;
                        case 0x02:
                            Mode_Com.Text = "终端节点"; // 终端节点
                            break;
                        case 0x03:
                            Mode_Com.Text = "休眠节点"; // 休眠节点
                            break;
                    }
                }
                else if (language == 1)
                {
                    switch (buffer[5])
                    {
                        case 0x00:
                            Mode_Com.Text = "Coor"; // Coordinator
                            break;
                        case 0x01:
                            Mode_Com.Text = "Router"; // Router
                            break;
                        case 0x02:
                            Mode_Com.Text = "node"; // End Device
                            break;
                        case 0x03:
                            Mode_Com.Text = "Dormant node"; // Sleep Device
                            break;
                    }
                }

                // The same 8-byte field at offset 6 that Read00cmd reads is shown in Mac_Text.
                // This is the only field this reply type fills.
                byte[] temp = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    temp[i] = buffer[i + 6];
                }
                Mac_Text.Text = datapro.ArrToStr(temp);


            }
        }

        /// <summary>
        /// Checks the serial reply to Cmd_Bt_Click. Whatever bytes are waiting are read in one
        /// call, and only the first three are tested against 55 03 FF. An empty input buffer is
        /// reported as "no response". A reply that arrives only in part at the moment of reading is
        /// reported as an error.
        /// </summary>
        private void Cmd_Bt_read_Ser()
        {
            {
                int length = serialPort1.BytesToRead;
                if (length > 0)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 3 && buffer[0] == 0x55 && buffer[1] == 0x03 && buffer[2] == 0xff)
                    {
                        Msg.AppendText("enter cmd_mode succeeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("enter cmd_mode error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        private void Cmd_Bt_read_IP()
        {
            {
                // The received length is reset before the flag is checked, so the next network
                // reply starts counting from zero.
                IP_READ_FLAG_len = 0;
                if (IP_READ_FLAG == true)
                {

                    // The network variant reads the shared redate buffer that the receive path
                    // filled. It applies the same three-byte test as the serial variant.
                    if (redate[0] == 0x55 && redate[1] == 0x03 && redate[2] == 0xff)
                    {

                        Msg.AppendText("enter cmd_mode succeeded" + "\r\n");

                    }
                    else
                    {
                        Msg.AppendText("enter cmd_mode error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// Sends cmd_set twice, followed by at_exat. Discard() and the setting of EnterCfgFlag both
        /// happen between the first and second cmd_set. Anything that reacts to EnterCfgFlag
        /// therefore sees only the traffic from the second send onward.
        /// </summary>
        private void Cmd_Bt_Click(object sender, EventArgs e)
        {

            serialPortORNET(cmd_set);
            Thread.Sleep(DEF_SLEEPTIME);
            // DoEvents lets queued UI messages run after the blocking Thread.Sleep on the UI
            // thread, before the buffer is discarded.
            System.Windows.Forms.Application.DoEvents();
            Discard();
            EnterCfgFlag = true;
            serialPortORNET(cmd_set);
            Thread.Sleep(DEF_SLEEPTIME);
            serialPortORNET(at_exat);

        }
        /// <summary>
        /// Refills the port drop-down each time it is clicked, so ports plugged in after start-up
        /// appear. The list holds only the names SerialPort.GetPortNames reports at that moment.
        /// </summary>
        private void Uart_Com_Click(object sender, EventArgs e)
        {
            string[] port = SerialPort.GetPortNames();
            Uart_Com.Items.Clear();
            for (int i = 0; i < port.Length; i++)
            {
                Uart_Com.Items.Add(port[i]);
            }
        }


        /// <summary>
        /// Checks the serial reply to Trans_Bt_Click. The first three bytes must be 55 04 00. As in
        /// Cmd_Bt_read_Ser, a zero byte count means no response.
        /// </summary>
        private void Trans_Bt_read_Ser()
        {
            {
                int length = serialPort1.BytesToRead;
                if (length > 0)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 3 && buffer[0] == 0x55 && buffer[1] == 0x04 && buffer[2] == 0x00)
                    {
                        Msg.AppendText("enter trans_mode succeeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("enter trans_mode error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }

        private void Trans_Bt_read_IP()
        {
            {
                IP_READ_FLAG_len = 0;
                if (IP_READ_FLAG == true)
                {

                    // This variant checks the same 55 04 00 prefix, but against the shared redate
                    // buffer.
                    if (redate[0] == 0x55 && redate[1] == 0x04 && redate[2] == 0x00)
                    {

                        Msg.AppendText("enter trans_mode succeeded" + "\r\n");

                    }
                    else
                    {
                        Msg.AppendText("enter trans_mode error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// Sends a CFG_WRITE_ATTR command with a fixed 4-byte payload. Before that it sets
        /// readATTflag, cmd_type and cmd_type_cfg, which are shared members rather than locals, so
        /// their values remain after this handler returns.
        /// </summary>
        private void Trans_Bt_Click(object sender, EventArgs e)
        {
            readATTflag = ATT_TYPE.TYPE_MODE;
            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_WRITE_ATTR;
            byte[] id = new byte[4] { 0x00, 0x03, 0x00, 0x01 };
            byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, id);
            // Every command handler uses the same order: wake the module if it is asleep, pause
            // DEF_SLEEPTIME, call Discard(), then send the command bytes from offset 0 over their
            // full length.
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            Discard();
            serialPortORNET(cmd, 0, cmd.Length);
        }


        /// <summary>
        /// Checks the status reply that precedes a clear. Only a byte count of exactly 44 or 15 is
        /// read. Any other count, including partial arrivals, is reported as "no response" and the
        /// bytes are left in the port. Byte 4 chooses the decoder: 0x00 goes to Read00cmd and 0xFF
        /// goes to ReadFFcmd.
        /// </summary>
        private void Clear_Bt_read_read_Ser()
        {

            {
                int length = serialPort1.BytesToRead;
                if (length == 44 || length == 15)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    // Byte 1 is not checked. Bytes 2 and 3 must both be 0x00 for the reply to
                    // count as a status reply.
                    if (buffer.Length >= 4 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x00)
                    {
                        // A byte 4 value other than 0x00 or 0xFF matches no case, so the reply is
                        // dropped with no message.
                        switch (buffer[4])
                        {
                            case 0x00:
                                Net_Text.Text = "connect";
                                {
                                    Read00cmd(buffer);
                                    break;
                                }

                            case 0xff:
                                Net_Text.Text = "not have";
                                {
                                    ReadFFcmd(buffer);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        Msg.AppendText("read error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// This is the network counterpart of Clear_Bt_read_read_Ser. The length check uses the
        /// stored receive length, and redate is decoded in place instead of being read from the
        /// port.
        /// </summary>
        private void Clear_Bt_read_read_IP()
        {
            {
                // The length is copied before it is zeroed. The 44/15 test must see the size of
                // the reply that was actually received.
                int i = IP_READ_FLAG_len;
                IP_READ_FLAG_len = 0;
                if (IP_READ_FLAG == true && (i == 44 || i == 15))
                {

                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x00)
                    {
                        switch (redate[4])
                        {
                            case 0x00:
                                Net_Text.Text = "connect";
                                {
                                    Read00cmd(redate);
                                    break;
                                }

                            case 0xff:
                                Net_Text.Text = "not have";
                                {
                                    ReadFFcmd(redate);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        Msg.AppendText("read error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// Checks the serial reply to the reset sent by Clear_Bt_Click. It succeeds when bytes 2 to
        /// 4 are 00 04 00. The no-response message is appended without a line break.
        /// </summary>
        private void Clear_Bt_read_write_Ser()
        {
            {
                int length = serialPort1.BytesToRead;
                if (length > (0))
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 5 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x04 && buffer[4] == 0x00)
                    {
                        Msg.AppendText("Logout success" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("logout error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response，The E18 module is reset properly");
                }
            }
        }
        /// <summary>
        /// This is the network counterpart of Clear_Bt_read_write_Ser. It checks the same 00 04 00
        /// pattern at bytes 2 to 4 of redate.
        /// </summary>
        private void Clear_Bt_read_write_IP()
        {
            {
                IP_READ_FLAG_len = 0;
                if (IP_READ_FLAG == true)
                {
                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x04 && redate[4] == 0x00)
                    {
                        Msg.AppendText("Logout success" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("logout error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response，The E18 module is reset properly");
                }
            }
        }

        /// <summary>
        /// Does two round trips. The first is a CFG_STATUS query, followed by a wait of
        /// DEF_TIMEOUT. The second is a CFG_RESET with payload {0x01, PAN high, PAN low, channel},
        /// built from the Pan_Text and Ch_Com values present after that wait. If either field is
        /// empty, the reset is not sent.
        /// </summary>
        private void Clear_Bt_Click(object sender, EventArgs e)
        {
            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_STATUS;

            // A null payload gives a command with no data bytes.
            byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, null);
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            System.Windows.Forms.Application.DoEvents();
            Discard();
            serialPortORNET(cmd, 0, cmd.Length);

            // The reset reads Pan_Text and Ch_Com, so they must hold the values from the status
            // reply before the reset is built. That is the reason for the wait.
            Delay(DEF_TIMEOUT);

            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_RESET;
            byte[] id = new byte[4];
            // The first payload byte tells this reset apart from the others: 0x01 here, 0x02 in
            // Restore_Bt_Click, 0x00 in Reset_Bt_Click.
            id[0] = 0x01;
            if (Pan_Text.Text.Length == 0 || Ch_Com.Text.Length == 0)
            {
                Msg.AppendText("Module is not connected to the network" + "\r\n");
            }
            else
            {
                // HexStringToBinary must return at least two bytes for the PAN, and at least one
                // for the channel below. Otherwise the indexing throws.
                byte[] panid = datapro.HexStringToBinary(Pan_Text.Text);
                id[1] = panid[0];
                id[2] = panid[1];
                byte[] Channel = datapro.HexStringToBinary(Ch_Com.Text);
                id[3] = Channel[0];
                cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, id);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                System.Windows.Forms.Application.DoEvents();
                Discard();
                serialPortORNET(cmd, 0, cmd.Length);
            }
        }

        /// <summary>
        /// This mirrors Clear_Bt_read_read_Ser for the status query that Restore_Bt_Click sends
        /// first. It uses the same 44/15 length rule and the same dispatch on byte 4.
        /// </summary>
        private void Restore_Bt_read_read_Ser()
        {

            {
                int length = serialPort1.BytesToRead;
                if (length == 44 || length == 15)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 4 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x00)
                    {
                        switch (buffer[4])
                        {
                            case 0x00:
                                Net_Text.Text = "connect";
                                {
                                    Read00cmd(buffer);
                                    break;
                                }

                            case 0xff:
                                Net_Text.Text = "not have";
                                {
                                    ReadFFcmd(buffer);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        Msg.AppendText("read error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// This mirrors Clear_Bt_read_read_IP and reads the shared redate buffer. The stored length
        /// is taken before it is zeroed.
        /// </summary>
        private void Restore_Bt_read_read_IP()
        {
            {
                int i = IP_READ_FLAG_len;
                IP_READ_FLAG_len = 0;
                if (IP_READ_FLAG == true && (i == 44 || i == 15))
                {

                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x00)
                    {
                        switch (redate[4])
                        {
                            case 0x00:
                                Net_Text.Text = "connect";
                                {
                                    Read00cmd(redate);
                                    break;
                                }

                            case 0xff:
                                Net_Text.Text = "not have";
                                {
                                    ReadFFcmd(redate);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        Msg.AppendText("read error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// Checks the serial reply to the factory-restore reset. It accepts the same 00 04 00
        /// pattern as a logout and reports it under different wording.
        /// </summary>
        private void Restore_Bt_read_write_Ser()
        {
            {
                int length = serialPort1.BytesToRead;
                if (length > (0))
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 5 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x04 && buffer[4] == 0x00)
                    {
                        Msg.AppendText("Factory restoration succeeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Factory restoration error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response，The E18 module is reset properly");
                }
            }
        }

        /// <summary>
        /// This is the network counterpart of Restore_Bt_read_write_Ser, applied to redate.
        /// </summary>
        private void Restore_Bt_read_write_IP()
        {
            {
                IP_READ_FLAG_len = 0;
                if (IP_READ_FLAG == true)
                {
                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x04 && redate[4] == 0x00)
                    {
                        Msg.AppendText("Factory restoration succeeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Factory restoration error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response，The E18 module is reset properly");
                }
            }
        }
        /// <summary>
        /// Works the same way as Clear_Bt_Click, except the reset payload starts with 0x02. The
        /// status query and the DEF_TIMEOUT wait must come first, so that Pan_Text and Ch_Com hold
        /// the module's current values.
        /// </summary>
        private void Restore_Bt_Click(object sender, EventArgs e)
        {
            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_STATUS;

            byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, null);
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            System.Windows.Forms.Application.DoEvents();
            Discard();
            serialPortORNET(cmd, 0, cmd.Length);

            Delay(DEF_TIMEOUT);

            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_RESET;
            byte[] id = new byte[4];
            id[0] = 0x02;
            if (Pan_Text.Text.Length == 0 || Ch_Com.Text.Length == 0)
            {
                Msg.AppendText("Module is not connected to the network" + "\r\n");
            }
            else
            {
                byte[] panid = datapro.HexStringToBinary(Pan_Text.Text);
                id[1] = panid[0];
                id[2] = panid[1];
                byte[] Channel = datapro.HexStringToBinary(Ch_Com.Text);
                id[3] = Channel[0];
                cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, id);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                System.Windows.Forms.Application.DoEvents();
                Discard();
                serialPortORNET(cmd, 0, cmd.Length);
            }
        }



        //读取
        private void Read_Bt_read_Ser()
        {
            {
                // Handles the reply to Read_Bt_Click. It decodes the reply like the clear and
                // restore readers, but also reports "read succeed" after a valid header. That
                // message appears even when byte 4 matched neither case.
                int length = serialPort1.BytesToRead;
                if (length == 44 || length == 15)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 4 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x00)
                    {
                        switch (buffer[4])
                        {
                            case 0x00:
                                Net_Text.Text = "connect";
                                {
                                    Read00cmd(buffer);
                                    break;
                                }

                            case 0xff:
                                Net_Text.Text = "not have";
                                {
                                    ReadFFcmd(buffer);
                                    break;
                                }
                        }
                        Msg.AppendText("read succeed" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("read error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }

        /// <summary>
        /// This is the network counterpart of Read_Bt_read_Ser. The stored reply length must be 44
        /// or 15 and IP_READ_FLAG must be set.
        /// </summary>
        private void Read_Bt_read_IP()
        {
            {
                int i = IP_READ_FLAG_len;
                IP_READ_FLAG_len = 0;
                if (IP_READ_FLAG == true && (i == 44 || i == 15))
                {

                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x00)
                    {
                        switch (redate[4])
                        {
                            case 0x00:
                                Net_Text.Text = "connect";
                                {
                                    Read00cmd(redate);
                                    break;
                                }

                            case 0xff:
                                Net_Text.Text = "not have";
                                {
                                    ReadFFcmd(redate);
                                    break;
                                }
                        }
                        Msg.AppendText("read succeed" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("read error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// When sleep_flag is set, a "0" is sent ahead of each command. The callers then wait
        /// DEF_SLEEPTIME before sending the real command. When the flag is clear, nothing is sent.
        /// </summary>
        private void Wake_Up()
        {
            if (sleep_flag == true)
            {
                serialPortORNET("0");
            }
        }
        /// <summary>
        /// Sends a CFG_STATUS query with no payload. Unlike the other handlers, it sends without a
        /// DoEvents call after the pause.
        /// </summary>
        private void Read_Bt_Click(object sender, EventArgs e)
        {
            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_STATUS;
            byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, null);
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            Discard();
            serialPortORNET(cmd, 0, cmd.Length);
        }

        /// <summary>
        /// Checks the reply to the soft-start write in Write_Bt_Click. Byte 3 must be 0x01, and
        /// byte 4 may be either 0x00 or 0x02 for success.
        /// </summary>
        private void Write_Bt_Read_Soft_Ser()
        {
            {
                int length = serialPort1.BytesToRead;
                if (length > 0)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 5 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x01 && (buffer[4] == 0x00 || buffer[4] == 0x02))
                    {
                        Msg.AppendText("Soft-start write succeeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Soft-start write error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// This is the network counterpart of Write_Bt_Read_Soft_Ser. It accepts the same two
        /// status values in redate[4].
        /// </summary>
        private void Write_Bt_Read_Soft_IP()
        {
            {
                IP_READ_FLAG_len = 0;

                if (IP_READ_FLAG == true)
                {
                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x01 && (redate[4] == 0x00 || redate[4] == 0x02))
                    {
                        Msg.AppendText("Soft-start write succeeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Soft-start write error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// Checks the reply to the PAN ID write. Success requires bytes 2 to 4 to be 00 08 00.
        /// </summary>
        private void Write_Bt_read_PANID_Ser()
        {
            {
                int length = serialPort1.BytesToRead;
                if (length > 0)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 5 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x08 && buffer[4] == 0x00)
                    {
                        Msg.AppendText("PANID write secceeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("PANID write error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// This is the network counterpart of Write_Bt_read_PANID_Ser, applied to redate.
        /// </summary>
        private void Write_Bt_read_PANID_IP()
        {
            {
                IP_READ_FLAG_len = 0;
                if (IP_READ_FLAG == true)
                {

                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x08 && redate[4] == 0x00)
                    {
                        Msg.AppendText("PANID write secceeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("PANID write error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// Checks the reply to the node-type write. Success requires bytes 2 to 4 to be 00 05 00.
        /// </summary>
        private void Write_Bt_read_DevType_Ser()
        {
            {
                int length = serialPort1.BytesToRead;
                if (length > 0)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 5 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x05 && buffer[4] == 0x00)
                    {
                        Msg.AppendText("device type write succeeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("device type write error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }

        /// <summary>
        /// This is the network counterpart of Write_Bt_read_DevType_Ser, applied to redate.
        /// </summary>
        private void Write_Bt_read_DevType_IP()
        {
            {
                IP_READ_FLAG_len = 0;
                if (IP_READ_FLAG == true)
                {

                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x05 && redate[4] == 0x00)
                    {
                        Msg.AppendText("device type write succeeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("device type write error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// Sends up to three configuration writes in a fixed order: soft-start, PAN ID, node type.
        /// Each runs only when its control has text. Each ends with a DEF_TIMEOUT wait, so a reply
        /// has time to arrive before the next command goes out.
        /// </summary>
        private void Write_Bt_Click(object sender, EventArgs e)
        {
            if (Softup_Com.Text != "")
            {
                cmd_type = CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = CMD_TYPE_CFG.CFG_START;
                byte[] id = new byte[1];
                // The payload is the drop-down's item index, not its text. If there is text but no
                // item is selected, SelectedIndex is −1 and the cast yields 0xFF.
                id[0] = (byte)Softup_Com.SelectedIndex;
                byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, id);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                System.Windows.Forms.Application.DoEvents();
                Discard();
                serialPortORNET(cmd, 0, cmd.Length);
                Delay(DEF_TIMEOUT);
            }

            if (Pan_Text.Text != "")
            {
                cmd_type = CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = CMD_TYPE_CFG.CFG_SET_PANID;
                byte[] id = new byte[2];
                // The PAN text is converted back to bytes, so it must decode to at least two
                // bytes. Read00cmd fills Pan_Text from the same two bytes.
                byte[] desPanId = datapro.HexStringToBinary(Pan_Text.Text);
                id[0] = desPanId[0];
                id[1] = desPanId[1];
                byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, id);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                System.Windows.Forms.Application.DoEvents();
                Discard();
                serialPortORNET(cmd, 0, cmd.Length);
                Delay(DEF_TIMEOUT);
            }


            if (Mode_Com.Text != "")
            {
                cmd_type = CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = CMD_TYPE_CFG.CFG_NODE_TYPE;
                byte[] id = new byte[1];
                // As with Softup_Com, the payload is the selected index of Mode_Com, and the same
                // cast rule applies when nothing is selected.
                id[0] = (byte)Mode_Com.SelectedIndex;
                byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, id);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                System.Windows.Forms.Application.DoEvents();
                Discard();
                serialPortORNET(cmd, 0, cmd.Length);
                Delay(DEF_TIMEOUT);
            }
        }

        /// <summary>
        /// Sends a CFG_RESET with the fixed payload 00 FF FF 00. It does not query the module
        /// first, unlike Clear_Bt_Click and Restore_Bt_Click. "Restart" is logged as soon as the
        /// command is sent, whether or not a reply arrives.
        /// </summary>
        private void Reset_Bt_Click(object sender, EventArgs e)
        {
            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_RESET;
            byte[] id = new byte[4];
            id[0] = 0x00;
            id[1] = 0xFF;
            id[2] = 0xFF;
            id[3] = 0x00;
            byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, id);
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            System.Windows.Forms.Application.DoEvents();
            Discard();
            serialPortORNET(cmd, 0, cmd.Length);
            Msg.AppendText("Restart" + "\r\n");
        }

        /// <summary>
        /// Waits for the reply to Open_Net_Bt_Click by polling BytesToRead up to 12 times. Each
        /// failed poll sleeps DEF_CONRECV and pumps UI messages, so the longest wait is 12 ×
        /// DEF_CONRECV. Whatever has arrived is then read and checked for 00 02 00 at bytes 2 to 4.
        /// </summary>
        private void Open_Net_Bt_read_Ser()
        {
            int length = serialPort1.BytesToRead;
            // The loop exits on the first poll that finds data. If data is waiting already, there
            // is no delay at all.
            for (int i = 0; i < 12; i++)
            {
                if (length > 0)
                    break;
                else
                {
                    Thread.Sleep(DEF_CONRECV);
                    System.Windows.Forms.Application.DoEvents();
                    length = serialPort1.BytesToRead;
                }
            }
            {
                // At this point length holds the last count seen. If it is still zero after 12
                // polls, "not response" is reported.
                if (length > 0)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 5 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x02 && buffer[4] == 0x00)
                    {
                        Msg.AppendText("Open net successed" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Open net error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("not response");
                }
            }
        }
        /// <summary>
        /// Works like Open_Net_Bt_read_Ser, but for the network link. Up to 12 times it waits
        /// DEF_CONRECV for IP_READ_FLAG, then checks redate for 00 02 00 at bytes 2 to 4.
        /// </summary>
        private void Open_Net_Bt_read_IP()
        {
            {
                int i = IP_READ_FLAG_len;
                IP_READ_FLAG_len = 0;
                // This mirrors the serial wait: it stops early once the network side raises
                // IP_READ_FLAG.
                for (int ii = 0; ii < 12; ii++)
                {
                    if (IP_READ_FLAG == true)
                        break;
                    else
                    {
                        Thread.Sleep(DEF_CONRECV);
                        System.Windows.Forms.Application.DoEvents();
                        i = IP_READ_FLAG_len;
                    }
                }
                // The flag is checked again after the loop, because the loop can also end by
                // running out of polls.
                if (IP_READ_FLAG == true)
                {

                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x02 && redate[4] == 0x00)
                    {
                        Msg.AppendText("Open net successed" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Open net error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("not response");
                }
            }
        }
        /// <summary>
        /// Sends CFG_OPEN_NET with no payload. The reply is then handled by Open_Net_Bt_read_Ser or
        /// Open_Net_Bt_read_IP, which poll for it.
        /// </summary>
        private void Open_Net_Bt_Click(object sender, EventArgs e)
        {
            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_OPEN_NET;
            byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, null);
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            System.Windows.Forms.Application.DoEvents();
            Discard();
            serialPortORNET(cmd, 0, cmd.Length);
        }

        /// <summary>
        /// Checks the reply to Close_Net_Bt_Click. Success requires 00 03 00 at bytes 2 to 4.
        /// Unlike the open-net reader, it does not wait for late bytes.
        /// </summary>
        private void Close_Net_Bt_read_Ser()
        {
            {
                int length = serialPort1.BytesToRead;
                if (length > 0)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 5 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x03 && buffer[4] == 0x00)
                    {
                        Msg.AppendText("Close net succeeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Close net error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// This is the network counterpart of Close_Net_Bt_read_Ser, applied to redate.
        /// </summary>
        private void Close_Net_Bt_read_IP()
        {
            {
                IP_READ_FLAG_len = 0;
                if (IP_READ_FLAG == true)
                {

                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x03 && redate[4] == 0x00)
                    {
                        Msg.AppendText("Close net succeeded" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Close net error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// Sends CFG_CLOSE_NET with no payload, using the same wake, pause, Discard and send
        /// sequence as the other commands.
        /// </summary>
        private void Close_Net_Bt_Click(object sender, EventArgs e)
        {
            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_CLOSE_NET;
            byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, null);
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            System.Windows.Forms.Application.DoEvents();
            Discard();
            serialPortORNET(cmd, 0, cmd.Length);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The Net_Cfg tab is removed at start-up, so the tab indices that run_sleep_tick tests
            // are counted without it.
            tabControl.TabPages.Remove(Net_Cfg);
            // Setting language to 1 makes Read00cmd and ReadFFcmd show the English role labels.
            // ui_ref is called afterward so that it sees this value.
            language = 1;
            ui_ref();
            timer1.Enabled = true;
            timer1.Start();
        }
        /// <summary>
        /// Runs an endless loop that decides when a network reply is complete and where it goes.
        /// Controls are reached only through Invoke. timerflag is advanced by one every 5
        /// iterations, but only while it is non-zero. Starting from 1, it reaches 3 after two such
        /// steps, about 10 iterations of at least 1 ms each, and the buffered reply is then
        /// dispatched.
        /// </summary>
        private void run_sleep_tick()
        {
            while (true)
            {
                Thread.Sleep(new TimeSpan(0, 0, 0, 0, 1));
                run_tick++;
                if (run_tick >= 5)
                {
                    run_tick = 0;
                    // A timerflag of 0 means no reply is pending, so it is left at 0 and the check
                    // below does not fire.
                    if (timerflag != 0)
                    {
                        timerflag++;
                    }
                    if (timerflag >= 3)
                    {
                        // On tabs 1 to 3 the reply is dispatched straight to Readbuffer on the UI
                        // thread. On any other tab only IP_READ_FLAG is raised, and the *_IP
                        // handlers poll that flag. The tab is read on the UI thread too.
                        int tab = (int)this.Invoke(new Func<int>(() => tabControl.SelectedIndex));
                        if (tab == 1 || tab == 2 || tab == 3)
                        {
                            // Only the first IP_READ_FLAG_len bytes of redate are copied.
                            // Readbuffer therefore receives an array sized to this reply, not the
                            // whole shared buffer.
                            byte[] buffer = new byte[IP_READ_FLAG_len];
                            System.Array.Copy(redate, buffer, IP_READ_FLAG_len);
                            // The raw reply is also written to Msg as UTF-8 text, before it is
                            // dispatched.
                            this.Invoke(new Action(() => Msg.AppendText(System.Text.Encoding.UTF8.GetString(buffer) + "\r\n")));
                            // Invoke is synchronous, so Readbuffer has finished before the length
                            // is zeroed on the next line.
                            this.Invoke(new READDATE(Readbuffer), new object[] { buffer });
                            IP_READ_FLAG_len = 0x00;
                        }
                        else
                        {
                            // On any other tab nothing is dispatched. Only the flag is raised, and
                            // the length is left for the *_IP handler, which reads it and then
                            // zeroes it.
                            IP_READ_FLAG = true;
                        }
                        // timerflag is reset after either branch, so each reply is dispatched at
                        // most once until timerflag is set to a non-zero value again.
                        timerflag = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Checks the reply to QueGro_Bt_Click. When bytes 2 to 4 are 00 09 00, the reply goes to
        /// proread to fill Gro_List. Any other content leaves Gro_List as it was.
        /// </summary>
        private void QueGro_Bt_read_Ser()
        {
            {
                int length = serialPort1.BytesToRead;
                if (length > 0)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 5 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x09 && buffer[4] == 0x00)
                    {
                        proread(buffer);
                        Msg.AppendText("Succeeded in querying the added group" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Description Failed to query the add group" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }

        /// <summary>
        /// This is the network counterpart of QueGro_Bt_read_Ser. redate is passed to proread,
        /// whose bounds check uses the full length of redate.
        /// </summary>
        private void QueGro_Bt_read_IP()
        {
            {
                IP_READ_FLAG_len = 0;

                if (IP_READ_FLAG == true)
                {

                    if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x09 && redate[4] == 0x00)
                    {
                        proread(redate);
                        Msg.AppendText("Succeeded in querying the added group" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Description Failed to query the add group" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
        /// <summary>
        /// Sends CFG_VIEW_GROUP with COM_ID as its single payload byte. The group list comes back
        /// through QueGro_Bt_read_Ser or QueGro_Bt_read_IP.
        /// </summary>
        private void QueGro_Bt_Click(object sender, EventArgs e)
        {
            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_VIEW_GROUP;
            byte[] txt = new byte[1] { COM_ID };
            byte[] cmd = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, txt);
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            System.Windows.Forms.Application.DoEvents();
            Discard();
            serialPortORNET(cmd, 0, cmd.Length);
        }

        /// <summary>
        /// Checks the reply to an add-group command. It reports success when bytes 2 to 4 are 00 0A
        /// 00, and "no response" when nothing is waiting in the port.
        /// </summary>
        private void AddGro_Bt_read_read_Ser()
        {
            {
                int length = serialPort1.BytesToRead;
                if (length > 0)
                {
                    byte[] buffer = new byte[length];
                    serialPort1.Read(buffer, 0, length);
                    if (buffer.Length >= 5 && buffer[0] == 0x55 && buffer[2] == 0x00 && buffer[3] == 0x0A && buffer[4] == 0x00)
                    {
                        Msg.AppendText("Add group success" + "\r\n");
                    }
                    else
                    {
                        Msg.AppendText("Add group error" + "\r\n");
                    }
                }
                else
                {
                    Msg.AppendText("no response" + "\r\n");
                }
            }
        }
    }
}
