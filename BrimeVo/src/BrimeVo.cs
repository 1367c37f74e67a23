/*
 * Declares the callback type for a received response, which reports a Result_Packet_t, and byte
 * enums for record marks, retry state and operation mode.
 */
using System.Timers;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrimeVo
{
    public delegate void RecvRespondEventHandler(object sender, Result_Packet_t Result_Packet);

    public enum Mark_State_t : byte
    {
        M_IsExist = 254,
        M_IsEmpty = 255
    }

    /// <summary>
    /// 通訊連接狀態
    /// </summary>
    public enum Retry_Enum_t : byte
    {
        /// <summary>
        /// Sta_None is the zero value, so a default Retry_Enum_t reads as none.
        /// </summary>
        Sta_None,
        Sta_True,
        Sta_False,
    };

    public enum OperationMode_t : byte
    {
        GU_Mode,
        OTP_Mode,
        PU_Mode,
        Fast_Mode
    };
}
