/*
 * Drives the frmApps window through reflection, reading its private controls and fields and
 * calling its private handlers by name. Each test first writes the port list with
 * BoardLine.ListPorts, so the form's start-up search sees those ports. Open then shows the form
 * and pumps the message loop until the private USBDetect field is set. After that, tests set
 * controls or fields, call click handlers directly with a null sender and EventArgs.Empty, and
 * check control text, enabled states, saved settings or the bytes in the board's flash file. Every
 * test closes the form itself.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrimeVo;
using Xunit;

namespace QuaveDor.Tests
{
    /// <summary>
    /// Drives frmApps as Program starts it: Load, then the tr_init tick that searches the ports.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Show raises Load. The wait after it gives work queued on the message loop, such as the
        /// timer-driven port search, a chance to run on the test thread.
        /// </summary>
        static frmApps Open()
        {
            frmApps form = new frmApps();
            form.Show();
            // This returns even if USBDetect is still null when Pump gives up, so a start-up that
            // never finishes shows up as a later assertion failure rather than a hang.
            Pump(() => Get<object>(form, "USBDetect") != null);
            return form;
        }

        /// <summary>
        /// Checks done before each round and stops after at most 200 rounds of 50 ms, about 10 s.
        /// It never throws on timeout, so callers must assert the condition again afterwards.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// If the name is misspelt, GetField returns null and the call throws
        /// NullReferenceException. A field of another type fails the cast with
        /// InvalidCastException.
        /// </summary>
        static T Get<T>(frmApps form, string name)
        {
            return (T)typeof(frmApps).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Any exception thrown inside the invoked handler reaches the test wrapped in
        /// TargetInvocationException. With no extra arguments, args is an empty array, which suits
        /// parameterless methods such as LoadFolderImageList.
        /// </summary>
        static void Call(frmApps form, string name, params object[] args)
        {
            typeof(frmApps).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void Form_LoadsWithPanelListsAndSavesSettingsOnClose()
        {
            // No ports are listed before the form opens, so no board connects and butUpload is
            // expected to stay disabled.
            BoardLine.ListPorts();
            frmApps form = Open();
            // cbSize and cbPanelSize hold one entry per distinct size name, while cbPanelSize_B
            // holds every driver, including several with the same size.
            int sizes = EPDDevice.EPDDriverSupportList.Select(d => d.PanelImage_Info.SizeName).Distinct().Count();
            Assert.Equal(sizes, Get<ComboBox>(form, "cbSize").Items.Count);
            Assert.Equal(sizes, Get<ComboBox>(form, "cbPanelSize").Items.Count);
            Assert.NotEmpty(Get<ComboBox>(form, "cmbPanelType").Items);
            Assert.Equal(EPDDevice.EPDDriverSupportList.Length, Get<ComboBox>(form, "cbPanelSize_B").Items.Count);
            // The title must end in " Ver." followed by three dot-separated numbers, e.g. "
            // Ver.1.2.3".
            Assert.Matches(@" Ver\.\d+\.\d+\.\d+$", form.Text);
            Assert.False(Get<Button>(form, "butUpload").Enabled);

            // Closing the form is expected to store txttemp in the Temperature setting. The
            // settings class is reached by name through the form's assembly, and Reload rereads
            // the stored values.
            Get<TextBox>(form, "txttemp").Text = "31";
            form.Close();
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(frmApps).Assembly.GetType("QuaveDor.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.Reload();
            // The int 31 is compared with the boxed setting, so the setting must hold an int; the
            // string "31" would not be equal.
            Assert.Equal(31, settings["Temperature"]);
        }

        [Fact]
        public void PluggedInBoard_IsFoundPastAPortThatDoesNotAnswer_AndDownloadReportsThePanelsErrors()
        {
            // Only the port that does not answer is listed at start. The live one is appended
            // after Open, so the first search must fail and a later one must connect.
            using (BoardLine dead = new BoardLine(false))
            using (BoardLine live = new BoardLine(true, "COG_Error_BREAKAGE,COG_Error_DC"))
            {
                string ports = BoardLine.ListPorts(dead.Host);
                frmApps form = Open();
                Assert.False(Get<bool>(form, "IsConnectBoard"));
                // The appended line is tab-separated: port, PnP id, description. A new line in
                // this file counts as a plugged-in device, as the USBDetect test in LibraryTests
                // shows.
                File.AppendAllText(ports, live.Host + "\t" + BoardLine.BoardPnpId + "\tMSP Application UART1\n");
                Pump(() => Get<bool>(form, "IsConnectBoard"));
                ComboBox cbPort = Get<ComboBox>(form, "cbPort");
                Assert.Equal(live.Host, ((USB_DeviceInfo_t)cbPort.SelectedItem).Comport);
                Assert.True(Get<Button>(form, "butUpload").Enabled);

                // Sets the private image path directly. MakeImage returns the path of a picture
                // file.
                typeof(frmApps).GetField("SelimageFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, BoardLine.MakeImage());
                Call(form, "btnDownload_Click", null, EventArgs.Empty);
                string info = Get<RichTextBox>(form, "rbBoardInfo").Text;
                // The live line was built with COG_Error_BREAKAGE and COG_Error_DC, so the report
                // must name exactly those two failures, with no busy-pin or transmission error.
                Assert.Contains("BREAKAGE failed!", info);
                Assert.Contains("DCDC failed!", info);
                Assert.DoesNotContain("Busy Pin failed!", info);
                Assert.DoesNotContain("Transmission failed", info);
                form.Close();
            }
        }

        [Fact]
        public void Start_SelectsTheBoardsPortPastAPortThatDoesNotAnswer_AndKeepsTheBoardWhenAnotherDeviceArrives()
        {
            using (BoardLine dead = new BoardLine(false))
            using (BoardLine live = new BoardLine(true))
            {
                // Both ports are listed before Open this time, the dead one first, so the start-up
                // search must pass over it.
                string ports = BoardLine.ListPorts(dead.Host, live.Host);
                frmApps form = Open();
                Assert.True(Get<bool>(form, "IsConnectBoard"));
                Assert.Equal(live.Host, ((USB_DeviceInfo_t)Get<ComboBox>(form, "cbPort").SelectedItem).Comport);

                // An arrival detaches the port; the search that follows finds the board again.
                File.AppendAllText(ports, "COM3\tACPI\\PNP0501\\1\tCommunications Port\n");
                RichTextBox info = Get<RichTextBox>(form, "rbBoardInfo");
                // Splitting on the phrase gives 3 parts once it appears twice: once from start-up
                // and once after the arrival. Pump does not fail on timeout, so a missed reconnect
                // surfaces at the erase assertion.
                Pump(() => info.Text.Split(new[] { "is connected to EXT2 board" }, StringSplitOptions.None).Length == 3);
                // The whole-flash erase must complete against the board found again after the
                // arrival.
                Call(form, "butErEntire_Click", null, EventArgs.Empty);
                Assert.Equal("Cleaned Flash memory completed.", Get<ToolStripStatusLabel>(form, "tsslState").Text);
                form.Close();
            }
        }

        [Fact]
        public void AutoRun_WithAnEmptyImageList_LeavesTheButtonsAsTheyWere()
        {
            using (BoardLine live = new BoardLine(true))
            {
                BoardLine.ListPorts(live.Host);
                frmApps form = Open();
                Button[] buttons = { Get<Button>(form, "butStartAutoRun"), Get<Button>(form, "butStartAutoRunB"), Get<Button>(form, "butStopSutoRun") };
                // Enabled states are recorded before both auto-run handlers run and compared
                // element by element afterwards. With an empty image list, neither handler may
                // change them.
                bool[] before = buttons.Select(b => b.Enabled).ToArray();
                // The board is connected, so the start button is enabled and an unchanged state
                // means something.
                Assert.True(before[0]);
                Call(form, "butStartAutoRunB_Click", null, EventArgs.Empty);
                Call(form, "butStartAutoRun_Click", null, EventArgs.Empty);
                Assert.Equal(before, buttons.Select(b => b.Enabled));
                form.Close();
            }
        }

        [Fact]
        public void FastUpload_OfAPictureThatCouldNotBeSent_SendsItTheNextTime()
        {
            using (BoardLine live = new BoardLine(true))
            {
                BoardLine.ListPorts(live.Host);
                frmApps form = Open();
                string file = Path.Combine(live.Dir, "later.png");
                // One global-update entry points at a file that does not exist yet.
                Get<UcImageList>(form, "UcEpdImageList").DownloadImageList(new List<UcImageObj> { new UcImageObj() { Imagefile = file, IsGlobalUpdate = true } });
                // The picture is not there yet, so it cannot be converted.
                Call(form, "butUpload_Click", null, EventArgs.Empty);
                ToolStripStatusLabel state = Get<ToolStripStatusLabel>(form, "tsslState");
                // StartsWith allows more text after the failure message.
                Assert.StartsWith("Failed to upload image: 1", state.Text);

                // The picture is created at the same path. The second click then converts and
                // sends it, which shows the entry was kept after the first failure.
                File.Copy(BoardLine.MakeImage(), file);
                Call(form, "butUpload_Click", null, EventArgs.Empty);
                Assert.Equal("Completed!", state.Text);
                PanelImage_Info_t panel = ((PanelDriverSupport_Info_t)Get<ComboBox>(form, "cbPanelType").SelectedItem).PanelImage_Info;
                // The expected bytes come from converting the same file for the panel selected in
                // cbPanelType, with the same payload length, and joining the packets.
                byte[] sent = new EPDDevice().ImageToMatrix(file, panel, Memory_Map.PayloadLen).SelectMany(p => p).ToArray();
                form.Close();
                // The form is closed before the flash file is read, and only its first sent.Length
                // bytes are compared.
                Assert.Equal(sent, File.ReadAllBytes(live.Flash).Take(sent.Length));
            }
        }

        [Fact]
        public void ImageFolder_ListsItsPictures_AndTheSelectedOneIsWhatDownloadSends()
        {
            // Three pictures in different formats get black bands 60, 120 and 180 pixels wide out
            // of 264, so each converts to different data. notes.txt must not be listed.
            string dir = Path.Combine(Path.GetTempPath(), "images-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] names = { "a.png", "b.jpg", "c.bmp" };
            ImageFormat[] formats = { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Bmp };
            for (int i = 0; i < names.Length; i++)
            {
                using (Bitmap bmp = new Bitmap(264, 176, PixelFormat.Format24bppRgb))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 0, 0, 60 * (i + 1), 176);
                    bmp.Save(Path.Combine(dir, names[i]), formats[i]);
                }
            }
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a picture");
            using (BoardLine live = new BoardLine(true))
            {
                BoardLine.ListPorts(live.Host);
                frmApps form = Open();
                // As the folder button does once a folder is chosen.
                Call(form, "AddImageFolder", dir);
                Call(form, "LoadFolderImageList");
                ListView list = Get<ListView>(form, "listImage");
                // The ListView's order is not checked, hence the OrderBy; names is already in
                // sorted order.
                Assert.Equal(names, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));

                list.Items.Cast<ListViewItem>().First(i => i.Text == "c.bmp").Selected = true;
                // The handler gets a null sender and null args; the item is selected on the
                // ListView beforehand.
                Call(form, "listImage_MouseClick", null, null);
                Call(form, "btnDownload_Click", null, EventArgs.Empty);
                PanelImage_Info_t panel = ((PanelDriverSupport_Info_t)Get<ComboBox>(form, "cmbPanelType").SelectedItem).PanelImage_Info;
                byte[] sent = new EPDDevice().ImageToMatrix(Path.Combine(dir, "c.bmp"), panel, Memory_Map.PayloadLen).SelectMany(p => p).ToArray();
                form.Close();
                // The board's flash is blank at first; the download goes to one of the rotating
                // temporary blocks.
                byte[] flash = File.ReadAllBytes(live.Flash);
                // Every block index from TemporaryMinSize to TemporaryMaxSize inclusive is tried
                // (Max - Min + 1 of them). The bytes at index * BlockSize must equal the converted
                // picture in at least one block.
                Assert.Contains(Enumerable.Range(Memory_Map.TemporaryMinSize, Memory_Map.TemporaryMaxSize - Memory_Map.TemporaryMinSize + 1), b => new ArraySegment<byte>(flash, b * Memory_Map.BlockSize, sent.Length).SequenceEqual(sent));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PanelChoice_ListsTheDriversOfTheSize_AndModelNameSearchNarrowsThem()
        {
            BoardLine.ListPorts();
            frmApps form = Open();
            ComboBox cbSize = Get<ComboBox>(form, "cbSize");
            ComboBox cmbPanelType = Get<ComboBox>(form, "cmbPanelType");
            CheckBox chkOTP = Get<CheckBox>(form, "chkOTP");
            // No 1.44" driver has OTP, every 2.87" one has.
            foreach (string size in new[] { "1.44\"", "2.87\"" })
            {
                // SelectedIndex is set to the size's position in cbSize. cmbPanelType must then
                // list that size's drivers sorted by name, and chkOTP must be checked and enabled
                // together.
                cbSize.SelectedIndex = cbSize.Items.Cast<PanelImage_Info_t>().ToList().FindIndex(p => p.SizeName == size);
                PanelDriverSupport_Info_t[] drivers = EPDDevice.EPDDriverSupportList.Where(d => d.PanelImage_Info.SizeName == size).ToArray();
                Assert.Equal(drivers.Select(d => d.Name).OrderBy(n => n), cmbPanelType.Items.Cast<PanelDriverSupport_Info_t>().Select(d => d.Name));
                Assert.Equal(size == "2.87\"", chkOTP.Checked);
                Assert.Equal(chkOTP.Checked, chkOTP.Enabled);
            }

            // The search narrows cbSize to the single 2.71" size, and cmbPanelType to its two
            // drivers in the order the model-name lookup gives them, not sorted.
            Get<TextBox>(form, "txtModuleName").Text = "E1C271E015";
            Call(form, "butModuleNameSearch_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "2.71\"" }, cbSize.Items.Cast<PanelImage_Info_t>().Select(p => p.SizeName));
            Assert.Equal(new[] { "iTC_271_Spectra_Monochrome", "iTC_271_Spectra_Color" }, cmbPanelType.Items.Cast<PanelDriverSupport_Info_t>().Select(d => d.Name));
            form.Close();
        }

        [Fact]
        public void Bitmap_ConvertsAnImageToCArrayRows()
        {
            BoardLine.ListPorts();
            frmApps form = Open();
            // Sets the converter's source file directly.
            typeof(frmApps).GetField("Con_SelFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, BoardLine.MakeImage());
            PanelImage_Info_t panel = ((PanelDriverSupport_Info_t)Get<ComboBox>(form, "cbPanelSize_B").SelectedItem).PanelImage_Info;
            Call(form, "butConver_Click", null, EventArgs.Empty);
            // Blank lines are dropped. The first remaining line is the header and each other line
            // is one panel row.
            string[] lines = Get<RichTextBox>(form, "rboxBitmap").Lines.Where(l => l.Length > 0).ToArray();
            Assert.StartsWith("//Image Name: ", lines[0]);
            // One row of Width / 8 bytes for each line of the panel.
            Assert.Equal(panel.Height, lines.Length - 1);
            // Splitting on "0x" gives one more piece than there are bytes; e.g. a 264-pixel-wide
            // panel needs 33 bytes, so 34 pieces.
            Assert.All(lines.Skip(1), l => Assert.Equal(panel.Width / 8, l.Split(new[] { "0x" }, StringSplitOptions.None).Length - 1));
            Assert.Contains(lines.Skip(1), l => l.Contains("0x00"));
            form.Close();
        }
    }
}
