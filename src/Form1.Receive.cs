/*
 * Sends bytes over the TCP socket socketClient, and turns bytes gathered in redate into decoded
 * device replies shown on the form. timer1_Tick acts as a flush: once timerflag counts up to 4, it
 * copies the first IP_READ_FLAG_len bytes of redate and hands them to Readbuffer. Readbuffer scans
 * for 0x55-headed frames whose check byte matches and passes each one, through Invoke, to
 * Readdate. Readdate_Tab1 decodes such a frame by command code and status byte, updating text
 * boxes and appending outcomes to Msg. redate, IP_READ_FLAG_len, timerflag and readATTflag are
 * shared with the rest of the form, and rec_flag, set by a hidden double-click sequence, adds a
 * hex dump of each flush to Msg.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Encodes the text as UTF-8 and sends it on socketClient. Any exception, such as one from
        /// a missing or closed socket, only appends "Error" to Msg, so callers get no signal that
        /// the send failed.
        /// </summary>
        private void SentTCP(string senddate)
        {
            try
            {
                byte[] date = Encoding.UTF8.GetBytes(senddate);
                socketClient.Send(date);
            }
            catch (Exception)
            {
                Msg.AppendText("Error" + "\r\n");
            }
        }
        /// <summary>
        /// Overload for payloads already built as bytes: sends the array as it is, with the same
        /// catch-all that logs "Error" and swallows the exception.
        /// </summary>
        private void SentTCP(byte[] senddate)
        {
            try
            {
                socketClient.Send(senddate);
            }
            catch (Exception)
            {
                Msg.AppendText("Error" + "\r\n");
            }
        }


        /// <summary>
        /// Counts ticks toward a flush of received bytes. timerflag values 0 and 1 are resting
        /// values that this tick never advances; any other value rises by one per tick. For
        /// example, 2 becomes 3 on the next tick and 4 on the one after, which triggers the flush.
        /// After a flush timerflag returns to 0 and stays there until other code changes it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (timerflag != 0 && timerflag != 1)
            {
                timerflag++;
            }
            if (timerflag >= 4)
            {
                // Only the first IP_READ_FLAG_len bytes of redate are passed on, copied so the
                // buffer can be refilled once the length is reset.
                byte[] readdat = new byte[IP_READ_FLAG_len];
                Array.Copy(redate, readdat, IP_READ_FLAG_len);
                // Invoke runs Readbuffer synchronously, so every frame in readdat is handled
                // before IP_READ_FLAG_len is cleared below. Any reset of the length made while
                // handling those frames is therefore repeated here.
                this.Invoke(new READDATE(Readbuffer), readdat);
                IP_READ_FLAG_len = 0;
                // With the debug switch on (see Baud_Lb_DoubleClick), the whole flushed chunk is
                // also logged as uppercase text from datapro.ArrToStr, whether or not it held
                // valid frames.
                if (rec_flag) Msg.AppendText("rec_flag" + ": " + datapro.ArrToStr(readdat).ToUpper() + "\r\n");
                timerflag = 0;
            }
        }
        /// <summary>
        /// Frame layout as read here: byte 0 is 0x55, byte 1 is a length L, and the frame spans L +
        /// 2 bytes, ending in a check byte. The bytes from offset 2 up to just before the last are
        /// fed to datapro.Get_CheckXor, and the result is compared with that last byte. For
        /// example, L = 5 gives framelen 7: offsets 2 to 5 (four bytes) are checked against offset
        /// 6.
        /// </summary>
        private void Readbuffer(byte[] readdate)
        {
            try
            {
                // Resynchronises byte by byte: a missing header, a length byte of 0 or 1, a length
                // past the buffer's end, or a check mismatch each advance only one byte. A valid
                // frame is skipped as a whole.
                for (int i = 0; i < readdate.Length; )
                {
                    if (readdate[i] == 0x55)
                    {
                        // Reading the length byte throws when 0x55 is the buffer's last byte. The
                        // empty catch below then ends the scan, and frames dispatched before that
                        // point stay handled.
                        int framelen = readdate[1 + i] + 2;
                        // A length byte below 2 would leave no room for a checked byte, and a
                        // declared length that runs past the buffer cannot be checked, so such a
                        // header is treated as noise.
                        if (framelen > 3 && i + framelen <= readdate.Length)
                        {
                            byte[] check = new byte[framelen - 3]; 
                            for (int j = 0; j < framelen - 3; j++)
                            {
                                check[j] = readdate[i + 2 + j];
                            }
                            if (datapro.Get_CheckXor(check) == readdate[i + framelen - 1])
                            {
                                // Only a frame whose check matches is copied out. The copy starts
                                // at the header and includes the check byte, so handlers index it
                                // from 0.
                                byte[] frame = readdate.Skip(i).Take(framelen).ToArray();

                                this.Invoke(new READDATE(Readdate), frame);
                                i += framelen;
                            }
                            else i++;
                        }
                        else i++;
                    }
                    else i++;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Decodes one frame indexed from its 0x55 header: byte 2 selects the reply family, byte 3
        /// the command code and byte 4 the status, where 0x00 means success for most codes. Bytes
        /// past index 4 are read without a length check, up to index 8 for baud and timestamp
        /// replies, so the frame must be long enough for the code it carries.
        /// </summary>
        private void Readdate_Tab1(byte[] readdate)
        {
            if (readdate[2] == 0)
            {
                // A byte 3 of 0 is a status report rather than a command acknowledgement. "read
                // succeed" is logged for any byte 4 value, including ones the switch below
                // ignores.
                if (readdate[3] == 0)
                {
                    // Both known states set Net_Text and then pass the whole frame on to a further
                    // decoder.
                    switch (readdate[4])
                    {
                        case 0x00: // 连接状态
                            Net_Text.Text = ("connect");
                            Read00cmd(readdate);
                            break;
                        case 0xff: // 不存在
                            Net_Text.Text = ("not have");
                            ReadFFcmd(readdate);
                            break;
                    }
                    Msg.AppendText("read succeed" + "\r\n");
                }
                else
                {
                    // Acknowledgements: byte 3 echoes the command code and byte 4 holds its
                    // status. Unknown codes fall to the default case and log nothing.
                    switch (readdate[3])
                    {
                        case 1:
                            // Soft-start accepts status 0x02 as well as 0x00 as success. The other
                            // codes here treat only 0x00 as success.
                            if ((readdate[4] == 0x00) || (readdate[4] == 0x02))
                            {
                                Msg.AppendText("Soft-start write succeeded" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("Soft-start write error" + "\r\n");
                            }
                            break;
                        case 8:
                            if (readdate[4] == 0x00)
                            {
                                Msg.AppendText("PANID write secceeded" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("PANID write error" + "\r\n");
                            }
                            break;
                        case 5:
                            if (readdate[4] == 0x00)
                            {
                                Msg.AppendText("device type write succeeded" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("device type write error" + "\r\n");
                            }
                            break;
                        case 4: // 恢复出场
                            if (readdate[4] == 0x00)
                            {
                                Msg.AppendText("Factory restoration OR Logout OR reset succeeded" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("Factory restoration OR Logout OR reset error" + "\r\n");
                            }
                            break;
                        case 2: // 打开信道允许配网
                            if (readdate[4] == 0x00)
                            {
                                Msg.AppendText("Open net successed" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("Open net error" + "\r\n");
                            }
                            break;
                        case 3: // 关闭信道允许配网
                            if (readdate[4] == 0x00)
                            {
                                Msg.AppendText("Close net succeeded" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("Close net error" + "\r\n");
                            }
                            break;
                        case 6: // 设置信道
                            if (readdate[4] == 0x00)
                            {
                                // channelread runs only on success and receives the whole frame.
                                channelread(readdate);
                                Msg.AppendText("set channal succeeded" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("set channal error" + "\r\n");
                            }
                            break;
                        case 9: // 查询加入的组列
                            if (readdate[4] == 0x00)
                            {
                                // proread runs only on success and receives the whole frame.
                                proread(readdate);
                                Msg.AppendText("Succeeded in querying the added group" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("Description Failed to query the add group" + "\r\n");
                            }
                            break;
                        case 0xb: // 单个组返群
                            if (readdate[4] == 0x00)
                            {
                                Msg.AppendText("Back group success" + "\r\n");
                                // After a group change succeeds, the count timer1_Tick uses when
                                // copying redate is zeroed. QueGro_Bt's click is then simulated,
                                // so its handler runs at once, still inside this call. Status 0x01
                                // is reported separately from other errors.
                                IP_READ_FLAG_len = 0;
                                QueGro_Bt.PerformClick();
                            }
                            else if (readdate[4] == 0x01)
                            {
                                Msg.AppendText("The module port is no longer in this group" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("Back group error" + "\r\n");
                            }
                            break;
                        case 0xa:
                            if (readdate[4] == 0x00)
                            {
                                Msg.AppendText("Add group success" + "\r\n");
                                // Same follow-up as a successful group removal in case 0xb.
                                IP_READ_FLAG_len = 0;
                                QueGro_Bt.PerformClick();
                            }
                            else
                            {
                                Msg.AppendText("Add group error" + "\r\n");
                            }
                            break;
                        case 0x10: // 读取属性

                            // The reply does not say which attribute it carries; the branch is
                            // picked by readATTflag. A reply is therefore decoded correctly only
                            // while readATTflag still names the attribute of the request it
                            // answers.
                            switch (readATTflag)
                            {
                                case cmd_date.ATT_TYPE.TYPE_BAUD: // 读取波特率
                                    if (readdate[4] == 0x00)
                                    {
                                        // Baud is four little-endian bytes at indexes 5 to 8. For
                                        // example, 00 C2 01 00 gives 0x0001C200, which is 115200.
                                        Baud_Set_Com.Text = Convert.ToString((readdate[8] << 24) | (readdate[7] << 16) | (readdate[6] << 8) | readdate[5]);
                                        Msg.AppendText("read baud succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("read baud error" + "\r\n");
                                    }
                                    break;
                                case cmd_date.ATT_TYPE.TYPE_ADDR: // 读取短地址
                                    if (readdate[4] == 0x00)
                                    {
                                        byte[] ip_buff = new byte[2];
                                        ip_buff[0] = readdate[5];
                                        ip_buff[1] = readdate[6];
                                        // The two address bytes are shown in frame order, byte 5
                                        // first, as converted by datapro.ArrToStr.
                                        Target_Addr_Text.Text = datapro.ArrToStr(ip_buff);
                                        Msg.AppendText("read short addr succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("read short addr error" + "\r\n");
                                    }
                                    break;
                                case cmd_date.ATT_TYPE.TYPE_EP: // 读取短端口
                                    if (readdate[4] == 0x00)
                                    {
                                        byte[] flag = new byte[1];
                                        flag[0] = readdate[5];
                                        Short_EP_Text.Text = datapro.ArrToStr(flag);
                                        Msg.AppendText("read port succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("read port error" + "\r\n");
                                    }
                                    break;
                                case cmd_date.ATT_TYPE.TYPE_LEVEL: // 读取低功耗等级
                                    if (readdate[4] == 0x00)
                                    {
                                        // Levels 0 to 3 select the combo entry of the same index.
                                        // Any other value leaves the selection unchanged but still
                                        // logs success.
                                        switch (readdate[5])
                                        {
                                            case 0x00:
                                                Lp_Level_Com.SelectedIndex = 0;
                                                break;
                                            case 0x01:
                                                Lp_Level_Com.SelectedIndex = 1;
                                                break;
                                            case 0x02:
                                                Lp_Level_Com.SelectedIndex = 2;
                                                break;
                                            case 0x03:
                                                Lp_Level_Com.SelectedIndex = 3;
                                                break;
                                        }
                                        Msg.AppendText("read low power succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("read low power error" + "\r\n");
                                    }
                                    break;
                                case cmd_date.ATT_TYPE.TYPE_Modbus_IP: // 读取Modbus 用户id
                                    if (readdate[4] == 0x00)
                                    {
                                        byte[] ip_buff = new byte[1];
                                        ip_buff[0] = readdate[5];
                                        Modbus_Text.Text = datapro.ArrToStr(ip_buff);
                                        Msg.AppendText("read modbus_id succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("read modbus_id error" + "\r\n");
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 0x11: // 写属性
                            // Write replies carry only a status, yet readATTflag still decides
                            // which message is logged.
                            switch (readATTflag)
                            {
                                case cmd_date.ATT_TYPE.TYPE_BAUD: // 写波特率
                                    if (readdate[4] == 0x00)
                                    {
                                        Msg.AppendText("write baud succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("write baud error" + "\r\n");
                                    }
                                    break;
                                case cmd_date.ATT_TYPE.TYPE_ADDR:
                                    if (readdate[4] == 0x00)
                                    {
                                        Msg.AppendText("write short addr succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("write short addr error" + "\r\n");
                                    }
                                    break;
                                case cmd_date.ATT_TYPE.TYPE_EP:
                                    if (readdate[4] == 0x00)
                                    {
                                        Msg.AppendText("write port succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("write port error" + "\r\n");
                                    }
                                    break;
                                case cmd_date.ATT_TYPE.TYPE_LEVEL:
                                    if (readdate[4] == 0x00)
                                    {
                                        Msg.AppendText("write low power succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("write low power error" + "\r\n");
                                    }
                                    break;
                                case cmd_date.ATT_TYPE.TYPE_Modbus_IP:
                                    if (readdate[4] == 0x00)
                                    {
                                        Msg.AppendText("write modbus_ip succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("write modbus_ip error" + "\r\n");
                                    }
                                    break;
                                case cmd_date.ATT_TYPE.TYPE_MODE: // 切换模式
                                    if (readdate[4] == 0x00)
                                    {
                                        Msg.AppendText("enter trans_mode succeeded" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("enter trans_mode error" + "\r\n");
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 0xd: // 读取或写功耗属性
                            switch (readATTflag)
                            {
                                case cmd_date.ATT_TYPE.TYPE_POWER_READ: // 读模式功耗
                                    if (readdate[4] == 0x00)
                                    {
                                        // Reads and writes alike show byte 5 in Cmd_Power_Text as
                                        // a decimal number, so a successful write reply also
                                        // updates the box.
                                        Cmd_Power_Text.Text = Convert.ToString(readdate[5]);
                                        Msg.AppendText("read power succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("read power error" + "\r\n");
                                    }
                                    break;
                                case cmd_date.ATT_TYPE.TYPE_POWER_WRITE: // 配置模式功耗
                                    if (readdate[4] == 0x00)
                                    {
                                        Cmd_Power_Text.Text = Convert.ToString(readdate[5]);
                                        Msg.AppendText("write power succeed" + "\r\n");
                                    }
                                    else
                                    {
                                        Msg.AppendText("write power error" + "\r\n");
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 0x20: // 读取时间戳
                            if (readdate[4] == 0x00)
                            {
                                // Seconds are little-endian, like the baud value: bytes 10 00 00
                                // 00 give 16. A top byte of 0x80 or more yields a negative int,
                                // which is passed to secondstoday as it is.
                                int sec = readdate[5] | readdate[6] << 8 | readdate[7] << 16 | readdate[8] << 24;
                                UTC_Text.Text = secondstoday(sec);
                                Msg.AppendText("read succeed" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("read error" + "\r\n");
                            }
                            break;
                        case 0x21: // 写时间戳
                            if (readdate[4] == 0x00)
                            {
                                Msg.AppendText("write succeed" + "\r\n");
                            }
                            else
                            {
                                Msg.AppendText("write error" + "\r\n");
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            else if (readdate[2] == 0xff)
            {
                // A byte 2 of 0xff answers the switch to command mode; a byte 3 of 0xff or 254
                // counts as success.
                if ((readdate[3] == 0xff) || (readdate[3] == 254))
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

            }


        }

        /// <summary>
        /// Writes an embedded program, held in Resource1 as a byte array, to an .exe in the
        /// application's startup folder, replacing any file of that name. It then starts the
        /// program and passes its main window handle to ShowWindow.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string startupPath = Application.StartupPath;
            System.IO.FileStream fs = new System.IO.FileStream(startupPath + "\\EBYTE网络配置工具V5_0.exe", System.IO.FileMode.Create);
            fs.Write(Resource1.EBYTE网络配置工具V5_0, 0, Resource1.EBYTE网络配置工具V5_0.Length);
            fs.Flush();
            fs.Close();
            Application.DoEvents();
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = startupPath + "\\EBYTE网络配置工具V5_0.exe";
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            proc.Start();
            // Waits, handling the form's messages, until the started program has a main window;
            // it gives up after about 10 s or once the program has exited.
            int wait = 0;
            while (!proc.HasExited && proc.MainWindowHandle.ToInt32() == 0 && wait++ < 100)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
            // ShowWindow is called whenever the program is still running after the wait, whether
            // or not a window handle appeared.
            if (!proc.HasExited) ShowWindow(proc.MainWindowHandle, 3);
        }

        /// <summary>
        /// Hidden switch for the debug log. While test_flag is from 1 to 5, each double-click
        /// raises it by one; the next double-click after it passes 5 resets it to 0 and sets
        /// rec_flag. At 0, double-clicks do nothing, so the sequence only works if test_flag starts
        /// nonzero. Starting from 1, the sixth double-click turns logging on, and nothing here
        /// turns it off.
        /// </summary>
        private void Baud_Lb_DoubleClick(object sender, EventArgs e)
        {
            if ((test_flag <= 5) && (test_flag != 0))
            {
                test_flag++;
            }
            else if (test_flag > 5)
            {
                test_flag = 0;
                rec_flag = true;
                MessageBox.Show("调试开启");
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, not from a finalizer.
        /// The base Form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
