/*
 * Holds the numeric codes for frame types and their subcommands. Each subtype enum is read
 * together with the CMD_TYPE value it belongs under.
 */
namespace WindowsFormsApp1
{
    class cmd_date
    {
        /// <summary>
        /// Outgoing types are below 128 and incoming ones have bit 0x80 set: ZDO_RSP is 0x81,
        /// ZCL_IND is 0x82 and SEND_CNF is 0x8F.
        /// </summary>
        public enum CMD_TYPE
        {
            TYPE_CFG = 0,
            TYPE_ZDO_REQ = 1,
            TYPE_ZCL_SEND = 2,
            TYPE_NOTIFY = 128,
            TYPE_ZDO_RSP = (128 + 1),
            TYPE_ZCL_IND = (128 + 2),
         
            TYPE_SEND_CNF = (128 + 2 + 13),
        };
        public enum CMD_TYPE_SEND_CNF
        {
            ZDO_SEND_CNF = 1,
            ZCL_SEND_CNF = 2,
        };




        /// <summary>
        /// Codes 0x00 to 0x07 and 0x0F match the request codes in CMD_TYPE_ZCL_SEND. Codes 0x0A and
        /// 0x0B exist only on the incoming side.
        /// </summary>
        public enum CMD_TYPE_ZCL_IND
        {
            ZCL_READ_ATTR_RSP = 0x00,   /* 读属性响应 */
            ZCL_WRITE_ATTR_RSP = 0x01,   /* 写属性响应 */
            ZCL_READ_REPORT_RSP = 0x02,   /* 读取报告配置响应 */
            ZCL_WRITE_REPORT_RSP = 0x03,/* 设置报告配置响应 */
            ZCL_DISC_ATTR_RSP = 0x04,   /* 查找属性响应 */
            ZCL_DISC_ATTR_EX_RSP = 0x05,   /* 扩展查找属性响应 */
            ZCL_DISC_CMD_REC_RSP = 0x06,   /* 查找设备收到的命令响应 */
            ZCL_DISC_CMD_GEN_RSP = 0x07,//查询设备生成的命令
            
            ZCL_REPORT_IND = 0x0A,   /* 设备上报数据 */
            ZCL_DEFAULT_RSP = 0x0B,   /* 默认响应 */
            ZCL_CMD_IND = 0x0F,   /* 命令 */
        };
        public enum ATT_TYPE
        {
            TYPE_BAUD = 0,
            TYPE_ADDR = 1,
            TYPE_EP = 2,
            TYPE_MODE = 3,

            TYPE_LEVEL = 4,

            TYPE_IEEE = 5,
            TYPE_Modbus_IP = 6,
            TYPE_POWER_READ = 7,
            TYPE_POWER_WRITE = 8,
        };
        /// <summary>
        /// Implicit values run from 0 to 9, so INFO_ALL is 9.
        /// </summary>
        public enum NV_INFO
        {
            INFO_CHANNEL,
            INFO_POWER,
            INFO_BAUD,
            INFO_ADDR,
            INFO_EP,
            INFO_MODE,
            INFO_REL_DAT,
            INFO_NODE_TYPE,
            INFO_PANID,
            INFO_ALL,
        };
        public enum CMD_TYPE_ZCL_SEND
        {
            ZCL_READ_ATTR_REQ = 0x00,   /* 读属性 */
            ZCL_WRITE_ATTR_REQ = 0x01,   /* 写属性 */
            ZCL_READ_REPORT_REQ = 0x02,   /* 读取报告配置 */
            ZCL_WRITE_REPORT_REQ = 0x03,/* 设置报告配置 */
            ZCL_DISC_ATTR_REQ = 0x04,   /* 查找属性 */
            ZCL_DISC_ATTR_EX_REQ = 0x05,   /* 扩展查找属性 */
            ZCL_DISC_CMD_REC_REQ = 0x06,   /* 查找设备收到的命令 */
            ZCL_DISC_CMD_GEN_REQ = 0x07, //查询设备生成的命令

