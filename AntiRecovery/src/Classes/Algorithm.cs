using System;

namespace AntiRecovery.Classes
{
    /// <summary>
    /// Holds the selected overwrite scheme and the running byte count; one instance is reused
    /// across files, so TotalProcessedBytes keeps growing until something outside resets it.
    /// </summary>
    public class Algorithm
    {
        public enum EraseMethods
        {
            /// <summary>
            /// Values start at 1, so a default-initialised EraseMethods (0) matches no case in
            /// InitAlgorithm and leaves RemoveAlgorithm unchanged.
            /// </summary>
            Simple=1,
            /// <summary>
            /// Members after Simple take consecutive values (British_HMG_IS5_Base_Line = 2 through
            /// Peter_Gutmann = 13), so inserting or reordering entries renumbers every later
            /// method.
            /// </summary>
            British_HMG_IS5_Base_Line,
            Russian_GOST_P50739,
            US_Air_Force_5020,
            US_DOD_5220_22_M,
            British_HMG_IS5_Enhanced,
            US_Army_AR380_19,
            German_VSITR,
            Canadian_RCMP_TSSIT_OPS_II,
            USDOD_5220_22_M_E_C_E,
            Bruce_Schneier,
            Peter_Gutmann_Lite,
            Peter_Gutmann
        }
        public long TotalProcessedBytes { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Size of each write in bytes; a file is written as Length / 8192 full blocks plus one
        /// residual block.
        /// </summary>
        public const int fileBlock = 8192;

        /// <summary>
        /// Number of passes for the selected method; each method's loop runs exactly this many
        /// times, so it must match the cases inside that method.
        /// </summary>
        public int TotalStages = 0;

        /// <summary>
        /// Null until EraseMethod is assigned a known value; RunReWriteBytes refuses to run without
        /// it.
        /// </summary>
        public delegate void RemoveAlgorithmDelegate(FileItem file);
        public RemoveAlgorithmDelegate RemoveAlgorithm;

        // Set which algorithm will be used

        public Algorithm.EraseMethods EraseMethod
        {
            // Write-only: assigning a method picks its pass count and routine, and also clears
            // IsCanceled.
            set
            {
                InitAlgorithm(value);
            }
        }

        /// <summary>
        /// Checked before every pass and before every 8192-byte block, so a cancel stops within one
        /// block. Only assigning EraseMethod clears it.
        /// </summary>
        public bool IsCanceled{get;set;}

        /// <summary>
        /// Builds one 8192-byte block. With arguments, the pattern repeats cyclically, e.g. (0x92,
        /// 0x49, 0x24) gives 0x92 0x49 0x24 0x92 ... and 8192 % 3 = 2, so the block ends on 0x92
        /// 0x49. With no arguments, the block is pseudo-random.
        /// </summary>
        private byte[] GetBytes(params byte[] bytesToWrite)
        {
            // Create source block of random bytes
            byte[] sourceByteBlock = new byte[fileBlock];
            // A call with no pattern arrives here as an empty params array, which selects the
            // random branch.
            if (bytesToWrite.Length > 0)
            {
                int length = bytesToWrite.Length;
                for (int i = 0; i < Algorithm.fileBlock; i++)
                {
                    // i % length cycles through the pattern; with a single byte, every position
                    // gets that byte.
                    sourceByteBlock[i] = bytesToWrite[i % length];
                }
            }
            else
            {
                // Seeded from the clock, so two calls within the same tick yield identical
                // "random" blocks.
                var rnd = new Random((int)DateTime.Now.Ticks);
                for(int i=0;i< Algorithm.fileBlock; i++)
                {
                    // Next(255) returns 0..254, so the byte 0xFF never appears in a random block.
                    sourceByteBlock[i] = Convert.ToByte(rnd.Next(255));
                }
            }
            return sourceByteBlock;
        }

        #region Write algorithms
        /// <summary>
        /// One overwrite pass. It counts as a stage even when it writes nothing, and it resets the
        /// file's progress while TotalProcessedBytes keeps accumulating.
        /// </summary>
        private void ReWriteFileByByte(FileItem file, params byte[] bytesToWrite)
        {
            // A cancelled run skips the pass entirely, including the stage increment and the
            // pointer rewind.
            if (this.IsCanceled) return;
            // CurrentStage counts passes over the whole run for this item and is never reset here,
            // so after a full Peter_Gutmann run it reads 35.
            file.CurrentStage += 1;
            file.ProcessedBytes = 0;
            // Get the size of the file
            long Size = file.Length;
            // The block is built once per pass, so every full block in one pass carries identical
            // bytes, random passes included.
            byte[] sourceByteBlock=GetBytes(bytesToWrite);
            // Calculate how many residual bytes needed to stop partial writes
            int residualBytes = (int)(Size % fileBlock);
            byte[] residualBlock = new byte[residualBytes];
            for (int i = 0; i < residualBytes; i++)
            {
                // The residual block is the head of the same pattern, so the tail gets the same
                // bytes a full block would start with.
                residualBlock[i] = sourceByteBlock[i];
            }
            // Calculates total number of fileBlocks to be rewritten to ensure
            // no partial data remains
            long numberFileBlocks = Size / fileBlock;
            for (long i = 0; i < numberFileBlocks; i++)
            {
                if (this.IsCanceled) break;
                // A failed or short write throws IOException out of the pass. The rewind below is
                // then skipped, and RunReWriteBytes still closes the handle.
                WinApi32.Write(file.FileHandle, sourceByteBlock, (uint)sourceByteBlock.Length);
                file.ProcessedBytes += fileBlock;
                this.TotalProcessedBytes += fileBlock;
            }
            // On cancel the residual is not written, so the tail keeps its earlier contents.
            if (!this.IsCanceled)
            {
                // Write the residual bytes
                WinApi32.Write(file.FileHandle, residualBlock, Convert.ToUInt32(residualBlock.Length));
                file.ProcessedBytes += residualBytes;
                this.TotalProcessedBytes += residualBytes;
            }
            // Move the current file pointer back to start position
            WinApi32.MoveToStartPosition(file.FileHandle);
        }
        #endregion

        /// <summary>
        /// Unknown values fall to default and keep the previous TotalStages and RemoveAlgorithm.
        /// </summary>
        private void InitAlgorithm(Algorithm.EraseMethods method)
        {
            // Cleared here so that a cancel from an earlier run does not make every pass of the
            // next run return at once.
            IsCanceled = false;
            switch (method)
            {
                case Algorithm.EraseMethods.Simple:
                    {
                        TotalStages = 1;
                        RemoveAlgorithm = Simple;
                        break;
                    }
                case Algorithm.EraseMethods.British_HMG_IS5_Base_Line:
                    {
                        TotalStages = 1;
                        RemoveAlgorithm = British_HMG_IS5_Base_Line;
                        break;
                    }
                case Algorithm.EraseMethods.Russian_GOST_P50739:
                    {
                        TotalStages = 2;
                        RemoveAlgorithm = Russian_GOST_P50739;
                        break;
                    }
                case Algorithm.EraseMethods.US_Air_Force_5020:
                    {
                        TotalStages = 3;
                        RemoveAlgorithm = US_Air_Force_5020;
                        break;
                    }
                case Algorithm.EraseMethods.US_DOD_5220_22_M:
                    {
                        TotalStages = 3;
                        RemoveAlgorithm = US_DOD_5220_22_M;
                        break;
                    }
                case Algorithm.EraseMethods.British_HMG_IS5_Enhanced:
                    {
                        TotalStages = 3;
                        RemoveAlgorithm = British_HMG_IS5_Enhanced;
                        break;
                    }
                case Algorithm.EraseMethods.US_Army_AR380_19:
                    {
                        TotalStages = 3;
                        RemoveAlgorithm = US_Army_AR380_19;
                        break;
                    }
                case Algorithm.EraseMethods.German_VSITR:
                    {
                        TotalStages = 7;
                        RemoveAlgorithm = German_VSITR;
                        break;
                    }
                case Algorithm.EraseMethods.Canadian_RCMP_TSSIT_OPS_II:
                    {
                        TotalStages = 7;
                        RemoveAlgorithm = Canadian_RCMP_TSSIT_OPS_II;
                        break;
                    }
                case Algorithm.EraseMethods.USDOD_5220_22_M_E_C_E:
                    {
                        TotalStages = 7;
                        RemoveAlgorithm = USDOD_5220_22_M_E_C_E;
                        break;
                    }
                case Algorithm.EraseMethods.Bruce_Schneier:
                    {
                        TotalStages = 7;
                        RemoveAlgorithm = Bruce_Schneier;
                        break;
                    }
                case Algorithm.EraseMethods.Peter_Gutmann_Lite:
                    {
                        TotalStages=10;
                        RemoveAlgorithm = Peter_Gutmann_Lite;
                        break;
                    }
                case Algorithm.EraseMethods.Peter_Gutmann:
                    {
                        // 35 matches cases 0–34 in Peter_Gutmann. For a 20000-byte file this adds
                        // 35 × 20000 = 700000 to TotalProcessedBytes.
                        TotalStages = 35;
                        RemoveAlgorithm = Peter_Gutmann;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Opens the file, runs every pass of the selected method, then closes the handle, also
        /// when a pass throws.
        /// </summary>
        public void RunReWriteBytes(FileItem file)
        {
            // The handle is stored on the item because the pass routines read it from there rather
            // than taking it as an argument.
            file.FileHandle = WinApi32.OpenForWriting(file.GetFullPath());
            // A zero handle is treated as "not found"; any open failure reports the same message.
            if (file.FileHandle == IntPtr.Zero)
            {
                throw new InvalidOperationException("File not found");
            }
            try
            {
                // Checked inside try so that the handle just opened is still closed when no method
                // was selected.
                if (RemoveAlgorithm == null)
                {
                    throw new InvalidOperationException("Algorithm not selected");
                }

                RemoveAlgorithm(file);
            }
            finally
            {
                // Runs after success, after a cancel or after a thrown write, so the handle opened
                // above never outlives this call.
                WinApi32.Close(file.FileHandle);
            }
        }

        /// <summary>
        /// Fills with all with 0xff bytes
        /// </summary>
        /// <param name="file"></param>
        private void Simple(FileItem file)
        {
            // Also used as a single 0xFF pass inside the multi-pass methods. It writes one stage
            // and never loops over TotalStages.
            ReWriteFileByByte(file, 0xff);
        }

        /// <summary>
        /// Fills with all with 0x00
        /// </summary>
        /// <param name="file"></param>
        private void British_HMG_IS5_Base_Line(FileItem file)
        {
            // Single 0x00 pass; like Simple, it is reused as a building block.
            ReWriteFileByByte(file, 0x00);
        }
        
        /// <summary>
        /// Fills with random chars
        /// </summary>
        /// <param name="file"></param>
        private void Russian_GOST_P50739(FileItem file)
        {
            // Runs TotalStages random passes, 2 for this method, and each pass builds its own
            // block.
            for (int i = 0; i < TotalStages; i++)
            {
                ReWriteFileByByte(file);
            }
        }

        /// <summary>
        /// Each switch-in-loop method depends on TotalStages matching its case count; a higher
        /// count adds passes that write nothing, and a lower one drops passes.
        /// </summary>
        private void US_Air_Force_5020(FileItem file)
        {
            for (int i = 0; i < TotalStages; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            Simple(file);
                            break;
                        }
                    case 1:
                        {
                            British_HMG_IS5_Base_Line(file);
                            break;
                        }
                    case 2:
                        {
                            ReWriteFileByByte(file, 0xAA);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Passes: 0xFF, 0x00, then 0x97; TotalStages is 3.
        /// </summary>
        private void US_DOD_5220_22_M(FileItem file)
        {
            for (int i = 0; i < TotalStages; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            Simple(file);
                            break;
                        }
                    case 1:
                        {
                            British_HMG_IS5_Base_Line(file);
                            break;
                        }
                    case 2:
                        {
                            ReWriteFileByByte(file, 0x97);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Passes: 0xFF, 0x00, then one random pass.
        /// </summary>
        private void British_HMG_IS5_Enhanced(FileItem file)
        {
            for (int i = 0; i < TotalStages; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            Simple(file);
                            break;
                        }
                    case 1:
                        {
                            British_HMG_IS5_Base_Line(file);
                            break;
                        }
                    case 2:
                        {
                            ReWriteFileByByte(file);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Passes: random, 0x4B, then 0xB4, which is the bitwise complement of 0x4B.
        /// </summary>
        private void US_Army_AR380_19(FileItem file)
        {
            for (int i = 0; i < TotalStages; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            ReWriteFileByByte(file);
                            break;
                        }
                    case 1:
                        {
                            ReWriteFileByByte(file, 0x4b);
                            break;
                        }
                    case 2:
                        {
                            ReWriteFileByByte(file, 0xB4);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Seven passes: 0xFF and 0x00 alternate three times each, and the last pass is 0xAA.
        /// </summary>
        private void German_VSITR(FileItem file)
        {
            for (int i = 0; i < TotalStages; i++)
            {
                switch (i)
                {
                    case 0:
                    case 2:
                    case 4:
                        {
                            Simple(file);
                            break;
                        }
                    case 1:
                    case 3:
                    case 5:
                        {
                            British_HMG_IS5_Base_Line(file);
                            break;
                        }
                    case 6:
                        {
                            ReWriteFileByByte(file, 0xAA);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Same order as German_VSITR, except that the seventh pass is random instead of 0xAA.
        /// </summary>
        private void Canadian_RCMP_TSSIT_OPS_II(FileItem file)
        {
            for (int i = 0; i < TotalStages; i++)
            {
                switch (i)
                {
                    case 0:
                    case 2:
                    case 4:
                        {
                            Simple(file);
                            break;
                        }
                    case 1:
                    case 3:
                    case 5:
                        {
                            British_HMG_IS5_Base_Line(file);
                            break;
                        }
                    case 6:
                        {
                            ReWriteFileByByte(file);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Two complementary pairs, 0xD3/0x2C and 0x95/0x6A, surround random passes at indexes 2, 3
        /// and 6.
        /// </summary>
        private void USDOD_5220_22_M_E_C_E(FileItem file)
        {
            for (int i = 0; i < TotalStages; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            ReWriteFileByByte(file, 0xd3);
                            break;
                        }
                    case 1:
                        {
                            ReWriteFileByByte(file, 0x2c);
                            break;
                        }
                    case 2:
                    case 3:
                    case 6:
                        {
                            ReWriteFileByByte(file);
                            break;
                        }
                    case 4:
                        {
                            ReWriteFileByByte(file, 0x95);
                            break;
                        }
                    case 5:
                        {
                            ReWriteFileByByte(file, 0x6a);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Passes: 0xFF, 0x00, then five random passes, seven in all.
        /// </summary>
        private void Bruce_Schneier(FileItem file)
        {
            for (int i = 0; i < TotalStages; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            Simple(file);
                            break;
                        }
                    case 1:
                        {
                            British_HMG_IS5_Base_Line(file);
                            break;
                        }
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        {
                            ReWriteFileByByte(file);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Ten passes: random, 0x55, 0xAA, the three 0x92/0x49/0x24 rotations, 0x4B, 0xB4, then
        /// 0xFF and 0x00.
        /// </summary>
        private void Peter_Gutmann_Lite(FileItem file)
        {
            for (int i = 0; i < TotalStages; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            ReWriteFileByByte(file);
                            break;
                        }
                    case 1:
                        {
                            ReWriteFileByByte(file, 0x55);
                            break;
                        }
                    case 2:
                        {
                            ReWriteFileByByte(file, 0xaa);
                            break;
                        }
                    case 3:
                        {
                            // Each of these three patterns starts at a different rotation, so
                            // across passes 3–5 every offset receives each of the three bytes
                            // once.
                            ReWriteFileByByte(file, 0x92, 0x49, 0x24);
                            break;
                        }
                    case 4:
                        {
                            ReWriteFileByByte(file, 0x49, 0x24, 0x92);
                            break;
                        }
                    case 5:
                        {
                            ReWriteFileByByte(file, 0x24, 0x92, 0x49);
                            break;
                        }
                    case 6:
                        {
                            ReWriteFileByByte(file, 0x4b);
                            break;
                        }
                    case 7:
                        {
                            ReWriteFileByByte(file, 0xb4);
                            break;
                        }
                    case 8:
                        {
                            Simple(file);
                            break;
                        }
                    case 9:
                        {
                            British_HMG_IS5_Base_Line(file);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 35 passes in this order: 4 random, 0x55, 0xAA, three 3-byte rotations, 0x00, fifteen
        /// single-byte passes, the rotations again, 0x00, three more rotations, then 4 random.
        /// </summary>
        private void Peter_Gutmann(FileItem file)
        {
            // Accumulator for passes 10–24; it is incremented before each write, so those passes
            // use 0x11, 0x22, ... 0xFF, with no wraparound across the 15 steps.
            byte fillByte = 0;
            for (int i = 0; i < TotalStages; i++)
            {
                switch (i)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                        {
                            ReWriteFileByByte(file);
                            break;
                        }
                    case 4:
                        {
                            ReWriteFileByByte(file, 0x55);
                            break;
                        }
                    case 5:
                        {
                            ReWriteFileByByte(file, 0xaa);
                            break;
                        }
                    case 6:
                        {
                            // Same three rotations as in Peter_Gutmann_Lite; cases 25 and 26
                            // repeat the second and third of them later.
                            ReWriteFileByByte(file,0x92, 0x49, 0x24);
                            break;
                        }
                    case 7:
                    case 25:
                        {
                            ReWriteFileByByte(file, 0x49, 0x24, 0x92);
                            break;
                        }
                    case 8:
                    case 26:
                        {
                            ReWriteFileByByte(file, 0x24, 0x92, 0x49);
                            break;
                        }
                    case 9:
                    case 27:
                        {
                            ReWriteFileByByte(file, 0x00);
                            break;
                        }

                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                        {
                            // fillByte keeps its value across iterations because it is declared
                            // outside the loop. 15 × 0x11 = 0xFF, and a sixteenth step would wrap
                            // to 0x10, since byte addition truncates in the default unchecked
                            // context.
                            fillByte+=0x11;
                            ReWriteFileByByte(file, fillByte);
                            break;
                        }
                    case 28:
                        {
                            // A second set of three rotations, distinct from the 0x92/0x49/0x24
                            // set.
                            ReWriteFileByByte(file, 0x6d, 0xb6, 0xdb);
                            break;
                        }
                    case 29:
                        {
                            ReWriteFileByByte(file, 0xb6, 0xdb, 0x6d);
                            break;
                        }
                    case 30:
                        {
                            ReWriteFileByByte(file, 0xdb, 0x6d, 0xb6);
                            break;
                        }
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                        {
                            // The last four passes are random, matching the first four.
                            ReWriteFileByByte(file);
                            break;
                        }
                }
            }
        }
    }
}
