/*
 * Decodes reply frames from a wireless networking module and acts on them in the form. The same
 * code also handles the channel-write button, the serial-port open/close button and a list view
 * setting. Readdate branches on byte 2, the reply group, and then on byte 3, the command in that
 * group. Scan rows go into device_addr_list, join and leave notices update device_net_in_list and
 * the device form, attribute and group replies print to ZCL_Msg, and read/write acknowledgements
 * fill controls or print to Msg. Several branches depend on fields set elsewhere before a request
 * goes out: readATTflag, Cluster_sum, EnterCfgFlag and language. button6_Click builds and sends a
 * channel frame, and the two button6_read_ helpers check its reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using static WindowsFormsApp1.cmd_date;
using System.Security.Cryptography;

namespace WindowsFormsApp1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Decodes one received frame and keeps no state of its own. In most branches byte 4 is the
        /// status, and 0x00 means success. Bytes 2 and 3 are read before any length test, so the
        /// frame must hold at least four bytes. Unknown groups or commands, and frames too short
        /// for the bytes a branch reads, end the method without changes.
        /// </summary>
        private void Readdate(byte[] readdate)  //解析收到的数据
        {
            // A scan row describes one slot of the module's device table. Byte 5 is the slot
            // number and byte 4 tells whether the slot holds a device.
            if(readdate[3] == 0x22 && readdate[2] == 0x00)  //判断是否是最低值命令
            {
                // Byte 5 is used directly as the row index of device_addr_list. A frame shorter
                // than 6 bytes is dropped, and so is a slot number at or past the row count. With
                // N rows only slots 0 to N-1 are accepted.
                if (readdate.Length < 6 || readdate[5] >= device_addr_list.GetLength(0))
                {
                    return;
                }
                if (readdate[4] == 0x00)    //看是否是网络内部的值
                {
                    // An occupied slot is read up to byte 17, so 18 bytes is the minimum length.
                    if (readdate.Length < 18)
                    {
                        return;
                    }
                    // Byte 17 decides column 0. A value of 8 or more gets the first label and
                    // anything lower gets the second. language 0 picks the Chinese text and any
                    // other value picks the English text.
                    if(readdate[17] >= 8)    //值大于等于8
                    {
                        if(language == 0)
                        {
                            device_addr_list[readdate[5], 0] = "正常";
                        }
                        else
                            device_addr_list[readdate[5], 0] = "normal";
                    }
                    else
                    {
                        if (language == 0)
                        {
                            device_addr_list[readdate[5], 0] = "可疑";
                        }
                        else
                            device_addr_list[readdate[5], 0] = "illegal";
                    }
                    // Column 1 is built from byte 5 alone, prefixed with "00 ". Slot 0x1A
                    // therefore gives "00 1A " when ArrToStr renders each byte as hex followed by
                    // a space.
                    byte[] addrBuf = new byte[1];
                    addrBuf[0] = readdate[5];
                    device_addr_list[readdate[5], 1] = "00 " + datapro.ArrToStr(addrBuf).ToUpper(); //设备长地址的低八位
                    // Column 2 shows bytes 7 and 8 as uppercase hex. Byte 6 is not used in this
                    // branch.
                    byte[] signalBuf = new byte[2];
                    signalBuf[0] = readdate[7];
                    signalBuf[1] = readdate[8];
                    device_addr_list[readdate[5], 2] = datapro.ArrToStr(signalBuf).ToUpper();          //信息强度
                    // Column 3 copies bytes 9 to 16 in frame order. Byte 17, the value tested
                    // above, is the byte right after this address.
                    byte[] endBuf = new byte[8];
                    for (int i = 9; i < 17; i++)
                    {
                        endBuf[i - 9] = readdate[i];
                    }
                    device_addr_list[readdate[5], 3] = datapro.ArrToStr(endBuf).ToUpper();             //设备长地址
                }
                else if (readdate[4] == 0xff || readdate[4] == 0x02)   //如果没有数据
                {
                    // Status 0xff or 0x02 blanks the whole row, so values from an earlier scan of
                    // the same slot do not remain in columns 1 to 3.
                    device_addr_list[readdate[5], 0] = "NULL";
                    device_addr_list[readdate[5], 1] = "";
                    device_addr_list[readdate[5], 2] = "";
                    device_addr_list[readdate[5], 3] = "";
                }
                else
                {
                    // Any other status leaves the row as it was.
                    return;
                }
            }
            else
            {
                if(readdate[2] == 0x81)     //模块通讯相关
                {
                    if(readdate[3] == 0x34) //删除节点回应
                    {
                        // Byte 7 holds the delete result. 0 is reported as success and any other
                        // value as an error.
                        if (readdate[7] == 0)
                        {
                            Msg.AppendText("delete node succeed\r\n");
                        }
                        else
                        {
                            Msg.AppendText("delete node error\r\n");
                        }
                    }
                    else if(readdate[3] == 0x00)    //读取短地址
                    {
                        // The short address is bytes 4 and 5. It is shown in frame order as
                        // uppercase hex.
                        byte[] signalBuf = new byte[2];
                        string signalBuf_str;
                        for (int i = 0; i < signalBuf.Length; i++)
                        {
                            signalBuf[i] = readdate[i + 4];
                        }
                        signalBuf_str = datapro.ArrToStr(signalBuf);
                        signalBuf_str = signalBuf_str.ToUpper();
                        Node_OutAddr_Text.Text = signalBuf_str;
                        Msg.AppendText("read succeed\r\n");
                    }
                    else if (readdate[3] == 0x01)    //读取长地址
                    {
                        // The long address is bytes 8 to 15, and bytes 4 to 7 are skipped. It goes
                        // to the same text box as the short-address read and replaces whatever
                        // that read left there.
                        byte[] signalBuf = new byte[8];
                        string signalBuf_str;
                        for (int i = 0; i < signalBuf.Length; i++)
                        {
                            signalBuf[i] = readdate[i + 8];
                        }
                        signalBuf_str = datapro.ArrToStr(signalBuf);
                        signalBuf_str = signalBuf_str.ToUpper();
                        Node_OutAddr_Text.Text = signalBuf_str;
                        Msg.AppendText("read succeed\r\n");
                    }
                    else if (readdate[3] == 0x33 || readdate[3] == 0x21)  //振动模式读取参数
                    {
                        // Commands 0x33 and 0x21 in this group pass the whole frame to conread,
                        // which parses it on its own.
                        conread(readdate);
                    }
                    else if(readdate[3] == 0x22)  //请求最优值
                    {
                        // Command 0x22 in group 0x81 also goes to conread. Unlike the group-0x00
                        // scan row handled at the top, it does not touch device_addr_list.
                        conread(readdate);
                    }
                }
                else if(readdate[2] == 0x80)    //模块提示相关
                {
                    if(readdate[3] == 0)    //模块重启提示
                    {
                        // Byte 4 carries the reset cause. Only causes 1, 2, 4, 5, 6 and 7 print a
                        // line; 0, 3 and anything above 7 print nothing.
                        switch (readdate[4])
                        {
                            case 1:
                                Msg.AppendText("Pin reset\r\n");
                                break;
                            case 2:
                                Msg.AppendText("VDDS Useing reset\r\n");
                                break;
                            case 4:
                                Msg.AppendText("VDDR Useing reset\r\n");
                                break;
                            case 5:
                                Msg.AppendText("Clock loss reset\r\n");
                                break;
                            case 6:
                                Msg.AppendText("soft reset\r\n");
                                break;
                            case 7:
                                Msg.AppendText("warm boot\r\n");
                                break;
                            default: break;
                        }
                    }
                    else if(readdate[3] == 2)   //关闭组网网络
                    {
                        // Only status 0 prints the closing message. Any other status is ignored.
                        if(readdate[4] == 0)
                        {
                            Msg.AppendText("coordinator closes the network\r\n");
                        }
                    }
                    else if (readdate[3] == 0x05)    //设备入网信息
                    {
                        // A join notice has a variable layout. Byte 21 is the input cluster count
                        // n, and 2n input bytes start at 22. Byte 22+2n is the output count m, and
                        // 2m output bytes start at 23+2n. The tests run left to right and stop at
                        // the first failure, so byte 22+2n is read only after the second test has
                        // shown it lies inside the frame. For example, n = 2 and m = 1 need 23 + 4
                        // + 2 = 29 bytes.
                        if (readdate.Length < 23 || readdate.Length < 23 + readdate[21] * 2
                            || readdate.Length < 23 + readdate[21] * 2 + readdate[22 + readdate[21] * 2] * 2)
                        {
                            return;
                        }
                        // The fixed fields are the nine bytes 5 to 13, the short address at 14 and
                        // 15, the endpoint at 16 and the cluster ID at 17 and 18. Bytes 19 and 20
                        // are not copied.
                        byte[] deviceBuf = new byte[9];    //设备长地址
                        byte[] shortBuf = new byte[2];     //短地址
                        byte[] epBuf = new byte[1];        //端点
                        byte[] clusterBuf = new byte[2];   //簇集ID
                        // The array sizes come from the counts. With n = 2 and m = 1 the input and
                        // output arrays hold 4 and 2 bytes.
                        byte[] Input_clusterBuf = new byte[readdate[21] * 2];  //输入簇集ID
                        byte[] Output_clusterBuf = new byte[readdate[22 + readdate[21] * 2] * 2]; //输出簇集ID
                        for (int i = 0; i < 9; i++)
                        {
                            deviceBuf[i] = readdate[i + 5];
                        }
                        for (int i = 0; i < 2; i++)
                        {
                            shortBuf[i] = readdate[i + 14];
                        }
                        epBuf[0] = readdate[16];
                        for (int i = 0; i < 2; i++)
                        {
                            clusterBuf[i] = readdate[i + 17];
                        }
                        for (int i = 0; i < Input_clusterBuf.Length; i++)
                        {
                            // Input clusters start at byte 22, right after their count byte at 21.
                            Input_clusterBuf[i] = readdate[i + 21 + 1];
                        }
                        for (int i = 0; i < Output_clusterBuf.Length; i++)
                        {
                            // Output clusters start one past their count byte at 22+2n. For n = 2
                            // that is byte 27.
                            Output_clusterBuf[i] = readdate[i + 22 + readdate[21] * 2 + 1];
                        }
                        // netBuf is the six-string row handed to add_device_void, in this order:
                        // long address, short address, endpoint, cluster label, input list, output
                        // list. Entry 3 starts as hex text and is replaced by a label below.
                        string[] netBuf = new string[6];
                        netBuf[0] = datapro.ArrToStr(deviceBuf).ToUpper();
                        netBuf[1] = datapro.ArrToStr(shortBuf).ToUpper();
                        netBuf[2] = datapro.ArrToStr(epBuf).ToUpper();
                        netBuf[3] = datapro.ArrToStr(clusterBuf).ToUpper();
                        netBuf[4] = datapro.ArrToStr(Input_clusterBuf).ToUpper();
                        netBuf[5] = datapro.ArrToStr(Output_clusterBuf).ToUpper();
                        // This match relies on ArrToStr rendering two bytes as spaced hex with a
                        // trailing space, as in "04 01 ".
                        if (netBuf[3] == "04 01 ")  //bgm或者阿里涂鸦或者DDT
                        {
                            // The loop walks bytes 20 to the end looking for 0x08 followed by
                            // 0xFC. The first such pair sets the DDT label and stops the loop. If
                            // no pair is found, every pass writes the home label and the last one
                            // stands. The frame has at least 23 bytes, so the loop runs at least
                            // once and entry 3 is relabelled whenever language is 0 or 1.
                            for (int i = 20; i < readdate.Length; i++)
                            {
                                if(readdate[i] == 0xFC && readdate[i-1] == 0x08)
                                {
                                    if(language == 0)
                                    {
                                        netBuf[3] = "示例数传";  //DDT
                                    }
                                    else if(language == 1)
                                    {
                                        netBuf[3] = "DDT";
                                    }
                                    break;
                                }
                                else
                                {
                                    if (language == 0)
                                    {
                                        netBuf[3] = "智能家居";  //bgm或者阿里涂鸦
                                    }
                                    else if (language == 1)
                                    {
                                        netBuf[3] = "E-home";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other cluster ID is labelled unknown. With a language value
                            // other than 0 or 1, the hex text from above is kept.
                            if (language == 0)
                            {
                                netBuf[3] = "未知设备"; //未知
                            }
                            else if (language == 1)
                            {
                                netBuf[3] = "unknown";
                            }
                        }
                        // Invoke runs add_device_void on the thread that owns the form and blocks
                        // until it returns. The row is therefore added before Readdate continues.
                        this.Invoke(new ADD_List(add_device_void), new object[] { netBuf });

                    }
                    else if(readdate[3] == 0x06)    //设备下线提示
                    {
                        // The leaving device's address is the eight bytes 4 to 11.
                        byte[] deviceBuf = new byte[8];    //设备长地址
                        for (int i = 0; i < 8; i++)
                        {
                            deviceBuf[i] = readdate[i + 4];
                        }
                        // Each pass removes at most one entry. After a Remove the foreach is left
                        // at once instead of continuing over a changed collection. The outer loop
                        // then starts a new pass, so every entry with this address is removed, and
                        // a pass that finds no match ends the loop.
                        bool removed = true;
                        while (removed)
                        {
                            removed = false;
                            foreach (string[] sublist in device_net_in_list)
                            {
                                // Column 0 of a stored row holds the nine bytes saved at join
                                // time. Skipping the first and taking eight lines it up with the
                                // eight-byte address in this notice, so for stored "01 AA BB ..."
                                // the comparison starts at AA.
                                byte[] deviceaddr = datapro.HexStringToBinary(sublist[0]);
                                byte[] deviceaddrBuf = deviceaddr.Skip(1).Take(8).ToArray();
                                if (deviceaddrBuf.SequenceEqual(deviceBuf))
                                {
                                    device_net_in_list.Remove(sublist);
                                    // The device form is refreshed with the current list after
                                    // each single removal.
                                    device_form.ListviewAdd(device_net_in_list);
                                    removed = true;
                                    break;
                                }
                            }
                        }
                        // This message is printed whether or not any entry matched.
                        Msg.AppendText(datapro.ArrToStr(deviceBuf).ToUpper() + "off-network\r\n");
                        // Del_node_flag is cleared when any device leaves, whichever device it is.
                        if(Del_node_flag == true)
                        {
                            Del_node_flag = false;
                        }
                    }
                    else if(readdate[3] == 0x03)    //处理设备入网回应
                    {
                        // The join reply carries the long address in bytes 4 to 11 and the short
                        // address in bytes 12 and 13. Skip and Take return fewer bytes instead of
                        // throwing when the frame is shorter.
                        byte[] deviceBuf = readdate.Skip(4).Take(8).ToArray();    //设备长地址
                        byte[] keepshortBuf = readdate.Skip(12).Take(2).ToArray();
                        Msg.AppendText(datapro.ArrToStr(deviceBuf).ToUpper() + "net in\r\n");
                        ZCL_Msg.AppendText("Device:" + datapro.ArrToStr(deviceBuf).ToUpper() + "net in\r\n" + "short addr:" + datapro.ArrToStr(keepshortBuf).ToUpper() + "\r\n");
                    }
                }
                else if(readdate[2] == 0x82)        //ZCL数据的回应
                {
                    // Every ZCL frame is echoed in full before the length check, so short or
                    // non-final frames still show in the log.
                    Msg.AppendText("ZCL received：" + datapro.ArrToStr(readdate).ToUpper() + "\r\n");
                    if (readdate.Length < 16)
                    {
                        return;
                    }
                    // Only the last frame of a multi-cluster answer is decoded: byte 8 must equal
                    // Cluster_sum - 1, or Cluster_sum must be 0. With Cluster_sum = 3, frames with
                    // byte 8 equal to 0 or 1 are only echoed and the frame with 2 is parsed.
                    // Command 0x00 is decoded here as an attribute list, and command 0x0F goes to
                    // the group branch below.
                    if ((readdate[8] == Cluster_sum - 1 || Cluster_sum == 0) && readdate[3] == 0x00) //判断ZCL的长度，是否在多簇集的最后一条
                    {
                        // Byte 15 counts the attribute records. ZCL_len_1 is the current record's
                        // offset from byte 16, and ZCL_len_2 is the width of its value. Each
                        // record is two ID bytes (low byte first), one further byte, a type byte
                        // and then the value.
                        int ZCL_len = readdate[15];
                        int ZCL_len_1 = 0,ZCL_len_2 = 0;
                        for (int i = 0; i < ZCL_len; i++)
                        {
                            ZCL_len_2 = 0;
                            // The current record's type byte sits at 15 + offset + 4. When that
                            // index is past the end, the remaining records are skipped rather than
                            // read out of range.
                            if (15 + ZCL_len_1 + 4 >= readdate.Length)
                            {
                                break;
                            }
                            // Types 0x20, 0x30 and 0x10 have 1-byte values, 0x21 has 2 bytes and
                            // 0x23 has 4. Type 0x22 and any unlisted type leave the width at 0, so
                            // the offset then moves by just the 4 header bytes.
                            switch (readdate[15 + ZCL_len_1 + 4])
                            {
                                case 0x20:
                                    ZCL_len_2 = 1;
                                    break;
                                case 0x21:
                                    ZCL_len_2 = 2;
                                    break;
                                case 0x23:
                                    ZCL_len_2 = 4;
                                    break;
                                case 0x30:
                                    ZCL_len_2 = 1;
                                    break;
                                case 0x10:
                                    ZCL_len_2 = 1;
                                    break;
                                case 0x22:
                                    break;
                            }
                            // ZCL_Id holds one record from its first ID byte: [0..1] ID, [2] the
                            // byte after it, [3] type, [4..] value. Take stops at the frame's end,
                            // which is why each case checks ZCL_Id.Length before reading the
                            // value. Example: offset 0 with type 0x23 copies bytes 16 to 23.
                            byte[] ZCL_Id = readdate.Skip(15 + ZCL_len_1 + 1).Take(ZCL_len_2 + 4).ToArray();
                            // The ID is rebuilt low byte first, so bytes 02 00 give 0x0002.
                            switch (ZCL_Id[1] << 8 | ZCL_Id[0])    //判断ID大小，分析所得数据
                            {
                                case 0x0000:
                                    if (ZCL_Id.Length >= 8)
                                    {
                                        // The four value bytes are combined low byte first. 00 C2
                                        // 01 00 gives 0x0001C200, which is 115200.
                                        int baudBuf = ZCL_Id[7] << 24 | ZCL_Id[6] << 16 | ZCL_Id[5] << 8 | ZCL_Id[4];
                                        ZCL_Msg.AppendText("baud:" + Convert.ToString(baudBuf) + "\r\n");
                                        ZCL_Msg.AppendText("type: uint32\r\n");
                                    }
                                    break;
                                case 0x0001:
                                    if (ZCL_Id.Length >= 6)
                                    {
                                        // The two value bytes are printed in frame order without
                                        // uppercasing.
                                        byte[] ShortBuf = new byte[2];
                                        ShortBuf[0] = ZCL_Id[4];
                                        ShortBuf[1] = ZCL_Id[5];
                                        ZCL_Msg.AppendText("short addr:" + datapro.ArrToStr(ShortBuf) + "\r\n");
                                        ZCL_Msg.AppendText("type: uint16\r\n");
                                    }
                                    break;
                                case 0x0002:
                                    if (ZCL_Id.Length >= 5)
                                    {
                                        byte[] portBuf = new byte[1];
                                        portBuf[0] = ZCL_Id[4];
                                        ZCL_Msg.AppendText("port:" + datapro.ArrToStr(portBuf) + "\r\n");
                                        ZCL_Msg.AppendText("type: uint8\r\n");
                                    }
                                    break;
                                case 0x0003:
                                    if (ZCL_Id.Length >= 5)
                                    {
                                        // Values other than 0 and 1 print no mode line, but the
                                        // type line is still printed.
                                        switch (ZCL_Id[4])
                                        {
                                            case 0:
                                                ZCL_Msg.AppendText("sendmode:cmd mode\r\n");
                                                break;
                                            case 1:
                                                ZCL_Msg.AppendText("sendmode:trans mode\r\n");
                                                break;
                                        };
                                        ZCL_Msg.AppendText("type: bool\r\n");
                                    }
                                    break;
                                case 0x0004:
                                    if (ZCL_Id.Length >= 5)
                                    {
                                        // Levels 0 to 3 map to fixed labels. Any other value
                                        // prints only the type line.
                                        switch (ZCL_Id[4])
                                        {
                                            case 0:
                                                ZCL_Msg.AppendText("LP level:1000ms\r\n");
                                                break;
                                            case 1:
                                                ZCL_Msg.AppendText("LP level:3330ms\r\n");
                                                break;
                                            case 2:
                                                ZCL_Msg.AppendText("LP level:5000ms\r\n");
                                                break;
                                            case 3:
                                                ZCL_Msg.AppendText("LP level:always\r\n");
                                                break;
                                        };
                                        ZCL_Msg.AppendText("type: enum8\r\n");
                                    }
                                    break;
                                case 0x0006:
                                    if (ZCL_Id.Length >= 5)
                                    {
                                        byte[] modbus_idBuf = new byte[1];
                                        modbus_idBuf[0] = ZCL_Id[4];
                                        ZCL_Msg.AppendText("Modbus_ID:" + datapro.ArrToStr(modbus_idBuf) + "\r\n");
                                        ZCL_Msg.AppendText("type: uint8\r\n");
                                    }
                                    break;
                                default: break;
                            }
                            // The offset moves by the 4 header bytes plus the value width. After a
                            // 0x23 record at offset 0 it becomes 8, so the next ID is at bytes 24
                            // and 25.
                            ZCL_len_1 = ZCL_len_1 + ZCL_len_2 + 4;
                        }
                    }
                    else if ((readdate[8] == Cluster_sum - 1 || Cluster_sum == 0) && readdate[3] == 0x0F) //判断ZCL的长度，是否在多簇集的最后一条
                    {
                        // A group reply needs at least 18 bytes, with bytes 10 and 11 equal to
                        // 0x04 and 0x00; anything else is dropped. Byte 15 then selects the group
                        // command and byte 16 is its status.
                        if(readdate.Length < 18 || readdate[10]!= 0x04 || readdate[11] != 0x00)
                        {
                            return;
                        }
                        switch (readdate[15])
                        {
                            case 0x00:
                                // The group address is bytes 17 and 18 and is printed before the
                                // result. Status 0x00 means added, 0x8A is reported as already
                                // present, and any other value as an error.
                                byte[] Group_addBuf = readdate.Skip(17).Take(2).ToArray();
                                if (readdate[16] == 0x00)
                                {
                                    ZCL_Msg.AppendText(datapro.ArrToStr(Group_addBuf) + "Add group successed\r\n");
                                }
                                else if (readdate[16] == 0x8A)
                                {
                                    ZCL_Msg.AppendText(datapro.ArrToStr(Group_addBuf) + "Add already\r\n");
                                }
                                else
                                {
                                    ZCL_Msg.AppendText(datapro.ArrToStr(Group_addBuf) + "Add error\r\n");
                                }
                                break;
                            case 0x02:
                                // Byte 17 counts the groups, and their 2-byte addresses follow
                                // from byte 18. A count of 3 takes bytes 18 to 23. If the frame is
                                // shorter, Take returns only what remains.
                                int i = readdate[17];
                                if (i != 0)
                                {
                                    byte[] GroupSum = readdate.Skip(18).Take(2 * i).ToArray();
                                    ZCL_Msg.AppendText("group:" + datapro.ArrToStr(GroupSum) + "\r\n");
                                }
                                else
                                {
                                    ZCL_Msg.AppendText("not found group:" + "\r\n");
                                }
                                break;
                            case 0x03:
                                byte[] Group_delBuf = readdate.Skip(17).Take(2).ToArray(); ;
                                // Status 0x00 is the only success value for removal; every other
                                // value prints the error line.
                                if (readdate[16] == 0x00)
                                {
                                    ZCL_Msg.AppendText(datapro.ArrToStr(Group_delBuf) + "Del group successed\r\n");
                                }
                                else
                                {
                                    ZCL_Msg.AppendText(datapro.ArrToStr(Group_delBuf) + "Del error\r\n");
                                }
                                break;
                            default: break;
                        }
                    }
                }
                else if(readdate[2] == 0x00)    //读写指令的回应
                {
                    if (readdate[3] == 0x00)    //网络状态回应
                    {
                        // Status 0x00 means the module is in a network and the frame goes to
                        // Read00cmd. Status 0xff and every other value send the frame to
                        // ReadFFcmd, with different text in Net_Text.
                        switch(readdate[4])
                        {
                            case 0x00:
                                Net_Text.Text = "connect"; //在网内
                                Read00cmd(readdate);
                                break;
                            case 0xff:
                                Net_Text.Text = "not have";  //不在网内
                                ReadFFcmd(readdate);
                                break;
                            default:
                                Net_Text.Text = "unusual";  //组网卡，FAE指令
                                ReadFFcmd(readdate);
                                break;
                        }
                        // This line is printed for every status, including the not-in-network
                        // ones.
                        Msg.AppendText("read succeed\r\n");
                    }
                    else if (readdate[3] == 0x01)    //写软启动
                    {
                        // Status 0x02 counts as success here, alongside 0x00.
                        if (readdate[4] == 0x00 || readdate[4] == 0x02)
                        {
                            Msg.AppendText("Soft-start write succeeded\r\n");
                        }
                        else
                        {
                            Msg.AppendText("Soft-start write error\r\n");
                        }
                    }
                    else if (readdate[3] == 0x08)    //写网络ID
                    {
                        if (readdate[4] == 0x00)
                        {
                            Msg.AppendText("PANID write secceeded\r\n");
                        }
                        else
                        {
                            Msg.AppendText("PANID write error\r\n");
                        }
                    }
                    else if (readdate[3] == 0x05)    //写设备类型
                    {
                        if (readdate[4] == 0x00)
                        {
                            Msg.AppendText("device type write succeeded\r\n");
                        }
                        else
                        {
                            Msg.AppendText("device type write error\r\n");
                        }
                    }
                    else if (readdate[3] == 0x04)    //请求返厂或退网或模块重启
                    {
                        if (readdate[4] == 0x00)
                        {
                            Msg.AppendText("Factory restoration OR Logout OR reset succeeded\r\n");
                        }
                        else
                        {
                            Msg.AppendText("Factory restoration OR Logout OR reset error\r\n");
                        }
                    }
                    else if (readdate[3] == 0x02)    //开放网络
                    {
                        if (readdate[4] == 0x00)
                        {
                            Msg.AppendText("Open net successed\r\n");
                        }
                        else
                        {
                            Msg.AppendText("Open net error\r\n");
                        }
                    }
                    else if (readdate[3] == 0x03)    //关闭网络
                    {
                        if (readdate[4] == 0x00)
                        {
                            Msg.AppendText("Close net succeeded\r\n");
                        }
                        else
                        {
                            Msg.AppendText("Close net error\r\n");
                        }
                    }
                    else if (readdate[3] == 0x06)    //写信道
                    {
                        if (readdate[4] == 0x00)
                        {
                            // On success, channelread parses this frame before the message is
                            // printed. The same call is made by the two button6_read_ helpers.
                            channelread(readdate);
                            Msg.AppendText("set channal succeeded\r\n");
                        }
                        else
                        {
                            Msg.AppendText("set channal error\r\n");
                        }
                    }
                    else if (readdate[3] == 0x09)    //写入加入组
                    {
                        if (readdate[4] == 0x00)
                        {
                            // On success, proread receives the whole frame to parse the group
                            // data.
                            proread(readdate);
                            Msg.AppendText("Succeeded in querying the added group\r\n");
                        }
                        else
                        {
                            Msg.AppendText("Description Failed to query the add group\r\n");
                        }
                    }
                    else if (readdate[3] == 0x0B)   //退出组
                    {
                        if (readdate[4] == 0x00)
                        {
                            Msg.AppendText("Back group success\r\n");
                            // After leaving a group, IP_READ_FLAG_len is reset and QueGro_Bt is
                            // clicked through PerformClick. That raises its Click handler, so the
                            // group list is queried again.
                            IP_READ_FLAG_len = 0;
                            QueGro_Bt.PerformClick();
                        }
                        else if(readdate[4] == 0x01)
                        {
                            Msg.AppendText("The module port is no longer in this group\r\n");
                        }
                        else
                        {
                            Msg.AppendText("Back group error\r\n");
                        }
                    }
                    else if (readdate[3] == 0x0A)    //添加组
                    {
                        if (readdate[4] == 0x00)
                        {
                            Msg.AppendText("Add group success\r\n");
                            // Adding a group triggers the same reset and re-query as leaving one.
                            IP_READ_FLAG_len = 0;
                            QueGro_Bt.PerformClick();
                        }
                        else
                        {
                            Msg.AppendText("Add group error\r\n");
                        }
                    }
                    else if (readdate[3] == 0x10)    //读模块参数
                    {
                        // The reply does not say which attribute it carries. readATTflag decides
                        // how bytes 5 onward are read, so it must hold the type of the request
                        // this reply answers, or the value lands in the wrong control.
                        switch (readATTflag)
                        {
                            case ATT_TYPE.TYPE_BAUD:
                                if (readdate[4] == 0x00)
                                {
                                    // Bytes 5 to 8 are combined low byte first. 00 C2 01 00 shows
                                    // as 115200.
                                    Baud_Set_Com.Text = Convert.ToString(readdate[8] << 24 | readdate[7] << 16 | readdate[6] << 8 | readdate[5]);
                                    Msg.AppendText("read baud succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("read baud error\r\n");
                                }
                                break;
                            case ATT_TYPE.TYPE_ADDR:
                                if (readdate[4] == 0x00)
                                {
                                    byte[] signalBuf = new byte[2];
                                    signalBuf[0] = readdate[5];
                                    signalBuf[1] = readdate[6];
                                    // Short address bytes 5 and 6 are shown in frame order and are
                                    // not uppercased.
                                    Target_Addr_Text.Text = datapro.ArrToStr(signalBuf);
                                    Msg.AppendText("read short addr succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("read short addr error\r\n");
                                }
                                break;
                            case ATT_TYPE.TYPE_EP:
                                if (readdate[4] == 0x00)
                                {
                                    byte[] signalBuf = new byte[1];
                                    signalBuf[0] = readdate[5];
                                    Short_EP_Text.Text = datapro.ArrToStr(signalBuf);
                                    Msg.AppendText("read port succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("read port error\r\n");
                                }
                                break;
                            case ATT_TYPE.TYPE_LEVEL:
                                if (readdate[4] == 0x00)
                                {
                                    // Values 0 to 3 select the matching entry. Any other value
                                    // leaves the current selection but still prints success.
                                    switch (readdate[5])
                                    {
                                        case 0:
                                            Lp_Level_Com.SelectedIndex = 0;
                                            break;
                                        case 1:
                                            Lp_Level_Com.SelectedIndex = 1;
                                            break;
                                        case 2:
                                            Lp_Level_Com.SelectedIndex = 2;
                                            break;
                                        case 3:
                                            Lp_Level_Com.SelectedIndex = 3;
                                            break;
                                    }
                                    Msg.AppendText("read low power succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("read low power error\r\n");
                                }
                                break;
                            case ATT_TYPE.TYPE_Modbus_IP:
                                if (readdate[4] == 0x00)
                                {
                                    byte[] signalBuf = new byte[1];
                                    signalBuf[0] = readdate[5];
                                    Modbus_Text.Text = datapro.ArrToStr(signalBuf);
                                    Msg.AppendText("read modbus_id succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("read modbus_id error\r\n");
                                }
                                break;
                            default: break;
                        }
                    }
                    else if (readdate[3] == 0x11)    //写模块参数
                    {
                        // A write acknowledgement carries only a status, so readATTflag alone
                        // picks which message is printed. TYPE_MODE is handled only in this write
                        // branch.
                        switch(readATTflag)
                        {
                            case ATT_TYPE.TYPE_BAUD:
                                if (readdate[4] == 0x00)
                                {
                                    Msg.AppendText("write baud succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("write baud error\r\n");
                                }
                                break;
                            case ATT_TYPE.TYPE_ADDR:
                                if (readdate[4] == 0x00)
                                {
                                    Msg.AppendText("write short addr succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("write short addr error\r\n");
                                }
                                break;
                            case ATT_TYPE.TYPE_EP:
                                if (readdate[4] == 0x00)
                                {
                                    Msg.AppendText("write port succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("write port error\r\n");
                                }
                                break;
                            case ATT_TYPE.TYPE_LEVEL:
                                if (readdate[4] == 0x00)
                                {
                                    Msg.AppendText("write low power succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("write low power error\r\n");
                                }
                                break;
                            case ATT_TYPE.TYPE_Modbus_IP:
                                if (readdate[4] == 0x00)
                                {
                                    Msg.AppendText("write modbus_ip succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("write modbus_ip error\r\n");
                                }
                                break;
                            case ATT_TYPE.TYPE_MODE:
                                if(readdate[4] == 0x00)
                                {
                                    Msg.AppendText("enter trans_mode succeeded\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("enter trans_mode error\r\n");
                                }
                                    break;
                            default: break;
                        }
                    }
                    else if (readdate[3] == 0x0D)    //读写发射功率
                    {
                        // Read and write replies both show byte 5 in decimal. A readATTflag other
                        // than the two power types prints nothing.
                        switch (readATTflag)
                        {
                            case ATT_TYPE.TYPE_POWER_READ:
                                if (readdate[4] == 0x00)
                                {
                                    Cmd_Power_Text.Text = Convert.ToString(readdate[5]);
                                    Msg.AppendText("read power succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("read power error\r\n");
                                }
                                break;
                            case ATT_TYPE.TYPE_POWER_WRITE:
                                if (readdate[4] == 0x00)
                                {
                                    Cmd_Power_Text.Text = Convert.ToString(readdate[5]);
                                    Msg.AppendText("write power succeed\r\n");
                                }
                                else
                                {
                                    Msg.AppendText("write power error\r\n");
                                }
                                break;
                        }
                    }
                    else if (readdate[3] == 0x20)    //读UTC
                    {
                        if (readdate[4] == 0x00)
                        {
                            int seconds_flag;
                            // The seconds count is four bytes, low byte first. Bytes 10 27 00 00
                            // give 10000, which is passed to secondstoday for display.
                            seconds_flag = readdate[5] | readdate[6] << 8 | readdate[7] << 16 | readdate[8] << 24;
                            UTC_Text.Text = secondstoday(seconds_flag);
                            Msg.AppendText("read succeed\r\n");
                        }
                        else
                        {
                            Msg.AppendText("read error\r\n");
                        }
                    }
                    else if (readdate[3] == 0x21)    //写UTC
                    {
                        if (readdate[4] == 0x00)
                        {
                            Msg.AppendText("write succeed\r\n");
                        }
                        else
                        {
                            Msg.AppendText("write error\r\n");
                        }
                        
                    }
                }
                else if (readdate[2] == 0xff)   //指令模式回应
                {
                    // This group answers a request to enter command mode; byte 3 equal to 0xff or
                    // 0xFE means success. EnterCfgFlag lets each request be reported once, and
                    // replies of this group that arrive while it is false print nothing.
                    if(readdate[3] == 0xff || readdate[3] == 0xFE)
                    {
                        if (EnterCfgFlag == true)
                        {
                             Msg.AppendText("enter cmd_mode succeeded\r\n");
                             EnterCfgFlag = false;
                        }
                    }
                    else
                    {
                        if (EnterCfgFlag == true)
                        {
                            Msg.AppendText("enter cmd_mode error\r\n");
                            EnterCfgFlag = false;
                        }
                    }
                }
                else
                {
                    // Groups not listed above are ignored.
                    return;
                }
            }

        }
        /// <summary>
        /// Checks the channel reply by reading straight from serialPort1. Every byte buffered at
        /// that moment is treated as one frame, so this works only if the whole reply has arrived
        /// by then. The frame must have byte 0 = 0x55 and bytes 2 to 4 = 00 06 00, the same
        /// group/command/status positions Readdate uses; byte 1 is not checked.
        /// </summary>
        private void button6_read_Ser()
        {
            // A BytesToRead of 0 means nothing has arrived yet and is reported as no response.
            int len = serialPort1.BytesToRead;
            if (len > 0)
            {
                byte[] readBuffer = new byte[len];
                serialPort1.Read(readBuffer, 0, len);
                // The length test comes first, so a reply shorter than 5 bytes is reported as an
                // error instead of being indexed out of range.
                if (readBuffer.Length >= 5 && readBuffer[0] == 0x55 && readBuffer[2] == 0x00 && readBuffer[3] == 0x06 && readBuffer[4] == 0x00)
                {
                    channelread(readBuffer);
                    Msg.AppendText("set channal succeeded\r\n");
                }
                else
                {
                    Msg.AppendText("set channal error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }
        private void button6_read_IP()
        {
            // IP_READ_FLAG_len is cleared before the reply is checked, whatever the outcome.
            IP_READ_FLAG_len = 0;
            // IP_READ_FLAG decides whether a reply arrived at all. The frame itself is read from
            // redate.
            if(IP_READ_FLAG)
            {
                // Same test as the serial path, applied to the frame stored in redate, which
                // therefore needs at least five bytes.
                if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x06 && redate[4] == 0x00)
                {
                    channelread(redate);
                    Msg.AppendText("set channal succeeded\r\n");
                }
                else
                {
                    Msg.AppendText("set channal error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }
        /// <summary>
        /// Writes the channel setting. The payload is the Ch_Com index as the first byte, followed
        /// by each selected Ch_List item parsed as a byte. Index 2 with items "11" and "15" gives
        /// {2, 11, 15}. Each value must be a decimal string in 0 to 255, or Convert.ToByte throws.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)     //设置信道值
        {
            // cmd_type and cmd_type_cfg are fields, so they keep these values after the handler
            // returns.
            cmd_type = CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = CMD_TYPE_CFG.CFG_CHANNEL;
            byte[] ch_write = new byte[Ch_List.SelectedItems.Count + 1];
            ch_write[0] = Convert.ToByte(Ch_Com.SelectedIndex.ToString());
            for (int i = 0; i < Ch_List.SelectedItems.Count; i++)
            {
                ch_write[i + 1] = Convert.ToByte(Ch_List.SelectedItems[i].ToString());
            }
            // cmdAdd wraps the payload with the configuration type and channel code to form the
            // full frame.
            Byte[] ch_write_data = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, ch_write);
            // The module is woken first and given DEF_SLEEPTIME milliseconds before the frame is
            // sent. That delay is 50 or 100 depending on the model chosen when the port was
            // opened. Discard() runs after the wait and before the send, and serialPortORNET gets
            // the whole buffer from offset 0.
            Wake_Up(); //唤醒模块
            Thread.Sleep(DEF_SLEEPTIME);
            Discard();
            serialPortORNET(ch_write_data, 0, ch_write_data.Length);
        }
        /// <summary>
        /// Opens or closes serialPort1 and sets which controls are usable for the model chosen in
        /// DeviceMode_Com. Models fall into three sets: {0,3,5}, {1} and {2,4,6}. Any other index
        /// shows a prompt and returns before the port is touched. The two language branches run the
        /// same steps with their own texts.
        /// </summary>
        private void Uart_Bt_Click(object sender, EventArgs e)  //打开串口
        {
            // Index 0 holds the English text and index 1 the Chinese text.
            string[] open_uart_failed = { "Serial Open Failed！！！", "串口打开失败！！！" };
            if (language == 0)
            {
                //打开串口
                try
                {
                    // Models 0, 3 and 5 enable the attribute controls and Trans_Bt and disable
                    // panel6 and Softup_Com. Models 3 and 5 also set sleep_off and a 100 ms wake
                    // delay, while model 0 gets 50 ms.
                    if (DeviceMode_Com.SelectedIndex == 0 || DeviceMode_Com.SelectedIndex == 3 || DeviceMode_Com.SelectedIndex == 5)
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
                    }
                    else if(DeviceMode_Com.SelectedIndex == 1)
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
                    }
                    else if (DeviceMode_Com.SelectedIndex == 2 || DeviceMode_Com.SelectedIndex == 4 || DeviceMode_Com.SelectedIndex == 6)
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
                    }
                    else
                    {
                        MessageBox.Show("请选择产品型号");
                        return;
                    }
                    // The button caption doubles as the port state. If it shows the close caption
                    // the port is closed; otherwise the port is opened with the chosen name and
                    // baud. The captions assigned here must match the ones compared.
                    // Convert.ToInt32 throws on non-numeric baud text, and that lands in the
                    // catch.
                    if (Uart_Bt.Text == "关闭串口")
                    {
                        serialPort1.Close();

                        Uart_Bt.Text = "打开串口";
                    }
                    else
                    {
                        serialPort1.PortName = Uart_Com.Text;
                        serialPort1.BaudRate = Convert.ToInt32(Baud_Com.Text);

                        serialPort1.Open();

                        Uart_Bt.Text = "关闭串口";
                    }
                    // Models 5 and 6 then switch the baud and LP level controls off again,
                    // overriding the enable above.
                    if(DeviceMode_Com.SelectedIndex == 6 || DeviceMode_Com.SelectedIndex == 5)
                    {
                        Baud_Set_Com.Enabled = false;
                        Lp_Level_Com.Enabled = false;
                    }
                    // sleep_flag is false for models 3 and 4 and true for every other model. This
                    // runs whether the port was just opened or just closed.
                    if (DeviceMode_Com.SelectedIndex == 3 || DeviceMode_Com.SelectedIndex == 4)
                    {
                        sleep_flag = false;
                    }
                    else
                    {
                        sleep_flag = true;
                    }
                }
                catch (Exception s)
                {
                    // On any exception the caption goes back to the open text and the port is
                    // closed, so the next click tries to open it again.
                    Uart_Bt.Text = "打开串口";

                    serialPort1.Close();
                    // open_uart_failed[1] is the Chinese message for language 0; the English branch
                    // uses open_uart_failed[0].
                    MessageBox.Show(s.Message + open_uart_failed[1]);
                }
            }
            else if (language == 1)
            {
                //打开串口
                try
                {
                    // English branch: the same model sets, delays and sleep_off settings as above,
                    // with English captions and prompt.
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
                    }
                    else if (DeviceMode_Com.SelectedIndex == 2 || DeviceMode_Com.SelectedIndex == 4 || DeviceMode_Com.SelectedIndex == 6)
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
                    }
                    else
                    {
                        MessageBox.Show("Please select model");
                        return;
                    }
                    // The English captions are compared and assigned here, so the port state is
                    // read from these strings while language is 1.
                    if (Uart_Bt.Text == "Close Uart")
                    {
                        serialPort1.Close();

                        Uart_Bt.Text = "Open Uart";
                    }
                    else
                    {
                        serialPort1.PortName = Uart_Com.Text;
                        serialPort1.BaudRate = Convert.ToInt32(Baud_Com.Text);

                        serialPort1.Open();

                        Uart_Bt.Text = "Close Uart";
                    }
                    // Models 5 and 6 again disable the baud and LP level controls after the
                    // set-specific enabling.
                    if (DeviceMode_Com.SelectedIndex == 6 || DeviceMode_Com.SelectedIndex == 5)
                    {
                        Baud_Set_Com.Enabled = false;
                        Lp_Level_Com.Enabled = false;
                    }
                    // Same sleep_flag rule as the Chinese branch: false only for models 3 and 4.
                    if (DeviceMode_Com.SelectedIndex == 3 || DeviceMode_Com.SelectedIndex == 4)
                    {
                        sleep_flag = false;
                    }
                    else
                    {
                        sleep_flag = true;
                    }
                }
                catch (Exception s)
                {
                    // On failure the port is closed and the English failure text is appended to
                    // the exception message.
                    Uart_Bt.Text = "Open Uart";

                    serialPort1.Close();
                    MessageBox.Show(s.Message + open_uart_failed[0]);
                }
            }
        }
        /// <summary>
        /// Sets listView1 to the Details view, the view that shows column headers and subitems.
        /// </summary>
        private void ListviewUP()
        {
            listView1.View = View.Details;
            listView1.BeginUpdate();
            listView1.EndUpdate();
        }
    }

}
