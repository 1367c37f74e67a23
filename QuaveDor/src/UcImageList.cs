using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BrimeVo;
using Newtonsoft.Json;

namespace QuaveDor
{
    /// <summary>
    /// The Fast update image list. Item i (0-based) goes to flash slot i; at most
    /// Memory_Map.FastUpdateImageList_Max items are held.
    /// </summary>
    public partial class UcImageList : UserControl
    {
        private string workPath = "";

        public UcImageList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps workPath as the folder the add dialog opens in, and makes sure its "data" folder
        /// exists, since the Bitmap tab writes data/temp.bmp there.
        /// </summary>
        public void UcEPDImageList_init(string workPath)
        {
            this.workPath = workPath ?? "";
            try
            {
                Directory.CreateDirectory(Path.Combine(this.workPath, "data"));
            }
            catch { }
        }

        /// <summary>The items in list order; item i has index i.</summary>
        public List<UcImage> GetImgList()
        {
            List<UcImage> list = new List<UcImage>();
            foreach (Control c in flpImages.Controls)
            {
                list.Add((UcImage)c);
            }
            return list;
        }

        public void ClearControl()
        {
            flpImages.SuspendLayout();
            while (flpImages.Controls.Count > 0)
            {
                Control c = flpImages.Controls[0];
                flpImages.Controls.RemoveAt(0);
                c.Dispose();
            }
            flpImages.ResumeLayout();
        }

        /// <summary>
        /// Replaces the items with records read back from the board. Imagefile is usually just the
        /// name stored on the board; it gets a thumbnail only if it names an existing file.
        /// </summary>
        public void DownloadImageList(List<UcImageObj> list)
        {
            ReplaceItems(list);
        }

        public bool SaveImageList(string file)
        {
            try
            {
                List<UcImageObj> list = new List<UcImageObj>();
                foreach (UcImage item in GetImgList())
                {
                    bool isgu;
                    int time;
                    item.GetImageInfo(out isgu, out time);
                    UcImageObj obj = new UcImageObj();
                    obj.index = item.index;
                    obj.Interval = time;
                    obj.IsGlobalUpdate = isgu;
                    obj.Imagefile = item.Imagefile;
                    list.Add(obj);
                }
                string jString = JsonConvert.SerializeObject(list);
                using (StreamWriter sw = new StreamWriter(file, false))
                {
                    sw.Write(jString);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the items with the file's records in order. A missing or invalid file returns
        /// false and leaves the list unchanged.
        /// </summary>
        public bool LoadImageList(string file)
        {
            List<UcImageObj> list;
            try
            {
                using (StreamReader sr = File.OpenText(file))
                {
                    list = JsonConvert.DeserializeObject<List<UcImageObj>>(sr.ReadToEnd());
                }
            }
            catch
            {
                return false;
            }
            if (list == null) return false;
            ReplaceItems(list);
            return true;
        }

        private void ReplaceItems(List<UcImageObj> list)
        {
            flpImages.SuspendLayout();
            ClearControl();
            foreach (UcImageObj obj in list)
            {
                AddImage(obj.Imagefile, obj.IsGlobalUpdate, obj.Interval);
            }
            flpImages.ResumeLayout();
        }

        /// <summary>
        /// Appends one item at the end of the list; returns false when the list is already full.
        /// </summary>
        private bool AddImage(string file, bool isGU, int interval)
        {
            int count = flpImages.Controls.Count;
            if (count >= Memory_Map.FastUpdateImageList_Max) return false;
            UcImage item = new UcImage();
            item.SetImage(count, file, isGU, interval);
            flpImages.Controls.Add(item);
            return true;
        }

        private void butAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog open = new OpenFileDialog())
            {
                open.Filter = "Image Files (*.bmp;*.jpg;*.png)|*.bmp;*.jpg;*.png";
                open.Title = "Select images";
                open.Multiselect = true;
                open.InitialDirectory = workPath;
                if (open.ShowDialog() != DialogResult.OK) return;
                flpImages.SuspendLayout();
                foreach (string file in open.FileNames)
                {
                    if (!AddImage(file, true, 0)) break;
                }
                flpImages.ResumeLayout();
            }
        }
    }
}
