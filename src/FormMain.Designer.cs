using System.ComponentModel;
using System.Windows.Forms;

namespace CPReader
{
    public partial class FormMain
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

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageRun = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonPlayPause = new System.Windows.Forms.Button();
            this.imageListControls = new System.Windows.Forms.ImageList(this.components);
            this.buttonReadNow = new System.Windows.Forms.Button();
            this.textBoxClock = new System.Windows.Forms.TextBox();
            this.tabPageMapping = new System.Windows.Forms.TabPage();
            this.buttonRefreshTopics = new System.Windows.Forms.Button();
            this.listBoxTopicsFTP = new System.Windows.Forms.ListBox();
            this.labelMaps = new System.Windows.Forms.Label();
            this.buttonDeleteMap = new System.Windows.Forms.Button();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.buttonAddMap = new System.Windows.Forms.Button();
            this.listBoxMaps = new System.Windows.Forms.ListBox();
            this.labelTopics = new System.Windows.Forms.Label();
            this.labelFTP = new System.Windows.Forms.Label();
            this.listBoxTopicsDB = new System.Windows.Forms.ListBox();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBoxAirs = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownTimeFTP = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonTestFTPConnect = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxDir = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUserid = new System.Windows.Forms.TextBox();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonURL = new System.Windows.Forms.Button();
            this.buttonTestDBConnect = new System.Windows.Forms.Button();
            this.textBoxMysqlDatabase = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxMysqlPassword = new System.Windows.Forms.TextBox();
            this.textBoxMysqlUserid = new System.Windows.Forms.TextBox();
            this.textBoxMysqlServer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.timerFTP = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerFTP = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.timerDaily = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxFTPStatus = new System.Windows.Forms.PictureBox();
            this.pictureBoxDBStatus = new System.Windows.Forms.PictureBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readTodaysLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportABugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactElrofenLakeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxContentGroup = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.timerTestDatabase = new System.Windows.Forms.Timer(this.components);
            this.bgWorkerTestDatabase = new System.ComponentModel.BackgroundWorker();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.clearTodaysLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLogsDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl.SuspendLayout();
            this.tabPageRun.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPageMapping.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeFTP)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFTPStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageRun);
            this.tabControl.Controls.Add(this.tabPageMapping);
            this.tabControl.Controls.Add(this.tabPageSetup);
            this.tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.Location = new System.Drawing.Point(0, 24);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(509, 444);
            this.tabControl.TabIndex = 2;
            // 
            // tabPageRun
            // 
            this.tabPageRun.BackColor = System.Drawing.Color.White;
            this.tabPageRun.Controls.Add(this.groupBox2);
            this.tabPageRun.Controls.Add(this.groupBox4);
            this.tabPageRun.Location = new System.Drawing.Point(4, 33);
            this.tabPageRun.Name = "tabPageRun";
            this.tabPageRun.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRun.Size = new System.Drawing.Size(501, 407);
            this.tabPageRun.TabIndex = 0;
            this.tabPageRun.Text = "Run";
            this.tabPageRun.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxStatus);
            this.groupBox2.Location = new System.Drawing.Point(18, 137);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(468, 252);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Status";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.BackColor = System.Drawing.Color.LemonChiffon;
            this.textBoxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStatus.Location = new System.Drawing.Point(18, 42);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(429, 188);
            this.textBoxStatus.TabIndex = 0;
            this.textBoxStatus.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonPlayPause);
            this.groupBox4.Controls.Add(this.buttonReadNow);
            this.groupBox4.Controls.Add(this.textBoxClock);
            this.groupBox4.Location = new System.Drawing.Point(18, 17);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(468, 114);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Countdown";
            // 
            // buttonPlayPause
            // 
            this.buttonPlayPause.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPlayPause.ImageIndex = 3;
            this.buttonPlayPause.ImageList = this.imageListControls;
            this.buttonPlayPause.Location = new System.Drawing.Point(209, 45);
            this.buttonPlayPause.Name = "buttonPlayPause";
            this.buttonPlayPause.Size = new System.Drawing.Size(38, 36);
            this.buttonPlayPause.TabIndex = 5;
            this.buttonPlayPause.UseVisualStyleBackColor = true;
            this.buttonPlayPause.Click += new System.EventHandler(this.buttonPlayPause_Click);
            // 
            // imageListControls
            // 
            this.imageListControls.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListControls.ImageStream")));
            this.imageListControls.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListControls.Images.SetKeyName(0, "");
            this.imageListControls.Images.SetKeyName(1, "");
            this.imageListControls.Images.SetKeyName(2, "");
            this.imageListControls.Images.SetKeyName(3, "");
            this.imageListControls.Images.SetKeyName(4, "");
            // 
            // buttonReadNow
            // 
            this.buttonReadNow.Enabled = false;
            this.buttonReadNow.Location = new System.Drawing.Point(303, 40);
            this.buttonReadNow.Name = "buttonReadNow";
            this.buttonReadNow.Size = new System.Drawing.Size(116, 44);
            this.buttonReadNow.TabIndex = 3;
            this.buttonReadNow.Text = "Read Now";
            this.buttonReadNow.UseVisualStyleBackColor = true;
            this.buttonReadNow.Click += new System.EventHandler(this.buttonReadNow_Click);
            // 
            // textBoxClock
            // 
            this.textBoxClock.BackColor = System.Drawing.Color.LemonChiffon;
            this.textBoxClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClock.Location = new System.Drawing.Point(18, 43);
            this.textBoxClock.Name = "textBoxClock";
            this.textBoxClock.ReadOnly = true;
            this.textBoxClock.Size = new System.Drawing.Size(161, 44);
            this.textBoxClock.TabIndex = 0;
            this.textBoxClock.TabStop = false;
            this.textBoxClock.Text = "5:00";
            this.textBoxClock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPageMapping
            // 
            this.tabPageMapping.BackColor = System.Drawing.Color.White;
            this.tabPageMapping.Controls.Add(this.buttonRefreshTopics);
            this.tabPageMapping.Controls.Add(this.listBoxTopicsFTP);
            this.tabPageMapping.Controls.Add(this.labelMaps);
            this.tabPageMapping.Controls.Add(this.buttonDeleteMap);
            this.tabPageMapping.Controls.Add(this.buttonAddMap);
            this.tabPageMapping.Controls.Add(this.listBoxMaps);
            this.tabPageMapping.Controls.Add(this.labelTopics);
            this.tabPageMapping.Controls.Add(this.labelFTP);
            this.tabPageMapping.Controls.Add(this.listBoxTopicsDB);
            this.tabPageMapping.Location = new System.Drawing.Point(4, 33);
            this.tabPageMapping.Name = "tabPageMapping";
            this.tabPageMapping.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMapping.Size = new System.Drawing.Size(501, 407);
            this.tabPageMapping.TabIndex = 1;
            this.tabPageMapping.Text = "Mappings";
            this.tabPageMapping.UseVisualStyleBackColor = true;
            // 
            // buttonRefreshTopics
            // 
            this.buttonRefreshTopics.Location = new System.Drawing.Point(408, 212);
            this.buttonRefreshTopics.Name = "buttonRefreshTopics";
            this.buttonRefreshTopics.Size = new System.Drawing.Size(83, 32);
            this.buttonRefreshTopics.TabIndex = 6;
            this.buttonRefreshTopics.Text = "Refresh";
            this.buttonRefreshTopics.UseVisualStyleBackColor = true;
            this.buttonRefreshTopics.Click += new System.EventHandler(this.buttonRefreshTopics_Click);
            // 
            // listBoxTopicsFTP
            // 
            this.listBoxTopicsFTP.BackColor = System.Drawing.Color.White;
            this.listBoxTopicsFTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxTopicsFTP.FormattingEnabled = true;
            this.listBoxTopicsFTP.ItemHeight = 16;
            this.listBoxTopicsFTP.Location = new System.Drawing.Point(18, 32);
            this.listBoxTopicsFTP.Name = "listBoxTopicsFTP";
            this.listBoxTopicsFTP.Size = new System.Drawing.Size(174, 212);
            this.listBoxTopicsFTP.TabIndex = 0;
            this.listBoxTopicsFTP.Enter += new System.EventHandler(this.listBoxTopicsFTP_Enter);
            this.listBoxTopicsFTP.Leave += new System.EventHandler(this.listBoxTopicsFTP_Leave);
            // 
            // labelMaps
            // 
            this.labelMaps.AutoSize = true;
            this.labelMaps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaps.Location = new System.Drawing.Point(15, 256);
            this.labelMaps.Name = "labelMaps";
            this.labelMaps.Size = new System.Drawing.Size(42, 16);
            this.labelMaps.TabIndex = 5;
            this.labelMaps.Text = "Maps";
            // 
            // buttonDeleteMap
            // 
            this.buttonDeleteMap.ImageIndex = 3;
            this.buttonDeleteMap.ImageList = this.imageListStatus;
            this.buttonDeleteMap.Location = new System.Drawing.Point(427, 275);
            this.buttonDeleteMap.Name = "buttonDeleteMap";
            this.buttonDeleteMap.Size = new System.Drawing.Size(38, 38);
            this.buttonDeleteMap.TabIndex = 4;
            this.buttonDeleteMap.UseVisualStyleBackColor = true;
            this.buttonDeleteMap.Click += new System.EventHandler(this.buttonDeleteMap_Click);
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "green_light.png");
            this.imageListStatus.Images.SetKeyName(1, "red_light.png");
            this.imageListStatus.Images.SetKeyName(2, "add.png");
            this.imageListStatus.Images.SetKeyName(3, "delete.png");
            // 
            // buttonAddMap
            // 
            this.buttonAddMap.ImageIndex = 2;
            this.buttonAddMap.ImageList = this.imageListStatus;
            this.buttonAddMap.Location = new System.Drawing.Point(427, 32);
            this.buttonAddMap.Name = "buttonAddMap";
            this.buttonAddMap.Size = new System.Drawing.Size(38, 38);
            this.buttonAddMap.TabIndex = 2;
            this.buttonAddMap.UseVisualStyleBackColor = true;
            this.buttonAddMap.Click += new System.EventHandler(this.buttonAddMap_Click);
            // 
            // listBoxMaps
            // 
            this.listBoxMaps.BackColor = System.Drawing.Color.White;
            this.listBoxMaps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxMaps.FormattingEnabled = true;
            this.listBoxMaps.ItemHeight = 16;
            this.listBoxMaps.Location = new System.Drawing.Point(18, 275);
            this.listBoxMaps.Name = "listBoxMaps";
            this.listBoxMaps.Size = new System.Drawing.Size(379, 116);
            this.listBoxMaps.TabIndex = 3;
            this.listBoxMaps.Enter += new System.EventHandler(this.listBoxMaps_Enter);
            this.listBoxMaps.Leave += new System.EventHandler(this.listBoxMaps_Leave);
            // 
            // labelTopics
            // 
            this.labelTopics.AutoSize = true;
            this.labelTopics.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTopics.Location = new System.Drawing.Point(230, 13);
            this.labelTopics.Name = "labelTopics";
            this.labelTopics.Size = new System.Drawing.Size(122, 16);
            this.labelTopics.TabIndex = 3;
            this.labelTopics.Text = "Chameleon Topics";
            // 
            // labelFTP
            // 
            this.labelFTP.AutoSize = true;
            this.labelFTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFTP.Location = new System.Drawing.Point(15, 13);
            this.labelFTP.Name = "labelFTP";
            this.labelFTP.Size = new System.Drawing.Size(68, 16);
            this.labelFTP.TabIndex = 2;
            this.labelFTP.Text = "CP Feeds";
            // 
            // listBoxTopicsDB
            // 
            this.listBoxTopicsDB.BackColor = System.Drawing.Color.White;
            this.listBoxTopicsDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxTopicsDB.FormattingEnabled = true;
            this.listBoxTopicsDB.ItemHeight = 16;
            this.listBoxTopicsDB.Location = new System.Drawing.Point(233, 32);
            this.listBoxTopicsDB.Name = "listBoxTopicsDB";
            this.listBoxTopicsDB.Size = new System.Drawing.Size(164, 212);
            this.listBoxTopicsDB.TabIndex = 1;
            this.listBoxTopicsDB.Enter += new System.EventHandler(this.listBoxTopicsDB_Enter);
            this.listBoxTopicsDB.Leave += new System.EventHandler(this.listBoxTopicsDB_Leave);
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.BackColor = System.Drawing.Color.White;
            this.tabPageSetup.Controls.Add(this.groupBox5);
            this.tabPageSetup.Controls.Add(this.groupBox1);
            this.tabPageSetup.Controls.Add(this.groupBox3);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 33);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Size = new System.Drawing.Size(501, 407);
            this.tabPageSetup.TabIndex = 2;
            this.tabPageSetup.Text = " Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboBoxContentGroup);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.checkBoxAirs);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.numericUpDownTimeFTP);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(14, 317);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(473, 87);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Flow";
            // 
            // checkBoxAirs
            // 
            this.checkBoxAirs.AutoSize = true;
            this.checkBoxAirs.Location = new System.Drawing.Point(321, 23);
            this.checkBoxAirs.Name = "checkBoxAirs";
            this.checkBoxAirs.Size = new System.Drawing.Size(50, 20);
            this.checkBoxAirs.TabIndex = 8;
            this.checkBoxAirs.Text = "Airs";
            this.checkBoxAirs.UseVisualStyleBackColor = true;
            this.checkBoxAirs.CheckedChanged += new System.EventHandler(this.checkBoxAirs_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(9, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 16);
            this.label15.TabIndex = 6;
            this.label15.Text = "Read every";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(163, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 16);
            this.label16.TabIndex = 7;
            this.label16.Text = "minutes";
            // 
            // numericUpDownTimeFTP
            // 
            this.numericUpDownTimeFTP.BackColor = System.Drawing.Color.White;
            this.numericUpDownTimeFTP.Location = new System.Drawing.Point(105, 22);
            this.numericUpDownTimeFTP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTimeFTP.Name = "numericUpDownTimeFTP";
            this.numericUpDownTimeFTP.Size = new System.Drawing.Size(50, 22);
            this.numericUpDownTimeFTP.TabIndex = 2;
            this.numericUpDownTimeFTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownTimeFTP.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownTimeFTP.ValueChanged += new System.EventHandler(this.numericUpDownTimeFTP_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonTestFTPConnect);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxDir);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBoxPassword);
            this.groupBox1.Controls.Add(this.textBoxUserid);
            this.groupBox1.Controls.Add(this.textBoxURL);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 167);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(473, 144);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "FTP";
            // 
            // buttonTestFTPConnect
            // 
            this.buttonTestFTPConnect.BackColor = System.Drawing.Color.White;
            this.buttonTestFTPConnect.Location = new System.Drawing.Point(322, 80);
            this.buttonTestFTPConnect.Name = "buttonTestFTPConnect";
            this.buttonTestFTPConnect.Size = new System.Drawing.Size(134, 50);
            this.buttonTestFTPConnect.TabIndex = 37;
            this.buttonTestFTPConnect.Text = "Test Connection";
            this.buttonTestFTPConnect.UseVisualStyleBackColor = true;
            this.buttonTestFTPConnect.Click += new System.EventHandler(this.buttonTestFTPConnect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Directory";
            // 
            // textBoxDir
            // 
            this.textBoxDir.BackColor = System.Drawing.Color.White;
            this.textBoxDir.Location = new System.Drawing.Point(82, 108);
            this.textBoxDir.Name = "textBoxDir";
            this.textBoxDir.Size = new System.Drawing.Size(220, 22);
            this.textBoxDir.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Userid";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 16);
            this.label9.TabIndex = 3;
            this.label9.Text = "URL";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BackColor = System.Drawing.Color.White;
            this.textBoxPassword.Location = new System.Drawing.Point(82, 80);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(220, 22);
            this.textBoxPassword.TabIndex = 2;
            // 
            // textBoxUserid
            // 
            this.textBoxUserid.BackColor = System.Drawing.Color.White;
            this.textBoxUserid.Location = new System.Drawing.Point(82, 52);
            this.textBoxUserid.Name = "textBoxUserid";
            this.textBoxUserid.Size = new System.Drawing.Size(220, 22);
            this.textBoxUserid.TabIndex = 1;
            // 
            // textBoxURL
            // 
            this.textBoxURL.BackColor = System.Drawing.Color.White;
            this.textBoxURL.Location = new System.Drawing.Point(82, 24);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(220, 22);
            this.textBoxURL.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonURL);
            this.groupBox3.Controls.Add(this.buttonTestDBConnect);
            this.groupBox3.Controls.Add(this.textBoxMysqlDatabase);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxMysqlPassword);
            this.groupBox3.Controls.Add(this.textBoxMysqlUserid);
            this.groupBox3.Controls.Add(this.textBoxMysqlServer);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(14, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(473, 149);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "MySQL";
            // 
            // buttonURL
            // 
            this.buttonURL.BackColor = System.Drawing.Color.White;
            this.buttonURL.Location = new System.Drawing.Point(322, 24);
            this.buttonURL.Name = "buttonURL";
            this.buttonURL.Size = new System.Drawing.Size(134, 46);
            this.buttonURL.TabIndex = 5;
            this.buttonURL.Text = "Get DB Info from URL";
            this.buttonURL.UseVisualStyleBackColor = true;
            this.buttonURL.Click += new System.EventHandler(this.buttonURL_Click);
            // 
            // buttonTestDBConnect
            // 
            this.buttonTestDBConnect.BackColor = System.Drawing.Color.White;
            this.buttonTestDBConnect.Location = new System.Drawing.Point(322, 81);
            this.buttonTestDBConnect.Name = "buttonTestDBConnect";
            this.buttonTestDBConnect.Size = new System.Drawing.Size(134, 51);
            this.buttonTestDBConnect.TabIndex = 36;
            this.buttonTestDBConnect.Text = "Test Connection";
            this.buttonTestDBConnect.UseVisualStyleBackColor = true;
            this.buttonTestDBConnect.Click += new System.EventHandler(this.buttonTestDBConnect_Click);
            // 
            // textBoxMysqlDatabase
            // 
            this.textBoxMysqlDatabase.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlDatabase.Location = new System.Drawing.Point(78, 53);
            this.textBoxMysqlDatabase.Name = "textBoxMysqlDatabase";
            this.textBoxMysqlDatabase.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlDatabase.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(9, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 16);
            this.label8.TabIndex = 35;
            this.label8.Text = "Database";
            // 
            // textBoxMysqlPassword
            // 
            this.textBoxMysqlPassword.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlPassword.Location = new System.Drawing.Point(77, 110);
            this.textBoxMysqlPassword.Name = "textBoxMysqlPassword";
            this.textBoxMysqlPassword.PasswordChar = '*';
            this.textBoxMysqlPassword.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlPassword.TabIndex = 4;
            this.textBoxMysqlPassword.Text = "<password>";
            // 
            // textBoxMysqlUserid
            // 
            this.textBoxMysqlUserid.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlUserid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlUserid.Location = new System.Drawing.Point(77, 81);
            this.textBoxMysqlUserid.Name = "textBoxMysqlUserid";
            this.textBoxMysqlUserid.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlUserid.TabIndex = 3;
            // 
            // textBoxMysqlServer
            // 
            this.textBoxMysqlServer.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlServer.Location = new System.Drawing.Point(78, 24);
            this.textBoxMysqlServer.Name = "textBoxMysqlServer";
            this.textBoxMysqlServer.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlServer.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(8, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 32;
            this.label4.Text = "Userid";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(8, 113);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 16);
            this.label6.TabIndex = 33;
            this.label6.Text = "Password";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(9, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 16);
            this.label7.TabIndex = 31;
            this.label7.Text = "Server";
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLoading.Controls.Add(this.pictureBoxLoading);
            this.panelLoading.Location = new System.Drawing.Point(0, 0);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(0, 0);
            this.panelLoading.TabIndex = 4;
            // 
            // pictureBoxLoading
            // 
            this.pictureBoxLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoading.Image")));
            this.pictureBoxLoading.Location = new System.Drawing.Point(121, 122);
            this.pictureBoxLoading.Name = "pictureBoxLoading";
            this.pictureBoxLoading.Size = new System.Drawing.Size(255, 257);
            this.pictureBoxLoading.TabIndex = 0;
            this.pictureBoxLoading.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(74, 489);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(190, 24);
            this.label10.TabIndex = 5;
            this.label10.Text = "Database Connection";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(335, 489);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(148, 24);
            this.label11.TabIndex = 6;
            this.label11.Text = "FTP Connection";
            // 
            // timerFTP
            // 
            this.timerFTP.Interval = 1000;
            this.timerFTP.Tick += new System.EventHandler(this.timerFTP_Tick);
            // 
            // backgroundWorkerFTP
            // 
            this.backgroundWorkerFTP.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerFTP_DoWork);
            this.backgroundWorkerFTP.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerFTP_RunWorkerCompleted);
            // 
            // bgWorkerLoading
            // 
            this.bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoading_DoWork);
            this.bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerLoading_RunWorkerCompleted);
            // 
            // timerDaily
            // 
            this.timerDaily.Enabled = true;
            this.timerDaily.Interval = 86400000;
            this.timerDaily.Tick += new System.EventHandler(this.timerDaily_Tick);
            // 
            // pictureBoxFTPStatus
            // 
            this.pictureBoxFTPStatus.ErrorImage = null;
            this.pictureBoxFTPStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFTPStatus.Image")));
            this.pictureBoxFTPStatus.Location = new System.Drawing.Point(297, 485);
            this.pictureBoxFTPStatus.Name = "pictureBoxFTPStatus";
            this.pictureBoxFTPStatus.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxFTPStatus.TabIndex = 8;
            this.pictureBoxFTPStatus.TabStop = false;
            // 
            // pictureBoxDBStatus
            // 
            this.pictureBoxDBStatus.ErrorImage = null;
            this.pictureBoxDBStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDBStatus.Image")));
            this.pictureBoxDBStatus.Location = new System.Drawing.Point(36, 485);
            this.pictureBoxDBStatus.Name = "pictureBoxDBStatus";
            this.pictureBoxDBStatus.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxDBStatus.TabIndex = 7;
            this.pictureBoxDBStatus.TabStop = false;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(504, 24);
            this.menuStrip.TabIndex = 11;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readTodaysLogToolStripMenuItem,
            this.clearTodaysLogToolStripMenuItem,
            this.openLogsDirectoryToolStripMenuItem,
            this.toolStripSeparator2,
            this.reportABugToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.contactElrofenLakeToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // readTodaysLogToolStripMenuItem
            // 
            this.readTodaysLogToolStripMenuItem.Name = "readTodaysLogToolStripMenuItem";
            this.readTodaysLogToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.readTodaysLogToolStripMenuItem.Text = "Read Today\'s Log...";
            this.readTodaysLogToolStripMenuItem.Click += new System.EventHandler(this.readTodaysLogToolStripMenuItem_Click);
            // 
            // reportABugToolStripMenuItem
            // 
            this.reportABugToolStripMenuItem.Name = "reportABugToolStripMenuItem";
            this.reportABugToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.reportABugToolStripMenuItem.Text = "Report a bug...";
            this.reportABugToolStripMenuItem.Click += new System.EventHandler(this.reportABugToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(201, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates...";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // contactElrofenLakeToolStripMenuItem
            // 
            this.contactElrofenLakeToolStripMenuItem.Name = "contactElrofenLakeToolStripMenuItem";
            this.contactElrofenLakeToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.contactElrofenLakeToolStripMenuItem.Text = "Contact Elrofen Lake...";
            this.contactElrofenLakeToolStripMenuItem.Click += new System.EventHandler(this.contactElrofenLakeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(201, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // comboBoxContentGroup
            // 
            this.comboBoxContentGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContentGroup.Enabled = false;
            this.comboBoxContentGroup.FormattingEnabled = true;
            this.comboBoxContentGroup.Location = new System.Drawing.Point(105, 53);
            this.comboBoxContentGroup.Name = "comboBoxContentGroup";
            this.comboBoxContentGroup.Size = new System.Drawing.Size(350, 24);
            this.comboBoxContentGroup.Sorted = true;
            this.comboBoxContentGroup.TabIndex = 16;
            this.comboBoxContentGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxContentGroup_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(9, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 16);
            this.label5.TabIndex = 15;
            this.label5.Text = "Content Group";
            // 
            // timerTestDatabase
            // 
            this.timerTestDatabase.Interval = 300000;
            this.timerTestDatabase.Tick += new System.EventHandler(this.timerTestDatabase_Tick);
            // 
            // bgWorkerTestDatabase
            // 
            this.bgWorkerTestDatabase.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerTestDatabase_DoWork);
            this.bgWorkerTestDatabase.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerTestDatabase_RunWorkerCompleted);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip.Location = new System.Drawing.Point(0, 529);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(504, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 12;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.MediumBlue;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // clearTodaysLogToolStripMenuItem
            // 
            this.clearTodaysLogToolStripMenuItem.Name = "clearTodaysLogToolStripMenuItem";
            this.clearTodaysLogToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.clearTodaysLogToolStripMenuItem.Text = "Clear Today\'s Log";
            this.clearTodaysLogToolStripMenuItem.Click += new System.EventHandler(this.clearTodaysLogToolStripMenuItem_Click);
            // 
            // openLogsDirectoryToolStripMenuItem
            // 
            this.openLogsDirectoryToolStripMenuItem.Name = "openLogsDirectoryToolStripMenuItem";
            this.openLogsDirectoryToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.openLogsDirectoryToolStripMenuItem.Text = "Open Logs Directory...";
            this.openLogsDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openLogsDirectoryToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(504, 551);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.pictureBoxFTPStatus);
            this.Controls.Add(this.pictureBoxDBStatus);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "CP Reader";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageRun.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPageMapping.ResumeLayout(false);
            this.tabPageMapping.PerformLayout();
            this.tabPageSetup.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeFTP)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panelLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFTPStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TabControl tabControl;
        private TabPage tabPageRun;
        private TabPage tabPageMapping;
        private TabPage tabPageSetup;
        private GroupBox groupBox1;
        private Button buttonTestFTPConnect;
        private Label label1;
        private TextBox textBoxDir;
        private Label label3;
        private Label label2;
        private Label label9;
        private TextBox textBoxPassword;
        private TextBox textBoxUserid;
        private TextBox textBoxURL;
        private GroupBox groupBox3;
        private Button buttonTestDBConnect;
        private TextBox textBoxMysqlDatabase;
        private Label label8;
        public TextBox textBoxMysqlPassword;
        public TextBox textBoxMysqlUserid;
        private TextBox textBoxMysqlServer;
        private Label label4;
        private Label label6;
        private Label label7;
        private ListBox listBoxTopicsFTP;
        private ListBox listBoxTopicsDB;
        private Label label10;
        private Label label11;
        private ImageList imageListStatus;
        private PictureBox pictureBoxDBStatus;
        private PictureBox pictureBoxFTPStatus;
        private System.Windows.Forms.Timer timerFTP;
        private GroupBox groupBox4;
        private Label labelTopics;
        private Label labelFTP;
        private Label labelMaps;
        private ListBox listBoxMaps;
        private Button buttonDeleteMap;
        private Button buttonAddMap;
        private NumericUpDown numericUpDownTimeFTP;
        private Label label16;
        private Label label15;
        private GroupBox groupBox2;
        private TextBox textBoxStatus;
        private TextBox textBoxClock;
        private BackgroundWorker backgroundWorkerFTP;
        private Button buttonReadNow;
        private Button buttonRefreshTopics;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.PictureBox pictureBoxLoading;
        private System.Windows.Forms.Timer timerDaily;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readTodaysLogToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem reportABugToolStripMenuItem;
        private System.Windows.Forms.Button buttonURL;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ImageList imageListControls;
        private System.Windows.Forms.Button buttonPlayPause;
        private System.Windows.Forms.ToolStripMenuItem contactElrofenLakeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBoxAirs;
        private System.Windows.Forms.ComboBox comboBoxContentGroup;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Timer timerTestDatabase;
        private System.ComponentModel.BackgroundWorker bgWorkerTestDatabase;
        private System.Windows.Forms.ToolStripMenuItem clearTodaysLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLogsDirectoryToolStripMenuItem;
    }
}
