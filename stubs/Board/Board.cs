// Stand-in for the driver board that the program drives over a USB serial port. It runs on the far end of a pty pair made by socat, answers each
// command of the packet format written down at the top of BrimeVo/src/Communication.cs from a
// flash image kept in a file, and prints one line per command. There is no panel: EPDShow reads
// the image block and reports COG_OK, or the COG error given with --cog-error.
//
//   mono Board.exe <pty> <flash file> [--cog-error COG_Error_BREAKAGE[,COG_Error_DC...]]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using BrimeVo;

namespace Board
{
    class Board
    {
        const string Version = "Board stand-in 1.0";
        /// <summary>
        /// Large enough for the run list in the function block.
        /// </summary>
        const long FlashSize = Memory_Map.FunRunAddress + Memory_Map.funBlockSize;
        static readonly int HeadLength = Marshal.SizeOf(typeof(Flash_Parameter_Info_t));

        FileStream flash;
        Stream output;
        COG_Result_e showResult = COG_Result_e.COG_OK;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Board.exe <pty> <flash file> [--cog-error NAME[,NAME]]");
                return 2;
            }
            Board board = new Board();
            if (args.Length >= 4 && args[2] == "--cog-error")
            {
                board.showResult = (COG_Result_e)Enum.Parse(typeof(COG_Result_e), args[3], true);
            }
            board.flash = new FileStream(args[1], FileMode.OpenOrCreate, FileAccess.ReadWrite);
            if (board.flash.Length < FlashSize)
            {
                board.Fill(board.flash.Length, FlashSize - board.flash.Length);
            }
            using (FileStream input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (board.output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("Board on " + args[0] + ", flash in " + args[1]);
                board.Run(input);
            }
            return 0;
        }

