using System;
using System.IO;
using System.Windows.Forms;
using BrimeVo;

namespace QuaveDor
{
    /// <summary>
    /// One image of the Fast update list: its position, thumbnail, file name, GU box, interval
    /// box and upload progress.
    /// </summary>
    public partial class UcImage : UserControl
    {
        /// <summary>The path given when the item was added; it may name no existing file.</summary>
        public string Imagefile = "";
        /// <summary>0-based position in the list, which is also the flash slot; shown counting from 1.</summary>
        public int index;

        public UcImage()
        {
            InitializeComponent();
            this.Disposed += UcImage_Disposed;
        }

        /// <summary>
        /// Fills the item. The thumbnail is shown only when file exists and can be read.
        /// </summary>
        internal void SetImage(int index, string file, bool isGU, int interval)
        {
            this.index = index;
            Imagefile = file ?? "";
            lblIndex.Text = (index + 1).ToString();
            lblName.Text = Path.GetFileName(Imagefile);
            chkGU.Checked = isGU;
            txtInterval.Text = interval.ToString();
            if (picImage.Image != null)
            {
                picImage.Image.Dispose();
                picImage.Image = null;
            }
            if (File.Exists(Imagefile))
            {
                picImage.Image = new EPDImageIO().ScalePicboxImage(Imagefile, picImage.Width, picImage.Height);
            }
        }

        public void Upload_Progress(int percent)
        {
            pbUpload.Value = percent;
            pbUpload.Refresh();
        }

        public void GetImageInfo(out bool isgu, out int time)
        {
            isgu = chkGU.Checked;
            if (!int.TryParse(txtInterval.Text, out time))
            {
                time = 0;
            }
        }

        private void txtInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace only.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)Keys.Back)) return;
            e.Handled = true;
        }

        private void UcImage_Disposed(object sender, EventArgs e)
        {
            // The thumbnail belongs to this item; a PictureBox does not dispose its Image.
            if (picImage.Image != null)
            {
                picImage.Image.Dispose();
                picImage.Image = null;
            }
        }
    }
}
