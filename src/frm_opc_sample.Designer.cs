namespace OPC_Conector_Sample
{
    partial class frm_opc_sample
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.bt_UAAE_IsSubscribed_off = new System.Windows.Forms.Button();
            this.bt_UAAE_IsSubscribed_on = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tbUAOPCName = new System.Windows.Forms.TextBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.li_ua_result = new System.Windows.Forms.ListBox();
            this.button5 = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tv_ua_browsing = new System.Windows.Forms.TreeView();
            this.lv_UA_ReadWrite = new System.Windows.Forms.ListView();
            this.UA_ItemID = new System.Windows.Forms.ColumnHeader();
            this.UA_Value = new System.Windows.Forms.ColumnHeader();
            this.UA_Ref = new System.Windows.Forms.ColumnHeader();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.bt_enebeld = new System.Windows.Forms.Button();
            this.bt_disiabel = new System.Windows.Forms.Button();
            this.bt_Confirm = new System.Windows.Forms.Button();
            this.bt_Acknowledge = new System.Windows.Forms.Button();
            this.bt_Event_Command = new System.Windows.Forms.Button();
            this.ConditionsLV = new System.Windows.Forms.ListView();
            this.SourceCH = new System.Windows.Forms.ColumnHeader();
            this.ConditionNameCH = new System.Windows.Forms.ColumnHeader();
            this.BranchCH = new System.Windows.Forms.ColumnHeader();
            this.ConditionTypeCH = new System.Windows.Forms.ColumnHeader();
            this.SeverityCH = new System.Windows.Forms.ColumnHeader();
            this.TimeCH = new System.Windows.Forms.ColumnHeader();
            this.StateCH = new System.Windows.Forms.ColumnHeader();
            this.MessageCH = new System.Windows.Forms.ColumnHeader();
            this.CommentCH = new System.Windows.Forms.ColumnHeader();
            this.Sourceid = new System.Windows.Forms.ColumnHeader();
            this.bt_UA_Brows = new System.Windows.Forms.Button();
            this.bt_UA_Connect = new System.Windows.Forms.Button();
            this.bt_UA_disconect = new System.Windows.Forms.Button();
            this.bt_UA_IsSubscribed_off = new System.Windows.Forms.Button();
            this.bt_UA_IsSubscribed_on = new System.Windows.Forms.Button();
            this.bt_UA_Write = new System.Windows.Forms.Button();
            this.bt_UA_Read = new System.Windows.Forms.Button();
            this.bt_UA_Items_Brows = new System.Windows.Forms.Button();
            this.com_UA_server_list = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1041, 642);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.bt_UAAE_IsSubscribed_off);
            this.tabPage4.Controls.Add(this.bt_UAAE_IsSubscribed_on);
            this.tabPage4.Controls.Add(this.textBox1);
            this.tabPage4.Controls.Add(this.tbUAOPCName);
            this.tabPage4.Controls.Add(this.tabControl2);
            this.tabPage4.Controls.Add(this.bt_UA_Brows);
            this.tabPage4.Controls.Add(this.bt_UA_Connect);
            this.tabPage4.Controls.Add(this.bt_UA_disconect);
            this.tabPage4.Controls.Add(this.bt_UA_IsSubscribed_off);
            this.tabPage4.Controls.Add(this.bt_UA_IsSubscribed_on);
            this.tabPage4.Controls.Add(this.bt_UA_Write);
            this.tabPage4.Controls.Add(this.bt_UA_Read);
            this.tabPage4.Controls.Add(this.bt_UA_Items_Brows);
            this.tabPage4.Controls.Add(this.com_UA_server_list);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1033, 616);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "OPC UA DA-AE";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // bt_UAAE_IsSubscribed_off
            // 
            this.bt_UAAE_IsSubscribed_off.Location = new System.Drawing.Point(104, 387);
            this.bt_UAAE_IsSubscribed_off.Name = "bt_UAAE_IsSubscribed_off";
            this.bt_UAAE_IsSubscribed_off.Size = new System.Drawing.Size(84, 59);
            this.bt_UAAE_IsSubscribed_off.TabIndex = 42;
            this.bt_UAAE_IsSubscribed_off.Text = "AE Subscribed off";
            this.bt_UAAE_IsSubscribed_off.UseVisualStyleBackColor = true;
            this.bt_UAAE_IsSubscribed_off.Click += new System.EventHandler(this.bt_UAAE_IsSubscribed_off_Click);
            // 
            // bt_UAAE_IsSubscribed_on
            // 
            this.bt_UAAE_IsSubscribed_on.Location = new System.Drawing.Point(5, 387);
            this.bt_UAAE_IsSubscribed_on.Name = "bt_UAAE_IsSubscribed_on";
            this.bt_UAAE_IsSubscribed_on.Size = new System.Drawing.Size(84, 59);
            this.bt_UAAE_IsSubscribed_on.TabIndex = 41;
            this.bt_UAAE_IsSubscribed_on.Text = "AE Subscribed on";
            this.bt_UAAE_IsSubscribed_on.UseVisualStyleBackColor = true;
            this.bt_UAAE_IsSubscribed_on.Click += new System.EventHandler(this.bt_UAAE_IsSubscribed_on_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(128, 82);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(49, 20);
            this.textBox1.TabIndex = 39;
            // 
            // tbUAOPCName
            // 
            this.tbUAOPCName.Location = new System.Drawing.Point(205, 34);
            this.tbUAOPCName.Name = "tbUAOPCName";
            this.tbUAOPCName.Size = new System.Drawing.Size(512, 20);
            this.tbUAOPCName.TabIndex = 38;
            this.tbUAOPCName.Text = "DA";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Location = new System.Drawing.Point(205, 61);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(819, 550);
            this.tabControl2.TabIndex = 37;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.li_ua_result);
            this.tabPage5.Controls.Add(this.button5);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(811, 524);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "DA Result";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // li_ua_result
            // 
            this.li_ua_result.DisplayMember = "Caption";
            this.li_ua_result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.li_ua_result.FormattingEnabled = true;
            this.li_ua_result.Location = new System.Drawing.Point(3, 3);
            this.li_ua_result.Name = "li_ua_result";
            this.li_ua_result.Size = new System.Drawing.Size(805, 518);
            this.li_ua_result.TabIndex = 41;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(-146, 363);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(84, 59);
            this.button5.TabIndex = 40;
            this.button5.Text = "Subscribed on";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.splitContainer1);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(811, 524);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "Brows Result";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tv_ua_browsing);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lv_UA_ReadWrite);
            this.splitContainer1.Size = new System.Drawing.Size(805, 518);
            this.splitContainer1.SplitterDistance = 355;
            this.splitContainer1.TabIndex = 1;
            // 
            // tv_ua_browsing
            // 
            this.tv_ua_browsing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_ua_browsing.Location = new System.Drawing.Point(0, 0);
            this.tv_ua_browsing.Name = "tv_ua_browsing";
            this.tv_ua_browsing.Size = new System.Drawing.Size(355, 518);
            this.tv_ua_browsing.TabIndex = 0;
            this.tv_ua_browsing.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_ua_browsing_AfterSelect);
            // 
            // lv_UA_ReadWrite
            // 
            this.lv_UA_ReadWrite.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.UA_ItemID,
            this.UA_Value,
            this.UA_Ref});
            this.lv_UA_ReadWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_UA_ReadWrite.Location = new System.Drawing.Point(0, 0);
            this.lv_UA_ReadWrite.Name = "lv_UA_ReadWrite";
            this.lv_UA_ReadWrite.Size = new System.Drawing.Size(446, 518);
            this.lv_UA_ReadWrite.TabIndex = 0;
            this.lv_UA_ReadWrite.UseCompatibleStateImageBehavior = false;
            this.lv_UA_ReadWrite.View = System.Windows.Forms.View.List;
            // 
            // UA_ItemID
            // 
            this.UA_ItemID.Text = "ItemID";
            // 
            // UA_Value
            // 
            this.UA_Value.Text = "Value";
            // 
            // UA_Ref
            // 
            this.UA_Ref.Text = "Ref";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.splitContainer2);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(811, 524);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "AE Result";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.bt_enebeld);
            this.splitContainer2.Panel1.Controls.Add(this.bt_disiabel);
            this.splitContainer2.Panel1.Controls.Add(this.bt_Confirm);
            this.splitContainer2.Panel1.Controls.Add(this.bt_Acknowledge);
            this.splitContainer2.Panel1.Controls.Add(this.bt_Event_Command);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ConditionsLV);
            this.splitContainer2.Size = new System.Drawing.Size(811, 524);
            this.splitContainer2.SplitterDistance = 47;
            this.splitContainer2.TabIndex = 0;
            // 
            // bt_enebeld
            // 
            this.bt_enebeld.Location = new System.Drawing.Point(453, 4);
            this.bt_enebeld.Name = "bt_enebeld";
            this.bt_enebeld.Size = new System.Drawing.Size(84, 38);
            this.bt_enebeld.TabIndex = 48;
            this.bt_enebeld.Text = "Event Enable";
            this.bt_enebeld.UseVisualStyleBackColor = true;
            this.bt_enebeld.Click += new System.EventHandler(this.bt_enebeld_Click);
            // 
            // bt_disiabel
            // 
            this.bt_disiabel.Location = new System.Drawing.Point(363, 4);
            this.bt_disiabel.Name = "bt_disiabel";
            this.bt_disiabel.Size = new System.Drawing.Size(84, 38);
            this.bt_disiabel.TabIndex = 47;
            this.bt_disiabel.Text = "Event disiabel";
            this.bt_disiabel.UseVisualStyleBackColor = true;
            this.bt_disiabel.Click += new System.EventHandler(this.bt_disiabel_Click);
            // 
            // bt_Confirm
            // 
            this.bt_Confirm.Location = new System.Drawing.Point(183, 3);
            this.bt_Confirm.Name = "bt_Confirm";
            this.bt_Confirm.Size = new System.Drawing.Size(84, 38);
            this.bt_Confirm.TabIndex = 46;
            this.bt_Confirm.Text = "Event Confirm";
            this.bt_Confirm.UseVisualStyleBackColor = true;
            this.bt_Confirm.Click += new System.EventHandler(this.bt_Confirm_Click);
            // 
            // bt_Acknowledge
            // 
            this.bt_Acknowledge.Location = new System.Drawing.Point(93, 3);
            this.bt_Acknowledge.Name = "bt_Acknowledge";
            this.bt_Acknowledge.Size = new System.Drawing.Size(84, 38);
            this.bt_Acknowledge.TabIndex = 45;
            this.bt_Acknowledge.Text = "Event Acknowledge";
            this.bt_Acknowledge.UseVisualStyleBackColor = true;
            this.bt_Acknowledge.Click += new System.EventHandler(this.bt_Acknowledge_Click);
            // 
            // bt_Event_Command
            // 
            this.bt_Event_Command.Location = new System.Drawing.Point(3, 3);
            this.bt_Event_Command.Name = "bt_Event_Command";
            this.bt_Event_Command.Size = new System.Drawing.Size(84, 38);
            this.bt_Event_Command.TabIndex = 44;
            this.bt_Event_Command.Text = "Event Command";
            this.bt_Event_Command.UseVisualStyleBackColor = true;
            this.bt_Event_Command.Click += new System.EventHandler(this.bt_Event_Command_Click);
            // 
            // ConditionsLV
            // 
            this.ConditionsLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SourceCH,
            this.ConditionNameCH,
            this.BranchCH,
            this.ConditionTypeCH,
            this.SeverityCH,
            this.TimeCH,
            this.StateCH,
            this.MessageCH,
            this.CommentCH,
            this.Sourceid});
            this.ConditionsLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConditionsLV.FullRowSelect = true;
            this.ConditionsLV.Location = new System.Drawing.Point(0, 0);
            this.ConditionsLV.Name = "ConditionsLV";
            this.ConditionsLV.Size = new System.Drawing.Size(811, 473);
            this.ConditionsLV.TabIndex = 5;
            this.ConditionsLV.UseCompatibleStateImageBehavior = false;
            this.ConditionsLV.View = System.Windows.Forms.View.Details;
            // 
            // SourceCH
            // 
            this.SourceCH.Text = "Source";
            // 
            // ConditionNameCH
            // 
            this.ConditionNameCH.Text = "Condition";
            // 
            // BranchCH
            // 
            this.BranchCH.Text = "Branch";
            // 
            // ConditionTypeCH
            // 
            this.ConditionTypeCH.Text = "Type";
            // 
            // SeverityCH
            // 
            this.SeverityCH.Text = "Severity";
            this.SeverityCH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TimeCH
            // 
            this.TimeCH.Text = "Time";
            this.TimeCH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // StateCH
            // 
            this.StateCH.Text = "State";
            // 
            // MessageCH
            // 
            this.MessageCH.Text = "Message";
            // 
            // CommentCH
            // 
            this.CommentCH.Text = "Comment";
            // 
            // Sourceid
            // 
            this.Sourceid.Text = "Sourceid";
            // 
            // bt_UA_Brows
            // 
            this.bt_UA_Brows.Location = new System.Drawing.Point(5, 7);
            this.bt_UA_Brows.Name = "bt_UA_Brows";
            this.bt_UA_Brows.Size = new System.Drawing.Size(183, 48);
            this.bt_UA_Brows.TabIndex = 36;
            this.bt_UA_Brows.Text = "Server Brows";
            this.bt_UA_Brows.UseVisualStyleBackColor = true;
            this.bt_UA_Brows.Click += new System.EventHandler(this.bt_UA_Brows_Click);
            // 
            // bt_UA_Connect
            // 
            this.bt_UA_Connect.Location = new System.Drawing.Point(5, 61);
            this.bt_UA_Connect.Name = "bt_UA_Connect";
            this.bt_UA_Connect.Size = new System.Drawing.Size(183, 60);
            this.bt_UA_Connect.TabIndex = 35;
            this.bt_UA_Connect.Text = "Connect";
            this.bt_UA_Connect.UseVisualStyleBackColor = true;
            this.bt_UA_Connect.Click += new System.EventHandler(this.bt_UA_Connect_Click_1);
            // 
            // bt_UA_disconect
            // 
            this.bt_UA_disconect.Location = new System.Drawing.Point(8, 548);
            this.bt_UA_disconect.Name = "bt_UA_disconect";
            this.bt_UA_disconect.Size = new System.Drawing.Size(180, 59);
            this.bt_UA_disconect.TabIndex = 34;
            this.bt_UA_disconect.Text = "Disconnect";
            this.bt_UA_disconect.UseVisualStyleBackColor = true;
            this.bt_UA_disconect.Click += new System.EventHandler(this.bt_UA_disconect_Click);
            // 
            // bt_UA_IsSubscribed_off
            // 
            this.bt_UA_IsSubscribed_off.Location = new System.Drawing.Point(104, 257);
            this.bt_UA_IsSubscribed_off.Name = "bt_UA_IsSubscribed_off";
            this.bt_UA_IsSubscribed_off.Size = new System.Drawing.Size(84, 59);
            this.bt_UA_IsSubscribed_off.TabIndex = 32;
            this.bt_UA_IsSubscribed_off.Text = "Subscribed off";
            this.bt_UA_IsSubscribed_off.UseVisualStyleBackColor = true;
            this.bt_UA_IsSubscribed_off.Click += new System.EventHandler(this.bt_UA_IsSubscribed_off_Click_1);
            // 
            // bt_UA_IsSubscribed_on
            // 
            this.bt_UA_IsSubscribed_on.Location = new System.Drawing.Point(5, 257);
            this.bt_UA_IsSubscribed_on.Name = "bt_UA_IsSubscribed_on";
            this.bt_UA_IsSubscribed_on.Size = new System.Drawing.Size(84, 59);
            this.bt_UA_IsSubscribed_on.TabIndex = 31;
            this.bt_UA_IsSubscribed_on.Text = "Subscribed on";
            this.bt_UA_IsSubscribed_on.UseVisualStyleBackColor = true;
            this.bt_UA_IsSubscribed_on.Click += new System.EventHandler(this.bt_UA_IsSubscribed_on_Click_1);
            // 
            // bt_UA_Write
            // 
            this.bt_UA_Write.Location = new System.Drawing.Point(5, 192);
            this.bt_UA_Write.Name = "bt_UA_Write";
            this.bt_UA_Write.Size = new System.Drawing.Size(183, 59);
            this.bt_UA_Write.TabIndex = 30;
            this.bt_UA_Write.Text = "Write Items";
            this.bt_UA_Write.UseVisualStyleBackColor = true;
            this.bt_UA_Write.Click += new System.EventHandler(this.bt_UA_Write_Click_1);
            // 
            // bt_UA_Read
            // 
            this.bt_UA_Read.Location = new System.Drawing.Point(5, 127);
            this.bt_UA_Read.Name = "bt_UA_Read";
            this.bt_UA_Read.Size = new System.Drawing.Size(183, 59);
            this.bt_UA_Read.TabIndex = 29;
            this.bt_UA_Read.Text = "Read Items";
            this.bt_UA_Read.UseVisualStyleBackColor = true;
            this.bt_UA_Read.Click += new System.EventHandler(this.bt_UA_Read_Click_1);
            // 
            // bt_UA_Items_Brows
            // 
            this.bt_UA_Items_Brows.Location = new System.Drawing.Point(8, 322);
            this.bt_UA_Items_Brows.Name = "bt_UA_Items_Brows";
            this.bt_UA_Items_Brows.Size = new System.Drawing.Size(180, 59);
            this.bt_UA_Items_Brows.TabIndex = 28;
            this.bt_UA_Items_Brows.Text = "Items Brows";
            this.bt_UA_Items_Brows.UseVisualStyleBackColor = true;
            this.bt_UA_Items_Brows.Click += new System.EventHandler(this.bt_UA_Items_Brows_Click);
            // 
            // com_UA_server_list
            // 
            this.com_UA_server_list.FormattingEnabled = true;
            this.com_UA_server_list.Location = new System.Drawing.Point(205, 7);
            this.com_UA_server_list.Name = "com_UA_server_list";
            this.com_UA_server_list.Size = new System.Drawing.Size(512, 21);
            this.com_UA_server_list.TabIndex = 27;
            this.com_UA_server_list.Text = "opc.tcp://localhost:56331/UA/RoOPCServer";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frm_opc_sample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1043, 656);
            this.Controls.Add(this.tabControl1);
            this.Name = "frm_opc_sample";
            this.Text = "OPC Sample";
            this.Load += new System.EventHandler(this.frm_opc_sample_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button bt_UA_Brows;
        private System.Windows.Forms.Button bt_UA_Connect;
        private System.Windows.Forms.Button bt_UA_disconect;
        private System.Windows.Forms.Button bt_UA_IsSubscribed_off;
        private System.Windows.Forms.Button bt_UA_IsSubscribed_on;
        private System.Windows.Forms.Button bt_UA_Write;
        private System.Windows.Forms.Button bt_UA_Read;
        private System.Windows.Forms.Button bt_UA_Items_Brows;
        private System.Windows.Forms.ComboBox com_UA_server_list;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TreeView tv_ua_browsing;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lv_UA_ReadWrite;
        private System.Windows.Forms.ColumnHeader UA_ItemID;
        private System.Windows.Forms.ColumnHeader UA_Value;
        private System.Windows.Forms.ColumnHeader UA_Ref;
        private System.Windows.Forms.TextBox tbUAOPCName;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button bt_UAAE_IsSubscribed_on;
        private System.Windows.Forms.Button bt_UAAE_IsSubscribed_off;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.ListBox li_ua_result;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button bt_Event_Command;
        private System.Windows.Forms.ListView ConditionsLV;
        private System.Windows.Forms.ColumnHeader SourceCH;
        private System.Windows.Forms.ColumnHeader ConditionNameCH;
        private System.Windows.Forms.ColumnHeader BranchCH;
        private System.Windows.Forms.ColumnHeader ConditionTypeCH;
        private System.Windows.Forms.ColumnHeader SeverityCH;
        private System.Windows.Forms.ColumnHeader TimeCH;
        private System.Windows.Forms.ColumnHeader StateCH;
        private System.Windows.Forms.ColumnHeader MessageCH;
        private System.Windows.Forms.ColumnHeader CommentCH;
        private System.Windows.Forms.Button bt_Acknowledge;
        private System.Windows.Forms.ColumnHeader Sourceid;
        private System.Windows.Forms.Button bt_Confirm;
        private System.Windows.Forms.Button bt_enebeld;
        private System.Windows.Forms.Button bt_disiabel;
    }
}
