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
            Assert.Equal(Memory_Map.GetBlockAddress(62), Memory_Map.GetBlockAddress(100));
            Assert.Equal(Memory_Map.GetImageInfoAddress(62), Memory_Map.GetImageInfoAddress(100));
            Assert.Equal(Memory_Map.GetBlockAddress(5) + Memory_Map.GetImageInfoOffset(), Memory_Map.GetImageInfoAddress(5));
            // Function-block records are spaced by their stored size, and the run list fits.
            Assert.Equal(16u, Memory_Map.GetFunBootAddress(1) - Memory_Map.GetFunBootAddress(0));
            Assert.Equal(16u, Memory_Map.GetFunRunAddress(1) - Memory_Map.GetFunRunAddress(0));
            Assert.True(Memory_Map.GetFunRunAddress(Memory_Map.FastUpdateImageList_Max) <= Memory_Map.FunRunAddress + Memory_Map.funBlockSize);
        }

        [Fact]
        public void PortScan_ListsEveryBoardPortWhateverElseIsListed()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[]
            {
                "COM10\t" + BoardLine.BoardPnpId + "\tMSP Application UART1",
                "COM7\tUSB\\VID_2047&PID_0013&MI_\tShort ID",
                "COM3\tACPI\\PNP0501\\1\tCommunications Port",
                "COM1\t" + BoardLine.BoardPnpId + "\tMSP Application UART1",
                "COM5\tUSB\\VID_2047&PID_0013&MI_00\\7\tOther interface",
            });
            Environment.SetEnvironmentVariable("WMI_SERIALPORTS", file);
            Assert.True(EPDDevice.CheckUSB_Device());
            Assert.Equal(new[] { "COM10", "COM1" }, EPDDevice.ExistDeviceAry.Select(d => d.Comport));
            Assert.Equal(115200, EPDDevice.ExistDeviceAry[0].Baudrate);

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
            Assert.True(usb.USBDetect_start((ports, isRemove) => { lock (events) events.Add((isRemove ? "out " : "in ") + string.Join(",", ports)); }));
            File.AppendAllText(file, "COM9\t" + BoardLine.BoardPnpId + "\tMSP Application UART1\n");
            WaitFor(events, 1);
            File.WriteAllText(file, "");
            WaitFor(events, 3);
            usb.USBDetect_stop();
            Assert.Equal("in COM9", events[0]);
            Assert.Equal(new[] { "out COM4", "out COM9" }, events.Skip(1).OrderBy(e => e));
            File.Delete(file);
        }

        static void WaitFor(List<string> events, int count)
        {
            for (int i = 0; i < 100 && events.Count < count; i++)
            {
                Thread.Sleep(100);
            }
        }
    }
}
