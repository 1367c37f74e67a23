/*
 * Enumerations shared across the program, backed by byte or int. BPP_t values equal the bit depth,
 * so a cast gives the bits per pixel used in image conversion.
 */
using System;

namespace BrimeVo
{
    #region Enum
    public enum AutoRunMode_t : byte
    {
        ARM_STOP = 0x00,
        ARM_INTERVAL = 0x01,
        ARM_BUTTON = 0x02
    }

    public enum BPP_t : byte
    {
        BPP1 = 0x01,
        BPP4 = 0x04,
        BPP8 = 0x08,
    }

    public enum ColorMode_t : byte
    {
        CM_Monochrome = 0x00,
        CM_Color = 0x01,
        CM_ALL = 0x02,
        CM_NONE = 0xFF,
    }

    /// <summary>
    /// Each result value is a single bit.
    /// </summary>
    public enum COG_Result_e : int
    {
        COG_OK = 0x01,
        COG_Error_BUSY = 0x02,
        COG_Error_COG_ID = 0x04,
        COG_Error_BREAKAGE = 0x08,
        COG_Error_DC = 0x10,
        COG_Error_CHARGEPUMP = 0x20,
        COG_Error_NoSuport = 0x40,
    }
    #endregion
}
