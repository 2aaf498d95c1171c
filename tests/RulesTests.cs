using Obsalin.Extension;
using Xunit;

public class RulesTests
{
    [Theory]
    [InlineData("({init})-{phone}", "{init}", "{phone}", ")-")]
    [InlineData("+62 0##########", "\\+", "(0|\\#+)", "62 ")]
    [InlineData("{phone}", "{init}", "{phone}", "")]
    public void GetBetweenReadsBothPatternsAsRegularExpressions(string text, string start, string end, string between)
    {
        Assert.Equal(between, text.GetBetween(start, end));
    }

    [Fact]
    public void EncryptedTextDecryptsWithTheSameKey()
    {
        var secret = "pässword".EncryptRSA("");
        Assert.NotEqual("pässword", secret);
        Assert.Equal("pässword", secret.DecryptRSA(""));
    }

    [Fact]
    public void XorDecodeUndoesXorEncode()
    {
        var coded = Module1.XorEncode("leads 2026", "key");
        Assert.NotEqual("leads 2026", coded);
        Assert.Equal("leads 2026", Module1.XorDecode(coded, "key"));
    }
}
