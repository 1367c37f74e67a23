namespace QuaveDor
{
    partial class frmApps
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabGlobal;
        private System.Windows.Forms.GroupBox gpImage;
        private System.Windows.Forms.PictureBox picSelImage;
        private System.Windows.Forms.Panel panEdit;
        private System.Windows.Forms.TextBox txttemp;
        private System.Windows.Forms.CheckBox chkbox_temp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbPanelType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ComboBox cbPort;
        private System.Windows.Forms.TabPage tabFast;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ComboBox cmbImageFolder;
        private System.Windows.Forms.ListView listImage;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gBDrive;
        private System.Windows.Forms.TabPage tabBitmap;
        private System.Windows.Forms.Button butsearchFolder;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox gBBarcode;
        private System.Windows.Forms.TextBox txtModuleName;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RichTextBox rbBoardInfo;
        private System.Windows.Forms.Button butModuleNameSearch;
        internal System.Windows.Forms.ImageList imlLargeIcons;
        private System.Windows.Forms.Timer tr_init;
        private System.Windows.Forms.Button butStartAutoRun;
        private System.Windows.Forms.Button butUpload;
        private System.Windows.Forms.CheckBox chk_Barcode;
        private System.Windows.Forms.Button butClear;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button butsave;
        private System.Windows.Forms.Button butload;
        private System.Windows.Forms.Button butStopSutoRun;
        private System.Windows.Forms.Button butRun;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbPanelType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbPanelSize;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button butDownload;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbPanelSize_B;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button butConver;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RichTextBox rboxBitmap;
        private System.Windows.Forms.GroupBox gBoxCustom;
        private System.Windows.Forms.TextBox txtHigh;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton rdbutGeneral;
        private System.Windows.Forms.RadioButton rdbutCustom;
        private System.Windows.Forms.GroupBox gBoxGeneral;
        private System.Windows.Forms.RadioButton rdbutMono;
        private System.Windows.Forms.RadioButton drbutColor;
        private System.Windows.Forms.Button butImageDataSave;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.PictureBox picBitmap2;
        private System.Windows.Forms.PictureBox picBitmap1;
        private System.Windows.Forms.Button butOpen_B;
        private System.Windows.Forms.TextBox txtOpenImage;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslState;
        private System.Windows.Forms.Button butErEntire;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lblImgH;
        private System.Windows.Forms.Label lblImgW;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rdbut_RT270;
        private System.Windows.Forms.RadioButton rdbut_RT180;
        private System.Windows.Forms.RadioButton rdbut_RT90;
        private System.Windows.Forms.RadioButton rdbut_RT0;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button butclear2;
        private System.Windows.Forms.CheckBox chkSupportPartial;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtSetAllInterval;
        private System.Windows.Forms.CheckBox chkAllSel;
        private System.Windows.Forms.Button butSetAllInterval;
        private UcImageList UcEpdImageList;
        private System.Windows.Forms.CheckBox chkOTP;
        private System.Windows.Forms.CheckBox chkOTP2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button butStartAutoRunB;
        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmApps));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGlobal = new System.Windows.Forms.TabPage();
            this.butsearchFolder = new System.Windows.Forms.Button();
            this.cmbImageFolder = new System.Windows.Forms.ComboBox();
            this.listImage = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imlLargeIcons = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.gpImage = new System.Windows.Forms.GroupBox();
            this.picSelImage = new System.Windows.Forms.PictureBox();
            this.panEdit = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.chk_Barcode = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.butclear2 = new System.Windows.Forms.Button();
            this.rbBoardInfo = new System.Windows.Forms.RichTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txttemp = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkbox_temp = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.gBBarcode = new System.Windows.Forms.GroupBox();
            this.butModuleNameSearch = new System.Windows.Forms.Button();
            this.txtModuleName = new System.Windows.Forms.TextBox();
            this.gBDrive = new System.Windows.Forms.GroupBox();
            this.chkOTP = new System.Windows.Forms.CheckBox();
            this.cbSize = new System.Windows.Forms.ComboBox();
            this.cmbPanelType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.tabFast = new System.Windows.Forms.TabPage();
            this.UcEpdImageList = new QuaveDor.UcImageList();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAllSel = new System.Windows.Forms.CheckBox();
            this.butSetAllInterval = new System.Windows.Forms.Button();
            this.txtSetAllInterval = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslState = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkOTP2 = new System.Windows.Forms.CheckBox();
            this.chkSupportPartial = new System.Windows.Forms.CheckBox();
            this.cbPanelType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPanelSize = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.butUpload = new System.Windows.Forms.Button();
            this.butRun = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.butStartAutoRunB = new System.Windows.Forms.Button();
            this.butErEntire = new System.Windows.Forms.Button();
            this.butDownload = new System.Windows.Forms.Button();
            this.butsave = new System.Windows.Forms.Button();
            this.butStartAutoRun = new System.Windows.Forms.Button();
            this.butStopSutoRun = new System.Windows.Forms.Button();
            this.butClear = new System.Windows.Forms.Button();
            this.butload = new System.Windows.Forms.Button();
            this.tabBitmap = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.picBitmap2 = new System.Windows.Forms.PictureBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rboxBitmap = new System.Windows.Forms.RichTextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblImgH = new System.Windows.Forms.Label();
            this.lblImgW = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.butOpen_B = new System.Windows.Forms.Button();
            this.picBitmap1 = new System.Windows.Forms.PictureBox();
            this.txtOpenImage = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.butImageDataSave = new System.Windows.Forms.Button();
            this.rdbutGeneral = new System.Windows.Forms.RadioButton();
            this.rdbutCustom = new System.Windows.Forms.RadioButton();
            this.gBoxGeneral = new System.Windows.Forms.GroupBox();
            this.cbPanelSize_B = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.gBoxCustom = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdbut_RT270 = new System.Windows.Forms.RadioButton();
            this.rdbut_RT180 = new System.Windows.Forms.RadioButton();
            this.rdbut_RT90 = new System.Windows.Forms.RadioButton();
            this.rdbut_RT0 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.drbutColor = new System.Windows.Forms.RadioButton();
            this.rdbutMono = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHigh = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.butConver = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tr_init = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1.SuspendLayout();
            this.tabGlobal.SuspendLayout();
            this.gpImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelImage)).BeginInit();
            this.panEdit.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gBBarcode.SuspendLayout();
            this.gBDrive.SuspendLayout();
            this.tabFast.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabBitmap.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBitmap2)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBitmap1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.gBoxGeneral.SuspendLayout();
            this.gBoxCustom.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabGlobal);
            this.tabControl1.Controls.Add(this.tabFast);
            this.tabControl1.Controls.Add(this.tabBitmap);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(989, 634);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabGlobal
            // 
            this.tabGlobal.Controls.Add(this.butsearchFolder);
            this.tabGlobal.Controls.Add(this.cmbImageFolder);
            this.tabGlobal.Controls.Add(this.listImage);
            this.tabGlobal.Controls.Add(this.label1);
            this.tabGlobal.Controls.Add(this.gpImage);
            this.tabGlobal.Controls.Add(this.panEdit);
            this.tabGlobal.Location = new System.Drawing.Point(4, 28);
            this.tabGlobal.Name = "tabGlobal";
            this.tabGlobal.Padding = new System.Windows.Forms.Padding(3);
            this.tabGlobal.Size = new System.Drawing.Size(981, 602);
            this.tabGlobal.TabIndex = 0;
            this.tabGlobal.Text = " Global update";
            this.tabGlobal.UseVisualStyleBackColor = true;
            // 
            // butsearchFolder
            // 
            this.butsearchFolder.BackgroundImage = global::QuaveDor.Properties.Resources.open_folder_green;
            this.butsearchFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.butsearchFolder.ImageIndex = 1;
            this.butsearchFolder.Location = new System.Drawing.Point(568, 6);
            this.butsearchFolder.Name = "butsearchFolder";
            this.butsearchFolder.Size = new System.Drawing.Size(44, 35);
            this.butsearchFolder.TabIndex = 30;
            this.butsearchFolder.UseVisualStyleBackColor = true;
            this.butsearchFolder.Click += new System.EventHandler(this.butsearchFolder_Click);
            // 
            // cmbImageFolder
            // 
            this.cmbImageFolder.BackColor = System.Drawing.Color.White;
            this.cmbImageFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImageFolder.FormattingEnabled = true;
            this.cmbImageFolder.Location = new System.Drawing.Point(107, 10);
            this.cmbImageFolder.Name = "cmbImageFolder";
            this.cmbImageFolder.Size = new System.Drawing.Size(455, 24);
            this.cmbImageFolder.TabIndex = 12;
            this.cmbImageFolder.SelectedIndexChanged += new System.EventHandler(this.cmbImageFolder_SelectedIndexChanged);
            // 
            // listImage
            // 
            this.listImage.AllowColumnReorder = true;
            this.listImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listImage.BackColor = System.Drawing.Color.White;
            this.listImage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader3});
            this.listImage.FullRowSelect = true;
            this.listImage.GridLines = true;
            this.listImage.LargeImageList = this.imlLargeIcons;
            this.listImage.Location = new System.Drawing.Point(6, 43);
            this.listImage.MultiSelect = false;
            this.listImage.Name = "listImage";
            this.listImage.ShowItemToolTips = true;
            this.listImage.Size = new System.Drawing.Size(609, 206);
            this.listImage.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listImage.TabIndex = 14;
            this.listImage.UseCompatibleStateImageBehavior = false;
            this.listImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listImage_MouseClick);
            this.listImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listImage_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 79;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 116;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Size";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Last Modified";
            this.columnHeader3.Width = 109;
            // 
            // imlLargeIcons
            // 
            this.imlLargeIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlLargeIcons.ImageSize = new System.Drawing.Size(72, 36);
            this.imlLargeIcons.TransparentColor = System.Drawing.Color.White;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "Image Folder: ";
            // 
            // gpImage
            // 
            this.gpImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpImage.Controls.Add(this.picSelImage);
            this.gpImage.Location = new System.Drawing.Point(3, 255);
            this.gpImage.Name = "gpImage";
            this.gpImage.Size = new System.Drawing.Size(612, 346);
            this.gpImage.TabIndex = 11;
            this.gpImage.TabStop = false;
            this.gpImage.Text = "Preview : ";
            // 
            // picSelImage
            // 
            this.picSelImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.picSelImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSelImage.Location = new System.Drawing.Point(3, 19);
            this.picSelImage.Name = "picSelImage";
            this.picSelImage.Size = new System.Drawing.Size(606, 324);
            this.picSelImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSelImage.TabIndex = 2;
            this.picSelImage.TabStop = false;
            // 
            // panEdit
            // 
            this.panEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panEdit.Controls.Add(this.progressBar1);
            this.panEdit.Controls.Add(this.chk_Barcode);
            this.panEdit.Controls.Add(this.groupBox5);
            this.panEdit.Controls.Add(this.groupBox4);
            this.panEdit.Controls.Add(this.cbPort);
            this.panEdit.Controls.Add(this.gBBarcode);
            this.panEdit.Controls.Add(this.gBDrive);
            this.panEdit.Controls.Add(this.label2);
            this.panEdit.Controls.Add(this.btnSearch);
            this.panEdit.Controls.Add(this.btnDownload);
            this.panEdit.Location = new System.Drawing.Point(618, 3);
            this.panEdit.Name = "panEdit";
            this.panEdit.Size = new System.Drawing.Size(357, 599);
            this.panEdit.TabIndex = 10;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 570);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(336, 23);
            this.progressBar1.TabIndex = 36;
            // 
            // chk_Barcode
            // 
            this.chk_Barcode.AutoSize = true;
            this.chk_Barcode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Barcode.Location = new System.Drawing.Point(10, 192);
            this.chk_Barcode.Name = "chk_Barcode";
            this.chk_Barcode.Size = new System.Drawing.Size(186, 20);
            this.chk_Barcode.TabIndex = 35;
            this.chk_Barcode.Text = "Search for Model Name:";
            this.chk_Barcode.UseVisualStyleBackColor = true;
            this.chk_Barcode.CheckedChanged += new System.EventHandler(this.chk_Barcode_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.butclear2);
            this.groupBox5.Controls.Add(this.rbBoardInfo);
            this.groupBox5.Location = new System.Drawing.Point(4, 423);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(344, 146);
            this.groupBox5.TabIndex = 32;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Message:";
            // 
            // butclear2
            // 
            this.butclear2.Location = new System.Drawing.Point(263, -3);
            this.butclear2.Name = "butclear2";
            this.butclear2.Size = new System.Drawing.Size(75, 23);
            this.butclear2.TabIndex = 76;
            this.butclear2.Text = "Clear";
            this.butclear2.UseVisualStyleBackColor = true;
            this.butclear2.Click += new System.EventHandler(this.butclear2_Click);
            // 
            // rbBoardInfo
            // 
            this.rbBoardInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbBoardInfo.Location = new System.Drawing.Point(3, 19);
            this.rbBoardInfo.Name = "rbBoardInfo";
            this.rbBoardInfo.Size = new System.Drawing.Size(338, 124);
            this.rbBoardInfo.TabIndex = 0;
            this.rbBoardInfo.Text = "";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txttemp);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.chkbox_temp);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(10, 262);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(342, 90);
            this.groupBox4.TabIndex = 31;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "   Operating Temperature";
            // 
            // txttemp
            // 
            this.txttemp.Enabled = false;
            this.txttemp.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txttemp.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txttemp.Location = new System.Drawing.Point(138, 57);
            this.txttemp.Name = "txttemp";
            this.txttemp.Size = new System.Drawing.Size(78, 23);
            this.txttemp.TabIndex = 24;
            this.txttemp.Text = "25";
            this.txttemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txttemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txttemp_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(42, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 16);
            this.label6.TabIndex = 22;
            this.label6.Text = "Temperature: ";
            // 
            // chkbox_temp
            // 
            this.chkbox_temp.AutoSize = true;
            this.chkbox_temp.Checked = true;
            this.chkbox_temp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbox_temp.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbox_temp.Location = new System.Drawing.Point(23, 28);
            this.chkbox_temp.Name = "chkbox_temp";
            this.chkbox_temp.Size = new System.Drawing.Size(147, 20);
            this.chkbox_temp.TabIndex = 26;
            this.chkbox_temp.Text = "Sensing by sensor";
            this.chkbox_temp.UseVisualStyleBackColor = true;
            this.chkbox_temp.CheckedChanged += new System.EventHandler(this.chkbox_temp_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(214, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 32);
            this.label7.TabIndex = 29;
            this.label7.Text = "℃";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPort
            // 
            this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbPort.FormattingEnabled = true;
            this.cbPort.Location = new System.Drawing.Point(98, 16);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(217, 21);
            this.cbPort.TabIndex = 5;
            // 
            // gBBarcode
            // 
            this.gBBarcode.Controls.Add(this.butModuleNameSearch);
            this.gBBarcode.Controls.Add(this.txtModuleName);
            this.gBBarcode.Enabled = false;
            this.gBBarcode.Location = new System.Drawing.Point(12, 195);
            this.gBBarcode.Name = "gBBarcode";
            this.gBBarcode.Size = new System.Drawing.Size(340, 60);
            this.gBBarcode.TabIndex = 30;
            this.gBBarcode.TabStop = false;
            this.gBBarcode.Text = "   ";
            // 
            // butModuleNameSearch
            // 
            this.butModuleNameSearch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.butModuleNameSearch.BackgroundImage = global::QuaveDor.Properties.Resources.Search_good_icon__1_;
            this.butModuleNameSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.butModuleNameSearch.ImageIndex = 1;
            this.butModuleNameSearch.Location = new System.Drawing.Point(300, 18);
            this.butModuleNameSearch.Name = "butModuleNameSearch";
            this.butModuleNameSearch.Size = new System.Drawing.Size(34, 34);
            this.butModuleNameSearch.TabIndex = 9;
            this.butModuleNameSearch.UseVisualStyleBackColor = true;
            this.butModuleNameSearch.Click += new System.EventHandler(this.butModuleNameSearch_Click);
            // 
            // txtModuleName
            // 
            this.txtModuleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtModuleName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtModuleName.Location = new System.Drawing.Point(13, 24);
            this.txtModuleName.MaxLength = 10;
            this.txtModuleName.Name = "txtModuleName";
            this.txtModuleName.Size = new System.Drawing.Size(281, 23);
            this.txtModuleName.TabIndex = 0;
            this.txtModuleName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtModuleName_KeyPress);
            // 
            // gBDrive
            // 
            this.gBDrive.Controls.Add(this.chkOTP);
            this.gBDrive.Controls.Add(this.cbSize);
            this.gBDrive.Controls.Add(this.cmbPanelType);
            this.gBDrive.Controls.Add(this.label3);
            this.gBDrive.Controls.Add(this.label5);
            this.gBDrive.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBDrive.Location = new System.Drawing.Point(12, 51);
            this.gBDrive.Name = "gBDrive";
            this.gBDrive.Size = new System.Drawing.Size(340, 135);
            this.gBDrive.TabIndex = 29;
            this.gBDrive.TabStop = false;
            this.gBDrive.Text = "  Panel Selection:";
            // 
            // chkOTP
            // 
            this.chkOTP.AutoSize = true;
            this.chkOTP.Checked = true;
            this.chkOTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOTP.Enabled = false;
            this.chkOTP.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOTP.Location = new System.Drawing.Point(89, 104);
            this.chkOTP.Name = "chkOTP";
            this.chkOTP.Size = new System.Drawing.Size(54, 20);
            this.chkOTP.TabIndex = 36;
            this.chkOTP.Text = "OTP";
            this.chkOTP.UseVisualStyleBackColor = true;
            // 
            // cbSize
            // 
            this.cbSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSize.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbSize.FormattingEnabled = true;
            this.cbSize.Items.AddRange(new object[] {
            "0.7\"",
            "1.44\"",
            "1.9\"",
            "2\"",
            "2.15\"",
            "2.15\" Spectra",
            "2.6\"",
            "2.7\"",
            "2.7\" Spectra",
            "2.7\" Height-resolution",
            "2.9\" Spectra",
            "3\" Wide",
            "3\" QVGA",
            "4.03\"",
            "4.41\"",
            "4.41\" Spectra",
            "6\"",
            "7.4\"",
            "7.4\" Spectra",
            "8.1\"",
            "9.8\"",
            "10.2\""});
            this.cbSize.Location = new System.Drawing.Point(89, 30);
            this.cbSize.Name = "cbSize";
            this.cbSize.Size = new System.Drawing.Size(245, 21);
            this.cbSize.TabIndex = 10;
            // 
            // cmbPanelType
            // 
            this.cmbPanelType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPanelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanelType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cmbPanelType.FormattingEnabled = true;
            this.cmbPanelType.Items.AddRange(new object[] {
            "G1_Aurora_Mb",
            "G2_Aurora_Mb",
            "G2_Aurora_Ma"});
            this.cmbPanelType.Location = new System.Drawing.Point(89, 68);
            this.cmbPanelType.Name = "cmbPanelType";
            this.cmbPanelType.Size = new System.Drawing.Size(245, 21);
            this.cmbPanelType.TabIndex = 21;
            this.cmbPanelType.SelectedIndexChanged += new System.EventHandler(this.cmbPanelType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Panel size: ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(7, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 16);
            this.label5.TabIndex = 20;
            this.label5.Text = "Panel Type: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(17, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "COM port: ";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = global::QuaveDor.Properties.Resources.Find_icon;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearch.Location = new System.Drawing.Point(317, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(33, 34);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.BackgroundImage = global::QuaveDor.Properties.Resources.Download_icon;
            this.btnDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDownload.Location = new System.Drawing.Point(13, 362);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(339, 57);
            this.btnDownload.TabIndex = 3;
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // tabFast
            // 
            this.tabFast.Controls.Add(this.UcEpdImageList);
            this.tabFast.Controls.Add(this.panel1);
            this.tabFast.Controls.Add(this.label15);
            this.tabFast.Controls.Add(this.statusStrip1);
            this.tabFast.Controls.Add(this.groupBox1);
            this.tabFast.Controls.Add(this.groupBox3);
            this.tabFast.Location = new System.Drawing.Point(4, 28);
            this.tabFast.Name = "tabFast";
            this.tabFast.Padding = new System.Windows.Forms.Padding(3);
            this.tabFast.Size = new System.Drawing.Size(981, 602);
            this.tabFast.TabIndex = 1;
            this.tabFast.Text = "Fast update";
            this.tabFast.UseVisualStyleBackColor = true;
            // 
            // UcEpdImageList
            // 
            this.UcEpdImageList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UcEpdImageList.Location = new System.Drawing.Point(8, 41);
            this.UcEpdImageList.Margin = new System.Windows.Forms.Padding(4);
            this.UcEpdImageList.Name = "UcEpdImageList";
            this.UcEpdImageList.Size = new System.Drawing.Size(966, 382);
            this.UcEpdImageList.TabIndex = 26;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkAllSel);
            this.panel1.Controls.Add(this.butSetAllInterval);
            this.panel1.Controls.Add(this.txtSetAllInterval);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Location = new System.Drawing.Point(551, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(423, 32);
            this.panel1.TabIndex = 25;
            // 
            // chkAllSel
            // 
            this.chkAllSel.AutoSize = true;
            this.chkAllSel.Location = new System.Drawing.Point(10, 6);
            this.chkAllSel.Name = "chkAllSel";
            this.chkAllSel.Size = new System.Drawing.Size(111, 20);
            this.chkAllSel.TabIndex = 24;
            this.chkAllSel.Text = "Set all to GU";
            this.chkAllSel.UseVisualStyleBackColor = true;
            this.chkAllSel.CheckedChanged += new System.EventHandler(this.chkAllSel_CheckedChanged);
            // 
            // butSetAllInterval
            // 
            this.butSetAllInterval.Location = new System.Drawing.Point(341, 4);
            this.butSetAllInterval.Name = "butSetAllInterval";
            this.butSetAllInterval.Size = new System.Drawing.Size(75, 23);
            this.butSetAllInterval.TabIndex = 28;
            this.butSetAllInterval.Text = "Set";
            this.butSetAllInterval.UseVisualStyleBackColor = true;
            this.butSetAllInterval.Click += new System.EventHandler(this.butSetAllInterval_Click);
            // 
            // txtSetAllInterval
            // 
            this.txtSetAllInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSetAllInterval.Location = new System.Drawing.Point(261, 4);
            this.txtSetAllInterval.MaxLength = 8;
            this.txtSetAllInterval.Name = "txtSetAllInterval";
            this.txtSetAllInterval.Size = new System.Drawing.Size(75, 23);
            this.txtSetAllInterval.TabIndex = 27;
            this.txtSetAllInterval.Text = "400";
            this.txtSetAllInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSetAllInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInterval_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(146, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(120, 16);
            this.label21.TabIndex = 26;
            this.label21.Text = "Set all interval : ";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Location = new System.Drawing.Point(132, 1);
            this.panel4.Margin = new System.Windows.Forms.Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(2, 28);
            this.panel4.TabIndex = 25;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 10);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(87, 16);
            this.label15.TabIndex = 23;
            this.label15.Text = "Image List: ";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslState});
            this.statusStrip1.Location = new System.Drawing.Point(3, 577);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(975, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslState
            // 
            this.tsslState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslState.Name = "tsslState";
            this.tsslState.Size = new System.Drawing.Size(0, 17);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkOTP2);
            this.groupBox1.Controls.Add(this.chkSupportPartial);
            this.groupBox1.Controls.Add(this.cbPanelType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbPanelSize);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.butUpload);
            this.groupBox1.Controls.Add(this.butRun);
            this.groupBox1.Location = new System.Drawing.Point(8, 426);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 150);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Upload and Run the Pattens above";
            // 
            // chkOTP2
            // 
            this.chkOTP2.AutoSize = true;
            this.chkOTP2.Enabled = false;
            this.chkOTP2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOTP2.Location = new System.Drawing.Point(297, 67);
            this.chkOTP2.Name = "chkOTP2";
            this.chkOTP2.Size = new System.Drawing.Size(54, 20);
            this.chkOTP2.TabIndex = 37;
            this.chkOTP2.Text = "OTP";
            this.chkOTP2.UseVisualStyleBackColor = true;
            // 
            // chkSupportPartial
            // 
            this.chkSupportPartial.AutoSize = true;
            this.chkSupportPartial.Location = new System.Drawing.Point(297, 33);
            this.chkSupportPartial.Name = "chkSupportPartial";
            this.chkSupportPartial.Size = new System.Drawing.Size(125, 20);
            this.chkSupportPartial.TabIndex = 26;
            this.chkSupportPartial.Text = "Support Partial";
            this.chkSupportPartial.UseVisualStyleBackColor = true;
            this.chkSupportPartial.CheckedChanged += new System.EventHandler(this.chkSupportPartial_CheckedChanged);
            // 
            // cbPanelType
            // 
            this.cbPanelType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPanelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPanelType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbPanelType.FormattingEnabled = true;
            this.cbPanelType.Items.AddRange(new object[] {
            "G1_Aurora_Mb",
            "G2_Aurora_Mb",
            "G2_Aurora_Ma"});
            this.cbPanelType.Location = new System.Drawing.Point(92, 66);
            this.cbPanelType.Name = "cbPanelType";
            this.cbPanelType.Size = new System.Drawing.Size(199, 21);
            this.cbPanelType.TabIndex = 25;
            this.cbPanelType.SelectedIndexChanged += new System.EventHandler(this.cbPanelType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "Panel size: ";
            // 
            // cbPanelSize
            // 
            this.cbPanelSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPanelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPanelSize.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbPanelSize.FormattingEnabled = true;
            this.cbPanelSize.Items.AddRange(new object[] {
            "0.7\"",
            "1.44\"",
            "1.9\"",
            "2\"",
            "2.15\"",
            "2.15\" Spectra",
            "2.6\"",
            "2.7\"",
            "2.7\" Spectra",
            "2.7\" Height-resolution",
            "2.9\" Spectra",
            "3\" Wide",
            "3\" QVGA",
            "4.03\"",
            "4.41\"",
            "4.41\" Spectra",
            "6\"",
            "7.4\"",
            "7.4\" Spectra",
            "8.1\"",
            "9.8\"",
            "10.2\""});
            this.cbPanelSize.Location = new System.Drawing.Point(92, 32);
            this.cbPanelSize.Name = "cbPanelSize";
            this.cbPanelSize.Size = new System.Drawing.Size(199, 21);
            this.cbPanelSize.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 16);
            this.label8.TabIndex = 24;
            this.label8.Text = "Panel Type: ";
            // 
            // butUpload
            // 
            this.butUpload.Location = new System.Drawing.Point(98, 100);
            this.butUpload.Name = "butUpload";
            this.butUpload.Size = new System.Drawing.Size(158, 43);
            this.butUpload.TabIndex = 4;
            this.butUpload.Text = "Upload to LaunchPad";
            this.butUpload.UseVisualStyleBackColor = true;
            this.butUpload.Click += new System.EventHandler(this.butUpload_Click);
            // 
            // butRun
            // 
            this.butRun.Location = new System.Drawing.Point(280, 100);
            this.butRun.Name = "butRun";
            this.butRun.Size = new System.Drawing.Size(103, 43);
            this.butRun.TabIndex = 11;
            this.butRun.Text = "Run";
            this.butRun.UseVisualStyleBackColor = true;
            this.butRun.Click += new System.EventHandler(this.butRun_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.butStartAutoRunB);
            this.groupBox3.Controls.Add(this.butErEntire);
            this.groupBox3.Controls.Add(this.butDownload);
            this.groupBox3.Controls.Add(this.butsave);
            this.groupBox3.Controls.Add(this.butStartAutoRun);
            this.groupBox3.Controls.Add(this.butStopSutoRun);
            this.groupBox3.Controls.Add(this.butClear);
            this.groupBox3.Controls.Add(this.butload);
            this.groupBox3.Location = new System.Drawing.Point(437, 430);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(538, 146);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Function";
            // 
            // butStartAutoRunB
            // 
            this.butStartAutoRunB.Location = new System.Drawing.Point(270, 27);
            this.butStartAutoRunB.Name = "butStartAutoRunB";
            this.butStartAutoRunB.Size = new System.Drawing.Size(127, 43);
            this.butStartAutoRunB.TabIndex = 11;
            this.butStartAutoRunB.Text = "Start AutoRun by Button";
            this.butStartAutoRunB.UseVisualStyleBackColor = true;
            this.butStartAutoRunB.Click += new System.EventHandler(this.butStartAutoRunB_Click);
            // 
            // butErEntire
            // 
            this.butErEntire.Location = new System.Drawing.Point(141, 88);
            this.butErEntire.Name = "butErEntire";
            this.butErEntire.Size = new System.Drawing.Size(123, 43);
            this.butErEntire.TabIndex = 10;
            this.butErEntire.Text = "Erase Flash";
            this.butErEntire.UseVisualStyleBackColor = true;
            this.butErEntire.Click += new System.EventHandler(this.butErEntire_Click);
            // 
            // butDownload
            // 
            this.butDownload.Location = new System.Drawing.Point(12, 88);
            this.butDownload.Name = "butDownload";
            this.butDownload.Size = new System.Drawing.Size(123, 43);
            this.butDownload.TabIndex = 9;
            this.butDownload.Text = "   Download     from Flash";
            this.butDownload.UseVisualStyleBackColor = true;
            this.butDownload.Click += new System.EventHandler(this.butDownload_Click);
            // 
            // butsave
            // 
            this.butsave.Location = new System.Drawing.Point(403, 88);
            this.butsave.Name = "butsave";
            this.butsave.Size = new System.Drawing.Size(122, 43);
            this.butsave.TabIndex = 8;
            this.butsave.Text = "Save ImageList";
            this.butsave.UseVisualStyleBackColor = true;
            this.butsave.Click += new System.EventHandler(this.butsave_Click);
            // 
            // butStartAutoRun
            // 
            this.butStartAutoRun.Location = new System.Drawing.Point(142, 27);
            this.butStartAutoRun.Name = "butStartAutoRun";
            this.butStartAutoRun.Size = new System.Drawing.Size(122, 43);
            this.butStartAutoRun.TabIndex = 3;
            this.butStartAutoRun.Text = "Start AutoRun by Interval";
            this.butStartAutoRun.UseVisualStyleBackColor = true;
            this.butStartAutoRun.Click += new System.EventHandler(this.butStartAutoRun_Click);
            // 
            // butStopSutoRun
            // 
            this.butStopSutoRun.Location = new System.Drawing.Point(403, 27);
            this.butStopSutoRun.Name = "butStopSutoRun";
            this.butStopSutoRun.Size = new System.Drawing.Size(122, 43);
            this.butStopSutoRun.TabIndex = 7;
            this.butStopSutoRun.Text = "Stop AutoRun";
            this.butStopSutoRun.UseVisualStyleBackColor = true;
            this.butStopSutoRun.Click += new System.EventHandler(this.butStopSutoRun_Click);
            // 
            // butClear
            // 
            this.butClear.Location = new System.Drawing.Point(12, 28);
            this.butClear.Name = "butClear";
            this.butClear.Size = new System.Drawing.Size(123, 43);
            this.butClear.TabIndex = 5;
            this.butClear.Text = "Clean ImageList";
            this.butClear.UseVisualStyleBackColor = true;
            this.butClear.Click += new System.EventHandler(this.butClear_Click);
            // 
            // butload
            // 
            this.butload.Location = new System.Drawing.Point(270, 88);
            this.butload.Name = "butload";
            this.butload.Size = new System.Drawing.Size(127, 43);
            this.butload.TabIndex = 6;
            this.butload.Text = "Load ImageList";
            this.butload.UseVisualStyleBackColor = true;
            this.butload.Click += new System.EventHandler(this.butload_Click);
            // 
            // tabBitmap
            // 
            this.tabBitmap.Controls.Add(this.groupBox6);
            this.tabBitmap.Controls.Add(this.groupBox8);
            this.tabBitmap.Controls.Add(this.groupBox9);
            this.tabBitmap.Controls.Add(this.groupBox2);
            this.tabBitmap.Location = new System.Drawing.Point(4, 28);
            this.tabBitmap.Name = "tabBitmap";
            this.tabBitmap.Padding = new System.Windows.Forms.Padding(3);
            this.tabBitmap.Size = new System.Drawing.Size(981, 602);
            this.tabBitmap.TabIndex = 3;
            this.tabBitmap.Text = "Bitmap";
            this.tabBitmap.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.picBitmap2);
            this.groupBox6.Location = new System.Drawing.Point(671, 11);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(299, 347);
            this.groupBox6.TabIndex = 18;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Output Image";
            // 
            // picBitmap2
            // 
            this.picBitmap2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBitmap2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBitmap2.Location = new System.Drawing.Point(3, 19);
            this.picBitmap2.Name = "picBitmap2";
            this.picBitmap2.Size = new System.Drawing.Size(293, 325);
            this.picBitmap2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBitmap2.TabIndex = 17;
            this.picBitmap2.TabStop = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rboxBitmap);
            this.groupBox8.Location = new System.Drawing.Point(6, 364);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(967, 224);
            this.groupBox8.TabIndex = 15;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Output Image Raw Data";
            // 
            // rboxBitmap
            // 
            this.rboxBitmap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rboxBitmap.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rboxBitmap.Location = new System.Drawing.Point(3, 19);
            this.rboxBitmap.Name = "rboxBitmap";
            this.rboxBitmap.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.rboxBitmap.Size = new System.Drawing.Size(961, 202);
            this.rboxBitmap.TabIndex = 6;
            this.rboxBitmap.Text = "";
            this.rboxBitmap.WordWrap = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label19);
            this.groupBox9.Controls.Add(this.label18);
            this.groupBox9.Controls.Add(this.lblImgH);
            this.groupBox9.Controls.Add(this.lblImgW);
            this.groupBox9.Controls.Add(this.label17);
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Controls.Add(this.butOpen_B);
            this.groupBox9.Controls.Add(this.picBitmap1);
            this.groupBox9.Controls.Add(this.txtOpenImage);
            this.groupBox9.Controls.Add(this.label14);
            this.groupBox9.Location = new System.Drawing.Point(3, 11);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(305, 347);
            this.groupBox9.TabIndex = 17;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Input Image";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label19.Location = new System.Drawing.Point(99, 96);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 13);
            this.label19.TabIndex = 74;
            this.label19.Text = "pixel";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label18.Location = new System.Drawing.Point(100, 67);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(30, 13);
            this.label18.TabIndex = 73;
            this.label18.Text = "pixel";
            // 
            // lblImgH
            // 
            this.lblImgH.AutoSize = true;
            this.lblImgH.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblImgH.Location = new System.Drawing.Point(70, 96);
            this.lblImgH.Name = "lblImgH";
            this.lblImgH.Size = new System.Drawing.Size(23, 13);
            this.lblImgH.TabIndex = 72;
            this.lblImgH.Text = "----";
            // 
            // lblImgW
            // 
            this.lblImgW.AutoSize = true;
            this.lblImgW.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblImgW.Location = new System.Drawing.Point(70, 67);
            this.lblImgW.Name = "lblImgW";
            this.lblImgW.Size = new System.Drawing.Size(23, 13);
            this.lblImgW.TabIndex = 71;
            this.lblImgW.Text = "----";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label17.Location = new System.Drawing.Point(16, 96);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(42, 13);
            this.label17.TabIndex = 70;
            this.label17.Text = "Height:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label16.Location = new System.Drawing.Point(16, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 13);
            this.label16.TabIndex = 69;
            this.label16.Text = "Width:";
            // 
            // butOpen_B
            // 
            this.butOpen_B.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butOpen_B.Location = new System.Drawing.Point(267, 29);
            this.butOpen_B.Name = "butOpen_B";
            this.butOpen_B.Size = new System.Drawing.Size(31, 35);
            this.butOpen_B.TabIndex = 69;
            this.butOpen_B.Text = "...";
            this.butOpen_B.UseVisualStyleBackColor = true;
            this.butOpen_B.Click += new System.EventHandler(this.butOpen_B_Click);
            // 
            // picBitmap1
            // 
            this.picBitmap1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBitmap1.Image = global::QuaveDor.Properties.Resources.image_add__1_;
            this.picBitmap1.Location = new System.Drawing.Point(6, 131);
            this.picBitmap1.Name = "picBitmap1";
            this.picBitmap1.Size = new System.Drawing.Size(293, 202);
            this.picBitmap1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBitmap1.TabIndex = 16;
            this.picBitmap1.TabStop = false;
            this.picBitmap1.Click += new System.EventHandler(this.butOpen_B_Click);
            // 
            // txtOpenImage
            // 
            this.txtOpenImage.BackColor = System.Drawing.Color.White;
            this.txtOpenImage.Enabled = false;
            this.txtOpenImage.Location = new System.Drawing.Point(54, 34);
            this.txtOpenImage.Name = "txtOpenImage";
            this.txtOpenImage.Size = new System.Drawing.Size(207, 23);
            this.txtOpenImage.TabIndex = 68;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 37);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 16);
            this.label14.TabIndex = 67;
            this.label14.Text = "File: ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.butImageDataSave);
            this.groupBox2.Controls.Add(this.rdbutGeneral);
            this.groupBox2.Controls.Add(this.rdbutCustom);
            this.groupBox2.Controls.Add(this.gBoxGeneral);
            this.groupBox2.Controls.Add(this.gBoxCustom);
            this.groupBox2.Controls.Add(this.butConver);
            this.groupBox2.Location = new System.Drawing.Point(319, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(346, 350);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Image Converting Type";
            // 
            // butImageDataSave
            // 
            this.butImageDataSave.Location = new System.Drawing.Point(184, 280);
            this.butImageDataSave.Name = "butImageDataSave";
            this.butImageDataSave.Size = new System.Drawing.Size(137, 61);
            this.butImageDataSave.TabIndex = 66;
            this.butImageDataSave.Text = "Save as file";
            this.butImageDataSave.UseVisualStyleBackColor = true;
            this.butImageDataSave.Click += new System.EventHandler(this.butImageDataSave_Click);
            // 
            // rdbutGeneral
            // 
            this.rdbutGeneral.AutoSize = true;
            this.rdbutGeneral.Checked = true;
            this.rdbutGeneral.Location = new System.Drawing.Point(9, 18);
            this.rdbutGeneral.Name = "rdbutGeneral";
            this.rdbutGeneral.Size = new System.Drawing.Size(75, 20);
            this.rdbutGeneral.TabIndex = 65;
            this.rdbutGeneral.TabStop = true;
            this.rdbutGeneral.Tag = "1";
            this.rdbutGeneral.Text = "General";
            this.rdbutGeneral.UseVisualStyleBackColor = true;
            this.rdbutGeneral.CheckedChanged += new System.EventHandler(this.rdbutGeneral_CheckedChanged);
            // 
            // rdbutCustom
            // 
            this.rdbutCustom.AutoSize = true;
            this.rdbutCustom.Location = new System.Drawing.Point(8, 85);
            this.rdbutCustom.Name = "rdbutCustom";
            this.rdbutCustom.Size = new System.Drawing.Size(75, 20);
            this.rdbutCustom.TabIndex = 64;
            this.rdbutCustom.Tag = "2";
            this.rdbutCustom.Text = "Custom";
            this.rdbutCustom.UseVisualStyleBackColor = true;
            // 
            // gBoxGeneral
            // 
            this.gBoxGeneral.Controls.Add(this.cbPanelSize_B);
            this.gBoxGeneral.Controls.Add(this.label10);
            this.gBoxGeneral.Location = new System.Drawing.Point(6, 21);
            this.gBoxGeneral.Name = "gBoxGeneral";
            this.gBoxGeneral.Size = new System.Drawing.Size(328, 63);
            this.gBoxGeneral.TabIndex = 63;
            this.gBoxGeneral.TabStop = false;
            // 
            // cbPanelSize_B
            // 
            this.cbPanelSize_B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPanelSize_B.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbPanelSize_B.FormattingEnabled = true;
            this.cbPanelSize_B.Items.AddRange(new object[] {
            "G1_Aurora_Mb",
            "G2_Aurora_Mb",
            "G2_Aurora_Ma"});
            this.cbPanelSize_B.Location = new System.Drawing.Point(97, 26);
            this.cbPanelSize_B.Name = "cbPanelSize_B";
            this.cbPanelSize_B.Size = new System.Drawing.Size(218, 21);
            this.cbPanelSize_B.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 16);
            this.label10.TabIndex = 24;
            this.label10.Text = "Panel Type: ";
            // 
            // gBoxCustom
            // 
            this.gBoxCustom.Controls.Add(this.panel3);
            this.gBoxCustom.Controls.Add(this.panel2);
            this.gBoxCustom.Controls.Add(this.label20);
            this.gBoxCustom.Controls.Add(this.label9);
            this.gBoxCustom.Controls.Add(this.txtHigh);
            this.gBoxCustom.Controls.Add(this.label12);
            this.gBoxCustom.Controls.Add(this.txtWidth);
            this.gBoxCustom.Controls.Add(this.label13);
            this.gBoxCustom.Enabled = false;
            this.gBoxCustom.Location = new System.Drawing.Point(6, 86);
            this.gBoxCustom.Name = "gBoxCustom";
            this.gBoxCustom.Size = new System.Drawing.Size(328, 188);
            this.gBoxCustom.TabIndex = 62;
            this.gBoxCustom.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdbut_RT270);
            this.panel3.Controls.Add(this.rdbut_RT180);
            this.panel3.Controls.Add(this.rdbut_RT90);
            this.panel3.Controls.Add(this.rdbut_RT0);
            this.panel3.Location = new System.Drawing.Point(7, 115);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(315, 62);
            this.panel3.TabIndex = 71;
            // 
            // rdbut_RT270
            // 
            this.rdbut_RT270.AutoSize = true;
            this.rdbut_RT270.Location = new System.Drawing.Point(185, 35);
            this.rdbut_RT270.Name = "rdbut_RT270";
            this.rdbut_RT270.Size = new System.Drawing.Size(111, 20);
            this.rdbut_RT270.TabIndex = 69;
            this.rdbut_RT270.Text = "Rotate - 270";
            this.rdbut_RT270.UseVisualStyleBackColor = true;
            // 
            // rdbut_RT180
            // 
            this.rdbut_RT180.AutoSize = true;
            this.rdbut_RT180.Location = new System.Drawing.Point(21, 35);
            this.rdbut_RT180.Name = "rdbut_RT180";
            this.rdbut_RT180.Size = new System.Drawing.Size(111, 20);
            this.rdbut_RT180.TabIndex = 68;
            this.rdbut_RT180.Text = "Rotate - 180";
            this.rdbut_RT180.UseVisualStyleBackColor = true;
            // 
            // rdbut_RT90
            // 
            this.rdbut_RT90.AutoSize = true;
            this.rdbut_RT90.Location = new System.Drawing.Point(185, 9);
            this.rdbut_RT90.Name = "rdbut_RT90";
            this.rdbut_RT90.Size = new System.Drawing.Size(103, 20);
            this.rdbut_RT90.TabIndex = 66;
            this.rdbut_RT90.Text = "Rotate - 90";
            this.rdbut_RT90.UseVisualStyleBackColor = true;
            // 
            // rdbut_RT0
            // 
            this.rdbut_RT0.AutoSize = true;
            this.rdbut_RT0.Checked = true;
            this.rdbut_RT0.Location = new System.Drawing.Point(21, 9);
            this.rdbut_RT0.Name = "rdbut_RT0";
            this.rdbut_RT0.Size = new System.Drawing.Size(95, 20);
            this.rdbut_RT0.TabIndex = 67;
            this.rdbut_RT0.TabStop = true;
            this.rdbut_RT0.Text = "Rotate - 0";
            this.rdbut_RT0.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.drbutColor);
            this.panel2.Controls.Add(this.rdbutMono);
            this.panel2.Location = new System.Drawing.Point(5, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(315, 38);
            this.panel2.TabIndex = 70;
            // 
            // drbutColor
            // 
            this.drbutColor.AutoSize = true;
            this.drbutColor.Location = new System.Drawing.Point(185, 9);
            this.drbutColor.Name = "drbutColor";
            this.drbutColor.Size = new System.Drawing.Size(99, 20);
            this.drbutColor.TabIndex = 66;
            this.drbutColor.Text = "Color mode";
            this.drbutColor.UseVisualStyleBackColor = true;
            this.drbutColor.CheckedChanged += new System.EventHandler(this.drbutColor_CheckedChanged);
            // 
            // rdbutMono
            // 
            this.rdbutMono.AutoSize = true;
            this.rdbutMono.Checked = true;
            this.rdbutMono.Location = new System.Drawing.Point(21, 9);
            this.rdbutMono.Name = "rdbutMono";
            this.rdbutMono.Size = new System.Drawing.Size(149, 20);
            this.rdbutMono.TabIndex = 67;
            this.rdbutMono.TabStop = true;
            this.rdbutMono.Text = "Monochrome mode";
            this.rdbutMono.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.Location = new System.Drawing.Point(16, 109);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(288, 2);
            this.label20.TabIndex = 69;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(16, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(288, 2);
            this.label9.TabIndex = 68;
            // 
            // txtHigh
            // 
            this.txtHigh.Location = new System.Drawing.Point(210, 23);
            this.txtHigh.MaxLength = 4;
            this.txtHigh.Name = "txtHigh";
            this.txtHigh.Size = new System.Drawing.Size(76, 23);
            this.txtHigh.TabIndex = 58;
            this.txtHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWidth_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label12.Location = new System.Drawing.Point(162, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 13);
            this.label12.TabIndex = 60;
            this.label12.Text = "Height:";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(72, 25);
            this.txtWidth.MaxLength = 4;
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(76, 23);
            this.txtWidth.TabIndex = 57;
            this.txtWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWidth_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label13.Location = new System.Drawing.Point(22, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.TabIndex = 59;
            this.label13.Text = "Width:";
            // 
            // butConver
            // 
            this.butConver.Location = new System.Drawing.Point(22, 280);
            this.butConver.Name = "butConver";
            this.butConver.Size = new System.Drawing.Size(137, 61);
            this.butConver.TabIndex = 4;
            this.butConver.Text = "Convert";
            this.butConver.UseVisualStyleBackColor = true;
            this.butConver.Click += new System.EventHandler(this.butConver_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "17_download_program.png");
            this.imageList1.Images.SetKeyName(1, "view_refresh.ico");
            // 
            // tr_init
            // 
            this.tr_init.Tick += new System.EventHandler(this.tr_init_Tick);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // frmApps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(989, 634);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmApps";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDI Apps";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmApps_FormClosing);
            this.Load += new System.EventHandler(this.frmApps_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGlobal.ResumeLayout(false);
            this.tabGlobal.PerformLayout();
            this.gpImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSelImage)).EndInit();
            this.panEdit.ResumeLayout(false);
            this.panEdit.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gBBarcode.ResumeLayout(false);
            this.gBBarcode.PerformLayout();
            this.gBDrive.ResumeLayout(false);
            this.gBDrive.PerformLayout();
            this.tabFast.ResumeLayout(false);
            this.tabFast.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tabBitmap.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBitmap2)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBitmap1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gBoxGeneral.ResumeLayout(false);
            this.gBoxGeneral.PerformLayout();
            this.gBoxCustom.ResumeLayout(false);
            this.gBoxCustom.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
