/*
 * Computes byte addresses in a storage area laid out in 4096-byte sectors, and defines value types
 * that describe drivers, panels and USB serial devices. Memory_Map turns block and entry indices
 * into addresses from fixed sizes, and keeps one static counter that cycles through temporary
 * block indices. Three of the structs override Equals to compare their fields. The structs
 * override ToString to return a short label. Json.NET attributes make enums serialize as names and
 * set the field order.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BrimeVo
{
    public static class Memory_Map
    {
        public const int FastUpdateImageList_Max = 24;
        /// <summary>
        /// Temporary block indices run from 50 (64-14) to 62 (64-2).
        /// </summary>
        public const int TemporaryMinSize = (64 - 14);
        public const int TemporaryMaxSize = (64 - 2);
        /// <summary>
        /// Block indices above 62 are clamped to 62 by the address methods.
        /// </summary>
        public const int BlockMaxSize = (64 - 2);
        public const int FunctionBlock = 63;
        public const int PayloadLen = (32);
        public const int BlockSector = (8);
        public const int ImageInfoSize = (32);
        public const int SectorSize = (4096);
        /// <summary>
        /// 4096 * 8 = 32768 bytes per block.
        /// </summary>
        public const int BlockSize = (SectorSize * BlockSector);

        public const int funBlockSector = (4);
        public const int funBlockSize = (SectorSize * funBlockSector);
        /// <summary>
        /// 63 * 64 * 4096 = 16515072.
        /// </summary>
        public const int FunStartAddress = (63 * 64 * 4096);
        /// <summary>
        /// 16515072 + 16384 = 16531456, one four-sector area past FunStartAddress.
        /// </summary>
        public const int FunRunAddress = (FunStartAddress + funBlockSize);
        /// <summary>
        /// Counter behind GetTemporaryAddress, shared by every caller because the class is static.
        /// </summary>
        static int Temporaryindex = TemporaryMinSize;

        public static uint GetFunBootAddress(int index)
        {
            // The stride is the marshaled size of Boot_Info_t minus that of
            // Flash_Parameter_Info_t, so index 0 returns FunStartAddress itself and each later
            // index moves one stride further.
            int padLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Boot_Info_t)) - System.Runtime.InteropServices.Marshal.SizeOf(typeof(Flash_Parameter_Info_t));
            return (uint)(FunStartAddress + padLen * index);
        }
        public static uint GetFunRunAddress(int index)
        {
            int padLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Boot_Info_t)) - System.Runtime.InteropServices.Marshal.SizeOf(typeof(Flash_Parameter_Info_t));
            return (uint)(FunRunAddress + padLen * index);
        }
        public static uint GetBlockAddress(int BlockIndex)
        {
            if (BlockIndex > BlockMaxSize) { BlockIndex = BlockMaxSize; }
            // Block 2 starts at 2 * 32768 = 65536, and any index above 62 returns block 62's
            // address, 2031616.
            return (uint)(BlockSize * BlockIndex);
        }
        public static uint GetImageInfoOffset()
        {
            // 32768 - 32 = 32736, where the 32-byte image info record sits inside every block.
            return (uint)(BlockSize - ImageInfoSize);
        }
        public static uint GetImageInfoAddress(int BlockIndex)
        {
            if (BlockIndex > BlockMaxSize) { BlockIndex = BlockMaxSize; }

            // The record fills the block's last 32 bytes: block 0 gives 32736 and block 1 gives
            // 65504, equal to GetBlockAddress plus GetImageInfoOffset.
            return (uint)(BlockSize * (BlockIndex + 1) - ImageInfoSize);

        }
        /// <summary>
        /// The counter is incremented before it is returned, so the first call gives 51. Calls
        /// return 51 through 62, then 50 once the counter has reached 62, and the cycle repeats.
        /// </summary>
        public static int GetTemporaryAddress()
        {
            if (Temporaryindex < TemporaryMinSize || Temporaryindex >= TemporaryMaxSize) { Temporaryindex = TemporaryMinSize; }
            else { Temporaryindex++; }
            return Temporaryindex;
        }



    }

    public struct Driver_Display_t
    {
        public Driver_Display_t(string DisplyName, int index)
        {
            this.index = index;
            this.DisplyName = DisplyName;
        }

        public string DisplyName;
        public int index;
        /// <summary>
        /// Two values are equal only when both the name and the index match; boxed values of any
        /// other type compare unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            Driver_Display_t n = (Driver_Display_t)obj;
            return this.DisplyName == n.DisplyName && this.index == n.index;
        }
        public override string ToString()
        {
            return DisplyName;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public struct PanelDriverSupport_Info_t
    {
        public PanelDriverSupport_Info_t(string Name, Driver_Type_t EPDDriverIndex, PanelImage_Info_t PanelImage_Info, bool SupportPartial, bool SupportOTP)
        {
            this.Name = Name;
            this.EPDDriverIndex = EPDDriverIndex;
            this.PanelImage_Info = PanelImage_Info;
            this.SupportPartial = SupportPartial;
            this.SupportOTP = SupportOTP;
        }
        /// <summary>
        /// The Order values make Json.NET write Name, EPDDriverIndex, SupportPartial, SupportOTP,
        /// then PanelImage_Info last, which differs from the declaration order.
        /// </summary>
        [JsonProperty(Order = 1)]
        public string Name;
        /// <summary>
        /// StringEnumConverter writes the enum member's name rather than its number, so renaming a
        /// member changes the JSON.
        /// </summary>
        [JsonProperty(Order = 2)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Driver_Type_t EPDDriverIndex;
        [JsonProperty(Order = 5)]
        public PanelImage_Info_t PanelImage_Info;
        [JsonProperty(Order = 3)]
        public bool SupportPartial;
        [JsonProperty(Order = 4)]
        public bool SupportOTP;
        public override string ToString()
        {
            return Name;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }

    public struct PanelImage_Info_t
    {
        public PanelImage_Info_t(string SizeName, PanelSize SizeIndex, int Width, int Height, BPP_t BPP, ImageType_t Imagetype, RotateFlipType BeforeRotate, RotateFlipType AfterRotate, bool DataInverted)
        {
            this.SizeName = SizeName;
            this.SizeIndex = SizeIndex;
            this.Width = Width;
            this.Height = Height;
            this.BPP = BPP;
            this.Imagetype = Imagetype;
            this.BeforeRotate = BeforeRotate;
            this.AfterRotate = AfterRotate;
            this.DataInverted = DataInverted;
        }
        public string SizeName;
        [JsonConverter(typeof(StringEnumConverter))]
        public PanelSize SizeIndex;
        public int Width;
        public int Height;
        [JsonConverter(typeof(StringEnumConverter))]
        public BPP_t BPP;
        [JsonConverter(typeof(StringEnumConverter))]
        public ImageType_t Imagetype;
        [JsonConverter(typeof(StringEnumConverter))]
        public RotateFlipType BeforeRotate;
        [JsonConverter(typeof(StringEnumConverter))]
        public RotateFlipType AfterRotate;
        public bool DataInverted;

        public override string ToString()
        {
            return SizeName;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            PanelImage_Info_t n = (PanelImage_Info_t)obj;
            // All nine fields must match, including both rotation settings and DataInverted.
            return this.SizeName == n.SizeName && this.SizeIndex == n.SizeIndex && this.Width == n.Width && this.Height == n.Height && this.BPP == n.BPP && this.Imagetype == n.Imagetype && BeforeRotate == n.BeforeRotate && AfterRotate == n.AfterRotate && DataInverted == n.DataInverted;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public struct USB_DeviceInfo_t
    {
        public USB_DeviceInfo_t(string DeviceUSBName, string DisplayName, string USB_PID, string USB_VID, string USB_MI, int Baudrate, int wait_interval, int payloadLen)
        {
            this.DeviceUSBName = DeviceUSBName;
            this.DisplayName = DisplayName;
            this.USB_PID = USB_PID;
            this.USB_VID = USB_VID;
            this.Baudrate = Baudrate;
            this.wait_interval = wait_interval;
            this.payloadLen = payloadLen;
            // Comport starts empty and is not a constructor argument, so it must be assigned after
            // construction.
            Comport = "";
            this.USB_MI = USB_MI;
        }

        public string DeviceUSBName;
        public string DisplayName;
        public string USB_PID;
        public string USB_VID;
        public string USB_MI;
        public int Baudrate;
        public int wait_interval;
        public int payloadLen;

        public string Comport;

        public override string ToString()
        {
            // With Comport "COM3" and DisplayName "Board", this returns "(COM3) -Board".
            return "(" + Comport + ") -" + DisplayName;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            USB_DeviceInfo_t n = (USB_DeviceInfo_t)obj;
            // Equality covers every field except USB_MI, so two values that differ only in USB_MI
            // compare equal.
            return this.DeviceUSBName == n.DeviceUSBName && this.DisplayName == n.DisplayName && this.USB_PID == n.USB_PID && this.USB_VID == n.USB_VID && this.Baudrate == n.Baudrate && this.wait_interval == n.wait_interval && this.payloadLen == n.payloadLen && this.Comport == n.Comport;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
