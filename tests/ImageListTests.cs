/*
 * Checks UcImageList: init creates a data folder, DownloadImageList replaces the entries, and
 * SaveImageList and LoadImageList carry them through a file. A load that fails on a missing or
 * unreadable file returns false and keeps the current entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace QuaveDor.Tests
{
    public class ImageListTests
    {
        [Fact]
        public void ImageList_SavesLoadsAndTakesTheBoardsList()
        {
            string dir = Path.Combine(Path.GetTempPath(), "imagelist-" + Guid.NewGuid().ToString("N"));
            UcImageList list = new UcImageList();
            list.UcEPDImageList_init(dir);
            Assert.True(Directory.Exists(Path.Combine(dir, "data")));

            list.DownloadImageList(new List<UcImageObj>
            {
                new UcImageObj() { index = 1, Imagefile = "first", Interval = 400, IsGlobalUpdate = true },
                new UcImageObj() { index = 2, Imagefile = "second", Interval = 7, IsGlobalUpdate = false },
            });
            List<UcImage> items = list.GetImgList();
            // Entries are renumbered from 0 in list order; the index values 1 and 2 passed in are
            // not kept.
            Assert.Equal(new[] { 0, 1 }, items.Select(i => i.index));
            Assert.Equal(new[] { "first", "second" }, items.Select(i => i.Imagefile));
            bool isgu;
            int time;
            // GetImageInfo returns the entry's global-update flag and interval through out
            // parameters.
            items[1].GetImageInfo(out isgu, out time);
            Assert.False(isgu);
            Assert.Equal(7, time);

            string file = Path.Combine(dir, "list.pdst");
            Assert.True(list.SaveImageList(file));
            list.ClearControl();
            Assert.Empty(list.GetImgList());
            Assert.True(list.LoadImageList(file));
            items = list.GetImgList();
            Assert.Equal(new[] { "first", "second" }, items.Select(i => i.Imagefile));
            // After a load, the values come back through each entry's checkbox and text box, with
            // the interval as text.
            Assert.Equal(new[] { true, false }, items.Select(i => i.chkGU.Checked));
            Assert.Equal(new[] { "400", "7" }, items.Select(i => i.txtInterval.Text));

            // A missing or broken file leaves the list as it was.
            Assert.False(list.LoadImageList(Path.Combine(dir, "missing.pdst")));
            File.WriteAllText(file, "{ not a list");
            Assert.False(list.LoadImageList(file));
            // Compared element by element with the items read after the good load, so neither
            // failed load replaced them.
            Assert.Equal(items, list.GetImgList());
            Directory.Delete(dir, true);
        }
    }
}
