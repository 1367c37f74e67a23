/*
 * Decodes a panel model string by fixed character positions into a display size, an FPL type and a
 * driver IC label, and joins them into a driver name. The three lookup tables map code fragments
 * to labels. The second overload runs the decode and then gathers the entries in
 * EPDDevice.EPDDriverSupportList whose Name contains that driver name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrimeVo
{
    public class PELBENEX_ModelName
    {
        /// <summary>
        /// Each size label has one or more codes, matched against characters 3 to 5 of the model
        /// string. In the driver name the quote and dot are stripped, so "2.71\"" becomes "271" and
        /// "3.0\"" becomes "30".
        /// </summary>
        public static readonly DisplayNameTable_t[] DisplaySizeTable = new DisplayNameTable_t[]
        {
            new DisplayNameTable_t(new string[]{"014","144"}, "1.44\"" ),
            new DisplayNameTable_t(new string[]{"183"},       "1.83\"" ),
            new DisplayNameTable_t(new string[]{"019","190"}, "1.90\"" ),
            new DisplayNameTable_t(new string[]{"020","200"}, "2.00\"" ),
            new DisplayNameTable_t(new string[]{"021","215"}, "2.15\"" ),
            new DisplayNameTable_t(new string[]{"026","260"}, "2.60\"" ),
            new DisplayNameTable_t(new string[]{"027","270","271"}, "2.71\""  ),
            new DisplayNameTable_t(new string[]{"029","292"}, "2.92\"" ),
            new DisplayNameTable_t(new string[]{"030","300"}, "3.0\""  ),
            new DisplayNameTable_t(new string[]{"040","403"}, "4.03\"" ),
            new DisplayNameTable_t(new string[]{"406"},
            "4.06\"" ),
            new DisplayNameTable_t(new string[]{"044","441"}, "4.41\""),
            new DisplayNameTable_t(new string[]{"074","740","741"}, "7.40\"" ),
            new DisplayNameTable_t(new string[]{"102","A20"}, "10.2\"" )
        };

        /// <summary>
        /// Codes "A" and "C" both map to "Aurora_Mb".
        /// </summary>
        public static readonly DisplayNameTable_t[] FPLTable = new DisplayNameTable_t[]
        {
            new DisplayNameTable_t(new string[]{"A"}, "Aurora_Mb" ),
            new DisplayNameTable_t(new string[]{"B"}, "Aurora_Ma" ),
            new DisplayNameTable_t(new string[]{"C"}, "Aurora_Mb" ),
            new DisplayNameTable_t(new string[]{"E"}, "Spectra" ),
        };

        public static readonly DisplayNameTable_t[] COGDriverTable = new DisplayNameTable_t[]
        {
             new DisplayNameTable_t(new string[]{"1"}, "eTC_G1" ),
             new DisplayNameTable_t(new string[]{"2"},"eTC_G2"  ),
             new DisplayNameTable_t(new string[]{"5","6"}, "iTC" )
        };


        /// <summary>
        /// Zero-based character indexes into the uppercased model string. The size takes three
        /// characters from index 3, so the model string needs at least ten characters to reach
        /// index 9.
        /// </summary>
        const int _F_FPL_Type = 6;
        const int _Screen_size = 3;
        const int _Driver_type = 9;


        public struct DisplayNameTable_t
        {
            public string[] Code;
            public string DisplayStr;
            public DisplayNameTable_t(string[] Code, string DisplayStr )
            {
                this.Code = Code;
                this.DisplayStr = DisplayStr;
            }
        }


        /// <summary>
        /// Any exception returns false, including a model string that is too short or a code with
        /// no table entry, since First() throws when nothing matches. Outputs set before the
        /// failing lookup keep their values, so SizeString can be filled while the method returns
        /// false.
        /// </summary>
        public static bool GetEPD_BarCode_Info(string ModelName, out string SizeString, out string DriverICString, out string EPDDriverName)
        {
            bool rtn = true;
            DriverICString = "";
            EPDDriverName = "";
            SizeString = "";

            try
            {
                string Screen_size = "";
                // Uppercasing lets lowercase models match the uppercase codes "A" to "E" and
                // "A20".
                char[] modelArray = ModelName.ToUpper().ToCharArray();

                string FPL_type = modelArray[_F_FPL_Type].ToString();
                Screen_size = modelArray[_Screen_size].ToString() + modelArray[_Screen_size+1].ToString() + modelArray[_Screen_size+2].ToString();
                string Driver_type = modelArray[_Driver_type].ToString();




                string FplStr = "";

                SizeString = DisplaySizeTable.Where(e => e.Code.Contains(Screen_size)).First().DisplayStr;
                FplStr = FPLTable.Where(e => e.Code.Contains(FPL_type)).First().DisplayStr;
                if(SizeString == string.Empty || FplStr == string.Empty)
                {
                    return false;
                }

                DriverICString = COGDriverTable.Where(e => e.Code.Contains(Driver_type)).First().DisplayStr;
                if(DriverICString== string.Empty)
                {
                    return false;
                }

                // For example, size code "027", FPL code "E" and driver code "5" give
                // "iTC_271_Spectra".
                EPDDriverName = DriverICString + "_" + SizeString.Replace("\"","").Replace(".","") + "_" + FplStr;

            }
            catch
            {
                rtn = false;
            }




            return rtn;
        }


        /// <summary>
        /// The return value comes from the decode. The match check here can only turn it to false,
        /// when no supported entry's Name contains the built driver name.
        /// </summary>
        public static bool GetEPD_BarCode_Info(string ModelName, out List<PanelDriverSupport_Info_t> PanelImage_Info )
        {
            string epd_dev;
            string _SizeString;
            string _DriverICString;
            bool rtn = false;
            PanelImage_Info = new List<PanelDriverSupport_Info_t>();

            try
            {
                rtn = GetEPD_BarCode_Info(ModelName, out _SizeString, out _DriverICString, out epd_dev);

                PanelImage_Info = EPDDevice.EPDDriverSupportList.Where(t => t.Name.Contains(epd_dev)).ToList();
                if(PanelImage_Info.Count <= 0)
                {
                    rtn = false;
                }
            }
            catch
            {
                rtn = false;
            }
            return rtn;
        }
    }
}
