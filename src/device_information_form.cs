/*
 * Shows the device list and the template buttons. Each click handler writes its choice into static
 * fields of Form1, such as fast_mode, device_cmd, multi_item or multitime, or the chosen row
 * index. It then raises Myevent, B_Buttonevent or B_Deviceevent so the subscriber can read those
 * fields. The fields must be written before the event is raised, because the event carries no
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public partial class device_information_form : Form
    {
        public static device_information_form form2;
        public device_information_form()
        {
            InitializeComponent();
        }
        public delegate void MyDelegate();   //双击打开设备报文回传
        public event MyDelegate Myevent;
        public delegate void Buttonevent();//读写属性模板控制按钮

        /// <summary>
        /// The button handlers call this without checking for null, so it must be subscribed before
        /// read_bt, write_bt or com_bt is clicked.
        /// </summary>
        public event Buttonevent B_Buttonevent;

        public delegate void Deviceevent();
        /// <summary>
        /// Raised without a null check as well, so it needs a subscriber before the restore or
        /// batch-send buttons are used.
        /// </summary>
        public event Deviceevent B_Deviceevent;
        /// <summary>
        /// Each string[] must have at least four entries: SN, short address, port and type. The
        /// list is cleared first, so the index column matches the ListView row index and the
        /// position in join_list.
        /// </summary>
        public void ListviewAdd(List<string[]> join_list)   //物理设备列表
        {
            form2_list.View = View.Details;
            form2_list.Items.Clear();
            form2_list.BeginUpdate();
            int i;
            int ii = 0;
            foreach (string[] ss in join_list)
            {
                ListViewItem item = new ListViewItem();
                item.Text = ss[0];
                for (i = 1; i < 4; i++)//将列表导入新form
                {
                    item.SubItems.Add(ss[i]);//4列                 
                }
                item.SubItems.Add((ii++).ToString());//索引
                form2_list.Items.Add(item);
            }
            form2_list.EndUpdate();      //结束数据处理，UI界面一次性绘制。

        }
        private void device_information_form_Load(object sender, EventArgs e)
        {
            ControlBox = false;  //隐藏关闭按钮       
        }
        private void form2_list_MouseDoubleClick(object sender, MouseEventArgs e)//双击打开设备进行报文回传展示等
        {
            if (form2_list.FocusedItem != null)
            {

                if (form2_list.SelectedItems.Count > 0)
                {
                    int ii = form2_list.SelectedItems[0].Index;//获取所点击行
                    // Stores the row index in the static field, where the Myevent subscriber reads
                    // it.
                    Form1.device_net_in_list_count = ii;          //将第i行传送到form1

                    if (Myevent != null)       //判断事件是否被定义
                    {
                        Myevent();
                    }
                }
            }
        }
        private void FAST_READ_Click(object sender, EventArgs e)//选择要读取的属性
        {
            // The mode is set even when nothing is selected, but the event is raised only when a
            // selection exists.
            Form1.fast_mode[0] = "读";
            if (read_AttrNum_com.SelectedIndex != -1)
            {
                Form1.fast_mode[1] = read_AttrNum_com.SelectedIndex.ToString();
           
                B_Buttonevent(); //发送报文


            }

        }
        private void write_bt_Click(object sender, EventArgs e)
        {
            Form1.fast_mode[0] = "写";
            if (write_AttrNum_com.SelectedIndex != -1)
            {
                Form1.fast_mode[1] = write_AttrNum_com.SelectedIndex.ToString();

                B_Buttonevent(); //发送报文
            }
        }

        private void Device_Restore_bt_Click(object sender, EventArgs e)
        {

            Form1.device_cmd[0] = "重传";
            B_Deviceevent();
        }

        private void com_bt_Click(object sender, EventArgs e)
        {
            Form1.fast_mode[0] = "控";
            if (Com_AttrNum_com.SelectedIndex != -1)
            {
                Form1.fast_mode[1] = Com_AttrNum_com.SelectedIndex.ToString();

                B_Buttonevent(); //发送报文


            }
        }

        private void Multi_KEY_CheckedChanged(object sender, EventArgs e)//打开多选开关
        {
            if (Multi_KEY.Checked)
            {
                form2_list.MultiSelect = true;
                // Batch send is only enabled while multi-select is on.
                Multi_Send.Enabled = true;
            }
            else
            {
                form2_list.MultiSelect = false;
                Multi_Send.Enabled = false;
            }
            
        }

        private void Multi_Send_Click(object sender, EventArgs e)//多项发送
        {
           int ii= form2_list.SelectedItems.Count;
            int i = 0;
            foreach(ListViewItem item in form2_list.SelectedItems)
            {
                // Form1.multi_item needs room for every selected item. The indexes are stored in
                // the order SelectedItems gives them.
                Form1.multi_item[i++] = item.Index;
            }
           
            Form1.device_cmd[0] = "批发";
            // The count is passed as text in the second slot next to the command name.
            Form1.device_cmd[1] = ii.ToString();
            // The interval is in milliseconds. If the text is not a whole number, it is 0 ms.
            int.TryParse(Muilt_time_txt.Text, out Form1.multitime);
            B_Deviceevent();
        }
    }
}