            ZCL_CMD = 0x0F,   /* 命令 */
        };
        public enum CMD_TYPE_ZDO_REQ
        {
            ZDO_NWK_ADDR_REQ = 0x00,
            ZDO_IEEE_ADDR_REQ = 0x01,
            ZDO_NODE_DESC_REQ = 0x02,
            ZDO_SIMPLE_DESC_REQ = 0x03,
            ZDO_ACTIVE_EP_REQ = 0x04,
            ZDO_BIND_REQ = 0x21,
            ZDO_UNBIND_REQ = 0x22,
            ZDO_MGMT_BIND_REQ = 0x33,
            ZDO_MGMT_LEAVE_REQ = 0x34,
        };
        /// <summary>
        /// Request and response codes are not always equal. SIMPLE_DESC is 0x03 as a request and
        /// 0x04 as a response, and MGMT_LEAVE is 0x34 against 0x36, so a response code cannot be
        /// worked out from its request.
        /// </summary>
        public enum CMD_TYPE_ZDO_RSP
        {
            ZDO_NWK_ADDR_RSP = 0x00,
            ZDO_IEEE_ADDR_RSP = 0x01,
            ZDO_NODE_DESC_RSP = 0x02,
            ZDO_SIMPLE_DESC_RSP = 0x04,
            ZDO_ACTIVE_EP_RSP = 0x05,
            ZDO_BIND_RSP = 0x21,
            ZDO_UNBIND_RSP = 0x22,
            ZDO_MGMT_BIND_RSP = 0x33,
            ZDO_MGMT_LEAVE_RSP = 0x36,
        };
        public enum CMD_TYPE_NOTIFY
        {
            NOTIFY_BOOT,        /* 启动 */
            NOTIFY_NET_STATUS,  /* 设备状态 */
            NOTIFY_NET_OPEN,    /* 打开网络 */
            NOTIFY_NODE_JOIN,   /* 节点入网 */
            NOTIFY_NODE_ADDR,   /* 节点短地址 */
            NOTIFY_DEVICE_JOIN, /* 设备端口入网 */
            NOTIFY_LEAVE,       /* 节点离开 */
            /// <summary>
            /// Values jump from 6 to 0x10, so NOTIFY_IDENTIFY is 0x11 implicitly.
            /// </summary>
            NOTIFY_FIND_BIND = 0x10,    /* 终端绑定 */
            NOTIFY_IDENTIFY,    /* Identify cmd */
        };
        /// <summary>
        /// The implicit members take 0 to 11. The explicit values 13, 15, 16 and 17 leave gaps.
        /// CFG_SET_UTC and CFG_GET_ADDRTABLE follow 32 as 33 and 34.
        /// </summary>
        public enum CMD_TYPE_CFG
        {
            CFG_STATUS = 0,     /* 状态 */
            CFG_START,          /* 就绪 */
            CFG_OPEN_NET,       /* 组网 */
            CFG_CLOSE_NET,      /* 闭网 */
            CFG_RESET,          /* 重置 */
            CFG_NODE_TYPE,      /* 节点类型 */
            CFG_CHANNEL,        /* 信道 */
            CFG_GET_PANID,         /* 获取网络ID */
            CFG_SET_PANID,         /* 设置网络ID */
            CFG_VIEW_GROUP,         /* 查询设备组 */
            CFG_ADD_GROUP,         /* 设备加组 */
            CFG_REMOVE_GROUP,       /* 设备删组 */
            CFG_SET_POWER = 13,      /* 设置发射功率 */
            CFG_TEST = 15,           // IE Test
            CFG_READ_ATTR = 16,      /* 读取属性 */
            CFG_WRITE_ATTR = 17,      /* 设置属性 */
            CFG_GET_UTC = 32,
            CFG_SET_UTC,
            CFG_GET_ADDRTABLE,
            CFG_RE_DEVICE_INFORMATION =  40,
            
        };
    }
}
