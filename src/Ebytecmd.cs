/*
 * Groups the command codes used with the serial module in three enums.
 */
using System.IO.Ports;
using System.Windows.Forms;



namespace WindowsFormsApp1
{
    class ebytecmd
    {
        /// <summary>
        /// Values run 0 to 4 implicitly, then jump to 6. This matches the numbers of the first five
        /// members and TYPE_Modbus_IP in cmd_date.ATT_TYPE.
        /// </summary>
        public enum EBYTETRANSCMD_SERVER
        {
            Baud,
            targetAddr,
            targetEP,

            sendMode,

            LP_Level,

            Modbus_IP = 6,

        }
        private enum ebytetranscmd_recev
        {
            UartNotify = 0x00,    //串口收到数据

            SetDstAddrRsp = 0x01,   //设置目标地址响应
            SetBaudRsp = 0x02,
            SetLP_LevelRsp = 0x03,
        };
        public enum ebytetranscmd_send
        {
            UartSend = 0x00,  //串口数据发送
            SetDstAddr = 0x01,  //设置目标地址
            SetBaud = 0x02,
            SetLP_Level = 0x03,
            Reset = 0x04,
        };




    }
}
