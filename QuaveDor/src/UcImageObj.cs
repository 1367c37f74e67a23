namespace QuaveDor
{
    /// <summary>
    /// One entry of the Fast update image list, as saved to a .pdst file and as read back from
    /// the board's run table.
    /// </summary>
    public class UcImageObj
    {
        public int index;
        public uint address;
        public int Interval;
        public bool IsGlobalUpdate;
        public string Imagefile;
    }
}
