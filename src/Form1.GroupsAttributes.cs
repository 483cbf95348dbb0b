/*
 * Builds configuration requests for a module and checks its replies over either serial or network,
 * covering group membership and six attributes: baud, target address, endpoint port, transmit
 * power, low-power level and Modbus id. Each request builder fills a small payload, frames it with
 * datapro.cmdAdd and sends it through serialPortORNET after Wake_Up, a pause and Discard. Paired
 * _Ser and _IP handlers judge the reply: serial ones read whatever serialPort1 has buffered, and
 * most network ones inspect redate once IP_READ_FLAG is set. A reply is accepted when byte 0 is
 * 0x55, byte 2 is 0x00 and byte 3 holds the expected code, with byte 4 as status and any value
 * from byte 5. The two button handlers issue reads or writes in a fixed order, setting readATTflag
 * before each request and waiting DEF_TIMEOUT between them.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles the network reply to an add-group request. IP_READ_FLAG marks that a reply
        /// arrived, and redate holds it. Success is code 0x0a with status 0x00.
        /// </summary>
        private void AddGro_Bt_read_read_IP()
        {
            // IP_READ_FLAG_len is zeroed on every path, before any branch runs, including the
            // no-response one.
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 &&
                redate[3] == 0x0a && redate[4] == 0x00)
            {
                Msg.AppendText("Add group success\r\n");
            }
            else
            {
                Msg.AppendText("Add group error\r\n");
            }
        }

        /// <summary>
        /// Serial handler for a group-list reply: a frame with code 0x09 and status 0x00 goes to
        /// proread, and any other non-empty reply is dropped without a message.
        /// </summary>
        private void AddGro_Bt_read_write_Ser()
        {
           
                // Only bytes already buffered are read, so a reply still in transit is reported as
                // no response or arrives cut short. The frame checks index up to offset 4, so a
                // reply of fewer than 5 bytes is not matched.
                int count = serialPort1.BytesToRead;
                if (count > 0)
                {
                    byte[] receData = new byte[count];
                    serialPort1.Read(receData, 0, count);
                    if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 &&
                    receData[3] == 0x09 && receData[4] == 0x00)
                    {
                        // The whole frame, header included, is handed to proread rather than only
                        // the payload from byte 5.
                        proread(receData);
                    }
                    else
                    {

                    }
                }
                else
                {
                    Msg.AppendText("no response\r\n");
                }

        }

        /// <summary>
        /// Network counterpart of AddGro_Bt_read_write_Ser: the same 0x09 frame in redate goes to
        /// proread, other replies are dropped silently, and only a missing reply is reported.
        /// </summary>
        private void AddGro_Bt_read_write_IP()
        {
            // As in every redate-based handler here, IP_READ_FLAG is only read, never cleared.
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 &&
                redate[3] == 0x09 && redate[4] == 0x00)
            {
                proread(redate);
            }
            else
            {

            }
        }

        /// <summary>
        /// Sends an add-group request whose payload is COM_ID followed by the first two bytes
        /// parsed from Gro_Text as hex, in the order HexStringToBinary returns them. The text must
        /// yield at least two bytes, or indexing gro_short_addr throws before anything is sent.
        /// </summary>
        void AddGro_Bt_Click(object sender, EventArgs e)
        {
            // cmd_type and cmd_type_cfg are assigned without being declared here, so they are
            // shared form state and keep this request's values after the click returns.
            cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_ADD_GROUP;
            byte[] data = new byte[3];
            data[0] = COM_ID;
            byte[] gro_short_addr = datapro.HexStringToBinary(Gro_Text.Text);
            data[1] = gro_short_addr[0];
            data[2] = gro_short_addr[1];
            byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
            // The steps run on the UI thread in a fixed order: Wake_Up, then a DEF_SLEEPTIME
            // millisecond block, then DoEvents to process window messages queued during the pause,
            // then Discard, and the send last.
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            Application.DoEvents();
            Discard();
            // serialPortORNET gets the whole frame from offset 0; this method neither waits for
            // nor reads the reply.
            serialPortORNET(txData, 0, txData.Length);
        }

        /// <summary>
        /// Serial reply to a remove-group request uses code 0x0b: status 0x00 means removed, status
        /// 0x01 means the port was not in that group, and anything else is reported as an error.
        /// </summary>
        private void ReturnGro_Bt_Del_Ser()
        {
            // count is a single snapshot of the buffered bytes; anything arriving after it stays
            // in the port buffer for a later read.
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 &&
                    receData[3] == 0x0b && receData[4] == 0x00)
                {
                    Msg.AppendText("Back group success\r\n");
                }
                else if (receData[0] == 0x55 && receData[2] == 0x00 &&
                    receData[3] == 0x0b && receData[4] == 0x01)
                {
                    Msg.AppendText("The module port is no longer in this group\r\n");
                }
                else
                {
                    Msg.AppendText("Back group error\r\n");
                }

            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }

        /// <summary>
        /// Network version of the remove-group check, with the same three outcomes read from
        /// redate.
        /// </summary>
        private void ReturnGro_Bt_Del_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 &&
                redate[3] == 0x0b && redate[4] == 0x00)
            {
                Msg.AppendText("Back group success\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 &&
                 redate[3] == 0x0b && redate[4] == 0x01)
            {
                Msg.AppendText("The module port is no longer in this group\r\n");
            }
            else
            {
                Msg.AppendText("Back group error\r\n");
            }
        }

        /// <summary>
        /// Serial handler for the 0x09 group-list reply: matching frames go to proread, while a
        /// mismatch or an empty buffer produces no message at all, unlike AddGro_Bt_read_write_Ser
        /// which reports no response.
        /// </summary>
        private void ReturnGro_Bt_read_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 &&
                   receData[3] == 0x09 && receData[4] == 0x00)
                {
                    proread(receData);
                }
                else
                {

                }
            }
            else
            {
            }

        }

        /// <summary>
        /// Network handler for the same 0x09 group-list reply; every other case, including no
        /// reply, is silent.
        /// </summary>
        private void ReturnGro_Bt_read_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 &&
                redate[3] == 0x09 && redate[4] == 0x00)
            {
                proread(redate);
            }
            else
            {

            }
        }
        /// <summary>
        /// Sends a remove-group request for the group selected in Gro_List, whose item text is
        /// parsed as hex. An item must be selected: SelectedItem is null otherwise and calling
        /// ToString on it throws.
        /// </summary>
        void ReturnGro_Bt_Click(object sender, EventArgs e)
        {
            cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
            cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_REMOVE_GROUP;
            byte[] data = new byte[3];
            byte[] gro_short_addr = datapro.HexStringToBinary(Gro_List.SelectedItem.ToString());
            // data[0] is filled after the parse here but before it in AddGro_Bt_Click; the
            // three-byte layout COM_ID, address byte 0, address byte 1 is the same either way.
            data[0] = COM_ID;
            data[1] = gro_short_addr[0];
            data[2] = gro_short_addr[1];
            byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
            Wake_Up();
            Thread.Sleep(DEF_SLEEPTIME);
            Application.DoEvents();
            Discard();
            serialPortORNET(txData, 0, txData.Length);
        }

        /// <summary>
        /// Reads six attributes in turn: baud, target address, endpoint, power, low-power level and
        /// Modbus id. Before each request readATTflag is set to name the attribute being read, and
        /// each request also overwrites cmd_type, cmd_type_cfg and ebytetranscmd_server.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            readATTflag = cmd_date.ATT_TYPE.TYPE_BAUD;
            ReadSetBaud(1);
            // Delay(DEF_TIMEOUT) holds the values set for this request for that span before the
            // next attribute replaces them.
            Delay(DEF_TIMEOUT);
            
            readATTflag = cmd_date.ATT_TYPE.TYPE_ADDR;
            ReadSetshortaddr(1);
            Delay(DEF_TIMEOUT);

            readATTflag = cmd_date.ATT_TYPE.TYPE_EP;
            ReadSetEP(1);
            Delay(DEF_TIMEOUT);

            // Power is read with TYPE_POWER_READ, while button2_Click writes it with
            // TYPE_POWER_WRITE; both send CFG_SET_POWER and both replies carry code 0x0d, so for
            // power the flag value, not the command, tells read from write.
            readATTflag = cmd_date.ATT_TYPE.TYPE_POWER_READ;
            ReadSetPowermode(1);
            Delay(DEF_TIMEOUT);

            readATTflag = cmd_date.ATT_TYPE.TYPE_LEVEL;
            ReadSetLP(1);
            Delay(DEF_TIMEOUT);

            readATTflag = cmd_date.ATT_TYPE.TYPE_Modbus_IP;
            // No Delay follows the last read, so the click returns as soon as the Modbus request
            // is sent.
            ReadModbus(1);
        }

        /// <summary>
        /// Serial reply to a baud read; on success the 32-bit baud value sits least significant
        /// byte first in bytes 5 to 8.
        /// </summary>
        private void ReadSetBaud_read_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                // Code 0x10 is shared by every attribute read reply, so this check alone does not
                // show that the reply is about baud.
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x10 && receData[4] == 0x00)
                {
                    // Bytes 5 to 8 are combined low byte first: 00 C2 01 00 gives 0x0001C200,
                    // shown as 115200. A matched frame needs at least 9 bytes for this step.
                    Baud_Set_Com.Text = Convert.ToString((receData[8] << 24) | (receData[7] << 16) | (receData[6] << 8) | (receData[5]));
                    Msg.AppendText("read baud succeed\r\n");
                }
                else
                {
                    Msg.AppendText("read baud error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }
        /// <summary>
        /// Same baud decode as the serial handler, taken from redate.
        /// </summary>
        private void ReadSetBaud_read_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x10 && redate[4] == 0x00)
            {
                Baud_Set_Com.Text = Convert.ToString((redate[8] << 24) | (redate[7] << 16) | (redate[6] << 8) | (redate[5]));
                Msg.AppendText("read baud succeed\r\n");
            }
            else
            {
                Msg.AppendText("read baud error\r\n");
            }
        }
        /// <summary>
        /// Write-attribute replies carry no value; status 0x00 under code 0x11 is the only success
        /// case.
        /// </summary>
        private void ReadSetBaud_write_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                // Code 0x11 is the write acknowledgement for every attribute except power, which
                // answers with 0x0d.
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x11 && receData[4] == 0x00)
                {
                    Msg.AppendText("write baud succeed\r\n");
                }
                else
                {
                    Msg.AppendText("write baud error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }

        /// <summary>
        /// Network form of the 0x11 baud write acknowledgement.
        /// </summary>
        private void ReadSetBaud_write_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x11 && redate[4] == 0x00)
            {
                Msg.AppendText("write baud succeed\r\n");
            }
            else
            {
                Msg.AppendText("write baud error\r\n");
            }
        }
        /// <summary>
        /// a selects the direction: 1 sends a read-attribute request, 2 a write-attribute request
        /// carrying the value in Baud_Set_Com, and any other value sends nothing. Both payloads
        /// start with COM_ID, the Baud attribute id and a zero byte.
        /// </summary>
        private void ReadSetBaud(int a)
        {

            if (a == 1)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_READ_ATTR;
                ebytetranscmd_server = ebytecmd.EBYTETRANSCMD_SERVER.Baud;
                byte[] data = new byte[3];
                data[0] = this.COM_ID;
                data[2] = 0x00;
                // ebytetranscmd_server is form state, so it keeps the last attribute requested
                // after this method returns.
                data[1] = (byte)ebytetranscmd_server;
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
            else if (a == 2)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_WRITE_ATTR;
                ebytetranscmd_server = ebytecmd.EBYTETRANSCMD_SERVER.Baud;
                // Seven bytes: the three-byte header, then four value bytes.
                byte[] data = new byte[7];
                data[0] = this.COM_ID;
                data[2] = 0x00;
                data[1] = (byte)ebytetranscmd_server;
                // Convert.ToInt32 parses the text as decimal and throws FormatException on
                // non-numeric text or OverflowException beyond the int range, before anything is
                // sent.
                int a1 = Convert.ToInt32(Baud_Set_Com.Text);
                // The value is split low byte first, the same order ReadSetBaud_read_Ser decodes:
                // 9600 (0x2580) goes out as 80 25 00 00.
                data[3] = (byte)a1;
                data[4] = (byte)(a1 >> 8);
                data[5] = (byte)(a1 >> 16);
                data[6] = (byte)(a1 >> 24);
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
        }

        /// <summary>
        /// The target address comes back as two bytes at offsets 5 and 6 of a 0x10 reply and is
        /// displayed through ArrToStr in the order received.
        /// </summary>
        private void ReadSetshortaddr_read_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x10 && receData[4] == 0x00)
                {
                    byte[] shortAdd = new byte[2];
                    shortAdd[0] = receData[5];
                    shortAdd[1] = receData[6];
                    Target_Addr_Text.Text = datapro.ArrToStr(shortAdd);
                    Msg.AppendText("read short addr succeed\r\n");
                }
                else
                {
                    Msg.AppendText("read short addr error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }

        private void ReadSetshortaddr_read_IP()
        {
            // A new 1 MiB buffer is allocated on each call, so bytes beyond those Receive filled
            // are zero.
            byte[] receData = new byte[1024 * 1024];
            // Socket.Receive blocks the UI thread until data arrive. It returns 0 when the peer
            // closes gracefully, which is reported as no response, and it throws SocketException
            // if a receive timeout is set and expires. Unlike the other network handlers, this one
            // reads the socket directly instead of using redate and IP_READ_FLAG.
            int count = socketClient.Receive(receData);
            if (count > 0)
            {
                // A reply shorter than 5 bytes compares against those zero bytes, fails the code
                // test at byte 3 and reaches the error branch.
                if (receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x10 && receData[4] == 0x00)
                {
                    byte[] shortAdd = new byte[2];
                    shortAdd[0] = receData[5];
                    shortAdd[1] = receData[6];
                    Target_Addr_Text.Text = datapro.ArrToStr(shortAdd);
                    Msg.AppendText("read short addr succeed\r\n");
                }
                else
                {
                    Msg.AppendText("read short addr error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }
        /// <summary>
        /// Serial acknowledgement for an address write: code 0x11 with status 0x00.
        /// </summary>
        private void ReadSetshortaddr_write_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x11 && receData[4] == 0x00)
                {
                    Msg.AppendText("write short addr succeed\r\n");
                }
                else
                {
                    Msg.AppendText("write short addr error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }

        private void ReadSetshortaddr_write_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x11 && redate[4] == 0x00)
            {
                Msg.AppendText("write short addr succeed\r\n");
            }
            else
            {
                Msg.AppendText("write short addr error\r\n");
            }
        }
        /// <summary>
        /// Request builder for the targetAddr attribute with the same direction switch as
        /// ReadSetBaud. The write payload is five bytes: COM_ID, attribute id, 0x00, then two
        /// address bytes.
        /// </summary>
        private void ReadSetshortaddr(int a)
        {
            if (a == 1)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_READ_ATTR;
                ebytetranscmd_server = ebytecmd.EBYTETRANSCMD_SERVER.targetAddr;
                byte[] data = new byte[3];
                data[0] = this.COM_ID;
                data[2] = 0x00;
                data[1] = (byte)ebytetranscmd_server;
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
            else if (a == 2)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_WRITE_ATTR;
                ebytetranscmd_server = ebytecmd.EBYTETRANSCMD_SERVER.targetAddr;
                byte[] data = new byte[5];
                data[0] = this.COM_ID;
                data[2] = 0x00;
                data[1] = (byte)ebytetranscmd_server;
                // Target_Addr_Text is parsed as hex and must yield at least two bytes; they are
                // sent in the order HexStringToBinary returns them.
                byte[] shortAdd = datapro.HexStringToBinary(Target_Addr_Text.Text);
                data[3] = shortAdd[0];
                data[4] = shortAdd[1];
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
        }
        /// <summary>
        /// The endpoint port is one byte at offset 5 of a 0x10 reply, wrapped in a one-element
        /// array for ArrToStr.
        /// </summary>
        private void ReadSetEP_read_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x10 && receData[4] == 0x00)
                {
                    byte[] port = new byte[1];
                    port[0] = receData[5];
                    Short_EP_Text.Text = datapro.ArrToStr(port);
                    Msg.AppendText("read port succeed\r\n");
                }
                else
                {
                    Msg.AppendText("read port error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }

        /// <summary>
        /// Network counterpart: the same byte 5 decode, taken from redate.
        /// </summary>
        private void ReadSetEP_read_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x10 && redate[4] == 0x00)
            {
                byte[] port = new byte[1];
                port[0] = redate[5];
                Short_EP_Text.Text = datapro.ArrToStr(port);
                Msg.AppendText("read port succeed\r\n");
            }
            else
            {
                Msg.AppendText("read port error\r\n");
            }
        }
        private void ReadSetEP_write_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x11 && receData[4] == 0x00)
                {
                    Msg.AppendText("write port succeed\r\n");
                }
                else
                {
                    Msg.AppendText("write port error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }

        private void ReadSetEP_write_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x11 && redate[4] == 0x00)
            {
                Msg.AppendText("write port succeed\r\n");
            }
            else
            {
                Msg.AppendText("write port error\r\n");
            }
        }
        /// <summary>
        /// Builder for the targetEP attribute in the common layout. A write appends one byte, the
        /// first byte parsed from Short_EP_Text as hex; any further parsed bytes are ignored.
        /// </summary>
        private void ReadSetEP(int a)
        {
            if (a == 1)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_READ_ATTR;
                ebytetranscmd_server = ebytecmd.EBYTETRANSCMD_SERVER.targetEP;
                byte[] data = new byte[3];
                data[0] = this.COM_ID;
                data[2] = 0x00;
                data[1] = (byte)ebytetranscmd_server;
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
            else if (a == 2)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_WRITE_ATTR;
                ebytetranscmd_server = ebytecmd.EBYTETRANSCMD_SERVER.targetEP;
                byte[] data = new byte[4];
                data[0] = this.COM_ID;
                data[2] = 0x00;
                data[1] = (byte)ebytetranscmd_server;
                byte[] port = datapro.HexStringToBinary(Short_EP_Text.Text);
                data[3] = port[0];
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
        }
        /// <summary>
        /// Power replies use code 0x0d for both read and write, since both are sent as
        /// CFG_SET_POWER. On success byte 5 is written to Cmd_Power_Text as a decimal number.
        /// </summary>
        private void ReadSetPowermode_read_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x0d && receData[4] == 0x00)
                {
                    Cmd_Power_Text.Text = Convert.ToString(receData[5]);
                    Msg.AppendText("read power succeed\r\n");
                }
                else
                {
                    Msg.AppendText("read power error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }
        private void ReadSetPowermode_read_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x0d && redate[4] == 0x00)
            {
                Cmd_Power_Text.Text = Convert.ToString(redate[5]);
                Msg.AppendText("read power succeed\r\n");
            }
            else
            {
                Msg.AppendText("read power error\r\n");
            }
        }
        /// <summary>
        /// Checks the same 0x0d frame as ReadSetPowermode_read_Ser, so a power read reply and a
        /// power write reply are not told apart here; only the message differs.
        /// </summary>
        private void ReadSetPowermode_write_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x0d && receData[4] == 0x00)
                {
                    Msg.AppendText("write power succeed\r\n");
                }
                else
                {
                    Msg.AppendText("write power error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }

        private void ReadSetPowermode_write_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x0d && redate[4] == 0x00)
            {
                Msg.AppendText("write power succeed\r\n");
            }
            else
            {
                Msg.AppendText("write power error\r\n");
            }
        }
        /// <summary>
        /// Unlike the other builders, neither request carries COM_ID or an attribute id: the first
        /// payload byte picks the action, 0 to read and 1 to write, and a write appends the level.
        /// </summary>
        private void ReadSetPowermode(int a)
        {
            if (a == 1)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_SET_POWER;
                byte[] data = new byte[1];
                data[0] = 0;
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
            else if (a == 2)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_SET_POWER;
                byte[] data = new byte[2];
                data[0] = 1;
                // The level is the list position plus 14: index 0 sends 14, index 3 sends 17. With
                // no selection, -1 + 14 gives 13, which Convert.ToByte accepts, so this line does
                // not throw and the check below decides whether to send.
                data[1] = Convert.ToByte(Cmd_Power_Text.SelectedIndex + 14);
                // An unselected list is rejected here and nothing is sent; the message is the only
                // sign.
                if (Cmd_Power_Text.SelectedIndex == -1)
                {
                    Msg.AppendText(" power level error\r\n");
                }
                else
                {
                    byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                    Wake_Up();
                    Thread.Sleep(DEF_SLEEPTIME);
                    Application.DoEvents();
                    Discard();
                    serialPortORNET(txData, 0, txData.Length);
                }
            }
        }

        /// <summary>
        /// Serial reply to a low-power level read, code 0x10, with the level in byte 5.
        /// </summary>
        private void ReadSetLP_read_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x10 && receData[4] == 0x00)
                {
                    // Values 0 to 3 select the same positions in Lp_Level_Com. Any other value
                    // leaves the current selection as it was, yet the read is still reported as
                    // succeeded.
                    switch (receData[5])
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
                    Msg.AppendText("read low power succeed\r\n");
                }
                else
                {
                    Msg.AppendText("read low power error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }
        /// <summary>
        /// Network version with the same 0-to-3 mapping from redate[5].
        /// </summary>
        private void ReadSetLP_read_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x10 && redate[4] == 0x00)
            {
                switch (redate[5])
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
                Msg.AppendText("read low power succeed\r\n");
            }
            else
            {
                Msg.AppendText("read low power error\r\n");
            }
        }
        private void ReadSetLP_write_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x11 && receData[4] == 0x00)
                {
                    Msg.AppendText("write low power succeed\r\n");
                }
                else
                {
                    Msg.AppendText("write low power error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }

        private void ReadSetLP_write_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x11 && redate[4] == 0x00)
            {
                Msg.AppendText("write low power succeed\r\n");
            }
            else
            {
                Msg.AppendText("write low power error\r\n");
            }
        }
        /// <summary>
        /// Builder for the LP_Level attribute. A write sends the list position of Lp_Level_Com as
        /// the level, so the items must stay in level order 0 to 3 for the write and the read
        /// mapping to agree.
        /// </summary>
        private void ReadSetLP(int a)
        {
            if (a == 1)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_READ_ATTR;
                ebytetranscmd_server = ebytecmd.EBYTETRANSCMD_SERVER.LP_Level;
                byte[] data = new byte[3];
                data[0] = this.COM_ID;
                data[2] = 0x00;
                data[1] = (byte)ebytetranscmd_server;
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
            else if (a == 2)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_WRITE_ATTR;
                ebytetranscmd_server = ebytecmd.EBYTETRANSCMD_SERVER.LP_Level;
                byte[] data = new byte[4];
                data[0] = this.COM_ID;
                data[2] = 0x00;
                data[1] = (byte)ebytetranscmd_server;
                // Positions 0 to 3 go out as 0x00 to 0x03.
                data[3] = (byte)Lp_Level_Com.SelectedIndex;
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
        }

        /// <summary>
        /// The Modbus id is one byte at offset 5 of a 0x10 reply, displayed through ArrToStr like
        /// the endpoint port.
        /// </summary>
        private void ReadModbus_read_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x10 && receData[4] == 0x00)
                {
                    byte[] port = new byte[1];
                    port[0] = receData[5];
                    Modbus_Text.Text = datapro.ArrToStr(port);
                    Msg.AppendText("read modbus_id succeed\r\n");
                }
                else
                {
                    Msg.AppendText("read modbus_id error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }

        private void ReadModbus_read_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x10 && redate[4] == 0x00)
            {
                byte[] port = new byte[1];
                port[0] = redate[5];
                Modbus_Text.Text = datapro.ArrToStr(port);
                Msg.AppendText("read modbus_id succeed\r\n");
            }
            else
            {
                Msg.AppendText("read modbus_id error\r\n");
            }
        }

        private void ReadModbus_write_Ser()
        {
            int count = serialPort1.BytesToRead;
            if (count > 0)
            {
                byte[] receData = new byte[count];
                serialPort1.Read(receData, 0, count);
                if (receData.Length >= 5 && receData[0] == 0x55 && receData[2] == 0x00 && receData[3] == 0x11 && receData[4] == 0x00)
                {
                    Msg.AppendText("write modbus_ip succeed\r\n");
                }
                else
                {
                    Msg.AppendText("write modbus_ip error\r\n");
                }
            }
            else
            {
                Msg.AppendText("no response\r\n");
            }
        }

        private void ReadModbus_write_IP()
        {
            IP_READ_FLAG_len = 0;
            if (IP_READ_FLAG == false)
            {
                Msg.AppendText("no response\r\n");
            }
            else if (redate[0] == 0x55 && redate[2] == 0x00 && redate[3] == 0x11 && redate[4] == 0x00)
            {
                Msg.AppendText("write modbus_ip succeed\r\n");
            }
            else
            {
                Msg.AppendText("write modbus_ip error\r\n");
            }
        }
        /// <summary>
        /// Builder for the Modbus_IP attribute in the common layout; a write sends only the first
        /// byte parsed from Modbus_Text as hex.
        /// </summary>
        private void ReadModbus(int a)
        {
            if (a == 1)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_READ_ATTR;
                ebytetranscmd_server = ebytecmd.EBYTETRANSCMD_SERVER.Modbus_IP;
                byte[] data = new byte[3];
                data[0] = this.COM_ID;
                data[2] = 0x00;
                data[1] = (byte)ebytetranscmd_server;
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
            else if (a == 2)
            {
                cmd_type = cmd_date.CMD_TYPE.TYPE_CFG;
                cmd_type_cfg = cmd_date.CMD_TYPE_CFG.CFG_WRITE_ATTR;
                ebytetranscmd_server = ebytecmd.EBYTETRANSCMD_SERVER.Modbus_IP;
                byte[] data = new byte[4];
                data[0] = this.COM_ID;
                data[2] = 0x00;
                data[1] = (byte)ebytetranscmd_server;
                byte[] port = datapro.HexStringToBinary(Modbus_Text.Text);
                data[3] = port[0];
                byte[] txData = datapro.cmdAdd((byte)cmd_type, (byte)cmd_type_cfg, data);
                Wake_Up();
                Thread.Sleep(DEF_SLEEPTIME);
                Application.DoEvents();
                Discard();
                serialPortORNET(txData, 0, txData.Length);
            }
        }
        /// <summary>
        /// Writes each attribute whose field has text and skips empty ones, in the order baud,
        /// address, endpoint, low-power level, power, Modbus id, which differs from the read order
        /// in button1_Click. Each write sets readATTflag first and waits DEF_TIMEOUT afterwards,
        /// except the last.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!string.Equals(Baud_Set_Com.Text, ""))
            {
                readATTflag = cmd_date.ATT_TYPE.TYPE_BAUD;
                ReadSetBaud(2);
                Delay(DEF_TIMEOUT);
            }

            if (!string.Equals(Target_Addr_Text.Text, ""))
            {
                readATTflag = cmd_date.ATT_TYPE.TYPE_ADDR;
                ReadSetshortaddr(2);
                Delay(DEF_TIMEOUT);
            }

            if (!string.Equals(Short_EP_Text.Text, ""))
            {
                readATTflag = cmd_date.ATT_TYPE.TYPE_EP;
                ReadSetEP(2);
                Delay(DEF_TIMEOUT);
            }

            // The level list is tested by its Text, the same way as the text boxes.
            if (!string.Equals(Lp_Level_Com.Text, ""))
            {
                readATTflag = cmd_date.ATT_TYPE.TYPE_LEVEL;
                ReadSetLP(2);
                Delay(DEF_TIMEOUT);
            }

            // If Text is non-empty while no power item is selected, ReadSetPowermode(2) reports
            // the level error and sends nothing, but the Delay below still runs.
            if (!string.Equals(Cmd_Power_Text.Text, ""))
            {
                readATTflag = cmd_date.ATT_TYPE.TYPE_POWER_WRITE;
                ReadSetPowermode(2);
                Delay(DEF_TIMEOUT);
            }
            // The Modbus write is last and has no Delay after it, so the click returns right after
            // sending it.
            if (!string.Equals(Modbus_Text.Text, ""))
            {
                readATTflag = cmd_date.ATT_TYPE.TYPE_Modbus_IP;
                ReadModbus(2);
            }
        }
    }
}
