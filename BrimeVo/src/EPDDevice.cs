/*
 * Turns an image file into fixed-size byte packets for an e-paper panel, and finds attached boards
 * on serial ports. ImageToMatrix has EPDImageIO render the image to a palette bitmap. GetRawBytes
 * then pulls the pixel rows out of that bitmap's BMP encoding, and the bytes are cut into
 * payload-sized packets. CheckUSB_Device queries WMI for serial ports whose USB IDs match
 * BoardDeviceList and rebuilds the static ExistDeviceAry, which every instance shares. The static
 * tables tie driver names to panel entries by array index, and the driver table can be written to
 * a JSON file or read back from one.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;

namespace BrimeVo
{
    public class EPDDevice
    {
        #region Setup
        public const byte RECV_HEADER0 = 0xAA;
        public const byte RECV_HEADER1 = 0x54;
        #endregion
        /// <summary>
        /// Renders each source image before GetRawBytes reads it; it is created once per EPDDevice.
        /// </summary>
        private EPDImageIO EpdIO;
        /// <summary>
        /// Packet list that ImageToMatrix clears, refills and returns itself, so a list returned
        /// earlier changes on the next call. Dispose sets it to null; after that, ImageToMatrix
        /// throws inside its try and returns null.
        /// </summary>
        private List<byte[]> outMatrix = new List<byte[]>();

        public EPDDevice()
        {
            EpdIO = new EPDImageIO();
        }

        /***** PublicMethod *****/
        #region Read Write File
        //讀取支援面板參數檔
        public PanelDriverSupport_Info_t[] loadSupportEPDDriver(string DriverListPath)
        {
            // Reads the whole file as one JSON array, and a missing file or bad JSON throws to the
            // caller. The result is a new array and leaves EPDDriverSupportList unchanged.
            PanelDriverSupport_Info_t[] Info = null;
            using(StreamReader sr = File.OpenText(DriverListPath))
            {
                Info = JsonConvert.DeserializeObject<PanelDriverSupport_Info_t[]>(sr.ReadToEnd());
            }
            return Info;
        }
        //設定支援面板參數檔儲存
        public void SaveSupportEPDDriver(string DriverListPath)
        {
            // Always writes the static EPDDriverSupportList, not an array loaded earlier. Append
            // is false, so an existing file is replaced.
            string jString = JsonConvert.SerializeObject(EPDDriverSupportList);
            using (StreamWriter sw = new StreamWriter(DriverListPath, false))
            {
                sw.Write(jString);
            }
        }
        public void Dispose()
        {
            // Exceptions are swallowed. A second call finds outMatrix null, throws at Clear and
            // skips the remaining steps.
            try
            {
                // Clearing the static ExistDeviceAry affects every instance; the next
                // CheckUSB_Device fills it again.
                outMatrix.Clear();
                outMatrix = null;
                ExistDeviceAry.Clear();
                GC.Collect();
            }
            catch { }
        }
        #endregion
        #region Image Process
        /// <summary>
        /// Same as the four-argument overload with no save path, so MakeEPDImage writes no
        /// converted file.
        /// </summary>
        public List<byte[]> ImageToMatrix(string ImageFile, PanelImage_Info_t PanelInfo, int payload_length)
        {
            return ImageToMatrix(ImageFile, null, PanelInfo, payload_length);
        }
        /// <summary>
        /// Returns null on any failure. If MakeEPDImage or GetRawBytes returns null,
        /// raw_data.Length throws, and a payload_length of zero throws on the division; both land
        /// in the catch.
        /// </summary>
        public List<byte[]> ImageToMatrix(string ImageFile, string SaveConverFile, PanelImage_Info_t PanelInfo, int payload_length)
        {
            Bitmap bmp = null;
            try
            {
                bmp = EpdIO.MakeEPDImage(ImageFile, SaveConverFile, PanelInfo);
                outMatrix.Clear();
                int n = 0;
                byte[] raw_data = GetRawBytes(bmp, PanelInfo.DataInverted, PanelInfo); //Get image raw data

                // Example: 2500 bytes with payload 32 give remainder 4 and 78 full packets, so the
                // count becomes 79 and the last packet carries 4 data bytes. With 2496 bytes the
                // remainder is 0, so the count stays 78 and the remainder is set to 32, so the
                // final packet is copied whole.
                int data_remaini_length = raw_data.Length % payload_length;           //Transfer Data remaining Length;
                int Transfer_count = raw_data.Length / payload_length;                 //Transfer Max Packages count;

                if (data_remaini_length > 0)
                { Transfer_count++; }

                if (data_remaini_length == 0)
                { data_remaini_length = payload_length; }

                // An empty raw array gives a count of 0 and an empty list.
                for (int i = 0; i < Transfer_count; i++)
                {
                    if (i < (Transfer_count - 1))
                    {
                        byte[] tmp = new byte[payload_length];
                        Array.Copy(raw_data, n, tmp, 0, payload_length);
                        outMatrix.Add(tmp);
                        n += payload_length;
                    }
                    else
                    {
                        // Every packet, including the last, is payload_length long. A new array
                        // starts zeroed, so bytes past data_remaini_length stay 0x00.
                        byte[] tmp = new byte[payload_length];
                        Array.Copy(raw_data, n, tmp, 0, data_remaini_length);
                        outMatrix.Add(tmp);
                    }
                }
                return outMatrix;
            }
            catch { return null; }
            finally { if (bmp != null) { bmp.Dispose(); } }
        }
        // Get Image Data function
        private byte[] GetRawBytes(Bitmap bmp, bool IsInver, PanelImage_Info_t PanelInfo)
        {
            // Saves the bitmap as a BMP into memory, skips the header and palette, and drops each
            // row's padding. For 4 bpp it then splits the pixels into two planes. Any exception
            // yields null.
            byte[] data;

            List<byte> rawData_a = new List<byte>();
            int width, height;
            byte ImageDataStart = 0;
            byte[] rawData;

            MemoryStream ms = new MemoryStream();
            try
            {
                bmp.Save(ms, ImageFormat.Bmp);

                width = bmp.Width;
                height = bmp.Height;

                // The pixel offset is fixed by bit depth. 62 is a 14-byte file header, plus a
                // 40-byte info header, plus two 4-byte palette entries; 118 leaves room for
                // sixteen palette entries instead.
                if (PanelInfo.BPP == BPP_t.BPP1)
                {
                    ImageDataStart = 62;
                }
                else
                {
                    ImageDataStart = 118;
                }

                ms.Seek(ImageDataStart, SeekOrigin.Begin);
                data = new byte[ms.Length - ImageDataStart];
                ms.Read(data, 0, data.Length);
                ms.Close();

                // Bytes per row are rounded up, so a 1 bpp width that is not a multiple of 8 keeps
                // its last partial byte. tmp_sring and linelen are equal, so mod is always 0 and
                // no zero fill is added.
                int tmp_sring = (width * ((byte)PanelInfo.BPP) + 7) / 8;
                int linelen = (width * ((byte)PanelInfo.BPP) + 7) / 8;
                int mod = tmp_sring - linelen;
                // BMP rows are padded to a multiple of 4 bytes, and this many bytes are skipped
                // after each row. Example: width 200 at 1 bpp gives linelen 25 and addbyte 3
                // (stride 28); width 128 gives linelen 16 and 4 % 4 = 0.
                int addbyte = 4 - (linelen % 4);                   // fill
                addbyte %= 4;
                int offset = 0;

                rawData = new byte[height * tmp_sring];

                for (int h = 0; h < height; h++)
                {
                    for (int l = 0; l < linelen; l++)
                    {
                        rawData_a.Add(data[offset]);
                        offset++;
                    }
                    offset += addbyte;
                    for (int b = 0; b < mod; b++)
                    {
                        rawData_a.Add(0x00);
                    }
                }

                #region Set 4bpp
                // Each loop step covers 4 bytes, which is 8 pixels at 4 bpp, and only the first 2
                // bytes (4 pixels) are tested. If those nibbles are all 0x0 or all 0xF, the first
                // plane gets 0xFF and the second 0x00; any other value gives the reverse. The
                // output is the whole first plane followed by the whole second, each height *
                // (width / 8) bytes.
                if (PanelInfo.BPP == BPP_t.BPP4)
                {
                    byte[] decimalData_black = new byte[height * (width / 8)];
                    byte[] decimalData_red = new byte[height * (width / 8)];
                    int ind = 0;
                    //Set Image 4bpp to 2bpp
                    for (int i = 0; i < rawData_a.Count; i = i + 4)
                    {
                        UInt16 temp = BitConverter.ToUInt16(new byte[2] { rawData_a[i], rawData_a[i + 1] }, 0);
                        if (temp == 0xffff || temp == 0x0000)
                        {
                            decimalData_black[ind] = 0xff;
                            decimalData_red[ind] = 0x00;
                        }
                        else
                        {
                            decimalData_black[ind] = 0x00;
                            decimalData_red[ind] = 0xff;
                        }
                        ind++;
                    }
                    //Set To List
                    byte[] decimalData = new byte[decimalData_black.Length + decimalData_red.Length];

                    decimalData_black.CopyTo(decimalData, 0);
                    decimalData_red.CopyTo(decimalData, decimalData_black.Length);

                    rawData_a.Clear();
                    rawData_a.AddRange(decimalData);
                }
                #endregion

                rawData = new byte[rawData_a.Count];
                for (int i = 0; i < rawData_a.Count; i++)
                {
                    // With inversion every bit flips, so 0x0F becomes 0xF0. The 4 bpp planes are
                    // flipped too, since this step runs after them.
                    if (IsInver)
                    {
                        rawData[i] = (byte)(rawData_a[i] ^ 0xFF);
                    }
                    else
                    {
                        rawData[i] = rawData_a[i];
                    }
                }

                return rawData;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Runs on success and on failure; closing a MemoryStream that is already closed
                // does no harm.
                if (ms != null)
                {
                    ms.Close();
                }
                ms = null;
            }
        }
        #endregion
        #region USB Actor
        /// <summary>
        /// Returns true when at least one matching port was found; any WMI or property error
        /// returns false. Each port is taken from the DeviceID of Win32_SerialPort, which names the
        /// port, such as COM3.
        /// </summary>
        static bool CheckUSB_Device(out List<string> ExistUSBList, string PID, string VID, string Mi, string name)
        {
            ExistUSBList = new List<string>();
            try
            {
                ManagementObjectSearcher search = new ManagementObjectSearcher("select * from Win32_SerialPort ");
                foreach (ManagementObject info in search.Get())
                {
                    string PNPDeviceID = info["PNPDeviceID"].ToString();
                    string Checkname = info["Description"].ToString();


                    // This takes fixed character positions from a PNP ID shaped like
                    // USB\VID_xxxx&PID_xxxx&MI_xx. VID starts at index 8, PID at 17, and MI at 25.
                    // An ID shorter than the 27 characters the MI substring needs is skipped.
                    if (PNPDeviceID.Length >= 27)
                    {
                        string USB_VID, USB_PID, USB_Mi;
                        USB_PID = PNPDeviceID.Substring(17, 4);
                        USB_VID = PNPDeviceID.Substring(8, 4);
                        USB_Mi = PNPDeviceID.Substring(25, 2);

                        // With a non-empty name, the MI interface number must match as well; an
                        // empty name accepts any interface with the right VID and PID.
                        if (name != string.Empty)
                        {
                            if (USB_VID == VID && USB_PID == PID && USB_Mi == Mi)
                            {
                                ExistUSBList.Add(info["DeviceID"].ToString().Trim());
                            }
                        }
                        else
                        {
                            if (USB_VID == VID && USB_PID == PID)
                            {
                                ExistUSBList.Add(info["DeviceID"].ToString().Trim());
                            }
                        }
                    }
                }
                if (ExistUSBList.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Rebuilds ExistDeviceAry from nothing on every call, testing each BoardDeviceList entry
        /// in order. A port claimed by an earlier entry is kept and later matches for it are
        /// ignored, so table order decides which settings win.
        /// </summary>
        public static bool CheckUSB_Device()
        {
            List<string> TransferUSBList;
            ExistDeviceAry.Clear();

            foreach (USB_DeviceInfo_t info in BoardDeviceList)
            {
                if (CheckUSB_Device(out TransferUSBList, info.USB_PID, info.USB_VID, info.USB_MI, info.DeviceUSBName))
                {
                    foreach (string tmp in TransferUSBList)
                    {
                        // Port names are compared whole, so COM10 does not hide COM1.
                        if (!ExistDeviceAry.Exists(delegate (USB_DeviceInfo_t x) { return x.Comport == tmp; }))
                        {
                            // Each found port gets its own record holding the board's settings,
                            // with Comport set to that port.
                            USB_DeviceInfo_t testInfo = new USB_DeviceInfo_t();
                            testInfo.Baudrate = info.Baudrate;
                            testInfo.Comport = tmp;
                            testInfo.DeviceUSBName = info.DeviceUSBName;
                            testInfo.DisplayName = info.DisplayName;
                            testInfo.payloadLen = info.payloadLen;
                            testInfo.USB_PID = info.USB_PID;
                            testInfo.USB_VID = info.USB_VID;
                            testInfo.wait_interval = info.wait_interval;
                            ExistDeviceAry.Add(testInfo);
                        }
                    }
                }
            }
            // True when any board was found; otherwise the list is left empty.
            if (ExistDeviceAry.Count > 0)
            { return true; }
            return false;
        }
        #endregion
        #region Info Array
        /// <summary>
        /// Boards that CheckUSB_Device looks for. Each entry supplies the USB IDs, interface number
        /// and name used for matching, plus the baud rate, payload length and wait interval copied
        /// onto each found port.
        /// </summary>
        public static readonly USB_DeviceInfo_t[] BoardDeviceList = new USB_DeviceInfo_t[]
        {

            new USB_DeviceInfo_t("MSP Application UART1",
                                "MSP-EXP430F5529LP",
                                "0013",
                                "2047",
                                "02",
                                115200,5,32),
            new USB_DeviceInfo_t("XDS110 Class Application/User UART",
                                "EXP432P401R",
                                "BEF3",
                                "0451",
                                "00",
                                230400,5,32),
            new USB_DeviceInfo_t("TivaWare USB serial port",
                                "EK-TM4C123GXL",
                                "00FD",
                                "1CBE",
                                "00",
                                460800,5,32)
        };

        /// <summary>
        /// Panel geometry, bit depth, image type and rotations used by MakeEPDImage and
        /// GetRawBytes. EPDDriverSupportList refers to these entries by index, so inserting or
        /// reordering an entry changes the panel of drivers that point at later entries; index 6,
        /// for example, is used by three drivers.
        /// </summary>
        public static readonly PanelImage_Info_t[] SupportPanelParameters = new PanelImage_Info_t[]
        {

            new PanelImage_Info_t("1.44\"",PanelSize.EPD_144, 128, 96, BPP_t.BPP1, ImageType_t.TwoColor, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipX, false),
            new PanelImage_Info_t("1.90\"",PanelSize.EPD_190, 144, 128, BPP_t.BPP1, ImageType_t.TwoColor, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipX, false),
            new PanelImage_Info_t("2.00\"",PanelSize.EPD_200, 200, 96, BPP_t.BPP1, ImageType_t.TwoColor, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipX, false),
            new PanelImage_Info_t("2.15\"",PanelSize.EPD_215, 112, 208, BPP_t.BPP1, ImageType_t.TwoColor_Ex, RotateFlipType.Rotate270FlipNone, RotateFlipType.Rotate180FlipX, false),
            new PanelImage_Info_t("2.60\"",PanelSize.EPD_260, 232, 128, BPP_t.BPP1, ImageType_t.TwoColor, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipX, false),
            new PanelImage_Info_t("2.71\"", PanelSize.EPD_271, 264, 176, BPP_t.BPP1, ImageType_t.TwoColor, RotateFlipType.Rotate90FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("2.71\"", PanelSize.EPD_271, 176, 264, BPP_t.BPP1, ImageType_t.TwoColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("2.71\"", PanelSize.EPD_271SP, 176, 264, BPP_t.BPP1, ImageType_t.ThreeColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("2.87\"", PanelSize.EPD_287, 128, 296, BPP_t.BPP1, ImageType_t.TwoColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("2.87\"", PanelSize.EPD_287SP, 128, 296, BPP_t.BPP1, ImageType_t.ThreeColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("4.03\"", PanelSize.EPD_403, 240, 320, BPP_t.BPP1, ImageType_t.TwoColor, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("4.20\"", PanelSize.EPD_420, 400, 300, BPP_t.BPP1, ImageType_t.TwoColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("4.20\"", PanelSize.EPD_420SP, 400, 300, BPP_t.BPP1, ImageType_t.ThreeColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("1.54\"", PanelSize.EPD_154_BW, 152, 152, BPP_t.BPP1, ImageType_t.TwoColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("1.54\"", PanelSize.EPD_154_BWR, 152, 152, BPP_t.BPP1, ImageType_t.ThreeColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("2.13\"", PanelSize.EPD_213_BW, 104, 212, BPP_t.BPP1, ImageType_t.TwoColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("2.13\"", PanelSize.EPD_213_BWR, 104, 212, BPP_t.BPP1, ImageType_t.ThreeColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("2.66\"", PanelSize.EPD_266_BW, 152, 296, BPP_t.BPP1, ImageType_t.TwoColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false),
            new PanelImage_Info_t("2.66\"", PanelSize.EPD_266_BWR, 152, 296, BPP_t.BPP1, ImageType_t.ThreeColor_Ex, RotateFlipType.Rotate270FlipNone,RotateFlipType.Rotate180FlipX,false)
        };


        /// <summary>
        /// Driver names tied to a Driver_Type_t and a panel entry. Several names share one type and
        /// differ only in the panel, such as the monochrome and color entries for one size.
        /// </summary>
        public static readonly PanelDriverSupport_Info_t[] EPDDriverSupportList = new PanelDriverSupport_Info_t[]
        {
            new PanelDriverSupport_Info_t("eTC_144_G2_Aurora_Ma", Driver_Type_t.eTC_G2_Aurora_Ma, SupportPanelParameters[0],false,false),
            new PanelDriverSupport_Info_t("eTC_190_G2_Aurora_Ma", Driver_Type_t.eTC_G2_Aurora_Ma, SupportPanelParameters[1],false,false),
            new PanelDriverSupport_Info_t("eTC_200_G2_Aurora_Ma", Driver_Type_t.eTC_G2_Aurora_Ma, SupportPanelParameters[2],false,false),
            new PanelDriverSupport_Info_t("eTC_260_G2_Aurora_Ma", Driver_Type_t.eTC_G2_Aurora_Ma, SupportPanelParameters[4],false,false),
            new PanelDriverSupport_Info_t("eTC_271_G2_Aurora_Ma", Driver_Type_t.eTC_G2_Aurora_Ma, SupportPanelParameters[5],false,false),

            new PanelDriverSupport_Info_t("eTC_144_G2_Aurora_Mb", Driver_Type_t.eTC_G2_Aurora_Mb, SupportPanelParameters[0],true,false),
            new PanelDriverSupport_Info_t("eTC_190_G2_Aurora_Mb", Driver_Type_t.eTC_G2_Aurora_Mb, SupportPanelParameters[1],true,false),
            new PanelDriverSupport_Info_t("eTC_200_G2_Aurora_Mb", Driver_Type_t.eTC_G2_Aurora_Mb, SupportPanelParameters[2],true,false),
            new PanelDriverSupport_Info_t("eTC_260_G2_Aurora_Mb", Driver_Type_t.eTC_G2_Aurora_Mb, SupportPanelParameters[4],true,false),
            new PanelDriverSupport_Info_t("eTC_271_G2_Aurora_Mb", Driver_Type_t.eTC_G2_Aurora_Mb, SupportPanelParameters[5],true,false),
            new PanelDriverSupport_Info_t("iTC_215_Aurora_Mb", Driver_Type_t.iTC_215_Aurora_Mb, SupportPanelParameters[3],true,true),
            new PanelDriverSupport_Info_t("iTC_271_Aurora_Mb", Driver_Type_t.iTC_271_Aurora_Mb, SupportPanelParameters[6],true,false),

            new PanelDriverSupport_Info_t("iTC_271_Spectra_Monochrome", Driver_Type_t.iTC_271_Spectra, SupportPanelParameters[6],false,false),
            new PanelDriverSupport_Info_t("iTC_271_Spectra_Color", Driver_Type_t.iTC_271_Spectra, SupportPanelParameters[7],false,false),

            new PanelDriverSupport_Info_t("iTC_287_Aurora_Mb", Driver_Type_t.iTC_287_Aurora_Mb, SupportPanelParameters[8],true,true),
            new PanelDriverSupport_Info_t("iTC_287_Spectra_Monochrome", Driver_Type_t.iTC_287_Spectra, SupportPanelParameters[8],false,true),
            new PanelDriverSupport_Info_t("iTC_287_Spectra_Color", Driver_Type_t.iTC_287_Spectra, SupportPanelParameters[9],false,true),

            new PanelDriverSupport_Info_t("iTC_287uc_Spectra_Monochrome", Driver_Type_t.iTC_UC_Spectra, SupportPanelParameters[8],false,true),
            new PanelDriverSupport_Info_t("iTC_287uc_Spectra_Color", Driver_Type_t.iTC_UC_Spectra, SupportPanelParameters[9],false,true),

            new PanelDriverSupport_Info_t("iTC_154uc_Spectra_Monochrome", Driver_Type_t.iTC_UC_Spectra, SupportPanelParameters[13],false,true),
            new PanelDriverSupport_Info_t("iTC_154uc_Spectra_Color", Driver_Type_t.iTC_UC_Spectra, SupportPanelParameters[14],false,true),

            new PanelDriverSupport_Info_t("iTC_213uc_Spectra_Monochrome", Driver_Type_t.iTC_UC_Spectra, SupportPanelParameters[15],false,true),
            new PanelDriverSupport_Info_t("iTC_213uc_Spectra_Color", Driver_Type_t.iTC_UC_Spectra, SupportPanelParameters[16],false,true),

            new PanelDriverSupport_Info_t("iTC_266uc_Spectra_Monochrome", Driver_Type_t.iTC_UC_Spectra, SupportPanelParameters[17],false,true),
            new PanelDriverSupport_Info_t("iTC_266uc_Spectra_Color", Driver_Type_t.iTC_UC_Spectra, SupportPanelParameters[18],false,true),

            new PanelDriverSupport_Info_t("iTC_27uc_Spectra_Monochrome", Driver_Type_t.iTC_UC_Spectra, SupportPanelParameters[6],false,true),
            new PanelDriverSupport_Info_t("iTC_27uc_Spectra_Color", Driver_Type_t.iTC_UC_Spectra, SupportPanelParameters[7],false,true),

            new PanelDriverSupport_Info_t("iTC_420_Aurora_Ma", Driver_Type_t.iTC_420_Aurora_Ma, SupportPanelParameters[11],false,false),
            new PanelDriverSupport_Info_t("iTC_420_Spectra_Monochrome", Driver_Type_t.iTC_420_Spectra, SupportPanelParameters[11],false,true),
            new PanelDriverSupport_Info_t("iTC_420_Spectra_Color", Driver_Type_t.iTC_420_Spectra, SupportPanelParameters[12],false,true),
            new PanelDriverSupport_Info_t("iTC_420_Aurora_Mb", Driver_Type_t.iTC_420_Aurora_Mb, SupportPanelParameters[11],true,true),
        };


        /// <summary>
        /// Static, so every EPDDevice sees the same list. CheckUSB_Device refills it, and Dispose
        /// on any instance empties it.
        /// </summary>
        public static List<USB_DeviceInfo_t> ExistDeviceAry = new List<USB_DeviceInfo_t>();
        #endregion
    }
}
