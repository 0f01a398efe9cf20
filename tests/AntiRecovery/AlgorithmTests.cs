using System;
using System.IO;
using AntiRecovery.Classes;
using Xunit;

public class AlgorithmTests : IDisposable
{
    /// <summary>
    /// Two full blocks plus a 5-byte tail, so both the per-block writes and the residual write are
    /// exercised.
    /// </summary>
    private const int Size = Algorithm.fileBlock * 2 + 5;
    private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    private readonly FileItem file;

    public AlgorithmTests()
    {
        // The file starts all zero, so the cancel test can prove nothing was written.
        File.WriteAllBytes(path, new byte[Size]);
        file = new FileItem { Name = Path.GetFileName(path), Path = Path.GetDirectoryName(path), Length = Size };
    }

    public void Dispose()
    {
        File.Delete(path);
    }

    private Algorithm Run(Algorithm.EraseMethods method, int stages = 0)
    {
        Algorithm algorithm = new Algorithm { EraseMethod = method };
        if (stages > 0)
        {
            // A value of 0 keeps the method's own stage count.
            algorithm.TotalStages = stages;
        }
        algorithm.RunReWriteBytes(file);
        return algorithm;
    }

    private void AssertBytes(Func<int, byte> expected)
    {
        byte[] bytes = new byte[Size];
        for (int i = 0; i < Size; i++)
        {
            bytes[i] = expected(i);
        }
        Assert.Equal(bytes, File.ReadAllBytes(path));
    }

    [Fact]
    public void SimpleFillsTheFileWithFF()
    {
        Algorithm algorithm = Run(Algorithm.EraseMethods.Simple);
        AssertBytes(i => 0xFF);
        Assert.Equal(1, file.CurrentStage);
        Assert.Equal(Size, algorithm.TotalProcessedBytes);
    }

    [Fact]
    public void ThreeBytePatternRepeatsInEachBlockAndTheResidualIsTheBlocksHead()
    {
        // Peter Gutmann Lite cut after its 4th pass, which writes 0x92 0x49 0x24.
        byte[] pattern = { 0x92, 0x49, 0x24 };
        Run(Algorithm.EraseMethods.Peter_Gutmann_Lite, 4);
        // The pattern restarts at each block start: byte fileBlock is 0x92 again, and the 5-byte
        // tail repeats a block's first 5 bytes.
        AssertBytes(i => pattern[i % Algorithm.fileBlock % 3]);
    }

    [Fact]
    public void MultiPassMethodRunsEveryPassAndEndsOnItsLastPattern()
    {
        Algorithm algorithm = Run(Algorithm.EraseMethods.US_DOD_5220_22_M);
        Assert.Equal(algorithm.TotalStages, file.CurrentStage);
        // Three passes, each writing all Size bytes.
        Assert.Equal(Size * 3L, algorithm.TotalProcessedBytes);
        AssertBytes(i => 0x97);
    }

    [Fact]
    public void CancelStopsThePasses()
    {
        Algorithm algorithm = new Algorithm { EraseMethod = Algorithm.EraseMethods.Peter_Gutmann, IsCanceled = true };
        algorithm.RunReWriteBytes(file);
        // Canceling before the run starts means no pass runs at all.
        Assert.Equal(0, file.CurrentStage);
        Assert.Equal(0, algorithm.TotalProcessedBytes);
        AssertBytes(i => 0);
    }

    [Fact]
    public void NoMethodChosenIsRefused()
    {
        Exception error = Assert.Throws<InvalidOperationException>(() => new Algorithm().RunReWriteBytes(file));
        Assert.Equal("Algorithm not selected", error.Message);
    }
}
