using System;
using CommonLibrary.BaseClasses;

namespace AntiRecovery.Classes
{
    /// <summary>
    /// One file queued for wiping, with its status, its progress and the open handle used during
    /// overwrite.
    /// </summary>
    public class FileItem:FileRecordBase
    {
        public bool IsSuccess { get; set; }
        public string Status { get; set; }
        public int ImgIndex { get; set; }
        public int CurrentStage { get; set; }

        // progress
        public long ProcessedBytes { get; set; }

        // handle the data is overwritten through
        public IntPtr FileHandle { get; set; }


        /// <summary>
        /// Fraction done for the current pass only, since ProcessedBytes is reset each pass; 0 for an
        /// empty file.
        /// </summary>
        public decimal ProcessedCoef {
            get
            {
                // Cast to decimal before dividing, so 4096 of 8192 bytes gives 0.5 rather than an
                // integer 0.
                return Length == 0 ? 0 : (decimal)ProcessedBytes / Length;
            }
        }
        public FileItem()
        {
            Status = Language.Translate("Wait");
            // Initial state before processing: "Wait", not yet successful, no stage run.
            ImgIndex = 2;
            // Each ReWriteFileByByte call raises CurrentStage by one from this starting value.
            CurrentStage = 0;
            IsSuccess = false;
        }        
    }
}
