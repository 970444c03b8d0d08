using System;
using System.Security.Cryptography;
using System.Text;
using CommonCore.RsaTool;
using Xunit;

public class TextTests
{
    [Fact]
    public void ReplaceTokensSwapsEveryPlaceholderForItsNumberedLabel()
    {
        Assert.Equal("a 关注公众号: 0 b 关注公众号: 0", "a H6uzMLr1v3r5j8a7cy9N b H6uzMLr1v3r5j8a7cy9N".ReplaceTokens());
        Assert.Equal("关注公众号: 19,关注公众号: 103,关注公众号: 104", "nb76Fl7F6Ran2iR2iPnJ,RW8BwqUaXJTU4e2ETl55,vZD2Q9eAsykrKsKl0ufB".ReplaceTokens());
        Assert.Equal("plain text", TokenReplacer.ReplaceTokens("plain text"));
    }

    [Fact]
    public void DateHelperHandlesEmptyAndBoxedDatesAndNormalizesKeys()
    {
        DateTime date = new DateTime(2026, 12, 14, 8, 30, 0);
        Assert.Equal(DateTime.MinValue, DateHelper.ToDateTime(null));
        Assert.Equal(DateTime.MinValue, DateHelper.ToDateTime(""));
        Assert.Equal(date, DateHelper.ToDateTime(date));

        Assert.Equal(string.Empty, DateHelper.NormalizeKey(null));
        Assert.Equal("some key", DateHelper.NormalizeKey("  Some KEY \t"));
    }

    [Fact]
    public void DecryptStringReadsTextEncryptedWithThePublicKey()
    {
        string cipher;
        using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
        {
            rsa.FromXmlString(new EncryObject().priKey1);
            using (RSACryptoServiceProvider publicKey = new RSACryptoServiceProvider())
            {
                publicKey.FromXmlString(rsa.ToXmlString(false));
                cipher = Convert.ToBase64String(publicKey.Encrypt(Encoding.UTF8.GetBytes("口令 secret"), false));
            }
        }

        Assert.Equal("口令 secret", RsaStringDecryptor.DecryptString(cipher));
    }
}
