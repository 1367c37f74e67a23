/*
 * Drives a three-tab tool that sends images to a board over a COM port and converts images into
 * byte arrays. On load the form fills its lists from saved settings. A one-shot timer then probes
 * each detected device until one answers, and a USB watcher repeats that probe whenever a device
 * is added or removed. The Global tab shows one chosen image on the panel through a temporary
 * flash area. The Fast tab writes a list of images into consecutive flash slots, then writes a run
 * table and either starts it or stores it as an autorun record. The Bitmap tab turns a file into
 * rows of hex bytes and saves them as a C array, and all board traffic goes through one
 * communication object.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BrimeVo;
using System.Linq;
using System.Reflection;
using System.Drawing.Drawing2D;
namespace QuaveDor
{
    public partial class frmApps : Form
    {
        #region Define Symbol
        /// <summary>
        /// Colors used with ShowInfo: Normal_CR for progress notes, ERROR_CR for failures, and
        /// Info_CR for successful results and as the default of the one-argument overload.
        /// </summary>
        private readonly Color Normal_CR = Color.Blue;
        private readonly Color ERROR_CR = Color.Red;
        private readonly Color Info_CR = Color.DarkGreen;

        /// <summary>
        /// Full path of the file clicked in the Global tab list, built by listImage_MouseClick;
        /// btnDownload_Click does nothing while it is empty.
        /// </summary>
        string SelimageFile = "";
        /// <summary>
        /// Image path last written to each flash slot by butUpload_Click, indexed by slot. An
        /// upload skips a slot whose entry matches the file at that position, and butErEntire_Click
        /// empties the list after erasing the whole flash.
        /// </summary>
        List<string> BackupList = new List<string>();
        /// <summary>
        /// Source file chosen on the Bitmap tab. butConver_Click returns early when it does not
        /// exist, and butImageDataSave_Click names both the C array and the default save name after
        /// it.
        /// </summary>
        string Con_SelFile = "";
        /// <summary>
        /// Passed in place of a temperature value: by getSetTemperature when the sensor box is
        /// checked, and always by butRun_Click and SetSutorun.
        /// </summary>
        const int USE_Temperature_Sensor = -100;
        #endregion
        #region Define variable
        /// <summary>
        /// The one communication object every board call goes through. It is created in
        /// frmApps_Load, attached to a port by InitGet_BoardInfo or SelectEPDDevice_Info, and
        /// detached and disposed when the form closes.
        /// </summary>
        private Communication BrimeVo_Comm;
        /// <summary>
        /// seldev is the port currently chosen in cbPort; prevdev is the port SelectEPDDevice_Info
        /// last attached to, so an unchanged, still connected port is not reopened.
        /// </summary>
        private USB_DeviceInfo_t seldev;
        private USB_DeviceInfo_t prevdev;
        /// <summary>
        /// USB watcher created in tr_init_Tick; it calls USBDetect_Event and is stopped in
        /// frmApps_FormClosing.
        /// </summary>
        private CsCommon USBDetect;
        /// <summary>
        /// Set in frmApps_Load to a folder under Documents. The image list control is initialised
        /// with it, and butConver_Click writes its temporary bitmap under its "data" subfolder.
        /// </summary>
        string workPath;
        /// <summary>
        /// Set once a port answers CheckDevice. USBDetect_Event clears it before asking for a new
        /// search.
        /// </summary>
        bool IsConnectBoard = false;
        /// <summary>
        /// The last USB event kind, kept as two flags so a run of the same event is handled once: a
        /// second removal returns early until an arrival clears USBIsRemove, and the reverse for
        /// arrivals.
        /// </summary>
        bool USBIsArrival = false;
        bool USBIsRemove = false;
        /// <summary>
        /// Hex text of the last conversion, rebuilt by butConver_Click and written out by
        /// butImageDataSave_Click. It stays null until the first conversion, and until then the
        /// save button does nothing.
        /// </summary>
        private System.Text.StringBuilder outString;
        /// <summary>
        /// Lets USBDetect_Event run searchComport through Control.Invoke.
        /// </summary>
        private delegate void SearchComportDelegate();
        #endregion
        /// <summary>
        /// Only builds the controls; all loading waits for the Load event and the startup timer.
        /// </summary>
        public frmApps()
        {
            InitializeComponent();
        }
        private void GetVersion()
        {
            // Reads the version resource of the running assembly file; only the major, minor and
            // build parts are used and the revision part is left out.
            FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Major, minor and build, e.g. 1.2.3 shows as " Ver.1.2.3".
            string r = " Ver." + fvi.FileMajorPart.ToString() + "." + fvi.FileMinorPart.ToString() + "." + fvi.FileBuildPart.ToString();
            // Appended to the caption set in the designer rather than replacing it.
            this.Text += r;
        }
        //=============================================================================
        private void frmApps_Load(object sender, EventArgs e)
        {
            // Load order matters here. The communication object exists before anything can report
            // through it. The folder combo is filled before LoadFolderImageList reads its text,
            // and workPath is set before the image list control is initialised with it.
            GetVersion();
            // ShowMessage is the callback the library is given for its own messages; the form
            // itself is handed over as well.
            BrimeVo_Comm = new BrimeVo.Communication(new MessageEventHandler(ShowMessage), this);
            BrimeVo_Comm.OnRecvRespond += Comm_OnRecvRespond;
            // Feeds progressBar1 during single-image downloads on the Global tab.
            BrimeVo_Comm.OnProgressEventHandler += BrimeVo_Comm_OnProgressEventHandler;
            //===================================
            var headers = new object[]{ "Name", 100, HorizontalAlignment.Left,
                                          "Type", 100, HorizontalAlignment.Left,
                                          "size", 100, HorizontalAlignment.Left,};
            // MakeColumnHeaders takes its input as triples of title, width and alignment.
            listImage.MakeColumnHeaders(headers);
            //----------------------------------
            LoadImageFolder();
            // Reads cmbImageFolder.Text, which LoadImageFolder has just restored from the last
            // saved folder.
            LoadFolderImageList();
            LoadPanelType();
            //----------------------------------
            workPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDI Apps");
            // The Fast tab's image list control gets the work folder here, before the timer tick
            // fills the rest of that tab.
            UcEpdImageList.UcEPDImageList_init(workPath);
            //----------------------------------
            tr_init.Start();
        }

        /// <summary>
        /// Runs on the first tick after Load, so port probing and USB watching start after the form
        /// is up. The designer sets no interval, so the Windows Forms timer default of 100 ms
        /// applies.
        /// </summary>
        private void tr_init_Tick(object sender, EventArgs e)
        {
            // Fills the Fast tab size and driver lists and disables that tab; the search that
            // follows re-enables it when a board answers.
            FastUpdate_Init();
            // Stopping inside the handler makes the timer one-shot.
            tr_init.Stop();
            searchComport();
            // Runs after the search, so a saved port name that is listed overrides the selection
            // searchComport made.
            LoadCommport();
            USBDetect = new BrimeVo.CsCommon();
            // USBDetect_Event is called for both arrivals and removals.
            USBDetect.USBDetect_start(USBDetect_Event);
            // The Bitmap tab's panel list is filled last because it does not depend on the port.
            LoadBitmap();
        }

        /// <summary>
        /// Called by the USB watcher with the device list and whether the change was a removal.
        /// Both branches detach the port and clear IsConnectBoard before asking for a new search,
        /// so after any change the devices are probed again. A removal also prints a not-connected
        /// line first. Any exception from the message or the invoked search is swallowed.
        /// </summary>
        private void USBDetect_Event(System.Collections.Generic.List<string> DeviceList, bool isRemove)
        {

            if (isRemove)
            {
                USBIsArrival = false;
                // Repeated removal events with no arrival in between stop here.
                if (USBIsRemove == true) return;
                USBIsRemove = true;
                if (BrimeVo_Comm != null)
                {
                    BrimeVo_Comm.Comport_detach();
                    try
                    {
                        Invoke_ShowInfo("The EXT2 board is not connected.");
                        // Clearing IsConnectBoard lets searchComport probe again, here and on
                        // arrival, where the port has just been detached as well.
                        IsConnectBoard = false;
                        // Control.Invoke runs the search on the thread that owns the form and
                        // waits for it, because the search fills cbPort and writes to form
                        // controls.
                        this.Invoke(new SearchComportDelegate(searchComport));
                    }
                    catch { }
                }
            }
            else
            {
                USBIsRemove = false;
                // Repeated arrival events stop here until a removal has been seen.
                if (USBIsArrival == true) return;
                USBIsArrival = true;
                if (BrimeVo_Comm != null)
                {
                    // Detached first so the search starts from a closed port and reattaches each
                    // candidate itself.
                    BrimeVo_Comm.Comport_detach();
                    try
                    {
                        IsConnectBoard = false;
                        this.Invoke(new SearchComportDelegate(searchComport));
                    }
                    catch { }

                }
            }
        }
        /// <summary>
        /// Every response packet from the board is turned into text and passed to ShowMessage.
        /// </summary>
        void Comm_OnRecvRespond(object sender, Result_Packet_t Result_Packet)
        {
            ShowMessage(Result_Packet.ToString());
        }
        //=============================================================================
        private void frmApps_FormClosing(object sender, FormClosingEventArgs e)
        {
            // USB watching is stopped before settings are saved and the port is closed and
            // disposed.
            USBDetect.USBDetect_stop();
            // Saves the folders, selections, temperature and port name from this session;
            // cbPort.Text becomes the name LoadCommport looks for at the next start.
            SaveSettings();
            if (BrimeVo_Comm != null)
            {
                BrimeVo_Comm.Comport_detach();
                BrimeVo_Comm.Dispose();
            }
        }
        //=============================================================================
        private void LoadCommport()
        {
            // Restores the saved port by comparing each listed device's ToString text with the
            // saved name, and the first match wins.
            int i;
            USB_DeviceInfo_t dev;
            bool Isfind = false;
            //-------------------
            for (i = 0; i < cbPort.Items.Count; i++)
            {
                dev = (USB_DeviceInfo_t)cbPort.Items[i];
                // The setting holds cbPort.Text, which is that same display text, so the two
                // compare directly.
                if (dev.ToString() == Properties.Settings.Default.comport)
                {
                    cbPort.SelectedIndex = i;
                    Isfind = true;
                    break;
                }
            }
            if (Isfind == false)
            {
                // Falls back to the first port when the saved one is not listed and no port is
                // selected yet.
                if (cbPort.Items.Count > 0 && cbPort.SelectedIndex < 0) cbPort.SelectedIndex = 0;
            }
        }
        //=============================================================================
        private void AddImageFolder(string folderpath)
        {
            // Keeps the folder combo as a most-recent-first list of at most 12 folders. A folder
            // already listed, compared after trimming both sides, is only selected. A new one goes
            // to the top: with 12 entries, entry 12 is removed and the new folder becomes entry 1,
            // leaving 12.
            int i;
            bool IsFind = false;
            //----------------------
            for (i = 0; i < cmbImageFolder.Items.Count; i++)
            {
                if (cmbImageFolder.Items[i].ToString().Trim() == folderpath.Trim())
                {
                    IsFind = true;
                    cmbImageFolder.SelectedIndex = i;
                    break;
                }
            }
            if (IsFind == false)
            {
                if (cmbImageFolder.Items.Count >= 12)
                {
                    cmbImageFolder.Items.RemoveAt(11);
                }
                cmbImageFolder.Items.Insert(0, folderpath);
                // Setting Text on a drop-down list selects the item with that text, here the one
                // just inserted at index 0.
                cmbImageFolder.Text = folderpath;
            }
        }
        //=============================================================================
        private void LoadImageFolder()
        {
            // Rebuilds the folder combo from the saved collection and then restores the last used
            // folder by its text. An empty collection is created first if the setting has never
            // been stored.
            cmbImageFolder.Items.Clear();
            if (Properties.Settings.Default.ImageFolders == null)
            {
                Properties.Settings.Default.ImageFolders = new System.Collections.Specialized.StringCollection();
            }
            StringCollection stringCollection = Properties.Settings.Default.ImageFolders;
            if (stringCollection != null)
            {
                for (int i = 0; i < stringCollection.Count; i++)
                {
                    cmbImageFolder.Items.Add(stringCollection[i].ToString());
                }
            }
            cmbImageFolder.Text = Properties.Settings.Default.LastFolder;
        }
        //=============================================================================
        System.Drawing.Bitmap Border(String FileName)
        {
            // Loads an image through the image reader and copies it into a bitmap 3 pixels larger
            // each way. It then draws a 3-pixel blue frame on the copy. The source image is
            // disposed, and the caller owns the returned bitmap; a 200×100 file gives a 203×103
            // result.
            Image img = new EPDImageIO().ReadImage(FileName);
            // The Bitmap(Image, width, height) constructor scales the source into the new size
            // rather than padding it.
            Bitmap bmp = new Bitmap(img, img.Width + 3, img.Height + 3);
            Graphics grap = Graphics.FromImage(bmp);
            using (Pen p = new Pen(Color.Blue, 3))
                grap.DrawRectangle(p, 0, 0, bmp.Width, bmp.Height);
            grap.Dispose();
            img.Dispose();
            return bmp;
        }
        //=============================================================================
        private void searchComport()
        {
            try
            {
                // While a board is marked connected, searching does nothing; USBDetect_Event
                // clears the flag on removal and arrival.
                if (IsConnectBoard) return;
                // Cleared on every pass, so cbPort ends up holding only the devices tried in this
                // pass, up to and including the first that answers.
                cbPort.Items.Clear();
                if (EPDDevice.CheckUSB_Device())
                {
                    foreach (USB_DeviceInfo_t dev in EPDDevice.ExistDeviceAry)
                    {
                        // Lets the window repaint between device probes.
                        System.Windows.Forms.Application.DoEvents();
                        cbPort.Items.Add(dev);
                        if (InitGet_BoardInfo(dev))
                        {
                            IsConnectBoard = true;
                            break;
                        }
                    }
                    if (cbPort.Items.Count > 0)
                    {
                        // The port that answered is the last one added; with no answer, index 0.
                        cbPort.SelectedIndex = IsConnectBoard ? cbPort.Items.Count - 1 : 0;
                    }
                }
                // The whole Fast tab follows the result of this pass, in addition to the same call
                // made inside InitGet_BoardInfo.
                if (IsConnectBoard)
                {
                    EnableTab(tabFast, true);
                }
                else
                {
                    EnableTab(tabFast, false);
                }
            }
            catch { }
        }
        //=============================================================================
        private void GetBoardInfo_AutoRunState()
        {
            // With a stored record, only the button for the active mode is disabled and the other
            // start button keeps its current state. With no record, the button-triggered start
            // button is left as it was.
            Boot_Info_t autorun;
            BrimeVo_Comm.ReadBootInfo(0, out autorun);
            // A Mark of M_IsExist is taken as a stored boot record, the same test ReadMcuInfo uses
            // for run entries. ARM_INTERVAL disables the interval button, and ARM_BUTTON disables
            // the button-triggered one.
            if (autorun.Mark == (byte)Mark_State_t.M_IsExist)
            {
                if (autorun.IsRun == AutoRunMode_t.ARM_INTERVAL)
                {
                    butStartAutoRun.Enabled = false;
                }
                else if (autorun.IsRun == AutoRunMode_t.ARM_BUTTON)
                {
                    butStartAutoRunB.Enabled = false;
                }
                butStopSutoRun.Enabled = true;
            }
            else
            {
                butStartAutoRun.Enabled = true;
                butStopSutoRun.Enabled = false;
            }
        }
        //=============================================================================
        private bool InitGet_BoardInfo(USB_DeviceInfo_t dev)
        {
            // Probes one device by reattaching the communication object to its port and baud rate
            // and asking CheckDevice. On success it prints the firmware version, enables the Fast
            // tab, syncs the autorun buttons and returns true so searchComport stops there.
            // Otherwise it prints an error and returns false, and without a communication object
            // it returns false at once.
            if (BrimeVo_Comm != null)
            {
                Application.DoEvents();
                // Detaching first closes whatever port an earlier probe or action left open before
                // the next one is opened.
                BrimeVo_Comm.Comport_detach();
                BrimeVo_Comm.Comport_attach(dev.Comport, dev.Baudrate);
                ShowInfo("Found COM port at " + dev.Comport, Normal_CR);
                if (BrimeVo_Comm.CheckDevice(true))
                {
                    String Firmware_Ver = BrimeVo_Comm.GetFirmwareVer();
                    ShowInfo(dev.Comport + " is connected to EXT2 board and firmware version is " + Firmware_Ver, Info_CR);
                    EnableTab(tabFast, true);
                    GetBoardInfo_AutoRunState();
                    return true;
                }
                ShowInfo("COM Port or LaunchPad cannot be detected!", ERROR_CR);
                EnableTab(tabFast, false);
                return false;
            }
            else
            return false;
        }
        //=============================================================================
        private void LoadPanelType()
        {
            // Keeps one entry per distinct size name, namely the first driver of each size, sorted
            // by name as text. A name starting "10.2" therefore comes before one starting "2".
            var sizes = BrimeVo.EPDDevice.EPDDriverSupportList
                                   .GroupBy(t => t.PanelImage_Info.SizeName)
                                   .Select(grp => grp.First())
                                   .OrderBy(g => g.PanelImage_Info.SizeName)
                                   .ToList();

            // The designer's items are replaced by the panel info objects that
            // cbSize_SelectedIndexChanged casts back.
            cbSize.Items.Clear();
            foreach (PanelDriverSupport_Info_t dstype in sizes)
            {
                cbSize.Items.Add(dstype.PanelImage_Info);
            }
            // Subscribed after filling and before selecting, so the selection below fills
            // cmbPanelType; only then is the saved driver index applied to that fresh list.
            cbSize.SelectedIndexChanged += cbSize_SelectedIndexChanged;
            // A saved index outside the current list falls back to 0; for example, a saved 30 with
            // 22 sizes selects the first size.
            if (cbSize.Items.Count > Properties.Settings.Default.SizeIndex)
                cbSize.SelectedIndex = Properties.Settings.Default.SizeIndex;
            else
                cbSize.SelectedIndex = 0;
            //------------------------
            if (cmbPanelType.Items.Count > Properties.Settings.Default.DriverIndex)
                cmbPanelType.SelectedIndex = Properties.Settings.Default.DriverIndex;
            else
                cmbPanelType.SelectedIndex = 0;
            //------------------------
            txttemp.Text = Properties.Settings.Default.Temperature.ToString();

        }

        private void cbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Lists every driver whose size name contains the selected size name, sorted by
                // driver name, and selects the first. Because the match is by substring, a size
                // whose name is contained in a longer name also lists the longer size's drivers.
                // An empty result makes SelectedIndex 0 throw, and the catch leaves the list
                // empty.
                PanelImage_Info_t Info = (PanelImage_Info_t)cbSize.SelectedItem;
                var driverB = BrimeVo.EPDDevice.EPDDriverSupportList
                                      .Where(t => t.PanelImage_Info.SizeName.Contains(Info.SizeName))
                                      .OrderBy(t => t.Name)
                                      .ToList();
                cmbPanelType.Items.Clear();
                foreach (PanelDriverSupport_Info_t dstype in driverB)
                {
                    cmbPanelType.Items.Add(dstype);
                }
                cmbPanelType.SelectedIndex = 0;
            }
            catch { }
        }
        //=============================================================================
        private void LoadFolderImageList()
        {
            // Rebuilds the Global tab list from the folder in cmbImageFolder. Every .jpg, .bmp and
            // .png file gets a bordered thumbnail in imlLargeIcons and a row added with its
            // running number n. Any error stops the rebuild silently, keeping what was added so
            // far.
            DirectoryInfo FilesDirInfo;
            Int32 n = 0;

            try
            {
                // Empty folder text leaves the previous list as it was.
                if (cmbImageFolder.Text.Trim() == "") return;

                FilesDirInfo = new DirectoryInfo(cmbImageFolder.Text);
                //--------型態過濾------------
                var files = FilesDirInfo.GetFilesByExtensions( ".jpg", ".bmp", ".png");
                //--------------------------
                n = 0;
                imlLargeIcons.Images.Clear();
                listImage.Clear();
                foreach (FileInfo fileInfo in files)
                {
                    Bitmap img = Border(fileInfo.FullName);
                    // Only the first image sets the thumbnail size, and the ImageList scales every
                    // later image to that same size.
                    if (n == 0)
                    {

                        // k scales the longer side down to 72 pixels. For example, a 203×103
                        // bordered image gives k = 203 / 72 ≈ 2.82, so the size becomes 72 × 36,
                        // with 103 / 2.82 truncated.
                        float k = 1;

                        if (img.Width > img.Height)
                            k = img.Width / 72f;
                        else
                            k = img.Height / 72f;

                        Int32 height = (int)(img.Height / k);
                        Int32 width = (int)(img.Width / k);
                        imlLargeIcons.ImageSize = new Size(width, height);
                    }
                    imlLargeIcons.Images.Add(img);
                    listImage.AddRow(n++, fileInfo.Name, new string[] { fileInfo.Extension, fileInfo.Length.ToString() });
                }
            }
            catch
            {
            }
        }

        //=============================================================================
        private void SaveSettings()
        {
            // Writes the session state into the application settings and saves them: the folder
            // list in combo order, both panel indexes, the port text and the current folder. The
            // temperature is written only when its text parses, so "2-5" keeps the previously
            // saved value.
            if (Properties.Settings.Default.ImageFolders == null)
            {
                Properties.Settings.Default.ImageFolders = new System.Collections.Specialized.StringCollection();
            }
            else
            {
                Properties.Settings.Default.ImageFolders.Clear();
            }
            for (int i = 0; i < cmbImageFolder.Items.Count; i++)
            {
                Properties.Settings.Default.ImageFolders.Add(cmbImageFolder.Items[i].ToString());
            }

            Properties.Settings.Default.DriverIndex = cmbPanelType.SelectedIndex;
            Properties.Settings.Default.SizeIndex = cbSize.SelectedIndex;

            Int32 temperature;
            if (Int32.TryParse(txttemp.Text, out temperature))
                Properties.Settings.Default.Temperature = temperature;
            // cbPort.Text is the displayed text of the selected device, the same form LoadCommport
            // compares against.
            Properties.Settings.Default.comport = cbPort.Text;
            Properties.Settings.Default.LastFolder = cmbImageFolder.Text;
            //----------------
            Properties.Settings.Default.Save();
        }

        //=============================================================================
        private void ShowFastInfo(String infostr, Color cr)
        {
            // Status line of the Fast tab: the text replaces the previous one and takes the given
            // color, and the one-argument form uses blue.
            tsslState.Text = infostr;
            tsslState.ForeColor = cr;
        }
        //=============================================================================
        private void ShowFastInfo(String infostr)
        {
            ShowFastInfo(infostr, Color.Blue);
        }
        //=============================================================================
        private void ShowInfo(String infostr, Color cr)
        {
            try
            {
                // Appends one colored line to the Global tab message box, and errors are ignored.
                // The color is set on the current selection, which the previous call left at the
                // end of the text, so the appended line takes it. Moving the caret to the end
                // again keeps that true for the next call.
                rbBoardInfo.SelectionColor = cr;
                rbBoardInfo.AppendText(infostr + "\r\n");
                rbBoardInfo.SelectionStart = rbBoardInfo.TextLength;   //游標移到最尾行
                rbBoardInfo.ScrollToCaret();
            }
            catch { }
        }
        //=============================================================================
        private void ShowInfo(String infostr)
        {
            ShowInfo(infostr, Info_CR);
        }
        /// <summary>
        /// Invokes the show information.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        public void Invoke_ShowInfo(String msg)
        {
            try
            {
                // Marshals ShowInfo onto the thread that owns the form with Control.Invoke; any
                // exception from the call is swallowed.
                Invoke(new MessageEventHandler(ShowInfo), new object[] { msg });
            }
            catch { }
        }
        //=============================================================================
        private void ClearnInfo()
        {
            rbBoardInfo.Clear();
        }
        //=============================================================================
        private void ShowMessageText(String msg, Color cr)
        {
        }
        //=============================================================================
        private void ShowMessageText(String msg)
        {
            ShowMessageText(msg, Color.Blue);
        }
        //=============================================================================
        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        public void ShowMessage(String msg)
        {
            try
            {
                // Given to the communication library in frmApps_Load and used by
                // Comm_OnRecvRespond. It marshals the text onto the form's thread with
                // Control.Invoke and swallows any exception.
                Invoke(new MessageEventHandler(ShowMessageText), new object[] { msg });
            }
            catch { }
        }
        //=============================================================================
        private void cmbImageFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadFolderImageList();
        }
        //=============================================================================
        private Bitmap ScaleImage(Bitmap pBmp, int pWidth, int pHeight)
        {
            try
            {
                // Stretches the whole source bitmap onto a new bitmap of exactly the given size,
                // ignoring aspect ratio. It returns null if creating or drawing fails.
                Bitmap bmpOut = new Bitmap(pWidth, pHeight);
                Graphics dc = Graphics.FromImage(bmpOut);
                dc.DrawImage(pBmp, new Rectangle(0, 0, pWidth, pHeight),
                                   new Rectangle(0, 0, pBmp.Width, pBmp.Height), GraphicsUnit.Pixel);
                dc.Dispose();
                return bmpOut;
            }
            catch
            {
                return null;
            }
        }
        //=============================================================================
        private void ShowImagetoPicbox(string imagefile)
        {
            // The old preview is disposed before it is replaced. The box gets a clone so that the
            // temporary scaled bitmap can be disposed at once.
            Bitmap img = new EPDImageIO().ScalePicboxImage(imagefile, picSelImage.Width, picSelImage.Height);
            if (picSelImage.Image != null) picSelImage.Image.Dispose();
            picSelImage.Image = (Bitmap)img.Clone();
            img.Dispose();
        }
        //=============================================================================
        private void listImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
        //=============================================================================
        private void butsearchFolder_Click(object sender, EventArgs e)
        {
            // Starts the browser in the images folder under the work folder's location when that
            // exists, otherwise at the path returned for the MyComputer special folder. A chosen
            // folder goes to the top of the folder list, and the image list is reloaded whether or
            // not one was chosen.
            folderBrowserDialog1.Description = "Select Image Folder";
            string DirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\PDI Apps\images\";
            if (!System.IO.Directory.Exists(DirPath)) DirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            folderBrowserDialog1.SelectedPath = DirPath;
            folderBrowserDialog1.ShowNewFolderButton = false;
            if (FolderBrowserLauncher.ShowFolderBrowser(folderBrowserDialog1, null) == DialogResult.OK)
            {
                AddImageFolder(folderBrowserDialog1.SelectedPath);
            }
            LoadFolderImageList();

        }

        /// <summary>
        /// Returns the temperature sent with a Global tab download. That is the typed value, or 25
        /// when it does not parse (for example "-" or empty). Whenever the sensor box is checked it
        /// is USE_Temperature_Sensor, whatever was typed.
        /// </summary>
        private int getSetTemperature()
        {
            Int32 temperature = 25;
            // TryParse sets the out value to 0 on failure, so the default has to be put back
            // explicitly.
            if (!Int32.TryParse(txttemp.Text, out temperature)) temperature = 25;
            if (chkbox_temp.Checked) temperature = USE_Temperature_Sensor;
            return temperature;
        }
        //=============================================================================
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Shows the selected image on the panel. SelectEPDDevice_Info first supplies the
            // driver and reattaches the port if it changed; then the temporary flash area is
            // erased, the file is sent in the chosen panel's format, and the board is asked to
            // display it. The progress bar is advanced by library events while sending, set to 90
            // after sending, and set to 100 after a reply.
            if (SelimageFile == null || SelimageFile == "") return;
            Int32 index = Memory_Map.GetTemporaryAddress();
            ClearnInfo();
            //----------------
            PanelDriverSupport_Info_t dstype = SelectEPDDevice_Info();
            progressBar1.Value = 0;
            Application.DoEvents();
            BrimeVo_Comm.EraseFlash(index, true);
            FileInfo fileInfo = new FileInfo(SelimageFile);
            // The name stored with the image is the file name without its extension; for example,
            // "logo.png" gives "logo".
            String ImageName = fileInfo.Name.Replace(fileInfo.Extension, "");
            ShowInfo("==============================", Info_CR);
            if (BrimeVo_Comm.SendImageFile(index, SelimageFile, dstype.PanelImage_Info, ImageName))
            {
                //-----------------
                Application.DoEvents();
                progressBar1.Value = 90;
                ShowEpd_Result_t result;
                if (BrimeVo_Comm.ShowImage(index, dstype.EPDDriverIndex, dstype.PanelImage_Info.SizeIndex, getSetTemperature(), chkOTP.Checked,out result,dstype.PanelImage_Info.Imagetype))
                {
                    progressBar1.Value = 100;
                    ResultHandle(result);
                }
                else
                {
                    ShowInfo("Transmission failed", ERROR_CR);
                }
            }
            else
            {
                ShowInfo("Transmission failed", ERROR_CR);
            }
        }

        /// <summary>
        /// Each progress event adds a tenth of its value while the bar is below 80; for example, a
        /// value of 50 adds 5. btnDownload_Click sets the last steps directly.
        /// </summary>
        void BrimeVo_Comm_OnProgressEventHandler(int val)
        {
            Application.DoEvents();
            if (progressBar1.Value < 80)
                progressBar1.Value += val / 10;
        }


        private void ResultHandle(ShowEpd_Result_t Res)
        {
            // Exactly COG_OK means success. Any other value is read as a set of bits and every
            // matching flag is reported, so one result can print several errors. A value with no
            // known bit prints nothing.
            if (Res.Result == (byte)COG_Result_e.COG_OK)
            {
                ShowInfo("Update successfully!", Info_CR);
                ShowInfo("Temperature : " + Res.Temperature.ToString(), Info_CR);
                ShowInfo("Total update time: " + Res.time.ToString() + " ms", Info_CR);
                return;
            }

            if ((Res.Result & (Byte)COG_Result_e.COG_Error_BUSY) == (Byte)COG_Result_e.COG_Error_BUSY)
            {
                ShowInfo("Busy Pin failed!", ERROR_CR);
            }
            if ((Res.Result & (Byte)COG_Result_e.COG_Error_BREAKAGE) == (Byte)COG_Result_e.COG_Error_BREAKAGE)
            {
                ShowInfo("BREAKAGE failed!", ERROR_CR);
            }
            if ((Res.Result & (Byte)COG_Result_e.COG_Error_CHARGEPUMP) == (Byte)COG_Result_e.COG_Error_CHARGEPUMP)
            {
                ShowInfo("CHARGEPUMP failed!", ERROR_CR);
            }
            if ((Res.Result & (Byte)COG_Result_e.COG_Error_COG_ID) == (Byte)COG_Result_e.COG_Error_COG_ID)
            {
                ShowInfo("COG_ID failed!", ERROR_CR);
            }
            if ((Res.Result & (Byte)COG_Result_e.COG_Error_DC) == (Byte)COG_Result_e.COG_Error_DC)
            {
                ShowInfo("DCDC failed!", ERROR_CR);
            }
            if ((Res.Result & (Byte)COG_Result_e.COG_Error_NoSuport) == (Byte)COG_Result_e.COG_Error_NoSuport)
            {
                ShowInfo("No support!", ERROR_CR);
            }  
        }

        //=============================================================================
        private PanelDriverSupport_Info_t SelectEPDDevice_Info()
        {
            // Returns the driver chosen in cmbPanelType and attaches the communication object to
            // the port chosen in cbPort. The port is reopened only when the selection differs from
            // prevdev or the link is down. On an exception it returns the default value, or
            // whatever was assigned before the failure, so callers check IsConnection themselves.
            // The Fast tab callers discard the returned value and read cbPanelType instead.
            PanelDriverSupport_Info_t dstype = new PanelDriverSupport_Info_t();
            try
            {
                seldev = (USB_DeviceInfo_t)cbPort.SelectedItem;
                dstype = (PanelDriverSupport_Info_t)cmbPanelType.SelectedItem;
                if (seldev.Equals(prevdev) && BrimeVo_Comm.IsConnection == true)
                {
                    return dstype;
                }
                else
                {
                    BrimeVo_Comm.Comport_detach();
                    BrimeVo_Comm.Comport_attach(seldev.Comport, seldev.Baudrate);
                    prevdev = seldev;
                    return dstype;
                }
            }
            catch
            {
            }
            return dstype;
        }


        //=============================================================================
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A manual search; it returns at once while a board is marked connected.
            searchComport();
        }

        /// <summary>
        /// Unchecking runs LoadPanelType to rebuild the full size and driver lists, replacing a
        /// list narrowed by a model name search. Checking moves focus to the model name box.
        /// </summary>
        private void chk_Barcode_CheckedChanged(object sender, EventArgs e)
        {
            gBBarcode.Enabled = chk_Barcode.Checked;
            if (gBBarcode.Enabled == false) LoadPanelType();
            else txtModuleName.Focus();
        }

        /// <summary>
        /// Looks up a typed model name. When found, cbSize gets one entry per size (the first
        /// driver of each, in lookup order) and cmbPanelType gets every returned driver, each with
        /// its first item selected. The sizes and drivers are also printed. Otherwise the second
        /// overload returns size and driver text for the unknown name, which is printed in red.
        /// </summary>
        private void butModuleNameSearch_Click(object sender, EventArgs e)
        {
            if (txtModuleName.Text == String.Empty) return;
            try
            {
                ShowInfo("==============================", Normal_CR);
                if (PELBENEX_ModelName.GetEPD_BarCode_Info(txtModuleName.Text, out List<PanelDriverSupport_Info_t> PanelDriverList))
                {
                    var sizes = PanelDriverList
                        .GroupBy(t => t.PanelImage_Info.SizeName)
                        .Select(grp => grp.First())
                        .ToList();

                    cbSize.Items.Clear();
                    foreach (var size in sizes)
                    {
                        cbSize.Items.Add(size.PanelImage_Info);
                    }
                    cbSize.SelectedIndex = 0;

                    // Filled after cbSize is selected, because that selection raises
                    // cbSize_SelectedIndexChanged, which refills this list from the full driver
                    // list; refilling here replaces that with the lookup result.
                    cmbPanelType.Items.Clear();
                    foreach (var driver in PanelDriverList)
                    {
                        cmbPanelType.Items.Add(driver);
                    }
                    cmbPanelType.SelectedIndex = 0;
                    ShowInfo("Found EPD model :", Normal_CR);
                    foreach (var size in sizes)
                    {
                        ShowInfo("  Size :" + size.PanelImage_Info.SizeName, Normal_CR);
                    }
                    ShowInfo("Support Drivers:", Normal_CR);
                    foreach (var driver in PanelDriverList)
                    {
                        ShowInfo("  Driver :" + driver.Name, Normal_CR);
                    }
                }
                else
                {
                    ShowInfo("Unknown EPD:", ERROR_CR);
                    string vSize, vModel, GateDriver;
                    PELBENEX_ModelName.GetEPD_BarCode_Info(txtModuleName.Text, out vSize, out vModel, out GateDriver);
                    ShowInfo("Size : " + vSize, ERROR_CR);
                    ShowInfo("Driver : " + GateDriver, ERROR_CR);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Enter in the model name box runs the search, passing null event args.
        /// </summary>
        private void txtModuleName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                butModuleNameSearch_Click(sender, null);
            }
        }

        /// <summary>
        /// The typed temperature is editable only while the sensor box is unchecked.
        /// </summary>
        private void chkbox_temp_CheckedChanged(object sender, EventArgs e)
        {
            txttemp.Enabled = !chkbox_temp.Checked;
        }

        private void EnableTab(TabPage page, Boolean enable)
        {
            // Only the page's direct children are toggled; controls inside a group box or panel
            // follow their disabled parent.
            foreach (Control ctrl in page.Controls)
            {
                ctrl.Enabled = enable;
            }
        }
        //=============================================================================

        private void FastUpdate_Init()
        {


            // Builds the same one-per-size list as LoadPanelType for the Fast tab. The handler is
            // subscribed before the selection so that cbPanelType gets filled, and that handler
            // also restores the saved driver index. Afterwards the tab stays disabled until a
            // board answers.
            var sizes = BrimeVo.EPDDevice.EPDDriverSupportList
                                   .GroupBy(t => t.PanelImage_Info.SizeName)
                                   .Select(grp => grp.First())
                                   .OrderBy(g => g.PanelImage_Info.SizeName)
                                   .ToList();

            cbPanelSize.Items.Clear();
            foreach (PanelDriverSupport_Info_t dstype in sizes)
            {
                cbPanelSize.Items.Add(dstype.PanelImage_Info);
            }
            cbPanelSize.SelectedIndexChanged += cbPanelSize_SelectedIndexChanged;
            if (cbPanelSize.Items.Count > Properties.Settings.Default.SizeIndex)
                cbPanelSize.SelectedIndex = Properties.Settings.Default.SizeIndex;
            else
                cbPanelSize.SelectedIndex = 0;

            //------------------------
            txttemp.Text = Properties.Settings.Default.Temperature.ToString();
            EnableTab(tabFast, false);
        }

        private void cbPanelSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Lists drivers for the selected size by substring match on the size name, sorted
                // by name. When the partial box is checked, only drivers with partial-update
                // support are kept. The saved driver index is used when it is in range, otherwise
                // 0; an empty list throws on selection and the catch leaves the list empty.
                PanelImage_Info_t Info = (PanelImage_Info_t)cbPanelSize.SelectedItem;
                List<PanelDriverSupport_Info_t> driverB;
                if (chkSupportPartial.Checked)
                {
                    driverB = BrimeVo.EPDDevice.EPDDriverSupportList
                                          .Where(t => t.PanelImage_Info.SizeName.Contains(Info.SizeName) && t.SupportPartial)
                                          .OrderBy(t => t.Name)
                                          .ToList();
                }
                else
                {
                    driverB = BrimeVo.EPDDevice.EPDDriverSupportList
                                          .Where(t => t.PanelImage_Info.SizeName.Contains(Info.SizeName))
                                          .OrderBy(t => t.Name)
                                          .ToList();
                }

                cbPanelType.Items.Clear();
                foreach (PanelDriverSupport_Info_t dstype in driverB)
                {
                    cbPanelType.Items.Add(dstype);
                }
                if (cbPanelType.Items.Count > Properties.Settings.Default.DriverIndex)
                    cbPanelType.SelectedIndex = Properties.Settings.Default.DriverIndex;
                else
                    cbPanelType.SelectedIndex = 0;
            }
            catch { }
        }

        private void chkSupportPartial_CheckedChanged(object sender, EventArgs e)
        {
            List<PanelDriverSupport_Info_t> size;
            // When the box is checked, only sizes with at least one partial-capable driver are
            // offered. Either way the size selection, and through it the driver list, is rebuilt
            // from the saved indexes.
            if (chkSupportPartial.Checked)
            {
                size = EPDDevice.EPDDriverSupportList
                                   .Where(p =>p.SupportPartial == true)
                                   .GroupBy(t => t.PanelImage_Info.SizeName)
                                   .Select(grp => grp.First())
                                   .OrderBy(g => g.PanelImage_Info.SizeName)
                                   .ToList();

            }
            else
            {
                size = EPDDevice.EPDDriverSupportList
                                    .GroupBy(t => t.PanelImage_Info.SizeName)
                                    .Select(grp => grp.First())
                                    .OrderBy(g => g.PanelImage_Info.SizeName)
                                    .ToList();
            }
            cbPanelSize.Items.Clear();
            foreach (PanelDriverSupport_Info_t dstype in size)
            {
                cbPanelSize.Items.Add(dstype.PanelImage_Info);
            }
            cbPanelSize.SelectedIndexChanged += cbPanelSize_SelectedIndexChanged;
            if (cbPanelSize.Items.Count > Properties.Settings.Default.SizeIndex)
                cbPanelSize.SelectedIndex = Properties.Settings.Default.SizeIndex;
            else
                cbPanelSize.SelectedIndex = 0;
        }

        private void butUpload_Click(object sender, EventArgs e)
        {
            // Writes the Fast tab images into flash, image i into slot i. Each position whose file
            // differs from BackupList is erased and sent in the chosen driver's format, and the
            // first erase or send failure stops the loop. Example: BackupList [a, b] and list [a,
            // c, d] skips slot 0 and writes slots 1 and 2. If slot 2 fails, BackupList becomes [a,
            // c] and the status names image 3.
            SelectEPDDevice_Info();
            if (BrimeVo_Comm == null || !BrimeVo_Comm.IsConnection)
            {
                ShowFastInfo("The EXT2 board is not connected.", Color.Red);
                return;
            }
            // The panel format comes from the Fast tab's own driver list, not from the Global tab.
            PanelDriverSupport_Info_t Info = (PanelDriverSupport_Info_t)cbPanelType.SelectedItem;
                List<UcImage> ImgList = UcEpdImageList.GetImgList();
                if (ImgList.Count <= 0) return;
                int uploaded = ImgList.Count;
                for (int i = 0; i < ImgList.Count; i++)
                {
                    bool isNew = true;
                    if (BackupList.Count > i && BackupList[i] == ImgList[i].Imagefile)
                    {
                        isNew = false;
                    }
                    if (isNew)
                    {
                        string file = ImgList[i].Imagefile;
                        Application.DoEvents();
                        ImgList[i].Upload_Progress(30);
                        bool erased = BrimeVo_Comm.EraseFlash(i, true);
                        Thread.Sleep(100);
                        Application.DoEvents();
                        ImgList[i].Upload_Progress(60);
                        if (!erased || !BrimeVo_Comm.SendImageFile(i, file, Info.PanelImage_Info, Path.GetFileNameWithoutExtension(file)))
                        {
                            uploaded = i;
                            break;
                        }
                        ImgList[i].Upload_Progress(100);
                        //---
                        ShowFastInfo("Done of uploading images: " + (ImgList[i].index + 1).ToString() + " ." + Path.GetFileNameWithoutExtension(file));
                    }
                    else
                    {
                        ShowFastInfo("'" + ImgList[i].index.ToString() + " ." + Path.GetFileNameWithoutExtension(ImgList[i].Imagefile) + "' already exists!");
                        ImgList[i].Upload_Progress(100);
                    }
                }
            // From here BackupList mirrors the image list position by position, up to the first
            // slot that could not be erased or written.
            BackupList.Clear();
            for (int i = 0; i < uploaded; i++)
            {
                BackupList.Add(ImgList[i].Imagefile);
            }
            if (uploaded < ImgList.Count)
            {
                ShowFastInfo("Failed to upload image: " + (uploaded + 1).ToString() + " ." + Path.GetFileNameWithoutExtension(ImgList[uploaded].Imagefile), Color.Red);
                return;
            }
            // progressBar1 sits on the Global tab; it is still set to 100 here.
            progressBar1.Value = 100;
            ShowFastInfo("Completed!");
        }

        /// <summary>
        /// Builds the run table from the Fast tab list and starts it with SendPreRun. The table is
        /// erased first, then entry i gets image i, its interval and a display mode. Global-update
        /// entries store the interval divided by 100, while partial ones store it unchanged. A
        /// driver without partial support turns every entry into a global update, and any exception
        /// shows "stop!".
        /// </summary>
        private void butRun_Click(object sender, EventArgs e)
        {
            try
            {
                List<UcImage> ImgList = UcEpdImageList.GetImgList();
                //-----
                if (ImgList.Count == 0) return;
                SelectEPDDevice_Info();
                if (BrimeVo_Comm == null || !BrimeVo_Comm.IsConnection)
                {
                    ShowFastInfo("The EXT2 board is not connected.", Color.Red);
                    return;
                }
                PanelImage_Info_t ImageInfo = (PanelImage_Info_t)cbPanelSize.SelectedItem;
                PanelDriverSupport_Info_t Info = (PanelDriverSupport_Info_t)cbPanelType.SelectedItem;
                if(Info.SupportPartial == false)
                {
                    chkAllSel.Checked = true;
                    chkAllSel_CheckedChanged(sender, null);
                }
                BrimeVo_Comm.EraseRunInfo(0, true);
                int time;
                bool isgu;
                // Modes per entry: a global entry gets PWDCtrl when it is last or the next entry
                // is also global, and NonPWDCtrl otherwise. A partial entry gets PWDCtrl only when
                // it is last. Example: [GU 400, PU 50, GU 300] writes GU_NonPWDCtrl with 4,
                // PU_NonPWDCtrl with 50, and GU_PWDCtrl with 3.
                for (int i = 0; i < ImgList.Count; i++)
                {
                    ImgList[i].GetImageInfo(out isgu, out time);
                    if (Info.SupportPartial == false)
                    {
                        isgu = true;
                    }
                    if (isgu)
                    {
                        // Integer division: 450 is stored as 4, and ReadMcuInfo reads it back as
                        // 400.
                        time = time / 100;

                        if (i + 1 >= ImgList.Count)
                        {
                            BrimeVo_Comm.WriteRunInfo(i, i, DisplayMode_e.FDM_GU_PWDCtrl, (uint)time, chkOTP2.Checked);
                        }
                        else
                        {
                            UcImage nextImage = ImgList[i + 1];
                            if(Info.SupportPartial == false)
                            {
                                // Set again here so the next-entry check sees a global update for
                                // a driver without partial support.
                                nextImage.chkGU.Checked = true;
                            }
                            if (nextImage.chkGU.Checked == false)
                                BrimeVo_Comm.WriteRunInfo(i, i, DisplayMode_e.FDM_GU_NonPWDCtrl, (uint)time, chkOTP2.Checked);
                            else
                                BrimeVo_Comm.WriteRunInfo(i, i, DisplayMode_e.FDM_GU_PWDCtrl, (uint)time, chkOTP2.Checked);
                        }
                    }
                    else
                    {
                        if (i == ImgList.Count - 1)
                            BrimeVo_Comm.WriteRunInfo(i, i, DisplayMode_e.FDM_PU_PWDCtrl, (uint)time, chkOTP2.Checked);
                        else
                            BrimeVo_Comm.WriteRunInfo(i, i, DisplayMode_e.FDM_PU_NonPWDCtrl, (uint)time, chkOTP2.Checked);
                    }
                }
                // The table starts at slot 0, and the driver and size indexes come from the Fast
                // tab selection.
                BrimeVo_Comm.SendPreRun(0, 0, Info.EPDDriverIndex, (int)Info.PanelImage_Info.SizeIndex, USE_Temperature_Sensor);
                ShowFastInfo("Running!");
            }
            catch
            {
                ShowFastInfo("stop!");
            }

        }

        private void chkAllSel_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the box to the global-update check of every image except the first. With four
            // images, items 2 to 4 change and item 1 keeps its own setting.
            List<UcImage> ImgList = UcEpdImageList.GetImgList();
            if (ImgList.Count > 1)
            {
                for (int i = 1; i < ImgList.Count; i++)
                {
                    ImgList[i].chkGU.Checked = chkAllSel.Checked;
                }
            }
        }

        private void txtInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace only.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)Keys.Back)) return;
            // Every other key, including '-', is dropped, so only unsigned whole numbers can be
            // typed; MaxLength 8 caps the value at 99999999.
            e.Handled = true;
        }

        private void butSetAllInterval_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the typed interval text to every image in the list, and blank text
                // changes nothing.
                if (string.IsNullOrWhiteSpace(txtSetAllInterval.Text)) return;
                List<UcImage> ImgList = UcEpdImageList.GetImgList();
                if (ImgList.Count > 0)
                {
                    for (int i = 0; i < ImgList.Count; i++)
                    {
                        ImgList[i].txtInterval.Text = txtSetAllInterval.Text;
                    }
                }
            }
            catch { }
        }

        private void butClear_Click(object sender, EventArgs e)
        {
            // Empties the image list control but leaves BackupList as it is, so re-adding the same
            // files in the same order skips their slots on the next upload.
            UcEpdImageList.ClearControl();
            ShowFastInfo("Clean all images.");
        }

        private void ReadMcuInfo()
        {
            // Rebuilds the Fast tab list from the board. Run entries are read from slot 0 up to
            // FastUpdateImageList_Max, and the first slot without the existence mark ends the
            // scan. An empty slot 0 ends the whole method with a message, while a slot whose read
            // fails is skipped and the scan goes on. A second pass fetches each entry's stored
            // file name by its address before the list control is filled.
            RunImage_Info_t info;
            List<UcImageObj> ImgInfoList = new List<UcImageObj>();
            SelectEPDDevice_Info();
            if (BrimeVo_Comm == null || !BrimeVo_Comm.IsConnection)
            {
                ShowFastInfo("The EXT2 board is not connected.", Color.Red);
                return;
            }
            //----------
            for (int i = 0; i < Memory_Map.FastUpdateImageList_Max; i++)
            {
                Application.DoEvents();
                if (BrimeVo_Comm.ReadRunInfo(i, out info))
                {
                    if (info.Mark == (byte)Mark_State_t.M_IsExist)
                    {
                        UcImageObj imginfo = new UcImageObj();
                        // The list numbers images from 1, while slots count from 0.
                        imginfo.index = i + 1;
                        imginfo.address = info.Address;
                        if (info.DisplayMode == DisplayMode_e.FDM_GU_NonPWDCtrl || info.DisplayMode == DisplayMode_e.FDM_GU_PWDCtrl)
                        {
                            // Reverses the division done when writing: a stored 4 becomes 400.
                            imginfo.Interval = (Int32)info.Time * 100;
                            imginfo.IsGlobalUpdate = true;
                        }
                        else
                        {
                            imginfo.IsGlobalUpdate = false;
                            imginfo.Interval = (Int32)info.Time;
                        }
                        ImgInfoList.Add(imginfo);
                        ShowFastInfo("Download :( " + (i + 1).ToString()+" )");
                        
                    }
                    else
                    {
                        if (i == 0)
                        {
                            ShowFastInfo("The image's memory is empty.");
                            return;
                        }
                        else
                            break;
                    }
                }
            }
            //----------
            for (int i = 0; i < ImgInfoList.Count; i++)
            {
                Application.DoEvents() ;
                ImageFlie_info_t filename;
                if (BrimeVo_Comm.ReadImageInfo(ImgInfoList[i].address, true, out filename))
                {
                    // When the name cannot be read, the entry keeps its default file name.
                    ImgInfoList[i].Imagefile = filename.Name;
                }
            }
            //----------
            Application.DoEvents() ;
            UcEpdImageList.DownloadImageList(ImgInfoList);
            ShowFastInfo("Download completed!");
        }

        private void butDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ReadMcuInfo();
            }
            catch { }
        }

        /// <summary>
        /// Writes the same run table as butRun_Click. Then, instead of starting a run, it replaces
        /// boot record 0 with the given autorun mode, the driver and size indexes and the sensor
        /// temperature. It returns false when the list is empty, no board is connected or any call
        /// throws, and the callers then leave the buttons unchanged.
        /// </summary>
        private bool SetSutorun(AutoRunMode_t autorunMode)
        {
            try
            {
                List<UcImage> ImgList = UcEpdImageList.GetImgList();
                if (ImgList.Count == 0) return false;
                SelectEPDDevice_Info();
                if (BrimeVo_Comm == null || !BrimeVo_Comm.IsConnection)
                {
                    ShowFastInfo("The EXT2 board is not connected.", Color.Red);
                    return false;
                }
                PanelImage_Info_t ImageInfo = (PanelImage_Info_t)cbPanelSize.SelectedItem;
                PanelDriverSupport_Info_t Info = (PanelDriverSupport_Info_t)cbPanelType.SelectedItem;
                if (Info.SupportPartial == false)
                {
                    chkAllSel.Checked = true;
                    // The next-entry checks in the loop below rely on this call having set the
                    // global-update box of every image after the first.
                    chkAllSel_CheckedChanged(chkAllSel, null);
                }
                BrimeVo_Comm.EraseRunInfo(0, true);
                int time;
                bool isgu;
                for (int i = 0; i < ImgList.Count; i++)
                {
                    ImgList[i].GetImageInfo(out isgu, out time);
                    if (Info.SupportPartial == false)
                    {
                        isgu = true;
                    }
                    if (isgu)
                    {
                        time = time / 100;

                        if (i + 1 >= ImgList.Count)
                        {
                            BrimeVo_Comm.WriteRunInfo(i, i, DisplayMode_e.FDM_GU_PWDCtrl, (uint)time, chkOTP2.Checked);
                        }
                        else
                        {
                            UcImage nextImage = ImgList[i + 1];
                            if (nextImage.chkGU.Checked == false)
                                BrimeVo_Comm.WriteRunInfo(i, i, DisplayMode_e.FDM_GU_NonPWDCtrl, (uint)time, chkOTP2.Checked);
                            else
                                BrimeVo_Comm.WriteRunInfo(i, i, DisplayMode_e.FDM_GU_PWDCtrl, (uint)time, chkOTP2.Checked);
                        }
                    }
                    else
                    {
                        if (i == ImgList.Count - 1)
                            BrimeVo_Comm.WriteRunInfo(i, i, DisplayMode_e.FDM_PU_PWDCtrl, (uint)time, chkOTP2.Checked);
                        else
                            BrimeVo_Comm.WriteRunInfo(i, i, DisplayMode_e.FDM_PU_NonPWDCtrl, (uint)time, chkOTP2.Checked);
                    }
                }

                // Erasing before writing replaces any earlier autorun record; butStopSutoRun_Click
                // only erases.
                BrimeVo_Comm.EraseBootInfo(0, true);
                BrimeVo_Comm.WriteBootInfo(0, 0, autorunMode, true, Info.EPDDriverIndex, (int)Info.PanelImage_Info.SizeIndex, USE_Temperature_Sensor);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Only after a successful write is this start button disabled and the interval start and
        /// stop buttons enabled.
        /// </summary>
        private void butStartAutoRunB_Click(object sender, EventArgs e)
        {
            if (!SetSutorun(AutoRunMode_t.ARM_BUTTON)) return;
            butStartAutoRunB.Enabled = false;
            butStartAutoRun.Enabled = true;
            butStopSutoRun.Enabled = true;
            ShowFastInfo("Enable Start AutoRun by Button.");
        }
        /// <summary>
        /// Mirror of the button-triggered start, for interval mode.
        /// </summary>
        private void butStartAutoRun_Click(object sender, EventArgs e)
        {
            if (!SetSutorun(AutoRunMode_t.ARM_INTERVAL)) return;
            butStartAutoRun.Enabled = false;
            butStartAutoRunB.Enabled = true;
            butStopSutoRun.Enabled = true;

            ShowFastInfo("Enable Start AutoRun by Interval.");
        }

        private void butStopSutoRun_Click(object sender, EventArgs e)
        {
            // Erasing boot record 0 is what stops autorun; afterwards both start buttons are
            // enabled and the stop button is disabled.
            try
            {
                SelectEPDDevice_Info();
                if (BrimeVo_Comm == null || !BrimeVo_Comm.IsConnection)
                {
                    ShowFastInfo("The EXT2 board is not connected.", Color.Red);
                    return;
                }
                BrimeVo_Comm.EraseBootInfo(0, true);
                
                butStartAutoRun.Enabled = true;
                butStartAutoRunB.Enabled = true;
                butStopSutoRun.Enabled = false;
                ShowFastInfo("Disable AutoRun.");
            }
            catch { }
        }
        //---------------------------------------------
        private void butsave_Click(object sender, EventArgs e)
        {
            // Saves the Fast tab list as a .pdst file through the list control, which reports
            // success or failure.
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Image List File (*.pdst)|*.pdst";
            save.Title = "Save as EPD image list file";
            save.RestoreDirectory = true;
            if (save.ShowDialog() == DialogResult.OK)
            {
                if (save.FileName != "")
                {
                    string outfile = save.FileName;
                    if (UcEpdImageList.SaveImageList(outfile))
                    {
                        ShowFastInfo("Save image list : " + Path.GetFileName(outfile) + " OK!.");
                    }
                    else
                    {
                        ShowFastInfo("Save image list : " + Path.GetFileName(outfile) + " Failed!.", Color.Red);
                    }
                }
            }
        }

        private void butload_Click(object sender, EventArgs e)
        {
            // Loads a .pdst file into the Fast tab list through the list control and reports the
            // result in the status line.
            OpenFileDialog read = new OpenFileDialog();
            read.Filter = "Image List File (*.pdst)|*.pdst";
            read.Title = "Select EPD image list file";
            read.Multiselect = false;
            read.RestoreDirectory = true;
            if (read.ShowDialog() == DialogResult.OK)
            {
                if (UcEpdImageList.LoadImageList(read.FileName))
                {
                    ShowFastInfo("Load image list : " + Path.GetFileName(read.FileName) + " OK!.");
                }
                else
                {
                    ShowFastInfo("Load image list : " + Path.GetFileName(read.FileName) + " Failed!.", Color.Red);
                }
            }
        }

  


        private void rdbutGeneral_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdbutGeneral is wired to this handler. The two radios share a group, so
            // checking Custom unchecks General and raises this event too. The group for the
            // checked mode is enabled and the other disabled.
            RadioButton rb = (RadioButton)sender;
            gBoxGeneral.Enabled = rb.Checked;
            gBoxCustom.Enabled = !rb.Checked;

        }
        //-------------------------------

        private void LoadBitmap()
        {
            // Unlike the size combos, this lists every driver entry rather than one per size;
            // butConver_Click takes the panel format from the chosen entry.
            cbPanelSize_B.Items.Clear();
            foreach (PanelDriverSupport_Info_t size in EPDDevice.EPDDriverSupportList)
            {
                cbPanelSize_B.Items.Add(size);
            }
            cbPanelSize_B.SelectedIndex = 0;
        }
        //=============================================================================
        private void ShowBitmap(String infostr, Color cr)
        {
            rboxBitmap.SelectionColor = cr;
            rboxBitmap.AppendText(infostr + "\r\n");
        }
        /// <summary>
        /// Bitmaps the int2 string.
        /// </summary>
        /// <param name="bs">The bs.</param>
        /// <returns></returns>
        private String BitmapB2S(byte[] bs)
        {
            // Each byte becomes lower-case hex with a 0x prefix and a trailing comma; for example,
            // {10, 255} gives "0x0a,0xff,". C accepts that trailing comma before the closing brace
            // of an initializer.
            String str = "";
            for (int i = 0; i < bs.Length; i++)
            {
                str += "0x" + bs[i].ToString("x2") + ",";
            }
            return str;
        }

        private void butConver_Click(object sender, EventArgs e)
        {
            try
            {
                // Converts Con_SelFile into rows of bytes for the chosen panel format. The
                // converted image goes to a temporary bitmap that is then previewed, and the rows
                // are printed as hex into rboxBitmap and outString. General mode takes the format
                // of the selected driver entry. Custom mode builds a one-bit format from the typed
                // size, with a rotation chosen by the radio buttons.
                string sTempFile = Path.Combine(workPath, "data", "temp.bmp");
                PanelImage_Info_t cgSize = new PanelImage_Info_t();
                if (rdbutGeneral.Checked)
                {
                    cgSize = ((PanelDriverSupport_Info_t)cbPanelSize_B.SelectedItem).PanelImage_Info;
                }
                else if (rdbutCustom.Checked)
                {
                    // Starting value when no rotation radio is checked; it equals the mono
                    // 0-degree choice.
                    RotateFlipType RotateFlip = RotateFlipType.Rotate180FlipX;
                    if (rdbutMono.Checked)
                    {
                        // Mono mapping: 0 gives Rotate180FlipX, 90 gives Rotate270FlipX, 180 gives
                        // RotateNoneFlipX, and 270 gives Rotate90FlipX.
                        if (rdbut_RT0.Checked) RotateFlip = RotateFlipType.Rotate180FlipX;
                        else if (rdbut_RT90.Checked) RotateFlip = RotateFlipType.Rotate270FlipX;
                        else if (rdbut_RT180.Checked) RotateFlip = RotateFlipType.RotateNoneFlipX;
                        else if (rdbut_RT270.Checked) RotateFlip = RotateFlipType.Rotate90FlipX;
                        // Mono passes the width before the height, with a fixed first rotation and
                        // the chosen one second.
                        cgSize = new PanelImage_Info_t("Custom",
                                                            PanelSize.sCustom,
                                                            Int32.Parse(txtWidth.Text),
                                                            Int32.Parse(txtHigh.Text),
                                                            BPP_t.BPP1,
                                                            ImageType_t.TwoColor,
                                                            RotateFlipType.Rotate90FlipNone,
                                                            RotateFlip,
                                                            false);
                    }
                    else if (drbutColor.Checked)
                    {
                        // The color mapping uses the same angles without the flip: 0 gives
                        // Rotate180FlipNone, 90 gives Rotate270FlipNone, 180 gives
                        // RotateNoneFlipNone, and 270 gives Rotate90FlipNone.
                        if (rdbut_RT0.Checked) RotateFlip = RotateFlipType.Rotate180FlipNone; 
                        else if (rdbut_RT90.Checked) RotateFlip = RotateFlipType.Rotate270FlipNone; 
                        else if (rdbut_RT180.Checked) RotateFlip = RotateFlipType.RotateNoneFlipNone;
                        else if (rdbut_RT270.Checked) RotateFlip = RotateFlipType.Rotate90FlipNone;
                        // Color mode passes the height before the width, the reverse of mono. It
                        // puts the chosen rotation first and a fixed one second.
                        cgSize = new PanelImage_Info_t("Custom",
                                                            PanelSize.sCustom,
                                                            Int32.Parse(txtHigh.Text),
                                                            Int32.Parse(txtWidth.Text),
                                                            BPP_t.BPP1,
                                                            ImageType_t.ThreeColor,
                                                            RotateFlip,
                                                            RotateFlipType.Rotate180FlipX,
                                                            false);
                    }
                }

                if (!File.Exists(Con_SelFile)) return;
                // Row length in bytes is Width / 8 rounded up, e.g. 200 gives 25 and 250 gives
                // 32. An empty or non-numeric width or height makes Int32.Parse throw,
                // and the catch leaves the previous output in place.
                List<byte[]> ImgBMList = new EPDDevice().ImageToMatrix(Con_SelFile, sTempFile, cgSize, (cgSize.Width + 7) / 8);
                Bitmap img = new EPDImageIO().ScalePicboxImage(sTempFile, picBitmap2.Width, picBitmap2.Height);
                picBitmap2.Image = (Bitmap)img.Clone();
                img.Dispose();
                //-----------
                outString = new System.Text.StringBuilder();
                rboxBitmap.Clear();
                // The header reports the source image size from the labels, not the converted
                // size.
                outString.Append("//Image Name: " + Path.GetFileName(Con_SelFile));
                outString.Append(" ; Width: " + lblImgW.Text);
                outString.AppendLine(" ; Height: " + lblImgH.Text);

                // Three-color output is split at the middle of the row list. With 8 rows MidIndex
                // is 4, so rows 1 to 4 print under Image1 and rows 5 to 8 under Image2, numbered 1
                // to 4 again. Two-color output keeps MidIndex at -1, which no row index reaches.
                int MidIndex = -1;
                int start = 0;
                if (cgSize.Imagetype == ImageType_t.ThreeColor)
                {
                    MidIndex = ImgBMList.Count / 2;
                    outString.AppendLine("//----------Image1----------");
                }

                for (int i = 0; i < ImgBMList.Count; i++)
                {
                    Application.DoEvents();
                    if (i == MidIndex)
                    {
                        outString.AppendLine("//----------Image2----------");
                        start = MidIndex;
                    }

                    // start shifts the numbering so that each half counts from 1.
                    outString.AppendLine(BitmapB2S(ImgBMList[i]) + " // " + (i + 1 - start).ToString());
                }
                // rboxBitmap was cleared above, so it now holds only this conversion.
                ShowBitmap(outString.ToString(), Color.Blue);

            }
            catch { }
        }

        private void drbutColor_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing color mode selects the 90-degree rotation.
            if(drbutColor.Checked)
                rdbut_RT90.Checked = true;
        }

        private void butImageDataSave_Click(object sender, EventArgs e)
        {
            // Writes a C source file: a fixed license header, then the array declaration, then the
            // hex rows from the last conversion, then "};". The array is named after the source
            // file, so logo.png gives Img_logo. Nothing happens before the first conversion.
            if (outString == null) return;
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Image Data File (*.c)|*.c";
            save.Title = "Save an EPD Image File";
            save.RestoreDirectory = true;
            save.FileName = Path.GetFileNameWithoutExtension(Con_SelFile);
            if (save.ShowDialog() == DialogResult.OK)
            {
                if (save.FileName != "")
                {
                    // With the append flag false, an existing file is overwritten.
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(save.FileName, false))
                    {
                        file.WriteLine(" /* --COPYRIGHT--\r\n" +
                              "  * \\brief The drivers and functions of development board\r\n"+
                              "  * Copyright (c) 2012-2016 Example Panel Company. All rights reserved.\r\n"+
                              "  *  Authors: Example Panel Company.\r\n"+
                              "  *  Redistribution and use in source and binary forms, with or without\r\n"+
                              "  *  modification, are permitted provided that the following conditions\r\n"+
                              "  *  are met:\r\n"+
                              "  *  1. Redistributions of source code must retain the above copyright\r\n"+
                              "  *     notice, this list of conditions and the following disclaimer.\r\n"+
                              "  *  2. Redistributions in binary form must reproduce the above copyright\r\n"+
                              "  *     notice, this list of conditions and the following disclaimer in\r\n"+
                              "  *     the documentation and/or other materials provided with the\r\n"+
                              "  *     distribution.\r\n"+
                              "  *  THIS SOFTWARE IS PROVIDED BY THE COPYRIGHT HOLDERS AND CONTRIBUTORS\r\n"+
                              "  *  \"AS IS\" AND ANY EXPRESS OR IMPLIED WARRANTIES, INCLUDING, BUT NOT\r\n"+
                              "  *  LIMITED TO, THE IMPLIED WARRANTIES OF MERCHANTABILITY AND FITNESS FOR\r\n"+
                              "  *  A PARTICULAR PURPOSE ARE DISCLAIMED. IN NO EVENT SHALL THE COPYRIGHT\r\n"+
                              "  *  OWNER OR CONTRIBUTORS BE LIABLE FOR ANY DIRECT, INDIRECT, INCIDENTAL,\r\n"+
                              "  *  SPECIAL, EXEMPLARY, OR CONSEQUENTIAL DAMAGES (INCLUDING, BUT NOT\r\n"+
                              "  *  LIMITED TO, PROCUREMENT OF SUBSTITUTE GOODS OR SERVICES; LOSS OF USE,\r\n"+
                              "  *  DATA, OR PROFITS; OR BUSINESS INTERRUPTION) HOWEVER CAUSED AND ON ANY\r\n"+
                              "  *  THEORY OF LIABILITY, WHETHER IN CONTRACT, STRICT LIABILITY, OR TORT\r\n"+
                              "  *  (INCLUDING NEGLIGENCE OR OTHERWISE) ARISING IN ANY WAY OUT OF THE USE\r\n"+
                              "  *  OF THIS SOFTWARE, EVEN IF ADVISED OF THE POSSIBILITY OF SUCH DAMAGE.\r\n"+
                              "  * --/COPYRIGHT--*/\r\n"
                          );
                        file.WriteLine("unsigned char const Img_" + Path.GetFileNameWithoutExtension(Con_SelFile) + "[]= {");
                        file.Write(outString.ToString());
                        file.WriteLine("};");
                    }
                }
            }
        }

        private void butOpen_B_Click(object sender, EventArgs e)
        {
            OpenFileDialog read = new OpenFileDialog();
            read.Filter = "All Image Formats (*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png;" +
                          "| Bitmaps (*.bmp)|*.bmp" +
                          "|JPEGs (*.jpg)|*.jpg;*.jpeg " +
                          "|PNGs (*.png)|*.png";
            read.Title = "Select EPD Image Files";
            read.Multiselect = false;
            read.RestoreDirectory = true;
            // The size labels are reset before the dialog opens, so cancelling leaves them at
            // "---". The designer also wires this handler to a click on the input picture.
            lblImgH.Text = "---";
            lblImgW.Text = "---";

            if (read.ShowDialog() == DialogResult.OK)
            {

                Con_SelFile = read.FileName;
                txtOpenImage.Text = Path.GetFileName(Con_SelFile);
                int vwidth, vheight;
                // vwidth and vheight are the source image's size, and they also fill the custom
                // width and height boxes; a 200×96 file fills in 200 and 96.
                Bitmap img = new EPDImageIO().ScalePicboxImage(Con_SelFile, picBitmap1.Width, picBitmap1.Height, out vwidth, out vheight);
                picBitmap1.Image = (Bitmap)img.Clone();
                img.Dispose();
                lblImgH.Text = vheight.ToString();
                lblImgW.Text = vwidth.ToString();
                txtWidth.Text = lblImgW.Text;
                txtHigh.Text = lblImgH.Text;
            }
        }

        /// <summary>
        /// Shared by the width and height boxes: control characters such as backspace pass, digits
        /// pass, and everything else is dropped. With MaxLength 4, a typed size is at most 9999.
        /// </summary>
        private void txtWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))//是不是控制健
                return;
            if (Char.IsDigit(e.KeyChar))
                return;
            e.Handled = true;
        }


        private void butclear2_Click(object sender, EventArgs e)
        {
            rbBoardInfo.Clear();
        }

        /// <summary>
        /// Erases the whole flash after checking the link, without reattaching to the selected port
        /// first. On success it waits 800 ms and empties BackupList, so the next upload writes
        /// every slot again.
        /// </summary>
        private void butErEntire_Click(object sender, EventArgs e)
        {
            try
            {
                if (BrimeVo_Comm == null || !BrimeVo_Comm.IsConnection)
                {
                    ShowFastInfo("The EXT2 board is not connected.", Color.Red);
                    return;
                }
                if (BrimeVo_Comm.EraseEntireFlash())
                {
                    Thread.Sleep(800);
                    ShowFastInfo("Cleaned Flash memory completed.", Color.Blue);
                    BackupList.Clear();
                }
                else
                {
                    ShowFastInfo("Failed flash memory.", Color.Red);
                }
            }
            catch { }
        }

        private void cmbPanelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The OTP box follows the driver: enabled and checked for drivers that support OTP,
            // disabled and unchecked otherwise. btnDownload_Click passes its state to ShowImage.
            if(((PanelDriverSupport_Info_t)cmbPanelType.SelectedItem).SupportOTP == true)
            {
                chkOTP.Enabled = true;
                chkOTP.Checked = true;
            }
            else
            {
                chkOTP.Enabled = false;
                chkOTP.Checked = false;
            }
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbPanelType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cbPanelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the Fast tab box; its state goes into every run entry written by
            // butRun_Click and SetSutorun.
            if (((PanelDriverSupport_Info_t)cbPanelType.SelectedItem).SupportOTP == true)
            {
                chkOTP2.Enabled = true;
                chkOTP2.Checked = true;
            }
            else
            {
                chkOTP2.Enabled = false;
                chkOTP2.Checked = false;
            }
        }
        /// <summary>
        /// Listens the image_ mouse click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        private void listImage_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // With no selection, index 0 throws and the catch ignores the click.
                ListViewItem iSelect = listImage.SelectedItems[0];
                // The path is the folder text plus the row's first column, which holds the file
                // name.
                SelimageFile = cmbImageFolder.Text + @"\" + iSelect.SubItems[0].Text;
                if (File.Exists(SelimageFile))
                {
                    ShowImagetoPicbox(SelimageFile);
                    gpImage.Text = "Preview : " + iSelect.SubItems[0].Text;
                }
                // Settings are saved on every click, which stores the current folder as LastFolder
                // along with the rest.
                SaveSettings();
            }
            catch { }
        }

        private void txttemp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, backspace and '-' pass in any position, so text like "2-5" can be typed.
            // getSetTemperature then falls back to 25, and SaveSettings keeps the old value.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == '-')) return;
            e.Handled = true;
        }
        /// <summary>
        /// 切換 tabControl 時通知
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returning to the Global tab resets the bar, which a Fast tab upload may have left at
            // 100.
            if (tabControl1.SelectedIndex == 0)
            {
                progressBar1.Value = 0;
            }
        }
    }




}
