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
}
