using System.Windows.Forms;
namespace M3_TestSoftware
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ConnectLabel = new System.Windows.Forms.Label();
            this.DisconLabel = new System.Windows.Forms.Label();
            this.GetStatLabel = new System.Windows.Forms.Label();
            this.SetTVGLabel = new System.Windows.Forms.Label();
            this.ALabel = new System.Windows.Forms.Label();
            this.BLabel = new System.Windows.Forms.Label();
            this.CLabel = new System.Windows.Forms.Label();
            this.LLabel = new System.Windows.Forms.Label();
            this.StartPLabel = new System.Windows.Forms.Label();
            this.RecordLabel = new System.Windows.Forms.Label();
            this.ExportLabel = new System.Windows.Forms.Label();
            this.DelayLabel = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TestingTab = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.CMDLabel = new System.Windows.Forms.Label();
            this.CMDListbox = new System.Windows.Forms.ListBox();
            this.DelButton = new System.Windows.Forms.Button();
            this.DelAllButton = new System.Windows.Forms.Button();
            this.CancelEXEButton = new System.Windows.Forms.Button();
            this.ExecuteButton = new System.Windows.Forms.Button();
            this.ResponseListbox = new System.Windows.Forms.ListBox();
            this.ResponseLabel = new System.Windows.Forms.Label();
            this.arrow1 = new System.Windows.Forms.Label();
            this.arrow2 = new System.Windows.Forms.Label();
            this.SonarDisconnectButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ATextBox = new System.Windows.Forms.TextBox();
            this.CTextBox = new System.Windows.Forms.TextBox();
            this.BTextBox = new System.Windows.Forms.TextBox();
            this.LTextBox = new System.Windows.Forms.TextBox();
            this.CustomCMDButton = new System.Windows.Forms.Button();
            this.CustomCMDLabel = new System.Windows.Forms.Label();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.SetModeButton = new System.Windows.Forms.Button();
            this.StopPButton = new System.Windows.Forms.Button();
            this.DisconButton = new System.Windows.Forms.Button();
            this.StopPLabel = new System.Windows.Forms.Label();
            this.SetModeLabel = new System.Windows.Forms.Label();
            this.GetStatButton = new System.Windows.Forms.Button();
            this.SetTVGButton = new System.Windows.Forms.Button();
            this.ModeTextBox = new System.Windows.Forms.TextBox();
            this.DelayButton = new System.Windows.Forms.Button();
            this.DelayTextbox = new System.Windows.Forms.TextBox();
            this.StartPButton = new System.Windows.Forms.Button();
            this.StopExpButton = new System.Windows.Forms.Button();
            this.StartExpButton = new System.Windows.Forms.Button();
            this.StopRecButton = new System.Windows.Forms.Button();
            this.StartRecButton = new System.Windows.Forms.Button();
            this.SonarConnectButton = new System.Windows.Forms.Button();
            this.TotalBytesLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SaveCMDLabel = new System.Windows.Forms.Label();
            this.OpenCMDLabel = new System.Windows.Forms.Label();
            this.SaveCMDTextbox = new System.Windows.Forms.TextBox();
            this.OpenCMDTextbox = new System.Windows.Forms.TextBox();
            this.SaveCMDbutton = new System.Windows.Forms.Button();
            this.OpenCMDbutton = new System.Windows.Forms.Button();
            this.SaveIMBButton = new System.Windows.Forms.Button();
            this.DisplaySonarCheckBox = new System.Windows.Forms.CheckBox();
            this.IMBFileTextbox = new System.Windows.Forms.TextBox();
            this.CreateIMBCheckBox = new System.Windows.Forms.CheckBox();
            this.TotalBytesText = new System.Windows.Forms.Label();
            this.ConfigTab = new System.Windows.Forms.TabPage();
            this.IMBPortMaskTextbox = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TimeoutTextbox = new System.Windows.Forms.TextBox();
            this.TimeoutLabel = new System.Windows.Forms.Label();
            this.DefaultLogButton = new System.Windows.Forms.Button();
            this.ConfigSaveButton = new System.Windows.Forms.Button();
            this.CmdsPortMaskTextbox = new System.Windows.Forms.MaskedTextBox();
            this.LogFileButton = new System.Windows.Forms.Button();
            this.ConfigOpenButton = new System.Windows.Forms.Button();
            this.IPTextbox = new System.Windows.Forms.TextBox();
            this.IPFileTextbox = new System.Windows.Forms.TextBox();
            this.IPConfigLabel = new System.Windows.Forms.Label();
            this.PortLabel = new System.Windows.Forms.Label();
            this.IPLabel = new System.Windows.Forms.Label();
            this.LogFileTextbox = new System.Windows.Forms.TextBox();
            this.LogFolderLabel = new System.Windows.Forms.Label();
            this.SaveCMDFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openCMDFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ConfigOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ConfigSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.LogFileFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.SonarDisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.OpenTextCMDFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveIMBFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.IMBfileTimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.TestingTab.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ConfigTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConnectLabel
            // 
            this.ConnectLabel.AutoSize = true;
            this.ConnectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnectLabel.Location = new System.Drawing.Point(7, 22);
            this.ConnectLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ConnectLabel.Name = "ConnectLabel";
            this.ConnectLabel.Size = new System.Drawing.Size(71, 20);
            this.ConnectLabel.TabIndex = 0;
            this.ConnectLabel.Text = "Connect";
            // 
            // DisconLabel
            // 
            this.DisconLabel.AutoSize = true;
            this.DisconLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisconLabel.Location = new System.Drawing.Point(7, 56);
            this.DisconLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DisconLabel.Name = "DisconLabel";
            this.DisconLabel.Size = new System.Drawing.Size(94, 20);
            this.DisconLabel.TabIndex = 1;
            this.DisconLabel.Text = "Disconnect";
            // 
            // GetStatLabel
            // 
            this.GetStatLabel.AutoSize = true;
            this.GetStatLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetStatLabel.Location = new System.Drawing.Point(7, 90);
            this.GetStatLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.GetStatLabel.Name = "GetStatLabel";
            this.GetStatLabel.Size = new System.Drawing.Size(89, 20);
            this.GetStatLabel.TabIndex = 2;
            this.GetStatLabel.Text = "Get Status";
            // 
            // SetTVGLabel
            // 
            this.SetTVGLabel.AutoSize = true;
            this.SetTVGLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetTVGLabel.Location = new System.Drawing.Point(45, 309);
            this.SetTVGLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SetTVGLabel.Name = "SetTVGLabel";
            this.SetTVGLabel.Size = new System.Drawing.Size(0, 20);
            this.SetTVGLabel.TabIndex = 3;
            // 
            // ALabel
            // 
            this.ALabel.AutoSize = true;
            this.ALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ALabel.Location = new System.Drawing.Point(1, 31);
            this.ALabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ALabel.Name = "ALabel";
            this.ALabel.Size = new System.Drawing.Size(25, 20);
            this.ALabel.TabIndex = 4;
            this.ALabel.Text = "A:";
            // 
            // BLabel
            // 
            this.BLabel.AutoSize = true;
            this.BLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BLabel.Location = new System.Drawing.Point(77, 31);
            this.BLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.BLabel.Name = "BLabel";
            this.BLabel.Size = new System.Drawing.Size(26, 20);
            this.BLabel.TabIndex = 5;
            this.BLabel.Text = "B:";
            // 
            // CLabel
            // 
            this.CLabel.AutoSize = true;
            this.CLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CLabel.Location = new System.Drawing.Point(1, 60);
            this.CLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CLabel.Name = "CLabel";
            this.CLabel.Size = new System.Drawing.Size(26, 20);
            this.CLabel.TabIndex = 6;
            this.CLabel.Text = "C:";
            // 
            // LLabel
            // 
            this.LLabel.AutoSize = true;
            this.LLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LLabel.Location = new System.Drawing.Point(79, 60);
            this.LLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LLabel.Name = "LLabel";
            this.LLabel.Size = new System.Drawing.Size(24, 20);
            this.LLabel.TabIndex = 7;
            this.LLabel.Text = "L:";
            // 
            // StartPLabel
            // 
            this.StartPLabel.AutoSize = true;
            this.StartPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartPLabel.Location = new System.Drawing.Point(7, 309);
            this.StartPLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.StartPLabel.Name = "StartPLabel";
            this.StartPLabel.Size = new System.Drawing.Size(83, 20);
            this.StartPLabel.TabIndex = 8;
            this.StartPLabel.Text = "Start Ping";
            // 
            // RecordLabel
            // 
            this.RecordLabel.AutoSize = true;
            this.RecordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RecordLabel.Location = new System.Drawing.Point(8, 385);
            this.RecordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RecordLabel.Name = "RecordLabel";
            this.RecordLabel.Size = new System.Drawing.Size(63, 20);
            this.RecordLabel.TabIndex = 10;
            this.RecordLabel.Text = "Record";
            // 
            // ExportLabel
            // 
            this.ExportLabel.AutoSize = true;
            this.ExportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExportLabel.Location = new System.Drawing.Point(9, 416);
            this.ExportLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ExportLabel.Name = "ExportLabel";
            this.ExportLabel.Size = new System.Drawing.Size(57, 20);
            this.ExportLabel.TabIndex = 11;
            this.ExportLabel.Text = "Export";
            // 
            // DelayLabel
            // 
            this.DelayLabel.AutoSize = true;
            this.DelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DelayLabel.Location = new System.Drawing.Point(9, 461);
            this.DelayLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DelayLabel.Name = "DelayLabel";
            this.DelayLabel.Size = new System.Drawing.Size(110, 20);
            this.DelayLabel.TabIndex = 12;
            this.DelayLabel.Text = "Delay (secs):";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TestingTab);
            this.tabControl1.Controls.Add(this.ConfigTab);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1121, 705);
            this.tabControl1.TabIndex = 14;
            // 
            // TestingTab
            // 
            this.TestingTab.BackColor = System.Drawing.Color.Cornsilk;
            this.TestingTab.Controls.Add(this.groupBox4);
            this.TestingTab.Controls.Add(this.SonarDisconnectButton);
            this.TestingTab.Controls.Add(this.groupBox2);
            this.TestingTab.Controls.Add(this.SonarConnectButton);
            this.TestingTab.Controls.Add(this.TotalBytesLabel);
            this.TestingTab.Controls.Add(this.groupBox1);
            this.TestingTab.Controls.Add(this.SaveIMBButton);
            this.TestingTab.Controls.Add(this.DisplaySonarCheckBox);
            this.TestingTab.Controls.Add(this.IMBFileTextbox);
            this.TestingTab.Controls.Add(this.CreateIMBCheckBox);
            this.TestingTab.Controls.Add(this.TotalBytesText);
            this.TestingTab.Location = new System.Drawing.Point(4, 29);
            this.TestingTab.Margin = new System.Windows.Forms.Padding(4);
            this.TestingTab.Name = "TestingTab";
            this.TestingTab.Padding = new System.Windows.Forms.Padding(4);
            this.TestingTab.Size = new System.Drawing.Size(1113, 672);
            this.TestingTab.TabIndex = 0;
            this.TestingTab.Text = "Testing";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.CMDLabel);
            this.groupBox4.Controls.Add(this.CMDListbox);
            this.groupBox4.Controls.Add(this.DelButton);
            this.groupBox4.Controls.Add(this.DelAllButton);
            this.groupBox4.Controls.Add(this.CancelEXEButton);
            this.groupBox4.Controls.Add(this.ExecuteButton);
            this.groupBox4.Controls.Add(this.ResponseListbox);
            this.groupBox4.Controls.Add(this.ResponseLabel);
            this.groupBox4.Controls.Add(this.arrow1);
            this.groupBox4.Controls.Add(this.arrow2);
            this.groupBox4.Location = new System.Drawing.Point(282, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(823, 528);
            this.groupBox4.TabIndex = 66;
            this.groupBox4.TabStop = false;
            // 
            // CMDLabel
            // 
            this.CMDLabel.AutoSize = true;
            this.CMDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDLabel.Location = new System.Drawing.Point(7, 22);
            this.CMDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CMDLabel.Name = "CMDLabel";
            this.CMDLabel.Size = new System.Drawing.Size(148, 20);
            this.CMDLabel.TabIndex = 42;
            this.CMDLabel.Text = "Command Script";
            // 
            // CMDListbox
            // 
            this.CMDListbox.FormattingEnabled = true;
            this.CMDListbox.HorizontalScrollbar = true;
            this.CMDListbox.ItemHeight = 20;
            this.CMDListbox.Location = new System.Drawing.Point(11, 46);
            this.CMDListbox.Margin = new System.Windows.Forms.Padding(4);
            this.CMDListbox.Name = "CMDListbox";
            this.CMDListbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.CMDListbox.Size = new System.Drawing.Size(251, 424);
            this.CMDListbox.TabIndex = 29;
            // 
            // DelButton
            // 
            this.DelButton.Location = new System.Drawing.Point(162, 482);
            this.DelButton.Margin = new System.Windows.Forms.Padding(4);
            this.DelButton.Name = "DelButton";
            this.DelButton.Size = new System.Drawing.Size(100, 28);
            this.DelButton.TabIndex = 40;
            this.DelButton.Text = "Delete";
            this.DelButton.UseVisualStyleBackColor = true;
            this.DelButton.Click += new System.EventHandler(this.DelButton_Click);
            // 
            // DelAllButton
            // 
            this.DelAllButton.Location = new System.Drawing.Point(11, 482);
            this.DelAllButton.Margin = new System.Windows.Forms.Padding(4);
            this.DelAllButton.Name = "DelAllButton";
            this.DelAllButton.Size = new System.Drawing.Size(100, 28);
            this.DelAllButton.TabIndex = 41;
            this.DelAllButton.Text = "Delete All";
            this.DelAllButton.UseVisualStyleBackColor = true;
            this.DelAllButton.Click += new System.EventHandler(this.DelAllButton_Click);
            // 
            // CancelEXEButton
            // 
            this.CancelEXEButton.Enabled = false;
            this.CancelEXEButton.Location = new System.Drawing.Point(270, 258);
            this.CancelEXEButton.Margin = new System.Windows.Forms.Padding(4);
            this.CancelEXEButton.Name = "CancelEXEButton";
            this.CancelEXEButton.Size = new System.Drawing.Size(108, 28);
            this.CancelEXEButton.TabIndex = 49;
            this.CancelEXEButton.Text = "Cancel";
            this.CancelEXEButton.UseVisualStyleBackColor = true;
            this.CancelEXEButton.Click += new System.EventHandler(this.CancelEXEButton_Click);
            // 
            // ExecuteButton
            // 
            this.ExecuteButton.Location = new System.Drawing.Point(270, 179);
            this.ExecuteButton.Margin = new System.Windows.Forms.Padding(4);
            this.ExecuteButton.Name = "ExecuteButton";
            this.ExecuteButton.Size = new System.Drawing.Size(108, 28);
            this.ExecuteButton.TabIndex = 44;
            this.ExecuteButton.Text = "Execute";
            this.ExecuteButton.UseVisualStyleBackColor = true;
            this.ExecuteButton.Click += new System.EventHandler(this.ExecuteButton_Click);
            // 
            // ResponseListbox
            // 
            this.ResponseListbox.HorizontalScrollbar = true;
            this.ResponseListbox.ItemHeight = 20;
            this.ResponseListbox.Location = new System.Drawing.Point(386, 46);
            this.ResponseListbox.Margin = new System.Windows.Forms.Padding(4);
            this.ResponseListbox.Name = "ResponseListbox";
            this.ResponseListbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ResponseListbox.Size = new System.Drawing.Size(430, 464);
            this.ResponseListbox.TabIndex = 30;
            // 
            // ResponseLabel
            // 
            this.ResponseLabel.AutoSize = true;
            this.ResponseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResponseLabel.Location = new System.Drawing.Point(382, 22);
            this.ResponseLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ResponseLabel.Name = "ResponseLabel";
            this.ResponseLabel.Size = new System.Drawing.Size(181, 20);
            this.ResponseLabel.TabIndex = 43;
            this.ResponseLabel.Text = "Test Execution Logs";
            // 
            // arrow1
            // 
            this.arrow1.AutoSize = true;
            this.arrow1.Location = new System.Drawing.Point(292, 155);
            this.arrow1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.arrow1.Name = "arrow1";
            this.arrow1.Size = new System.Drawing.Size(67, 20);
            this.arrow1.TabIndex = 45;
            this.arrow1.Text = "-------->";
            // 
            // arrow2
            // 
            this.arrow2.AutoSize = true;
            this.arrow2.Location = new System.Drawing.Point(292, 211);
            this.arrow2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.arrow2.Name = "arrow2";
            this.arrow2.Size = new System.Drawing.Size(67, 20);
            this.arrow2.TabIndex = 46;
            this.arrow2.Text = "-------->";
            // 
            // SonarDisconnectButton
            // 
            this.SonarDisconnectButton.Location = new System.Drawing.Point(884, 622);
            this.SonarDisconnectButton.Margin = new System.Windows.Forms.Padding(4);
            this.SonarDisconnectButton.Name = "SonarDisconnectButton";
            this.SonarDisconnectButton.Size = new System.Drawing.Size(120, 28);
            this.SonarDisconnectButton.TabIndex = 52;
            this.SonarDisconnectButton.Text = "Disconnect";
            this.SonarDisconnectButton.UseVisualStyleBackColor = true;
            this.SonarDisconnectButton.Click += new System.EventHandler(this.SonarDisconnectButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.ConnectLabel);
            this.groupBox2.Controls.Add(this.CustomCMDButton);
            this.groupBox2.Controls.Add(this.DisconLabel);
            this.groupBox2.Controls.Add(this.CustomCMDLabel);
            this.groupBox2.Controls.Add(this.ConnectButton);
            this.groupBox2.Controls.Add(this.SetModeButton);
            this.groupBox2.Controls.Add(this.StopPButton);
            this.groupBox2.Controls.Add(this.DisconButton);
            this.groupBox2.Controls.Add(this.StopPLabel);
            this.groupBox2.Controls.Add(this.SetModeLabel);
            this.groupBox2.Controls.Add(this.GetStatButton);
            this.groupBox2.Controls.Add(this.SetTVGButton);
            this.groupBox2.Controls.Add(this.GetStatLabel);
            this.groupBox2.Controls.Add(this.SetTVGLabel);
            this.groupBox2.Controls.Add(this.ModeTextBox);
            this.groupBox2.Controls.Add(this.DelayButton);
            this.groupBox2.Controls.Add(this.DelayTextbox);
            this.groupBox2.Controls.Add(this.StartPLabel);
            this.groupBox2.Controls.Add(this.StartPButton);
            this.groupBox2.Controls.Add(this.DelayLabel);
            this.groupBox2.Controls.Add(this.StopExpButton);
            this.groupBox2.Controls.Add(this.RecordLabel);
            this.groupBox2.Controls.Add(this.StartExpButton);
            this.groupBox2.Controls.Add(this.StopRecButton);
            this.groupBox2.Controls.Add(this.StartRecButton);
            this.groupBox2.Controls.Add(this.ExportLabel);
            this.groupBox2.Location = new System.Drawing.Point(7, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(269, 528);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ALabel);
            this.groupBox3.Controls.Add(this.CLabel);
            this.groupBox3.Controls.Add(this.ATextBox);
            this.groupBox3.Controls.Add(this.CTextBox);
            this.groupBox3.Controls.Add(this.BLabel);
            this.groupBox3.Controls.Add(this.BTextBox);
            this.groupBox3.Controls.Add(this.LLabel);
            this.groupBox3.Controls.Add(this.LTextBox);
            this.groupBox3.Location = new System.Drawing.Point(6, 121);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(160, 100);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Set TVG";
            // 
            // ATextBox
            // 
            this.ATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ATextBox.Location = new System.Drawing.Point(28, 29);
            this.ATextBox.Margin = new System.Windows.Forms.Padding(4);
            this.ATextBox.Name = "ATextBox";
            this.ATextBox.Size = new System.Drawing.Size(44, 24);
            this.ATextBox.TabIndex = 24;
            this.ATextBox.Text = "20";
            // 
            // CTextBox
            // 
            this.CTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CTextBox.Location = new System.Drawing.Point(28, 58);
            this.CTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.CTextBox.Name = "CTextBox";
            this.CTextBox.Size = new System.Drawing.Size(44, 24);
            this.CTextBox.TabIndex = 25;
            this.CTextBox.Text = "-16";
            // 
            // BTextBox
            // 
            this.BTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTextBox.Location = new System.Drawing.Point(107, 29);
            this.BTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.BTextBox.Name = "BTextBox";
            this.BTextBox.Size = new System.Drawing.Size(44, 24);
            this.BTextBox.TabIndex = 26;
            this.BTextBox.Text = "100";
            // 
            // LTextBox
            // 
            this.LTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LTextBox.Location = new System.Drawing.Point(107, 58);
            this.LTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.LTextBox.Name = "LTextBox";
            this.LTextBox.Size = new System.Drawing.Size(44, 24);
            this.LTextBox.TabIndex = 27;
            this.LTextBox.Text = "100";
            // 
            // CustomCMDButton
            // 
            this.CustomCMDButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomCMDButton.Location = new System.Drawing.Point(205, 492);
            this.CustomCMDButton.Margin = new System.Windows.Forms.Padding(4);
            this.CustomCMDButton.Name = "CustomCMDButton";
            this.CustomCMDButton.Size = new System.Drawing.Size(47, 26);
            this.CustomCMDButton.TabIndex = 56;
            this.CustomCMDButton.Text = "Add";
            this.CustomCMDButton.UseVisualStyleBackColor = true;
            this.CustomCMDButton.Click += new System.EventHandler(this.CustomCMDButton_Click);
            // 
            // CustomCMDLabel
            // 
            this.CustomCMDLabel.AutoSize = true;
            this.CustomCMDLabel.Location = new System.Drawing.Point(2, 495);
            this.CustomCMDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CustomCMDLabel.Name = "CustomCMDLabel";
            this.CustomCMDLabel.Size = new System.Drawing.Size(203, 20);
            this.CustomCMDLabel.TabIndex = 55;
            this.CustomCMDLabel.Text = "Open Custom Command :";
            // 
            // ConnectButton
            // 
            this.ConnectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnectButton.Location = new System.Drawing.Point(173, 22);
            this.ConnectButton.Margin = new System.Windows.Forms.Padding(4);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(79, 26);
            this.ConnectButton.TabIndex = 14;
            this.ConnectButton.Text = "Add";
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // SetModeButton
            // 
            this.SetModeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetModeButton.Location = new System.Drawing.Point(173, 266);
            this.SetModeButton.Margin = new System.Windows.Forms.Padding(4);
            this.SetModeButton.Name = "SetModeButton";
            this.SetModeButton.Size = new System.Drawing.Size(79, 26);
            this.SetModeButton.TabIndex = 54;
            this.SetModeButton.Text = "Add";
            this.SetModeButton.UseVisualStyleBackColor = true;
            this.SetModeButton.Click += new System.EventHandler(this.SetModeButton_Click);
            // 
            // StopPButton
            // 
            this.StopPButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopPButton.Location = new System.Drawing.Point(173, 337);
            this.StopPButton.Margin = new System.Windows.Forms.Padding(4);
            this.StopPButton.Name = "StopPButton";
            this.StopPButton.Size = new System.Drawing.Size(79, 26);
            this.StopPButton.TabIndex = 48;
            this.StopPButton.Text = "Add";
            this.StopPButton.UseVisualStyleBackColor = true;
            this.StopPButton.Click += new System.EventHandler(this.StopPButton_Click);
            // 
            // DisconButton
            // 
            this.DisconButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisconButton.Location = new System.Drawing.Point(173, 53);
            this.DisconButton.Margin = new System.Windows.Forms.Padding(4);
            this.DisconButton.Name = "DisconButton";
            this.DisconButton.Size = new System.Drawing.Size(79, 26);
            this.DisconButton.TabIndex = 15;
            this.DisconButton.Text = "Add";
            this.DisconButton.UseVisualStyleBackColor = true;
            this.DisconButton.Click += new System.EventHandler(this.DisconButton_Click);
            // 
            // StopPLabel
            // 
            this.StopPLabel.AutoSize = true;
            this.StopPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopPLabel.Location = new System.Drawing.Point(9, 340);
            this.StopPLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.StopPLabel.Name = "StopPLabel";
            this.StopPLabel.Size = new System.Drawing.Size(81, 20);
            this.StopPLabel.TabIndex = 47;
            this.StopPLabel.Text = "Stop Ping";
            // 
            // SetModeLabel
            // 
            this.SetModeLabel.AutoSize = true;
            this.SetModeLabel.Location = new System.Drawing.Point(8, 236);
            this.SetModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SetModeLabel.Name = "SetModeLabel";
            this.SetModeLabel.Size = new System.Drawing.Size(149, 40);
            this.SetModeLabel.TabIndex = 53;
            this.SetModeLabel.Text = "Set Mode \r\n(PRI Sequence ID)";
            // 
            // GetStatButton
            // 
            this.GetStatButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetStatButton.Location = new System.Drawing.Point(173, 87);
            this.GetStatButton.Margin = new System.Windows.Forms.Padding(4);
            this.GetStatButton.Name = "GetStatButton";
            this.GetStatButton.Size = new System.Drawing.Size(79, 26);
            this.GetStatButton.TabIndex = 16;
            this.GetStatButton.Text = "Add";
            this.GetStatButton.UseVisualStyleBackColor = true;
            this.GetStatButton.Click += new System.EventHandler(this.GetStatButton_Click);
            // 
            // SetTVGButton
            // 
            this.SetTVGButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetTVGButton.Location = new System.Drawing.Point(173, 130);
            this.SetTVGButton.Margin = new System.Windows.Forms.Padding(4);
            this.SetTVGButton.Name = "SetTVGButton";
            this.SetTVGButton.Size = new System.Drawing.Size(79, 26);
            this.SetTVGButton.TabIndex = 17;
            this.SetTVGButton.Text = "Add";
            this.SetTVGButton.UseVisualStyleBackColor = true;
            this.SetTVGButton.Click += new System.EventHandler(this.SetTVGButton_Click);
            // 
            // ModeTextBox
            // 
            this.ModeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ModeTextBox.Location = new System.Drawing.Point(173, 234);
            this.ModeTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.ModeTextBox.Name = "ModeTextBox";
            this.ModeTextBox.Size = new System.Drawing.Size(44, 24);
            this.ModeTextBox.TabIndex = 31;
            this.ModeTextBox.Text = "42";
            // 
            // DelayButton
            // 
            this.DelayButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DelayButton.Location = new System.Drawing.Point(205, 458);
            this.DelayButton.Margin = new System.Windows.Forms.Padding(4);
            this.DelayButton.Name = "DelayButton";
            this.DelayButton.Size = new System.Drawing.Size(47, 26);
            this.DelayButton.TabIndex = 23;
            this.DelayButton.Text = "Add";
            this.DelayButton.UseVisualStyleBackColor = true;
            this.DelayButton.Click += new System.EventHandler(this.DelayButton_Click);
            // 
            // DelayTextbox
            // 
            this.DelayTextbox.Location = new System.Drawing.Point(122, 458);
            this.DelayTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.DelayTextbox.Name = "DelayTextbox";
            this.DelayTextbox.Size = new System.Drawing.Size(71, 26);
            this.DelayTextbox.TabIndex = 28;
            this.DelayTextbox.Text = "10";
            // 
            // StartPButton
            // 
            this.StartPButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartPButton.Location = new System.Drawing.Point(173, 306);
            this.StartPButton.Margin = new System.Windows.Forms.Padding(4);
            this.StartPButton.Name = "StartPButton";
            this.StartPButton.Size = new System.Drawing.Size(79, 26);
            this.StartPButton.TabIndex = 18;
            this.StartPButton.Text = "Add";
            this.StartPButton.UseVisualStyleBackColor = true;
            this.StartPButton.Click += new System.EventHandler(this.StartPButton_Click);
            // 
            // StopExpButton
            // 
            this.StopExpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopExpButton.Location = new System.Drawing.Point(173, 413);
            this.StopExpButton.Margin = new System.Windows.Forms.Padding(4);
            this.StopExpButton.Name = "StopExpButton";
            this.StopExpButton.Size = new System.Drawing.Size(79, 26);
            this.StopExpButton.TabIndex = 22;
            this.StopExpButton.Text = "Add Stop";
            this.StopExpButton.UseVisualStyleBackColor = true;
            this.StopExpButton.Click += new System.EventHandler(this.StopExpButton_Click);
            // 
            // StartExpButton
            // 
            this.StartExpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartExpButton.Location = new System.Drawing.Point(86, 413);
            this.StartExpButton.Margin = new System.Windows.Forms.Padding(4);
            this.StartExpButton.Name = "StartExpButton";
            this.StartExpButton.Size = new System.Drawing.Size(79, 26);
            this.StartExpButton.TabIndex = 20;
            this.StartExpButton.Text = "Add Start";
            this.StartExpButton.UseVisualStyleBackColor = true;
            this.StartExpButton.Click += new System.EventHandler(this.StartExpButton_Click);
            // 
            // StopRecButton
            // 
            this.StopRecButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopRecButton.Location = new System.Drawing.Point(173, 382);
            this.StopRecButton.Margin = new System.Windows.Forms.Padding(4);
            this.StopRecButton.Name = "StopRecButton";
            this.StopRecButton.Size = new System.Drawing.Size(79, 26);
            this.StopRecButton.TabIndex = 21;
            this.StopRecButton.Text = "Add Stop";
            this.StopRecButton.UseVisualStyleBackColor = true;
            this.StopRecButton.Click += new System.EventHandler(this.StopRecButton_Click);
            // 
            // StartRecButton
            // 
            this.StartRecButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartRecButton.Location = new System.Drawing.Point(86, 382);
            this.StartRecButton.Margin = new System.Windows.Forms.Padding(4);
            this.StartRecButton.Name = "StartRecButton";
            this.StartRecButton.Size = new System.Drawing.Size(79, 26);
            this.StartRecButton.TabIndex = 19;
            this.StartRecButton.Text = "Add Start";
            this.StartRecButton.UseVisualStyleBackColor = true;
            this.StartRecButton.Click += new System.EventHandler(this.StartRecButton_Click);
            // 
            // SonarConnectButton
            // 
            this.SonarConnectButton.Location = new System.Drawing.Point(788, 622);
            this.SonarConnectButton.Margin = new System.Windows.Forms.Padding(4);
            this.SonarConnectButton.Name = "SonarConnectButton";
            this.SonarConnectButton.Size = new System.Drawing.Size(88, 28);
            this.SonarConnectButton.TabIndex = 50;
            this.SonarConnectButton.Text = "Connect";
            this.SonarConnectButton.UseVisualStyleBackColor = true;
            this.SonarConnectButton.Click += new System.EventHandler(this.SonarConnectButton_Click);
            // 
            // TotalBytesLabel
            // 
            this.TotalBytesLabel.AutoSize = true;
            this.TotalBytesLabel.Location = new System.Drawing.Point(750, 579);
            this.TotalBytesLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalBytesLabel.Name = "TotalBytesLabel";
            this.TotalBytesLabel.Size = new System.Drawing.Size(18, 20);
            this.TotalBytesLabel.TabIndex = 62;
            this.TotalBytesLabel.Text = "0";
            this.TotalBytesLabel.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SaveCMDLabel);
            this.groupBox1.Controls.Add(this.OpenCMDLabel);
            this.groupBox1.Controls.Add(this.SaveCMDTextbox);
            this.groupBox1.Controls.Add(this.OpenCMDTextbox);
            this.groupBox1.Controls.Add(this.SaveCMDbutton);
            this.groupBox1.Controls.Add(this.OpenCMDbutton);
            this.groupBox1.Location = new System.Drawing.Point(8, 525);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(569, 140);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            // 
            // SaveCMDLabel
            // 
            this.SaveCMDLabel.AutoSize = true;
            this.SaveCMDLabel.Location = new System.Drawing.Point(6, 27);
            this.SaveCMDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SaveCMDLabel.Name = "SaveCMDLabel";
            this.SaveCMDLabel.Size = new System.Drawing.Size(186, 20);
            this.SaveCMDLabel.TabIndex = 34;
            this.SaveCMDLabel.Text = "Save Command Script :";
            // 
            // OpenCMDLabel
            // 
            this.OpenCMDLabel.AutoSize = true;
            this.OpenCMDLabel.Location = new System.Drawing.Point(3, 73);
            this.OpenCMDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OpenCMDLabel.Name = "OpenCMDLabel";
            this.OpenCMDLabel.Size = new System.Drawing.Size(189, 20);
            this.OpenCMDLabel.TabIndex = 35;
            this.OpenCMDLabel.Text = "Open Command Script :";
            // 
            // SaveCMDTextbox
            // 
            this.SaveCMDTextbox.Location = new System.Drawing.Point(193, 24);
            this.SaveCMDTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.SaveCMDTextbox.Name = "SaveCMDTextbox";
            this.SaveCMDTextbox.Size = new System.Drawing.Size(296, 26);
            this.SaveCMDTextbox.TabIndex = 38;
            // 
            // OpenCMDTextbox
            // 
            this.OpenCMDTextbox.Location = new System.Drawing.Point(193, 70);
            this.OpenCMDTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.OpenCMDTextbox.Name = "OpenCMDTextbox";
            this.OpenCMDTextbox.Size = new System.Drawing.Size(296, 26);
            this.OpenCMDTextbox.TabIndex = 39;
            // 
            // SaveCMDbutton
            // 
            this.SaveCMDbutton.Location = new System.Drawing.Point(491, 22);
            this.SaveCMDbutton.Margin = new System.Windows.Forms.Padding(4);
            this.SaveCMDbutton.Name = "SaveCMDbutton";
            this.SaveCMDbutton.Size = new System.Drawing.Size(71, 30);
            this.SaveCMDbutton.TabIndex = 33;
            this.SaveCMDbutton.Text = "Save";
            this.SaveCMDbutton.UseVisualStyleBackColor = true;
            this.SaveCMDbutton.Click += new System.EventHandler(this.SaveCMDbutton_Click);
            // 
            // OpenCMDbutton
            // 
            this.OpenCMDbutton.Location = new System.Drawing.Point(491, 68);
            this.OpenCMDbutton.Margin = new System.Windows.Forms.Padding(4);
            this.OpenCMDbutton.Name = "OpenCMDbutton";
            this.OpenCMDbutton.Size = new System.Drawing.Size(71, 30);
            this.OpenCMDbutton.TabIndex = 37;
            this.OpenCMDbutton.Text = "Open";
            this.OpenCMDbutton.UseVisualStyleBackColor = true;
            this.OpenCMDbutton.Click += new System.EventHandler(this.OpenCMDbutton_Click);
            // 
            // SaveIMBButton
            // 
            this.SaveIMBButton.Location = new System.Drawing.Point(1038, 547);
            this.SaveIMBButton.Margin = new System.Windows.Forms.Padding(4);
            this.SaveIMBButton.Name = "SaveIMBButton";
            this.SaveIMBButton.Size = new System.Drawing.Size(71, 30);
            this.SaveIMBButton.TabIndex = 60;
            this.SaveIMBButton.Text = "Save";
            this.SaveIMBButton.UseVisualStyleBackColor = true;
            this.SaveIMBButton.Visible = false;
            this.SaveIMBButton.Click += new System.EventHandler(this.SaveIMBButton_Click);
            // 
            // DisplaySonarCheckBox
            // 
            this.DisplaySonarCheckBox.AutoSize = true;
            this.DisplaySonarCheckBox.Checked = true;
            this.DisplaySonarCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DisplaySonarCheckBox.Location = new System.Drawing.Point(584, 625);
            this.DisplaySonarCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.DisplaySonarCheckBox.Name = "DisplaySonarCheckBox";
            this.DisplaySonarCheckBox.Size = new System.Drawing.Size(196, 24);
            this.DisplaySonarCheckBox.TabIndex = 61;
            this.DisplaySonarCheckBox.Text = "Display Sonar Image :";
            this.DisplaySonarCheckBox.UseVisualStyleBackColor = true;
            this.DisplaySonarCheckBox.CheckedChanged += new System.EventHandler(this.DisplaySonarCheckBox_CheckedChanged);
            // 
            // IMBFileTextbox
            // 
            this.IMBFileTextbox.Location = new System.Drawing.Point(740, 549);
            this.IMBFileTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.IMBFileTextbox.Name = "IMBFileTextbox";
            this.IMBFileTextbox.Size = new System.Drawing.Size(296, 26);
            this.IMBFileTextbox.TabIndex = 59;
            this.IMBFileTextbox.Visible = false;
            // 
            // CreateIMBCheckBox
            // 
            this.CreateIMBCheckBox.AutoSize = true;
            this.CreateIMBCheckBox.Location = new System.Drawing.Point(584, 551);
            this.CreateIMBCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.CreateIMBCheckBox.Name = "CreateIMBCheckBox";
            this.CreateIMBCheckBox.Size = new System.Drawing.Size(158, 24);
            this.CreateIMBCheckBox.TabIndex = 58;
            this.CreateIMBCheckBox.Text = "Create IMB File :";
            this.CreateIMBCheckBox.UseVisualStyleBackColor = true;
            this.CreateIMBCheckBox.Visible = false;
            this.CreateIMBCheckBox.CheckedChanged += new System.EventHandler(this.CreateIMBCheckBox_CheckedChanged);
            // 
            // TotalBytesText
            // 
            this.TotalBytesText.AutoSize = true;
            this.TotalBytesText.Location = new System.Drawing.Point(594, 579);
            this.TotalBytesText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalBytesText.Name = "TotalBytesText";
            this.TotalBytesText.Size = new System.Drawing.Size(148, 20);
            this.TotalBytesText.TabIndex = 63;
            this.TotalBytesText.Text = "Total Bytes Read :";
            this.TotalBytesText.Visible = false;
            // 
            // ConfigTab
            // 
            this.ConfigTab.BackColor = System.Drawing.Color.Cornsilk;
            this.ConfigTab.Controls.Add(this.IMBPortMaskTextbox);
            this.ConfigTab.Controls.Add(this.label1);
            this.ConfigTab.Controls.Add(this.TimeoutTextbox);
            this.ConfigTab.Controls.Add(this.TimeoutLabel);
            this.ConfigTab.Controls.Add(this.DefaultLogButton);
            this.ConfigTab.Controls.Add(this.ConfigSaveButton);
            this.ConfigTab.Controls.Add(this.CmdsPortMaskTextbox);
            this.ConfigTab.Controls.Add(this.LogFileButton);
            this.ConfigTab.Controls.Add(this.ConfigOpenButton);
            this.ConfigTab.Controls.Add(this.IPTextbox);
            this.ConfigTab.Controls.Add(this.IPFileTextbox);
            this.ConfigTab.Controls.Add(this.IPConfigLabel);
            this.ConfigTab.Controls.Add(this.PortLabel);
            this.ConfigTab.Controls.Add(this.IPLabel);
            this.ConfigTab.Controls.Add(this.LogFileTextbox);
            this.ConfigTab.Controls.Add(this.LogFolderLabel);
            this.ConfigTab.Location = new System.Drawing.Point(4, 29);
            this.ConfigTab.Margin = new System.Windows.Forms.Padding(4);
            this.ConfigTab.Name = "ConfigTab";
            this.ConfigTab.Padding = new System.Windows.Forms.Padding(4);
            this.ConfigTab.Size = new System.Drawing.Size(1113, 672);
            this.ConfigTab.TabIndex = 1;
            this.ConfigTab.Text = "Configuration";
            // 
            // IMBPortMaskTextbox
            // 
            this.IMBPortMaskTextbox.AllowPromptAsInput = false;
            this.IMBPortMaskTextbox.BeepOnError = true;
            this.IMBPortMaskTextbox.Location = new System.Drawing.Point(211, 133);
            this.IMBPortMaskTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.IMBPortMaskTextbox.Mask = "00000";
            this.IMBPortMaskTextbox.Name = "IMBPortMaskTextbox";
            this.IMBPortMaskTextbox.Size = new System.Drawing.Size(59, 26);
            this.IMBPortMaskTextbox.TabIndex = 16;
            this.IMBPortMaskTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IMBPortMaskTextbox.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.IMBPortMaskTextbox.Leave += new System.EventHandler(this.IMBPortMaskTextbox_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(108, 137);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "IMB Port # :";
            // 
            // TimeoutTextbox
            // 
            this.TimeoutTextbox.Location = new System.Drawing.Point(779, 57);
            this.TimeoutTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.TimeoutTextbox.Name = "TimeoutTextbox";
            this.TimeoutTextbox.Size = new System.Drawing.Size(45, 26);
            this.TimeoutTextbox.TabIndex = 14;
            this.TimeoutTextbox.Text = "15";
            this.TimeoutTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Timeout_KeyPress);
            this.TimeoutTextbox.Leave += new System.EventHandler(this.Timeout_Leave);
            // 
            // TimeoutLabel
            // 
            this.TimeoutLabel.AutoSize = true;
            this.TimeoutLabel.Location = new System.Drawing.Point(519, 60);
            this.TimeoutLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TimeoutLabel.Name = "TimeoutLabel";
            this.TimeoutLabel.Size = new System.Drawing.Size(239, 20);
            this.TimeoutLabel.TabIndex = 13;
            this.TimeoutLabel.Text = "Execution Timeout (Seconds) :";
            // 
            // DefaultLogButton
            // 
            this.DefaultLogButton.Location = new System.Drawing.Point(765, 222);
            this.DefaultLogButton.Margin = new System.Windows.Forms.Padding(4);
            this.DefaultLogButton.Name = "DefaultLogButton";
            this.DefaultLogButton.Size = new System.Drawing.Size(80, 30);
            this.DefaultLogButton.TabIndex = 12;
            this.DefaultLogButton.Text = "Default";
            this.DefaultLogButton.UseVisualStyleBackColor = true;
            this.DefaultLogButton.Click += new System.EventHandler(this.DefaultLogButton_Click);
            // 
            // ConfigSaveButton
            // 
            this.ConfigSaveButton.Location = new System.Drawing.Point(765, 185);
            this.ConfigSaveButton.Margin = new System.Windows.Forms.Padding(4);
            this.ConfigSaveButton.Name = "ConfigSaveButton";
            this.ConfigSaveButton.Size = new System.Drawing.Size(80, 30);
            this.ConfigSaveButton.TabIndex = 11;
            this.ConfigSaveButton.Text = "Save";
            this.ConfigSaveButton.UseVisualStyleBackColor = true;
            this.ConfigSaveButton.Click += new System.EventHandler(this.ConfigSaveButton_Click);
            // 
            // CmdsPortMaskTextbox
            // 
            this.CmdsPortMaskTextbox.AllowPromptAsInput = false;
            this.CmdsPortMaskTextbox.BeepOnError = true;
            this.CmdsPortMaskTextbox.Location = new System.Drawing.Point(211, 94);
            this.CmdsPortMaskTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.CmdsPortMaskTextbox.Mask = "00000";
            this.CmdsPortMaskTextbox.Name = "CmdsPortMaskTextbox";
            this.CmdsPortMaskTextbox.Size = new System.Drawing.Size(59, 26);
            this.CmdsPortMaskTextbox.TabIndex = 10;
            this.CmdsPortMaskTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CmdsPortMaskTextbox.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.CmdsPortMaskTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CmdsPortMaskTextbox_Keypress);
            this.CmdsPortMaskTextbox.Leave += new System.EventHandler(this.CmdsPortMaskTextbox_Leave);
            // 
            // LogFileButton
            // 
            this.LogFileButton.Location = new System.Drawing.Point(687, 222);
            this.LogFileButton.Margin = new System.Windows.Forms.Padding(4);
            this.LogFileButton.Name = "LogFileButton";
            this.LogFileButton.Size = new System.Drawing.Size(80, 30);
            this.LogFileButton.TabIndex = 9;
            this.LogFileButton.Text = "Open";
            this.LogFileButton.UseVisualStyleBackColor = true;
            this.LogFileButton.Click += new System.EventHandler(this.LogFileButton_Click);
            // 
            // ConfigOpenButton
            // 
            this.ConfigOpenButton.Location = new System.Drawing.Point(687, 185);
            this.ConfigOpenButton.Margin = new System.Windows.Forms.Padding(4);
            this.ConfigOpenButton.Name = "ConfigOpenButton";
            this.ConfigOpenButton.Size = new System.Drawing.Size(80, 30);
            this.ConfigOpenButton.TabIndex = 8;
            this.ConfigOpenButton.Text = "Open";
            this.ConfigOpenButton.UseVisualStyleBackColor = true;
            this.ConfigOpenButton.Click += new System.EventHandler(this.ConfigOpenButton_Click);
            // 
            // IPTextbox
            // 
            this.IPTextbox.Location = new System.Drawing.Point(211, 57);
            this.IPTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.IPTextbox.Name = "IPTextbox";
            this.IPTextbox.Size = new System.Drawing.Size(191, 26);
            this.IPTextbox.TabIndex = 7;
            this.IPTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IPTextbox_KeyPress);
            this.IPTextbox.Leave += new System.EventHandler(this.IPTextbox_Leave);
            // 
            // IPFileTextbox
            // 
            this.IPFileTextbox.Location = new System.Drawing.Point(271, 187);
            this.IPFileTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.IPFileTextbox.Name = "IPFileTextbox";
            this.IPFileTextbox.Size = new System.Drawing.Size(419, 26);
            this.IPFileTextbox.TabIndex = 5;
            // 
            // IPConfigLabel
            // 
            this.IPConfigLabel.AutoSize = true;
            this.IPConfigLabel.Location = new System.Drawing.Point(52, 190);
            this.IPConfigLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IPConfigLabel.Name = "IPConfigLabel";
            this.IPConfigLabel.Size = new System.Drawing.Size(215, 20);
            this.IPConfigLabel.TabIndex = 4;
            this.IPConfigLabel.Text = "IP/Port# Configuration File :";
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = true;
            this.PortLabel.Location = new System.Drawing.Point(53, 97);
            this.PortLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new System.Drawing.Size(154, 20);
            this.PortLabel.TabIndex = 3;
            this.PortLabel.Text = "Commands Port # :";
            // 
            // IPLabel
            // 
            this.IPLabel.AutoSize = true;
            this.IPLabel.Location = new System.Drawing.Point(18, 60);
            this.IPLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IPLabel.Name = "IPLabel";
            this.IPLabel.Size = new System.Drawing.Size(185, 20);
            this.IPLabel.TabIndex = 2;
            this.IPLabel.Text = "IP Address for M3 API :";
            // 
            // LogFileTextbox
            // 
            this.LogFileTextbox.Location = new System.Drawing.Point(271, 224);
            this.LogFileTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.LogFileTextbox.Name = "LogFileTextbox";
            this.LogFileTextbox.Size = new System.Drawing.Size(419, 26);
            this.LogFileTextbox.TabIndex = 1;
            // 
            // LogFolderLabel
            // 
            this.LogFolderLabel.AutoSize = true;
            this.LogFolderLabel.Location = new System.Drawing.Point(169, 227);
            this.LogFolderLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LogFolderLabel.Name = "LogFolderLabel";
            this.LogFolderLabel.Size = new System.Drawing.Size(99, 20);
            this.LogFolderLabel.TabIndex = 0;
            this.LogFolderLabel.Text = "Log Folder :";
            // 
            // SaveCMDFileDialog
            // 
            this.SaveCMDFileDialog.CreatePrompt = true;
            // 
            // openCMDFileDialog
            // 
            this.openCMDFileDialog.FileName = "Default";
            // 
            // SonarDisplayTimer
            // 
            this.SonarDisplayTimer.Interval = 20;
            this.SonarDisplayTimer.Tick += new System.EventHandler(this.SonarDisplayTimer_Tick);
            // 
            // IMBfileTimer
            // 
            this.IMBfileTimer.Interval = 500;
            this.IMBfileTimer.Tick += new System.EventHandler(this.IMBfileTimer_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Wheat;
            this.ClientSize = new System.Drawing.Size(1121, 705);
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1139, 750);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "M3 API Testing Software v1.0";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.TestingTab.ResumeLayout(false);
            this.TestingTab.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ConfigTab.ResumeLayout(false);
            this.ConfigTab.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label ConnectLabel;
        private System.Windows.Forms.Label DisconLabel;
        private System.Windows.Forms.Label GetStatLabel;
        private System.Windows.Forms.Label SetTVGLabel;
        private System.Windows.Forms.Label ALabel;
        private System.Windows.Forms.Label BLabel;
        private System.Windows.Forms.Label CLabel;
        private System.Windows.Forms.Label LLabel;
        private System.Windows.Forms.Label StartPLabel;
        private System.Windows.Forms.Label RecordLabel;
        private System.Windows.Forms.Label ExportLabel;
        private System.Windows.Forms.Label DelayLabel;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TestingTab;
        private System.Windows.Forms.TabPage ConfigTab;
        private System.Windows.Forms.Button SetTVGButton;
        private System.Windows.Forms.Button GetStatButton;
        private System.Windows.Forms.Button DisconButton;
        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.Button DelayButton;
        private System.Windows.Forms.Button StopExpButton;
        private System.Windows.Forms.Button StopRecButton;
        private System.Windows.Forms.Button StartExpButton;
        private System.Windows.Forms.Button StartRecButton;
        private System.Windows.Forms.Button StartPButton;
        private System.Windows.Forms.TextBox ATextBox;
        private System.Windows.Forms.TextBox LTextBox;
        private System.Windows.Forms.TextBox BTextBox;
        private System.Windows.Forms.TextBox CTextBox;
        private System.Windows.Forms.TextBox DelayTextbox;
        private System.Windows.Forms.ListBox ResponseListbox;
        private System.Windows.Forms.ListBox CMDListbox;
        private System.Windows.Forms.TextBox ModeTextBox;
        private System.Windows.Forms.Label SaveCMDLabel;
        private System.Windows.Forms.Button SaveCMDbutton;
        private System.Windows.Forms.Button OpenCMDbutton;
        private System.Windows.Forms.Label OpenCMDLabel;
        private System.Windows.Forms.Label CMDLabel;
        private System.Windows.Forms.Button DelAllButton;
        private System.Windows.Forms.Button DelButton;
        private System.Windows.Forms.TextBox OpenCMDTextbox;
        private System.Windows.Forms.TextBox SaveCMDTextbox;
        private System.Windows.Forms.Label ResponseLabel;
        private System.Windows.Forms.Button ExecuteButton;
        private System.Windows.Forms.Label arrow2;
        private System.Windows.Forms.Label arrow1;
        private System.Windows.Forms.TextBox IPTextbox;
        private System.Windows.Forms.TextBox IPFileTextbox;
        private System.Windows.Forms.Label IPConfigLabel;
        private System.Windows.Forms.Label PortLabel;
        private System.Windows.Forms.Label IPLabel;
        private System.Windows.Forms.TextBox LogFileTextbox;
        private System.Windows.Forms.Label LogFolderLabel;
        private System.Windows.Forms.Button LogFileButton;
        private System.Windows.Forms.Button ConfigOpenButton;
        private System.Windows.Forms.Button StopPButton;
        private System.Windows.Forms.Label StopPLabel;
        private System.Windows.Forms.SaveFileDialog SaveCMDFileDialog;
        private System.Windows.Forms.OpenFileDialog openCMDFileDialog;
        
        private System.Windows.Forms.MaskedTextBox CmdsPortMaskTextbox;
        private System.Windows.Forms.OpenFileDialog ConfigOpenFileDialog;
        private System.Windows.Forms.Button ConfigSaveButton;
        private System.Windows.Forms.SaveFileDialog ConfigSaveFileDialog;
        private System.Windows.Forms.Button DefaultLogButton;
        private System.Windows.Forms.FolderBrowserDialog LogFileFolderBrowser;
        private System.Windows.Forms.Button CancelEXEButton;
        private System.Windows.Forms.TextBox TimeoutTextbox;
        private System.Windows.Forms.Label TimeoutLabel;

        private System.Windows.Forms.Timer SonarDisplayTimer;
        private System.Windows.Forms.Button SonarConnectButton;
        private System.Windows.Forms.Button SonarDisconnectButton;
        private System.Windows.Forms.Button SetModeButton;
        private System.Windows.Forms.Label SetModeLabel;
        private System.Windows.Forms.Button CustomCMDButton;
        private System.Windows.Forms.Label CustomCMDLabel;
        private System.Windows.Forms.OpenFileDialog OpenTextCMDFileDialog;
        private System.Windows.Forms.Button SaveIMBButton;
        private System.Windows.Forms.TextBox IMBFileTextbox;
        private System.Windows.Forms.CheckBox CreateIMBCheckBox;
        private System.Windows.Forms.CheckBox DisplaySonarCheckBox;
        private System.Windows.Forms.SaveFileDialog SaveIMBFileDialog;
        private System.Windows.Forms.Label TotalBytesLabel;
        private System.Windows.Forms.Label TotalBytesText;
        private System.Windows.Forms.Timer IMBfileTimer;
        private System.Windows.Forms.MaskedTextBox IMBPortMaskTextbox;
        private System.Windows.Forms.Label label1;
        private GroupBox groupBox1;
        private GroupBox groupBox4;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
    }
}
