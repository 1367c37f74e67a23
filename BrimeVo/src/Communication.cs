// The link to the driver board on a USB serial port.
//
// Packet format, both ways:
//   RECV_HEADER0 RECV_HEADER1 (0xAA 0x54) | Command_t (1) | payload length (2, little-endian) | payload | checksum (1)
// The checksum is the low byte of the sum of the command, length and payload bytes.
// The board answers each command with the same command byte and a payload that starts with a
// Response_t byte and a Result_Packet_t byte (Handle_Success or Handle_Fail); a Res_ResultData
// answer carries its data after those two bytes.
//
// Flash commands start their payload with Flash_Parameter_Info_t (address 4, length 2):
//   erase (EraseFlash, EraseRunInfo, EraseBootInfo): the head alone; those bytes become 0xFF.
//   write (WriteImageData, WriteImageFileInfo, WriteRunInfo, WriteBootInfo): the head, then Length bytes.
//   read (ReadImageFileInfo, ReadRunInfo, ReadBootInfo): the head alone; the answer carries Length bytes.
// EPDShow: block address (4), driver (1), size (1), temperature (2, signed, -100 asks for the
//   board's sensor), OTP (1), image type (1); the answer carries ShowEpd_Result_t.
// PreRun: run index (1), block (1), driver (1), size (1), temperature (2, signed).
// Ver: the answer carries the firmware version in ASCII. Check and EraseEntireFlash: no payload.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace BrimeVo
{
    public class Communication
    {
        const int AnswerTimeout = 1000;
        /// <summary>
        /// A panel update or a chip erase takes seconds on the board.
        /// </summary>
        const int LongTimeout = 30000;
        static readonly int RecordLength = Marshal.SizeOf(typeof(Boot_Info_t)) - Marshal.SizeOf(typeof(Flash_Parameter_Info_t));

        SerialPort port;
        readonly MessageEventHandler message;
        readonly Control owner;

        public event RecvRespondEventHandler OnRecvRespond;
        public event ProgressEventHandler OnProgressEventHandler;

        /// <summary>
        /// Events are raised on owner's thread.
        /// </summary>
        public Communication(MessageEventHandler message, Control owner)
        {
            this.message = message;
            this.owner = owner;
        }

        public bool IsConnection
        {
            get { return port != null && port.IsOpen; }
        }

        public bool Comport_attach(string portName, int baudrate)
        {
            try
            {
                port = new SerialPort(portName, baudrate, Parity.None, 8, StopBits.One);
                port.WriteTimeout = AnswerTimeout;
                port.Open();
                return true;
            }
            catch (Exception ex)
            {
                port = null;
                Message(portName + " cannot be opened: " + ex.Message);
                return false;
            }
        }

        public void Comport_detach()
        {
            SerialPort p = port;
            port = null;
            if (p != null)
            {
                try { p.Close(); } catch { }
                p.Dispose();
            }
        }

        public void Dispose()
        {
            Comport_detach();
        }

        #region Commands
        public bool CheckDevice(bool wait)
        {
            byte[] data;
            return Request(Command_t.CMD_Check, new byte[0], wait, AnswerTimeout, out data);
        }

        /// <summary>
        /// Returns "" when the board does not answer.
        /// </summary>
        public string GetFirmwareVer()
        {
            byte[] data;
            return Request(Command_t.CMD_Ver, new byte[0], true, AnswerTimeout, out data) ? Encoding.ASCII.GetString(data) : "";
        }

        public bool EraseFlash(int block, bool wait)
        {
            return Erase(Command_t.CMD_EraseFlash, Memory_Map.GetBlockAddress(block), Memory_Map.BlockSize, wait);
        }

        public bool EraseEntireFlash()
        {
            byte[] data;
            return Request(Command_t.CMD_EraseEntireFlash, new byte[0], true, LongTimeout, out data);
        }

        /// <summary>
        /// Writes the converted image from the block's start, then its name at the block's end.
        /// </summary>
        public bool SendImageFile(int block, string file, PanelImage_Info_t panel, string imageName)
        {
            List<byte[]> packets = new EPDDevice().ImageToMatrix(file, panel, Memory_Map.PayloadLen);
            if (packets == null)
            {
                Message(file + " cannot be converted.");
                return false;
            }
            uint address = Memory_Map.GetBlockAddress(block);
            int percent = 0;
            for (int i = 0; i < packets.Count; i++)
            {
                if (!Write(Command_t.CMD_WriteImageData, Head(address + (uint)(i * Memory_Map.PayloadLen), packets[i].Length), packets[i], true))
                {
                    return false;
                }
                int sent = (i + 1) * 100 / packets.Count;
                if (sent != percent)
                {
                    percent = sent;
                    Raise(() => OnProgressEventHandler?.Invoke(percent));
                }
            }
            ImageFlie_info_t info = new ImageFlie_info_t() { Name = imageName };
            return Write(Command_t.CMD_WriteImageFileInfo, Head(Memory_Map.GetImageInfoAddress(block), Memory_Map.ImageInfoSize), ToBytes(info), true);
        }

        public bool ShowImage(int block, Driver_Type_t driver, PanelSize size, int temperature, bool otp, out ShowEpd_Result_t result, ImageType_t imageType)
        {
            result = new ShowEpd_Result_t();
            byte[] payload = new byte[10];
            BitConverter.GetBytes(Memory_Map.GetBlockAddress(block)).CopyTo(payload, 0);
            payload[4] = (byte)driver;
            payload[5] = (byte)size;
            BitConverter.GetBytes((short)temperature).CopyTo(payload, 6);
            payload[8] = (byte)(otp ? 1 : 0);
            payload[9] = (byte)imageType;
            byte[] data;
            if (!Request(Command_t.CMD_EPDShow, payload, true, LongTimeout, out data) || data.Length != Marshal.SizeOf(typeof(ShowEpd_Result_t)))
            {
                return false;
            }
            result = FromBytes<ShowEpd_Result_t>(data);
            return true;
        }

        /// <summary>
        /// Erases the run list from index to its end, so a shorter list leaves no old entries.
        /// </summary>
        public bool EraseRunInfo(int index, bool wait)
        {
            return Erase(Command_t.CMD_EraseRunInfo, Memory_Map.GetFunRunAddress(index), (Memory_Map.FastUpdateImageList_Max - index) * RecordLength, wait);
        }

        public bool WriteRunInfo(int index, int block, DisplayMode_e displayMode, uint time, bool otp)
        {
            RunImage_Info_t info = new RunImage_Info_t()
            {
                Parameter = Head(Memory_Map.GetFunRunAddress(index), RecordLength),
                Mark = (byte)Mark_State_t.M_IsExist,
                Address = Memory_Map.GetBlockAddress(block),
                DisplayMode = displayMode,
                Time = time,
                OTP = otp
            };
            return WriteRecord(Command_t.CMD_WriteRunInfo, info, true);
        }

        public bool ReadRunInfo(int index, out RunImage_Info_t info)
        {
            return ReadRecord(Command_t.CMD_ReadRunInfo, Memory_Map.GetFunRunAddress(index), out info);
        }

        /// <summary>
        /// blockAddress is the image block's address, as RunImage_Info_t.Address holds it.
        /// </summary>
        public bool ReadImageInfo(uint blockAddress, bool wait, out ImageFlie_info_t info)
        {
            info = new ImageFlie_info_t();
            byte[] data;
            if (!Request(Command_t.CMD_ReadImageFileInfo, ToBytes(Head(blockAddress + Memory_Map.GetImageInfoOffset(), Memory_Map.ImageInfoSize)), wait, AnswerTimeout, out data) || data.Length != Memory_Map.ImageInfoSize)
            {
                return false;
            }
            info = FromBytes<ImageFlie_info_t>(data);
            return true;
        }

        public bool SendPreRun(int index, int block, Driver_Type_t driver, int size, int temperature)
        {
            byte[] payload = new byte[6] { (byte)index, (byte)block, (byte)driver, (byte)size, 0, 0 };
            BitConverter.GetBytes((short)temperature).CopyTo(payload, 4);
            byte[] data;
            return Request(Command_t.CMD_PreRun, payload, true, AnswerTimeout, out data);
        }

        public bool EraseBootInfo(int index, bool wait)
        {
            return Erase(Command_t.CMD_EraseBootInfo, Memory_Map.GetFunBootAddress(index), RecordLength, wait);
        }

        public bool WriteBootInfo(int index, int runIndex, AutoRunMode_t mode, bool wait, Driver_Type_t driver, int size, int temperature)
        {
            Boot_Info_t info = new Boot_Info_t()
            {
                Parameter = Head(Memory_Map.GetFunBootAddress(index), RecordLength),
                Mark = (byte)Mark_State_t.M_IsExist,
                IsRun = mode,
                RunIndex = (byte)runIndex,
                EPDDriverIndex = driver,
                SizeIndex = (PanelSize)size,
                Temperature = (short)temperature
            };
            return WriteRecord(Command_t.CMD_WriteBootInfo, info, wait);
        }

        public bool ReadBootInfo(int index, out Boot_Info_t info)
        {
            return ReadRecord(Command_t.CMD_ReadBootInfo, Memory_Map.GetFunBootAddress(index), out info);
        }
        #endregion

        #region Packets
        static Flash_Parameter_Info_t Head(uint address, int length)
        {
            return new Flash_Parameter_Info_t() { Address = address, Length = (ushort)length };
        }

        bool Erase(Command_t cmd, uint address, int length, bool wait)
        {
            byte[] data;
            return Request(cmd, ToBytes(Head(address, length)), wait, AnswerTimeout, out data);
        }

        bool Write(Command_t cmd, Flash_Parameter_Info_t head, byte[] bytes, bool wait)
        {
            byte[] data;
            return Request(cmd, ToBytes(head).Concat(bytes).ToArray(), wait, AnswerTimeout, out data);
        }

        /// <summary>
        /// A function-block record is its own write command's payload: the head, then the stored bytes.
        /// </summary>
        bool WriteRecord<T>(Command_t cmd, T record, bool wait) where T : struct
        {
            byte[] data;
            return Request(cmd, ToBytes(record), wait, AnswerTimeout, out data);
        }

        /// <summary>
        /// Reads a function-block record: the answer holds the stored bytes that follow the head.
        /// </summary>
        bool ReadRecord<T>(Command_t cmd, uint address, out T record) where T : struct
        {
            record = new T();
            Flash_Parameter_Info_t head = Head(address, RecordLength);
            byte[] data;
            if (!Request(cmd, ToBytes(head), true, AnswerTimeout, out data) || data.Length != RecordLength)
            {
                return false;
            }
            record = FromBytes<T>(ToBytes(head).Concat(data).ToArray());
            return true;
        }

        /// <summary>
        /// Sends one command and, when wait is set, reads the board's answer to it. data holds what
        /// a Res_ResultData answer carries. True only when the board answered Handle_Success, or
        /// the packet was sent and no answer was awaited.
        /// </summary>
        bool Request(Command_t cmd, byte[] payload, bool wait, int timeout, out byte[] data)
        {
            data = new byte[0];
            Result_Packet_t result = Result_Packet_t.No_Respond;
            SerialPort p = port;
            if (p == null || !p.IsOpen)
            {
                Message("The COM port is not open.");
                return false;
            }
            try
            {
                p.DiscardInBuffer();
                byte[] packet = MakePacket(cmd, payload);
                p.Write(packet, 0, packet.Length);
                if (!wait)
                {
                    return true;
                }
                result = ReadAnswer(p, cmd, timeout, out data);
            }
            catch (Exception ex)
            {
                Message(cmd + ": " + ex.Message);
            }
            if (result == Result_Packet_t.No_Respond)
            {
                Message(cmd + ": the board did not answer.");
            }
            Raise(() => OnRecvRespond?.Invoke(this, result));
            return result == Result_Packet_t.Handle_Success;
        }

        static byte[] MakePacket(Command_t cmd, byte[] payload)
        {
            byte[] packet = new byte[payload.Length + 6];
            packet[0] = EPDDevice.RECV_HEADER0;
            packet[1] = EPDDevice.RECV_HEADER1;
            packet[2] = (byte)cmd;
            packet[3] = (byte)payload.Length;
            packet[4] = (byte)(payload.Length >> 8);
            payload.CopyTo(packet, 5);
            packet[packet.Length - 1] = Checksum(packet, 2, packet.Length - 3);
            return packet;
        }

        static byte Checksum(IList<byte> bytes, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count; i++)
            {
                sum += bytes[i];
            }
            return (byte)sum;
        }

        /// <summary>
        /// Reads until an answer to cmd with a good checksum has come, or timeout ms have passed.
        /// Bytes before a header, answers to other commands and packets with a bad checksum are
        /// dropped.
        /// </summary>
        Result_Packet_t ReadAnswer(SerialPort p, Command_t cmd, int timeout, out byte[] data)
        {
            data = new byte[0];
            Rev_State_t state = Rev_State_t.Rev_None;
            List<byte> frame = new List<byte>();
            int length = 0;
            Stopwatch sw = Stopwatch.StartNew();
            while (state != Rev_State_t.Rev_End)
            {
                int left = timeout - (int)sw.ElapsedMilliseconds;
                if (left <= 0)
                {
                    return Result_Packet_t.No_Respond;
                }
                p.ReadTimeout = left;
                byte b;
                try
                {
                    b = (byte)p.ReadByte();
                }
                catch (TimeoutException)
                {
                    return Result_Packet_t.No_Respond;
                }
                frame.Add(b);
                switch (state)
                {
                    case Rev_State_t.Rev_None:
                        if (b == EPDDevice.RECV_HEADER0) { state = Rev_State_t.Rev_Header; }
                        else { frame.Clear(); }
                        break;
                    case Rev_State_t.Rev_Header:
                        if (frame.Count == 2 && b != EPDDevice.RECV_HEADER1)
                        {
                            frame.Clear();
                            if (b == EPDDevice.RECV_HEADER0) { frame.Add(b); }
                            else { state = Rev_State_t.Rev_None; }
                        }
                        else if (frame.Count == 5)
                        {
                            length = frame[3] | (frame[4] << 8);
                            state = length > 0 ? Rev_State_t.Rev_Payload : Rev_State_t.Rev_Handle;
                        }
                        break;
                    case Rev_State_t.Rev_Payload:
                        if (frame.Count == 5 + length) { state = Rev_State_t.Rev_Handle; }
                        break;
                    case Rev_State_t.Rev_Handle:
                        if (b == Checksum(frame, 2, frame.Count - 3) && frame[2] == (byte)cmd)
                        {
                            state = Rev_State_t.Rev_End;
                        }
                        else
                        {
                            frame.Clear();
                            state = Rev_State_t.Rev_None;
                        }
                        break;
                }
            }
            byte[] payload = frame.Skip(5).Take(length).ToArray();
            if (payload.Length < 2 || (Response_t)payload[0] == Response_t.Res_Not)
            {
                return Result_Packet_t.Handle_Fail;
            }
            if ((Response_t)payload[0] == Response_t.Res_ResultData)
            {
                data = payload.Skip(2).ToArray();
            }
            return (Result_Packet_t)payload[1];
        }

        static byte[] ToBytes<T>(T record) where T : struct
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            GCHandle h = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try { Marshal.StructureToPtr(record, h.AddrOfPinnedObject(), false); }
            finally { h.Free(); }
            return bytes;
        }

        static T FromBytes<T>(byte[] bytes) where T : struct
        {
            byte[] full = new byte[Marshal.SizeOf(typeof(T))];
            Array.Copy(bytes, full, Math.Min(bytes.Length, full.Length));
            GCHandle h = GCHandle.Alloc(full, GCHandleType.Pinned);
            try { return (T)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(T)); }
            finally { h.Free(); }
        }
        #endregion

        void Message(string msg)
        {
            message?.Invoke(msg);
        }

        void Raise(Action raise)
        {
            if (owner != null && owner.InvokeRequired)
            {
                owner.Invoke(raise);
            }
            else
            {
                raise();
            }
        }
    }
}
