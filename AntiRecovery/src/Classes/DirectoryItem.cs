using System.IO;

namespace AntiRecovery.Classes
{
    /// <summary>
    /// A folder entry shown in the final report with its result.
    /// </summary>
    public class DirectoryItem
    {
        public DirectoryInfo DirectoryInfo { get; set; }
        public string Status { get; set; }
        public bool IsSuccess { get; set; }
        public DirectoryItem()
        {
            
        }
    }
}
