using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using BrimeVo;
using Xunit;

namespace QuaveDor.Tests
{
    public class CommunicationTests
    {
        /// <summary>
        /// First throws when no support entry has this name, so a renamed driver breaks every test
        /// that touches Driver rather than just one.
        /// </summary>
        static readonly PanelDriverSupport_Info_t Driver = EPDDevice.EPDDriverSupportList.First(d => d.Name == "iTC_271_Aurora_Mb");
        /// <summary>
        /// Gathers every text Communication reports through the callback handed over in Connect.
        /// xUnit makes a new class instance for each test, so the list starts empty in each one.
        /// </summary>
        readonly List<string> messages = new List<string>();

        /// <summary>
        /// The attach is asserted here, so a later failure points at a command and not at opening
        /// the port.
        /// </summary>
        Communication Connect(BoardLine line)
        {
            Communication comm = new Communication(m => messages.Add(m), null);
            Assert.True(comm.Comport_attach(line.Host, 115200));
            return comm;
        }

        [Fact]
        public void Connect_ReadsFirmwareVersion()
        {
            using (BoardLine line = new BoardLine(true))
            {
                Communication comm = Connect(line);
                Assert.True(comm.CheckDevice(true));
                Assert.Equal("Board stand-in 1.0", comm.GetFirmwareVer());
                comm.Dispose();
                // After Dispose the port is closed, and IsConnection reports it.
                Assert.False(comm.IsConnection);
            }
        }