        /// <summary>
        /// Reads packets until the line closes; bytes that do not make a packet with a good
        /// checksum are dropped.
        /// </summary>
        void Run(Stream input)
        {
            List<byte> frame = new List<byte>();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                frame.Add((byte)b);
                if (frame[0] != EPDDevice.RECV_HEADER0 || (frame.Count == 2 && frame[1] != EPDDevice.RECV_HEADER1))
                {
                    frame.Clear();
                    continue;
                }
                if (frame.Count < 5 || frame.Count < 6 + (frame[3] | frame[4] << 8))
                {
                    continue;
                }
                byte[] packet = frame.ToArray();
                frame.Clear();
                if (Checksum(packet, 2, packet.Length - 3) != packet[packet.Length - 1])
                {
                    Console.WriteLine("bad checksum, packet dropped");
                    continue;
                }
                Handle((Command_t)packet[2], packet.Skip(5).Take(packet.Length - 6).ToArray());
            }
        }

        void Handle(Command_t cmd, byte[] payload)
        {
            uint address = payload.Length >= HeadLength ? BitConverter.ToUInt32(payload, 0) : 0;
            int length = payload.Length >= HeadLength ? BitConverter.ToUInt16(payload, 4) : 0;
            bool inFlash = address + (long)length <= FlashSize;
            switch (cmd)
            {
                case Command_t.CMD_Check:
                    Console.WriteLine("Check");
                    Answer(cmd, true, null);
                    break;
                case Command_t.CMD_Ver:
                    Console.WriteLine("Ver");
                    Answer(cmd, true, Encoding.ASCII.GetBytes(Version));
                    break;
                case Command_t.CMD_EraseEntireFlash:
                    Console.WriteLine("EraseEntireFlash");
                    Fill(0, FlashSize);
                    Answer(cmd, true, null);
                    break;
                case Command_t.CMD_EraseFlash:
                case Command_t.CMD_EraseRunInfo:
                case Command_t.CMD_EraseBootInfo:
                    Console.WriteLine("{0} 0x{1:X6} {2}", Name(cmd), address, length);
                    if (inFlash) { Fill(address, length); }
                    Answer(cmd, inFlash, null);
                    break;
                case Command_t.CMD_WriteData:
                case Command_t.CMD_WriteImageData:
                case Command_t.CMD_WriteImageFileInfo:
                case Command_t.CMD_WriteRunInfo:
                case Command_t.CMD_WriteBootInfo:
                    bool fits = inFlash && payload.Length == HeadLength + length;
                    Console.WriteLine("{0} 0x{1:X6} {2}", Name(cmd), address, length);
                    if (fits)
                    {
                        flash.Position = address;
                        flash.Write(payload, HeadLength, length);
                        flash.Flush();
                    }
                    Answer(cmd, fits, null);
                    break;
                case Command_t.CMD_ReadData:
                case Command_t.CMD_ReadImageFileInfo:
                case Command_t.CMD_ReadRunInfo:
                case Command_t.CMD_ReadBootInfo:
                    Console.WriteLine("{0} 0x{1:X6} {2}", Name(cmd), address, length);
                    Answer(cmd, inFlash, inFlash ? Read(address, length) : null);
                    break;
                case Command_t.CMD_EPDShow:
                    Answer(cmd, true, Show(payload));
                    break;
                case Command_t.CMD_PreRun:
                    short temperature = BitConverter.ToInt16(payload, 4);
                    Console.WriteLine("PreRun from {0}, block {1}, {2}, {3}, temperature {4}: {5} slides", payload[0], payload[1], (Driver_Type_t)payload[2], (PanelSize)payload[3], temperature, CountSlides());
                    Answer(cmd, true, null);
                    break;
                default:
                    Console.WriteLine("{0}: not supported", Name(cmd));
                    Send(cmd, new byte[] { (byte)Response_t.Res_Not, (byte)Result_Packet_t.Handle_Fail });
                    break;
            }
        }

        /// <summary>
        /// Reads the image block as the panel update would and reports the result, the
        /// temperature (25 from the sensor) and the milliseconds it took.
        /// </summary>
        byte[] Show(byte[] payload)
        {
            Stopwatch sw = Stopwatch.StartNew();
            uint block = BitConverter.ToUInt32(payload, 0);
            short temperature = BitConverter.ToInt16(payload, 6);
            int black = Read(block, (int)Memory_Map.GetImageInfoOffset()).Count(b => b == 0x00);
            if (temperature == -100)
            {
                temperature = 25;
            }
            Console.WriteLine("EPDShow 0x{0:X6} {1} {2} temperature {3} OTP {4} {5}: {6} zero bytes, {7}", block, (Driver_Type_t)payload[4], (PanelSize)payload[5], temperature, payload[8], (ImageType_t)payload[9], black, showResult);
            byte[] result = new byte[6];
            result[0] = (byte)showResult;
            result[1] = (byte)temperature;
            BitConverter.GetBytes((uint)sw.ElapsedMilliseconds).CopyTo(result, 2);
            return result;
        }

        int CountSlides()
        {
            int recordLength = Marshal.SizeOf(typeof(RunImage_Info_t)) - HeadLength;
            int n = 0;
            while (n < Memory_Map.FastUpdateImageList_Max && Read(Memory_Map.GetFunRunAddress(n), recordLength)[0] == (byte)Mark_State_t.M_IsExist)
            {
                n++;
            }
            return n;
        }

        void Answer(Command_t cmd, bool success, byte[] data)
        {
            List<byte> payload = new List<byte>();
            payload.Add((byte)(data == null ? Response_t.Res_Result : Response_t.Res_ResultData));
            payload.Add((byte)(success ? Result_Packet_t.Handle_Success : Result_Packet_t.Handle_Fail));
            if (data != null)
            {
                payload.AddRange(data);
            }
            Send(cmd, payload.ToArray());
        }

        void Send(Command_t cmd, byte[] payload)
        {
            byte[] packet = new byte[payload.Length + 6];
            packet[0] = EPDDevice.RECV_HEADER0;
            packet[1] = EPDDevice.RECV_HEADER1;
            packet[2] = (byte)cmd;
            packet[3] = (byte)payload.Length;
            packet[4] = (byte)(payload.Length >> 8);
            payload.CopyTo(packet, 5);
            packet[packet.Length - 1] = Checksum(packet, 2, packet.Length - 3);
            output.Write(packet, 0, packet.Length);
            output.Flush();
        }

        static byte Checksum(byte[] bytes, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count; i++)
            {
                sum += bytes[i];
            }
            return (byte)sum;
        }

        byte[] Read(long address, int length)
        {
            byte[] data = new byte[length];
            flash.Position = address;
            flash.Read(data, 0, length);
            return data;
        }

        void Fill(long address, long length)
        {
            byte[] erased = Enumerable.Repeat((byte)0xFF, 65536).ToArray();
            flash.Position = address;
            for (long done = 0; done < length; done += erased.Length)
            {
                flash.Write(erased, 0, (int)Math.Min(erased.Length, length - done));
            }
            flash.Flush();
        }

        static string Name(Command_t cmd)
        {
            return cmd.ToString().Substring(4);
        }
    }
}
