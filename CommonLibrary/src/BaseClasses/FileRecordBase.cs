using CommonLibrary.Interfaces;

namespace CommonLibrary.BaseClasses
{
    public class FileRecordBase : IFileRecodr
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public string Extension { get; set; }
        public long Length { get; set; }

        /// <summary>
        /// Path is the folder and Name the file name with its extension.
        /// </summary>
        public string GetFullPath()
        {
            return System.IO.Path.Combine(Path, Name);
        }
    }
}