        [Fact]
        public void GlobalUpdate_WritesImageAndNameAndShowsIt()
        {
            string image = BoardLine.MakeImage();
            using (BoardLine line = new BoardLine(true))
            {
                Communication comm = Connect(line);
                List<int> progress = new List<int>();
                comm.OnProgressEventHandler += progress.Add;
                int block = Memory_Map.GetTemporaryAddress();
                Assert.True(comm.EraseFlash(block, true));
                Assert.True(comm.SendImageFile(block, image, Driver.PanelImage_Info, "rect"));
                // The last progress value must be 100, so the send has to report completion and
                // not stop at a partial figure.
                Assert.Equal(100, progress.Last());

                ShowEpd_Result_t result;
                Assert.True(comm.ShowImage(block, Driver.EPDDriverIndex, Driver.PanelImage_Info.SizeIndex, -100, false, out result, Driver.PanelImage_Info.Imagetype));
                Assert.Equal((byte)COG_Result_e.COG_OK, result.Result);
                Assert.Equal(25, result.Temperature);

                ImageFlie_info_t info;
                // The name given to SendImageFile is read back from the image-info record of the
                // same block.
                Assert.True(comm.ReadImageInfo(Memory_Map.GetBlockAddress(block), true, out info));
                Assert.Equal("rect", info.Name);
                comm.Dispose();

                // The board holds the converted image packet by packet from the block's start.
                byte[] expected = new EPDDevice().ImageToMatrix(image, Driver.PanelImage_Info, Memory_Map.PayloadLen).SelectMany(p => p).ToArray();
                byte[] stored = new byte[expected.Length];
                using (FileStream flash = new FileStream(line.Flash, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    flash.Position = Memory_Map.GetBlockAddress(block);
                    flash.Read(stored, 0, stored.Length);
                }
                Assert.Equal(expected, stored);
                // The black rectangle has to yield some 0x00 bytes. Without this check, an image
                // that converted to all 0xFF would also match flash that was only erased.
                Assert.Contains((byte)0x00, stored);
            }
        }

        [Fact]
        public void GlobalUpdate_ReportsThePanelsErrorFlags()
        {
            using (BoardLine line = new BoardLine(true, "COG_Error_BREAKAGE,COG_Error_DC"))
            {
                Communication comm = Connect(line);
                ShowEpd_Result_t result;
                Assert.True(comm.ShowImage(51, Driver.EPDDriverIndex, Driver.PanelImage_Info.SizeIndex, 18, true, out result, Driver.PanelImage_Info.Imagetype));
                Assert.Equal((byte)(COG_Result_e.COG_Error_BREAKAGE | COG_Result_e.COG_Error_DC), result.Result);
                Assert.Equal(18, result.Temperature);
                comm.Dispose();
            }
        }

        [Fact]
        public void FastUpdate_RunListIsWrittenAndReadBack()
        {
            string image = BoardLine.MakeImage();
            using (BoardLine line = new BoardLine(true))
            {
                Communication comm = Connect(line);
                DisplayMode_e[] modes = { DisplayMode_e.FDM_GU_NonPWDCtrl, DisplayMode_e.FDM_PU_NonPWDCtrl, DisplayMode_e.FDM_PU_PWDCtrl };
                // The run table is cleared first so that only the three records written below are
                // marked as existing.
                Assert.True(comm.EraseRunInfo(0, true));
                for (int i = 0; i < modes.Length; i++)
                {
                    Assert.True(comm.EraseFlash(i, true));
                    Assert.True(comm.SendImageFile(i, image, Driver.PanelImage_Info, "image" + i));
                    // Slot i gets image i, display time i+4 (4, 5 and 6), and OTP only for slot 1;
                    // the read loop below checks each of these back.
                    Assert.True(comm.WriteRunInfo(i, i, modes[i], (uint)(i + 4), i == 1));
                }
                Assert.True(comm.SendPreRun(0, 0, Driver.EPDDriverIndex, (int)Driver.PanelImage_Info.SizeIndex, -100));

                RunImage_Info_t info;
                for (int i = 0; i < modes.Length; i++)
                {
                    Assert.True(comm.ReadRunInfo(i, out info));
                    Assert.Equal((byte)Mark_State_t.M_IsExist, info.Mark);
                    // Each run record must point at the block address of its own slot, which is
                    // where the image-info lookup below reads the name.
                    Assert.Equal(Memory_Map.GetBlockAddress(i), info.Address);
                    Assert.Equal(modes[i], info.DisplayMode);
                    Assert.Equal((uint)(i + 4), info.Time);
                    Assert.Equal(i == 1, info.OTP);
                    ImageFlie_info_t name;
                    Assert.True(comm.ReadImageInfo(info.Address, true, out name));
                    Assert.Equal("image" + i, name.Name);
                }
                // Index 3 lies past the three records written, so it still holds erased bytes and
                // reads as empty.
                Assert.True(comm.ReadRunInfo(modes.Length, out info));
                Assert.Equal((byte)Mark_State_t.M_IsEmpty, info.Mark);

                // A shorter list written later leaves none of the longer one behind.
                Assert.True(comm.EraseRunInfo(0, true));
                Assert.True(comm.WriteRunInfo(0, 0, DisplayMode_e.FDM_GU_PWDCtrl, 1, false));
                // Record 1 was written in the first pass. Reading it empty now shows that
                // EraseRunInfo cleared more than record 0.
                Assert.True(comm.ReadRunInfo(1, out info));
                Assert.Equal((byte)Mark_State_t.M_IsEmpty, info.Mark);

                Assert.True(comm.EraseEntireFlash());
                Assert.True(comm.ReadRunInfo(0, out info));
                Assert.Equal((byte)Mark_State_t.M_IsEmpty, info.Mark);
                comm.Dispose();
            }
        }

        [Fact]
        public void AutoRun_BootRecordIsWrittenReadAndErased()
        {
            using (BoardLine line = new BoardLine(true))
            {
                Communication comm = Connect(line);
                Boot_Info_t boot;
                Assert.True(comm.EraseBootInfo(0, true));
                Assert.True(comm.WriteBootInfo(0, 0, AutoRunMode_t.ARM_BUTTON, true, Driver.EPDDriverIndex, (int)Driver.PanelImage_Info.SizeIndex, -100));
                Assert.True(comm.ReadBootInfo(0, out boot));
                Assert.Equal((byte)Mark_State_t.M_IsExist, boot.Mark);
                Assert.Equal(AutoRunMode_t.ARM_BUTTON, boot.IsRun);
                Assert.Equal(Driver.EPDDriverIndex, boot.EPDDriverIndex);
                Assert.Equal(Driver.PanelImage_Info.SizeIndex, boot.SizeIndex);
                Assert.Equal(-100, boot.Temperature);

                Assert.True(comm.EraseBootInfo(0, true));
                Assert.True(comm.ReadBootInfo(0, out boot));
                Assert.Equal((byte)Mark_State_t.M_IsEmpty, boot.Mark);
                comm.Dispose();
            }
        }

        /// <summary>
        /// The test plays the board: it reads one command and answers with the bytes answer gives.
        /// </summary>
        static byte[] AnswerOnce(FileStream far, Func<byte, byte[]> answer)
        {
            // The five head bytes are two header bytes, the command and a little-endian payload
            // length. The rest is that many payload bytes plus the checksum byte. The whole
            // request is returned for the caller to compare.
            byte[] head = ReadExactly(far, 5);
            byte[] rest = ReadExactly(far, (head[3] | head[4] << 8) + 1);
            byte[] bytes = answer(head[2]);
            far.Write(bytes, 0, bytes.Length);
            far.Flush();
            return head.Concat(rest).ToArray();
        }

        static byte[] ReadExactly(FileStream far, int count)
        {
            byte[] bytes = new byte[count];
            // Loops because a pty read can return fewer bytes than asked for.
            for (int n = 0; n < count; n += far.Read(bytes, n, count - n)) { }
            return bytes;
        }

        static byte[] Packet(byte cmd, params byte[] payload)
        {
            List<byte> p = new List<byte> { 0xAA, 0x54, cmd, (byte)payload.Length, (byte)(payload.Length >> 8) };
            p.AddRange(payload);
            p.Add((byte)p.Skip(2).Sum(b => b));
            return p.ToArray();
        }

        [Fact]
        public void Answer_IsFoundPastNoiseOtherCommandsAndBadChecksums()
        {
            using (BoardLine line = new BoardLine(false))
            using (FileStream far = line.OpenFar())
            {
                Communication comm = Connect(line);
                bool ok = false;
                // GetFirmwareVer blocks until an answer arrives, so it runs on another thread
                // while this one writes the answer.
                Thread host = new Thread(() => ok = comm.GetFirmwareVer() == "1.2");
                host.Start();
                byte[] sent = AnswerOnce(far, cmd =>
                {
                    byte[] good = Packet(cmd, 2, 1, (byte)'1', (byte)'.', (byte)'2');
                    byte[] bad = (byte[])good.Clone();
                    bad[bad.Length - 1]++;
                    // In order, the line carries noise with stray header bytes, a valid packet for
                    // another command, the right packet with its checksum off by one, and a lone
                    // 0xAA. Only the final good packet may be taken as the answer.
                    return new byte[] { 0x00, 0xAA, 0x00, 0x54 }.Concat(Packet((byte)(cmd + 1), 2, 1)).Concat(bad).Concat(new byte[] { 0xAA }).Concat(good).ToArray();
                });
                host.Join();
                Assert.True(ok);
                // The request has to be a bare CMD_Ver frame with an empty payload, six bytes in
                // all.
                Assert.Equal(Packet((byte)Command_t.CMD_Ver), sent);
                comm.Dispose();
            }
        }

        [Fact]
        public void Answer_FailOrNoneGivesFalseWithAMessage()
        {
            using (BoardLine line = new BoardLine(false))
            using (FileStream far = line.OpenFar())
            {
                Communication comm = Connect(line);
                List<Result_Packet_t> results = new List<Result_Packet_t>();
                comm.OnRecvRespond += (s, r) => results.Add(r);
                bool ok = true;
                Thread host = new Thread(() => ok = comm.CheckDevice(true));
                host.Start();
                // A well-formed answer that carries Handle_Fail must still make CheckDevice return
                // false.
                AnswerOnce(far, cmd => Packet(cmd, 1, (byte)Result_Packet_t.Handle_Fail));
                host.Join();
                Assert.False(ok);

                DateTime start = DateTime.Now;
                // Nobody answers this time, so the call has to time out. The range checks that it
                // waited about a second at least, without hanging.
                Assert.False(comm.EraseFlash(3, true));
                Assert.InRange((DateTime.Now - start).TotalMilliseconds, 900, 5000);
                // Both outcomes go to OnRecvRespond in order: the fail answer first, then the
                // missing one.
                Assert.Equal(new List<Result_Packet_t> { Result_Packet_t.Handle_Fail, Result_Packet_t.No_Respond }, results);
                Assert.Contains(messages, m => m.Contains("did not answer"));
                comm.Dispose();
            }
        }

        [Fact]
        public void Port_ThatCannotOpen_GivesFalseNotAnException()
        {
            Communication comm = new Communication(m => messages.Add(m), null);
            // Opening a path that does not exist must give false and a message rather than throw.
            // Later calls on the unattached object give false or an empty string.
            Assert.False(comm.Comport_attach("/nonexistent/ttyNone", 115200));
            Assert.False(comm.IsConnection);
            Assert.False(comm.CheckDevice(true));
            Assert.Equal("", comm.GetFirmwareVer());
            Assert.NotEmpty(messages);
        }
    }
}
