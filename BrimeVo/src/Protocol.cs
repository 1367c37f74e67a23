using System.Runtime.InteropServices;

namespace BrimeVo
{
    //package result flag 
    public enum Result_Packet_t
    {
        No_Respond,
        Handle_Success,
        Handle_Fail,
        Motor_compeletd,
        Miss_Gate_compeletd,
        No_Motor_compeletd
    };

    /// <summary>
    /// Pack = 1 and Size = 6 make the layout 1 + 1 + 4 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 6 )]
    public struct ShowEpd_Result_t
    {
        public byte Result; //Result_e
        public byte Temperature;
        public uint time;
    }

    /// <summary>
    /// The head of every flash command: the flash address and the number of bytes to erase,
    /// write or read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Flash_Parameter_Info_t
    {
        public uint Address;
        public ushort Length;
    }

    /// <summary>
    /// The auto-run record at Memory_Map.GetFunBootAddress. Like every record stored in the
    /// function block it carries the head first and fills 22 bytes, so 16 bytes are stored.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 22)]
    public struct Boot_Info_t
    {
        public Flash_Parameter_Info_t Parameter;
        public byte Mark; //Mark_State_t
        public AutoRunMode_t IsRun;
        public byte RunIndex;
        public Driver_Type_t EPDDriverIndex;
        public PanelSize SizeIndex;
        public short Temperature;
    }

    /// <summary>
    /// One slide of the run list at Memory_Map.GetFunRunAddress. Address is the image block's
    /// address and Time the interval as WriteRunInfo was given it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 22)]
    public struct RunImage_Info_t
    {
        public Flash_Parameter_Info_t Parameter;
        public byte Mark; //Mark_State_t
        public uint Address;
        public DisplayMode_e DisplayMode;
        public uint Time;
        [MarshalAs(UnmanagedType.U1)]
        public bool OTP;
    }

    /// <summary>
    /// The 32-byte record in the last bytes of an image block (Memory_Map.GetImageInfoAddress).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32, CharSet = CharSet.Ansi)]
    public struct ImageFlie_info_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Name;
    }
}
