using System;
using System.Configuration;
using System.Drawing;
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
        static frmApps Open()
        {
            frmApps form = new frmApps();
            form.Show();
            Pump(() => Get<object>(form, "USBDetect") != null);
            return form;
        }

        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        static T Get<T>(frmApps form, string name)
        {
            return (T)typeof(frmApps).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Call(frmApps form, string name, params object[] args)
        {
            typeof(frmApps).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void Form_LoadsWithPanelListsAndSavesSettingsOnClose()
        {
            BoardLine.ListPorts();
            frmApps form = Open();
            int sizes = EPDDevice.EPDDriverSupportList.Select(d => d.PanelImage_Info.SizeName).Distinct().Count();
            Assert.Equal(sizes, Get<ComboBox>(form, "cbSize").Items.Count);
            Assert.Equal(sizes, Get<ComboBox>(form, "cbPanelSize").Items.Count);
            Assert.NotEmpty(Get<ComboBox>(form, "cmbPanelType").Items);
            Assert.Equal(EPDDevice.EPDDriverSupportList.Length, Get<ComboBox>(form, "cbPanelSize_B").Items.Count);
            Assert.Matches(@" Ver\.\d+\.\d+\.\d+$", form.Text);
            Assert.False(Get<Button>(form, "butUpload").Enabled);

            Get<TextBox>(form, "txttemp").Text = "31";
            form.Close();
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(frmApps).Assembly.GetType("QuaveDor.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.Reload();
            Assert.Equal(31, settings["Temperature"]);
        }

        [Fact]
        public void PluggedInBoard_IsFoundPastAPortThatDoesNotAnswer_AndDownloadReportsThePanelsErrors()
        {
            using (BoardLine dead = new BoardLine(false))
            using (BoardLine live = new BoardLine(true, "COG_Error_BREAKAGE,COG_Error_DC"))
            {
                string ports = BoardLine.ListPorts(dead.Host);
                frmApps form = Open();
                Assert.False(Get<bool>(form, "IsConnectBoard"));
                File.AppendAllText(ports, live.Host + "\t" + BoardLine.BoardPnpId + "\tMSP Application UART1\n");
                Pump(() => Get<bool>(form, "IsConnectBoard"));
                ComboBox cbPort = Get<ComboBox>(form, "cbPort");
                Assert.Equal(live.Host, ((USB_DeviceInfo_t)cbPort.SelectedItem).Comport);
                Assert.True(Get<Button>(form, "butUpload").Enabled);

                typeof(frmApps).GetField("SelimageFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, BoardLine.MakeImage());
                Call(form, "btnDownload_Click", null, EventArgs.Empty);
                string info = Get<RichTextBox>(form, "rbBoardInfo").Text;
                Assert.Contains("BREAKAGE failed!", info);
                Assert.Contains("DCDC failed!", info);
                Assert.DoesNotContain("Busy Pin failed!", info);
                Assert.DoesNotContain("Transmission failed", info);
                form.Close();
            }
        }

        [Fact]
        public void Start_SelectsTheBoardsPortPastAPortThatDoesNotAnswer()
        {
            using (BoardLine dead = new BoardLine(false))
            using (BoardLine live = new BoardLine(true))
            {
                BoardLine.ListPorts(dead.Host, live.Host);
                frmApps form = Open();
                Assert.True(Get<bool>(form, "IsConnectBoard"));
                Assert.Equal(live.Host, ((USB_DeviceInfo_t)Get<ComboBox>(form, "cbPort").SelectedItem).Comport);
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
                bool[] before = buttons.Select(b => b.Enabled).ToArray();
                Assert.True(before[0]);
                Call(form, "butStartAutoRunB_Click", null, EventArgs.Empty);
                Call(form, "butStartAutoRun_Click", null, EventArgs.Empty);
                Assert.Equal(before, buttons.Select(b => b.Enabled));
                form.Close();
            }
        }

        [Fact]
        public void Bitmap_ConvertsAnImageToCArrayRows()
        {
            BoardLine.ListPorts();
            frmApps form = Open();
            typeof(frmApps).GetField("Con_SelFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, BoardLine.MakeImage());
            PanelImage_Info_t panel = ((PanelDriverSupport_Info_t)Get<ComboBox>(form, "cbPanelSize_B").SelectedItem).PanelImage_Info;
            Call(form, "butConver_Click", null, EventArgs.Empty);
            string[] lines = Get<RichTextBox>(form, "rboxBitmap").Lines.Where(l => l.Length > 0).ToArray();
            Assert.StartsWith("//Image Name: ", lines[0]);
            // One row of Width / 8 bytes for each line of the panel.
            Assert.Equal(panel.Height, lines.Length - 1);
            Assert.All(lines.Skip(1), l => Assert.Equal(panel.Width / 8, l.Split(new[] { "0x" }, StringSplitOptions.None).Length - 1));
            Assert.Contains(lines.Skip(1), l => l.Contains("0x00"));
            form.Close();
        }
    }
}
