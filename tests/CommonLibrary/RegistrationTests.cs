using System;
using System.Linq;
using Xunit;

/// <summary>
/// Only keys that must be refused: no test makes a valid key or uses the private half.
/// </summary>
public class RegistrationTests
{
    public RegistrationTests()
    {
        // Check is static, and this constructor is run only to install the generated key it checks
        // against. The object itself is discarded.
        new RSA(new PPKeyGenerator().GenerateKeys("x")[1]);
    }

    private static string Random64(Random random)
    {
        byte[] bytes = new byte[64];
        random.NextBytes(bytes);
        return Convert.ToBase64String(bytes);
    }

    [Fact]
    public void EmptyOrMalformedKeyIsRefused()
    {
        Assert.False(RSA.Check(""));
        // The first key has four Base64 parts, one fewer than the layout used below. The next has
        // five parts, but they are not Base64.
        Assert.False(RSA.Check("x\r\nuser\r\nAAAA\r\nAAAA\r\nAAAA\r\nAAAA"));
        Assert.False(RSA.Check("x\r\nuser\r\n!!\r\n!!\r\n!!\r\n!!\r\n!!"));
        Assert.False(RSA.isRegistered);
    }

    [Fact]
    public void WellFormedKeyNotMadeWithTheKeyIsRefused()
    {
        // The fixed seed gives the same parts on every run.
        Random random = new Random(1);
        string key = "x\r\nuser\r\n" + string.Join("\r\n", Enumerable.Range(0, 5).Select(i => Random64(random)));
        Assert.False(RSA.Check(key));
        Assert.False(RSA.isRegistered);
    }
}
