/*
 * Defines the codes shared across the device protocol: panel sizes and driver types, show results,
 * response kinds, display and run modes, image types, receive stages and command opcodes. Most are
 * byte-backed, matching the one-byte fields of the packed records that hold them.
 */
namespace BrimeVo {


    public enum PanelSize : byte
    {
        EPD_144,
        EPD_190,
        EPD_200,

        EPD_215,               //iTC_215_Aurora_Mb

        EPD_260,
        EPD_271,
        EPD_287,

        EPD_403,
        EPD_271SP,
        EPD_287SP,
        EPD_420,
        EPD_420SP,

        EPD_154_BW,
        EPD_154_BWR,
        EPD_213_BW,
        EPD_213_BWR,
        EPD_266_BW,
        EPD_266_BWR,
        EPD_271_BW,

        /// <summary>
        /// Panel sizes take implicit ordinals, so inserting one before sCustom renumbers every
        /// later size stored in Boot_Info_t.SizeIndex.
        /// </summary>
        sCustom
    }

    //ShowEPD_Result flag =======
    public enum Result_e : int
    {
        /// <summary>
        /// Result_Fail is 0 and Result_OK is 1; ShowEpd_Result_t holds this code in one byte.
        /// </summary>
        Result_Fail,
        Result_OK,
        Result_Error_BUSY,
        Result_Error_COG_ID,
        Result_Error_BREAKAGE,
        Result_Error_DC,
        Result_Error_CHARGEPUMP,
        Result_None
    };

    //Response Type flag 
    public enum Response_t : byte
    {
        Res_Not = 0,
        Res_Result = 1,
        Res_ResultData = 2
    };

    //Display Mode============
    public enum DisplayMode_e : byte
    {
        /// <summary>
        /// Bit 1 picks PU over GU and bit 0 drops power-down control, e.g. 0x03 is PU without it.
        /// </summary>
        FDM_GU_PWDCtrl = 0x00,
        FDM_GU_NonPWDCtrl = 0x01,
        FDM_PU_PWDCtrl = 0x02,
        FDM_PU_NonPWDCtrl = 0x03,
    }

    public enum ImageType_t : byte    // image type 
    {
        TwoColor ,
        TwoColor_Ex ,
        ThreeColor ,
        ThreeColor_Ex ,
        /// <summary>
        /// NONE sits at 0xFF, apart from the real types 0 to 3.
        /// </summary>
        NONE = 0xff
    };
    public enum Driver_Type_t : byte
    {
        eTC_G1_Aurora_Mb,
        eTC_G2_Aurora_Mb,
        eTC_G2_Aurora_Ma,

        iTC_215_Aurora_Mb,

        iTC_403_Aurora_Mb,

        iTC_271_Spectra,
        iTC_271_Aurora_Mb,

        iTC_287_Aurora_Mb,
        iTC_287_Spectra,

        iTC_420_Aurora_Ma,
        iTC_420_Spectra,
        iTC_420_Aurora_Mb,

        iTC_UC_Spectra,

        /// <summary>
        /// DR_COUNT is 13, the number of driver types before it.
        /// </summary>
        DR_COUNT
    };


    public enum RunMode_t : byte   // run mode
    {
        RM_Golbal,
        RM_Partial,
        RM_Fast,
    };

    public enum Rev_State_t: int
    {
        Rev_None, Rev_Header, Rev_Payload, Rev_Handle, Rev_End
    };

    public enum Command_t : byte
    {
        /// <summary>
        /// Opcodes run from 0x00 to 0x12 without gaps.
        /// </summary>
        CMD_Check = 0x00,
        CMD_Ver = 0x01,
        CMD_EraseFlash = 0x02,
        CMD_EraseEntireFlash = 0x03,
        CMD_ReadData = 0x04,
        CMD_WriteData = 0x05,
        CMD_EPDShow = 0x06,
        CMD_WriteImageFileInfo = 0x07,
        CMD_ReadImageFileInfo = 0x08,
        CMD_WriteImageData = 0x09,
        CMD_FastShow = 0x0A,

        CMD_WriteRunInfo = 0x0B,

        CMD_ReadRunInfo = 0x0C,
        CMD_EraseRunInfo = 0x0D,

        CMD_WriteBootInfo = 0x0E,
        CMD_ReadBootInfo = 0x0F,
        CMD_EraseBootInfo = 0x10,
        CMD_Debug = 0x11,
        CMD_PreRun = 0x12
    };
}
