using System;
using System.Collections.Generic;
using System.IO;
using CommonLibrary.Components.TreeListExplorer;

namespace CommonLibraryExample
{
    /// <summary>
    /// A folder (container) or file (item) for ucTreeListExplorer; ids are full paths.
    /// </summary>
    public class FolderItem : IListItem
    {
        public bool IsContainer { get; private set; }
        /// <summary>
        /// Only the item from the top AddTree call has no parent id.
        /// </summary>
        public bool IsRoot { get { return ItemParentId == null; } }
        public string ItemId { get; private set; }
        public string ItemText { get; private set; }
        public string[] ItemSubItems { get; private set; }
        public string ItemParentId { get; private set; }

        private FolderItem(string path, string parentId, bool isContainer)
        {
            ItemId = path;
            ItemParentId = parentId;
            IsContainer = isContainer;
            // A root such as "C:\" has an empty file name, so the full path is used as its text.
            ItemText = Path.GetFileName(path) == "" ? path : Path.GetFileName(path);
            // Files get one sub-item, their size with group separators (1234567 becomes
            // "1,234,567" in en-US). A file gone since listing throws here.
            ItemSubItems = isContainer ? new string[0] : new[] { new FileInfo(path).Length.ToString("N0") };
        }

        /// <summary>
        /// Adds the folder, its subfolders and their files; unreadable folders stay empty.
        /// </summary>
        public static void AddTree(List<FolderItem> items, string folder, string parentId = null)
        {
            items.Add(new FolderItem(folder, parentId, true));
            // A failure is logged and ends only this folder's listing. Entries already added stay,
            // and its remaining entries are skipped.
            try
            {
                foreach (string dir in Directory.GetDirectories(folder))
                {
                    // The parent id is the folder's full path, which equals the parent item's
                    // ItemId.
                    AddTree(items, dir, folder);
                }
                foreach (string file in Directory.GetFiles(folder))
                {
                    items.Add(new FolderItem(file, folder, false));
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }
    }
}
