namespace WindowsFormsApp1
{
    partial class device_information_form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void InitializeComponent()
        {
            this.form2_list = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.device_fast_label = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.com_bt = new System.Windows.Forms.Button();
            this.write_bt = new System.Windows.Forms.Button();
            this.Com_AttrNum_com = new System.Windows.Forms.ComboBox();
            this.Com_AttrNum = new System.Windows.Forms.Label();
            this.read_AttrNum_com = new System.Windows.Forms.ComboBox();
            this.read_AttrNum = new System.Windows.Forms.Label();
            this.write_AttrNum_com = new System.Windows.Forms.ComboBox();
            this.write_AttrNum = new System.Windows.Forms.Label();
            this.read_bt = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Muilt_time_txt = new System.Windows.Forms.TextBox();
            this.Multi_KEY = new System.Windows.Forms.CheckBox();
            this.Multi_Send = new System.Windows.Forms.Button();
            this.Device_Restore_bt = new System.Windows.Forms.Button();
            this.sendtime_lb = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // form2_list
            // 
            this.form2_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.form2_list.FullRowSelect = true;
            this.form2_list.HideSelection = false;
            this.form2_list.Location = new System.Drawing.Point(12, 12);
            this.form2_list.Name = "form2_list";
            this.form2_list.Size = new System.Drawing.Size(652, 370);
            this.form2_list.TabIndex = 0;
            this.form2_list.UseCompatibleStateImageBehavior = false;
            this.form2_list.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.form2_list_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "SN";
            this.columnHeader1.Width = 210;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "短地址";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "端口";
            this.columnHeader3.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "设备类型";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "索引";
            // 
            // device_fast_label
            // 
            this.device_fast_label.AutoSize = true;
            this.device_fast_label.Location = new System.Drawing.Point(12, 519);
            this.device_fast_label.Name = "device_fast_label";
            this.device_fast_label.Size = new System.Drawing.Size(112, 15);
            this.device_fast_label.TabIndex = 1;
            this.device_fast_label.Text = "设备控制模板区";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.com_bt);
            this.panel1.Controls.Add(this.write_bt);
            this.panel1.Controls.Add(this.Com_AttrNum_com);
            this.panel1.Controls.Add(this.Com_AttrNum);
            this.panel1.Controls.Add(this.read_AttrNum_com);
            this.panel1.Controls.Add(this.read_AttrNum);
            this.panel1.Controls.Add(this.write_AttrNum_com);
            this.panel1.Controls.Add(this.write_AttrNum);
            this.panel1.Controls.Add(this.read_bt);
            this.panel1.Location = new System.Drawing.Point(15, 538);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(649, 100);
            this.panel1.TabIndex = 2;
            // 
            // com_bt
            // 
            this.com_bt.Location = new System.Drawing.Point(381, 60);
            this.com_bt.Name = "com_bt";
            this.com_bt.Size = new System.Drawing.Size(85, 26);
            this.com_bt.TabIndex = 8;
            this.com_bt.Text = "控制模板";
            this.com_bt.UseVisualStyleBackColor = true;
            this.com_bt.Click += new System.EventHandler(this.com_bt_Click);
            // 
            // write_bt
            // 
            this.write_bt.Location = new System.Drawing.Point(203, 60);
            this.write_bt.Name = "write_bt";
            this.write_bt.Size = new System.Drawing.Size(85, 26);
            this.write_bt.TabIndex = 7;
            this.write_bt.Text = "写入模板";
            this.write_bt.UseVisualStyleBackColor = true;
            this.write_bt.Click += new System.EventHandler(this.write_bt_Click);
            // 
            // Com_AttrNum_com
            // 
            this.Com_AttrNum_com.FormattingEnabled = true;
            this.Com_AttrNum_com.Items.AddRange(new object[] {
            "设置波特率",
            "设置休眠",
            "目标定位",
            "设备加组",
            "查询设备加组",
            "设备删组"});
            this.Com_AttrNum_com.Location = new System.Drawing.Point(371, 31);
            this.Com_AttrNum_com.Name = "Com_AttrNum_com";
            this.Com_AttrNum_com.Size = new System.Drawing.Size(121, 23);
            this.Com_AttrNum_com.TabIndex = 6;
            // 
            // Com_AttrNum
            // 
            this.Com_AttrNum.AutoSize = true;
            this.Com_AttrNum.Location = new System.Drawing.Point(368, 13);
            this.Com_AttrNum.Name = "Com_AttrNum";
            this.Com_AttrNum.Size = new System.Drawing.Size(67, 15);
            this.Com_AttrNum.TabIndex = 5;
            this.Com_AttrNum.Text = "控制命令";
            // 
            // read_AttrNum_com
            // 
            this.read_AttrNum_com.FormattingEnabled = true;
            this.read_AttrNum_com.Items.AddRange(new object[] {
            "波特率",
            "目标短地址",
            "目标端口",
            "串口模式",
            "低功耗",
            "ModbusID"});
            this.read_AttrNum_com.Location = new System.Drawing.Point(19, 31);
            this.read_AttrNum_com.Name = "read_AttrNum_com";
            this.read_AttrNum_com.Size = new System.Drawing.Size(121, 23);
            this.read_AttrNum_com.TabIndex = 4;
            // 
            // read_AttrNum
            // 
            this.read_AttrNum.AutoSize = true;
            this.read_AttrNum.Location = new System.Drawing.Point(16, 13);
            this.read_AttrNum.Name = "read_AttrNum";
            this.read_AttrNum.Size = new System.Drawing.Size(67, 15);
            this.read_AttrNum.TabIndex = 3;
            this.read_AttrNum.Text = "读取属性";
            // 
            // write_AttrNum_com
            // 
            this.write_AttrNum_com.FormattingEnabled = true;
            this.write_AttrNum_com.Items.AddRange(new object[] {
            "目标短地址",
            "目标端口",
            "串口模式",
            "ModbusID"});
            this.write_AttrNum_com.Location = new System.Drawing.Point(190, 31);
            this.write_AttrNum_com.Name = "write_AttrNum_com";
            this.write_AttrNum_com.Size = new System.Drawing.Size(121, 23);
            this.write_AttrNum_com.TabIndex = 2;
            // 
            // write_AttrNum
            // 
            this.write_AttrNum.AutoSize = true;
            this.write_AttrNum.Location = new System.Drawing.Point(187, 13);
            this.write_AttrNum.Name = "write_AttrNum";
            this.write_AttrNum.Size = new System.Drawing.Size(67, 15);
            this.write_AttrNum.TabIndex = 1;
            this.write_AttrNum.Text = "写入属性";
            // 
            // read_bt
            // 
            this.read_bt.Location = new System.Drawing.Point(38, 60);
            this.read_bt.Name = "read_bt";
            this.read_bt.Size = new System.Drawing.Size(85, 26);
            this.read_bt.TabIndex = 0;
            this.read_bt.Text = "读取模板";
            this.read_bt.UseVisualStyleBackColor = true;
            this.read_bt.Click += new System.EventHandler(this.FAST_READ_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.sendtime_lb);
            this.panel2.Controls.Add(this.Muilt_time_txt);
            this.panel2.Controls.Add(this.Multi_KEY);
            this.panel2.Controls.Add(this.Multi_Send);
            this.panel2.Controls.Add(this.Device_Restore_bt);
            this.panel2.Location = new System.Drawing.Point(15, 388);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(649, 118);
            this.panel2.TabIndex = 3;
            // 
            // Muilt_time_txt
            // 
            this.Muilt_time_txt.Location = new System.Drawing.Point(359, 19);
            this.Muilt_time_txt.Name = "Muilt_time_txt";
            this.Muilt_time_txt.Size = new System.Drawing.Size(121, 25);
            this.Muilt_time_txt.TabIndex = 3;
            // 
            // Multi_KEY
            // 
            this.Multi_KEY.AutoSize = true;
            this.Multi_KEY.Location = new System.Drawing.Point(203, 71);
            this.Multi_KEY.Name = "Multi_KEY";
            this.Multi_KEY.Size = new System.Drawing.Size(89, 19);
            this.Multi_KEY.TabIndex = 2;
            this.Multi_KEY.Text = "多项开关";
            this.Multi_KEY.UseVisualStyleBackColor = true;
            this.Multi_KEY.CheckedChanged += new System.EventHandler(this.Multi_KEY_CheckedChanged);
            // 
            // Multi_Send
            // 
            this.Multi_Send.Enabled = false;
            this.Multi_Send.Location = new System.Drawing.Point(359, 71);
            this.Multi_Send.Name = "Multi_Send";
            this.Multi_Send.Size = new System.Drawing.Size(121, 30);
            this.Multi_Send.TabIndex = 1;
            this.Multi_Send.Text = "批量发送";
            this.Multi_Send.UseVisualStyleBackColor = true;
            this.Multi_Send.Click += new System.EventHandler(this.Multi_Send_Click);
            // 
            // Device_Restore_bt
            // 
            this.Device_Restore_bt.Location = new System.Drawing.Point(14, 19);
            this.Device_Restore_bt.Name = "Device_Restore_bt";
            this.Device_Restore_bt.Size = new System.Drawing.Size(126, 82);
            this.Device_Restore_bt.TabIndex = 0;
            this.Device_Restore_bt.Text = "设备列表重传";
            this.Device_Restore_bt.UseVisualStyleBackColor = true;
            this.Device_Restore_bt.Click += new System.EventHandler(this.Device_Restore_bt_Click);
            // 
            // sendtime_lb
            // 
            this.sendtime_lb.AutoSize = true;
            this.sendtime_lb.Location = new System.Drawing.Point(203, 28);
            this.sendtime_lb.Name = "sendtime_lb";
            this.sendtime_lb.Size = new System.Drawing.Size(99, 15);
            this.sendtime_lb.TabIndex = 4;
            this.sendtime_lb.Text = "发送时间(ms)";
            // 
            // device_information_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 647);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.device_fast_label);
            this.Controls.Add(this.form2_list);
            this.Name = "device_information_form";
            this.Text = "Device_form";
            this.Load += new System.EventHandler(this.device_information_form_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.ListView form2_list;
        public System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ColumnHeader columnHeader2;
        public System.Windows.Forms.ColumnHeader columnHeader3;
        public System.Windows.Forms.ColumnHeader columnHeader4;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ComboBox read_AttrNum_com;
        public System.Windows.Forms.ComboBox write_AttrNum_com;
        public System.Windows.Forms.ComboBox Com_AttrNum_com;
        public System.Windows.Forms.Label Com_AttrNum;
        public System.Windows.Forms.Label write_AttrNum;
        public System.Windows.Forms.Label read_AttrNum;
        public System.Windows.Forms.Button read_bt;
        public System.Windows.Forms.Button write_bt;
        public System.Windows.Forms.Button com_bt;
        public System.Windows.Forms.Label device_fast_label;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox Muilt_time_txt;
        public System.Windows.Forms.ColumnHeader columnHeader5;
        public System.Windows.Forms.Button Device_Restore_bt;
        public System.Windows.Forms.Label sendtime_lb;
        public System.Windows.Forms.CheckBox Multi_KEY;
        public System.Windows.Forms.Button Multi_Send;
    }
}
