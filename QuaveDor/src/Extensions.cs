using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QuaveDor
{
    public static class Extensions
    {
        /// <summary>
        /// The folder's files whose extension is one of those given, compared without case.
        /// </summary>
        public static IEnumerable<FileInfo> GetFilesByExtensions(this DirectoryInfo dir, params string[] extensions)
        {
            return dir.GetFiles().Where(f => extensions.Contains(f.Extension, StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>
        /// headers holds triples of text, width and HorizontalAlignment.
        /// </summary>
        public static void MakeColumnHeaders(this ListView list, object[] headers)
        {
            for (int i = 0; i + 2 < headers.Length; i += 3)
            {
                list.Columns.Add((string)headers[i], (int)headers[i + 1], (HorizontalAlignment)headers[i + 2]);
            }
        }

        public static void AddRow(this ListView list, int imageIndex, string text, string[] subItems)
        {
            ListViewItem item = new ListViewItem(text, imageIndex);
            item.SubItems.AddRange(subItems);
            list.Items.Add(item);
        }
    }
}
