/*
 * Tests UtilsU conversions. DecodeFrom64 must turn base64 into UTF-8 text and throw
 * FormatException on invalid input. An image written by ImageToByteArray must start with a GIF
 * signature, and ByteArrayToImage must read it back as a GIF of the same size.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Pelmeto;
using Xunit;

public class UtilsUTests
{
    [Fact]
    public void Base64DoTekstuUtf8()
    {
        Assert.Equal("Zażółć", UtilsU.DecodeFrom64("WmHFvMOzxYLEhw=="));
        Assert.Throws<System.FormatException>(() => UtilsU.DecodeFrom64("%%%"));
    }

    [Fact]
    public void ObrazZapisanyJakoGifIOdczytany()
    {
        Bitmap obraz = new Bitmap(4, 3);
        obraz.SetPixel(1, 1, Color.Red);
        byte[] bajty = UtilsU.ImageToByteArray(obraz);
        Assert.Equal("GIF", System.Text.Encoding.ASCII.GetString(bajty, 0, 3));
        Image odczytany = UtilsU.ByteArrayToImage(bajty);
        Assert.Equal(ImageFormat.Gif, odczytany.RawFormat);
        Assert.Equal(new Size(4, 3), odczytany.Size);
    }
}
