/*
 * Tests library parts without the form: Memory_Map address arithmetic, the port scan and plug
 * watcher, model-name lookup, and the driver-list file. The port tests write tab-separated lines
 * of port, PnP id and description. The scan reads the file named by the WMI_SERIALPORTS variable,
 * and BoardLine.ListPorts returns the path of a list the watcher then reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BrimeVo;
using Xunit;

namespace QuaveDor.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void MemoryMap_AddressesOfBlocksRecordsAndNames()
        {
            // An out-of-range block number such as 100 is expected to map to the same block and
            // image-info addresses as 62.
            Assert.Equal(Memory_Map.GetBlockAddress(62), Memory_Map.GetBlockAddress(100));
            Assert.Equal(Memory_Map.GetImageInfoAddress(62), Memory_Map.GetImageInfoAddress(100));
            // e.g. block 5's image-info record is at block 5's address plus GetImageInfoOffset().
            Assert.Equal(Memory_Map.GetBlockAddress(5) + Memory_Map.GetImageInfoOffset(), Memory_Map.GetImageInfoAddress(5));
            // Function-block records are spaced by their stored size, and the run list fits.
            Assert.Equal(16u, Memory_Map.GetFunBootAddress(1) - Memory_Map.GetFunBootAddress(0));
            Assert.Equal(16u, Memory_Map.GetFunRunAddress(1) - Memory_Map.GetFunRunAddress(0));
            // Even the entry numbered FastUpdateImageList_Max must start no later than
            // FunRunAddress plus funBlockSize.
            Assert.True(Memory_Map.GetFunRunAddress(Memory_Map.FastUpdateImageList_Max) <= Memory_Map.FunRunAddress + Memory_Map.funBlockSize);
            // The rotating temporary blocks stay clear of the function block, cycle after cycle.
            Assert.All(Enumerable.Range(0, 30).Select(i => Memory_Map.GetTemporaryAddress()), b => Assert.InRange(b, Memory_Map.TemporaryMinSize, Memory_Map.TemporaryMaxSize));
        }

        [Fact]
        public void PortScan_ListsEveryBoardPortWhateverElseIsListed()
        {
            string file = Path.GetTempFileName();
            // Two lines carry BoardPnpId and three carry other or partial ids. Only the two board
            // lines may be found, in file order (COM10 then COM1), not sorted.
            File.WriteAllLines(file, new[]
            {
                "COM10\t" + BoardLine.BoardPnpId + "\tMSP Application UART1",
                "COM7\tUSB\\VID_2047&PID_0013&MI_\tShort ID",
                "COM3\tACPI\\PNP0501\\1\tCommunications Port",
                "COM1\t" + BoardLine.BoardPnpId + "\tMSP Application UART1",
                "COM5\tUSB\\VID_2047&PID_0013&MI_00\\7\tOther interface",
            });
            // The variable stays set for the rest of the process, including for later tests.
            Environment.SetEnvironmentVariable("WMI_SERIALPORTS", file);
            // A disposed device object leaves the shared list usable.
            new EPDDevice().Dispose();
            Assert.True(EPDDevice.CheckUSB_Device());
            Assert.Equal(new[] { "COM10", "COM1" }, EPDDevice.ExistDeviceAry.Select(d => d.Comport));
            Assert.Equal(115200, EPDDevice.ExistDeviceAry[0].Baudrate);

            // With an empty list no board is found, so the result is false.
            File.WriteAllText(file, "");
            Assert.False(EPDDevice.CheckUSB_Device());
            File.Delete(file);
        }

        [Fact]
        public void USBDetect_ReportsPortsPluggedInAndOut()
        {
            string file = BoardLine.ListPorts("COM4");
            List<string> events = new List<string>();
            CsCommon usb = new CsCommon();
            // events is locked in the callback because the callback may run off the test thread. A
            // true return means the watcher started.
            Assert.True(usb.USBDetect_start((ports, isRemove) => { lock (events) events.Add((isRemove ? "out " : "in ") + string.Join(",", ports)); }));
            File.AppendAllText(file, "COM9\t" + BoardLine.BoardPnpId + "\tMSP Application UART1\n");
            // COM4 was already listed when the watcher started and gives no "in" event, so
            // appending COM9 raises the first event.
            WaitFor(events, 1);
            File.WriteAllText(file, "");
            // Emptying the list removes both ports as separate "out" events, which may arrive in
            // either order, hence the OrderBy below.
            WaitFor(events, 3);
            usb.USBDetect_stop();
            Assert.Equal("in COM9", events[0]);
            Assert.Equal(new[] { "out COM4", "out COM9" }, events.Skip(1).OrderBy(e => e));
            File.Delete(file);
        }

        [Fact]
        public void ModelName_GivesTheDriversOfAKnownName_ThePartsOfAnUnknownOne_AndFalseForAShortOne()
        {
            List<PanelDriverSupport_Info_t> drivers;
            Assert.True(PELBENEX_ModelName.GetEPD_BarCode_Info("E1C271E015", out drivers));
            Assert.Equal(new[] { "iTC_271_Spectra_Monochrome", "iTC_271_Spectra_Color" }, drivers.Select(d => d.Name));
            Assert.All(drivers, d => Assert.Equal("2.71\"", d.PanelImage_Info.SizeName));

            // No 1.44" Spectra panel is supported, but the name still parses.
            Assert.False(PELBENEX_ModelName.GetEPD_BarCode_Info("e1c144e015", out drivers));
            string size, driverIC, driverName;
            // The overload with string outputs still splits a well-formed name into size, driver
            // IC and driver name when no driver is supported.
            Assert.True(PELBENEX_ModelName.GetEPD_BarCode_Info("e1c144e015", out size, out driverIC, out driverName));
            Assert.Equal("1.44\"", size);
            Assert.Equal("iTC", driverIC);
            Assert.Equal("iTC_144_Spectra", driverName);

            // Nine characters are too short for either overload.
            Assert.False(PELBENEX_ModelName.GetEPD_BarCode_Info("E1C271E01", out drivers));
            Assert.False(PELBENEX_ModelName.GetEPD_BarCode_Info("E1C271E01", out size, out driverIC, out driverName));
        }

        [Fact]
        public void DriverListFile_LoadsBackWhatWasSavedWithAnEdit()
        {
            string file = Path.GetTempFileName();
            new EPDDevice().SaveSupportEPDDriver(file);
            // The Replace only matches the compact "Name":"..." form. If the save wrote it any
            // other way, nothing would be renamed and the next assertion would fail.
            File.WriteAllText(file, File.ReadAllText(file).Replace("\"Name\":\"iTC_215_Aurora_Mb\"", "\"Name\":\"iTC_215_Edited\""));
            PanelDriverSupport_Info_t[] loaded = new EPDDevice().loadSupportEPDDriver(file);
            Assert.Equal(EPDDevice.EPDDriverSupportList.Select(d => d.Name == "iTC_215_Aurora_Mb" ? "iTC_215_Edited" : d.Name), loaded.Select(d => d.Name));
            // Anonymous objects compare property by property, so each driver's index, flags, size
            // and width must match in the same order.
            Assert.Equal(EPDDevice.EPDDriverSupportList.Select(d => new { d.EPDDriverIndex, d.SupportPartial, d.SupportOTP, d.PanelImage_Info.SizeIndex, d.PanelImage_Info.Width }),
                loaded.Select(d => new { d.EPDDriverIndex, d.SupportPartial, d.SupportOTP, d.PanelImage_Info.SizeIndex, d.PanelImage_Info.Width }));
            File.Delete(file);
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms, about 10 s, and returns quietly on timeout, leaving the
        /// caller's assertions to fail.
        /// </summary>
        static void WaitFor(List<string> events, int count)
        {
            for (int i = 0; i < 100 && events.Count < count; i++)
            {
                Thread.Sleep(100);
            }
        }
    }
}
