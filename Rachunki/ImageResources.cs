/*
 * Provides the program's images as newly created blank square bitmaps, 16 or 32 pixels wide. All
 * public methods delegate to Pusty, and each call allocates a new Bitmap. Nothing is shared
 * between calls, so the caller owns each returned image and is responsible for disposing it.
 */
using System.Drawing;

/// <summary>
/// Obrazy programu: puste (przezroczyste) obrazy zastępcze w miejsce oryginalnych ikon
/// </summary>
public static class ImageResources
{
    /// <summary>
    /// Creates a square bitmap whose side is rozmiar pixels; for example, rozmiar 16 gives a 16×16
    /// image.
    /// </summary>
    static Image Pusty(int rozmiar) { return new Bitmap(rozmiar, rozmiar); }

    /// <summary>
    /// Methods without "Large" in their name and the numbered images are 16 pixels; the names
    /// ending in LargeGlyph, plus ResultsImage, ServicesImage and TemplatesImage, are 32 pixels.
    /// </summary>
    public static Image CorrectionImage() { return Pusty(16); }
    public static Image InvoiceImage() { return Pusty(16); }
    public static Image ResultsImage() { return Pusty(32); }
    public static Image ServicesImage() { return Pusty(32); }
    public static Image TemplatesImage() { return Pusty(32); }
    public static Image Image01() { return Pusty(16); }
    public static Image Image02() { return Pusty(16); }
    public static Image Image03() { return Pusty(16); }
    public static Image Image04() { return Pusty(16); }
    public static Image Image05() { return Pusty(16); }
    public static Image Image06() { return Pusty(16); }
    public static Image Image07() { return Pusty(16); }
    public static Image Image08() { return Pusty(16); }
    public static Image Image09() { return Pusty(16); }
    public static Image Image10() { return Pusty(16); }
    public static Image FullScreenGlyph() { return Pusty(16); }
    public static Image FullScreenLargeGlyph() { return Pusty(32); }
    public static Image ClearGlyph() { return Pusty(16); }
    public static Image ClearLargeGlyph() { return Pusty(32); }
    public static Image DeleteGlyph() { return Pusty(16); }
    public static Image DeleteLargeGlyph() { return Pusty(32); }
    public static Image PrintGlyph() { return Pusty(16); }
    public static Image PrintLargeGlyph() { return Pusty(32); }
    public static Image AddGlyph() { return Pusty(16); }
    public static Image AddLargeGlyph() { return Pusty(32); }
    public static Image CloseGlyph() { return Pusty(16); }
    public static Image CloseLargeGlyph() { return Pusty(32); }
    public static Image PrintAllGlyph() { return Pusty(16); }
    public static Image PrintAllLargeGlyph() { return Pusty(32); }
    public static Image ListLargeGlyph() { return Pusty(32); }
    public static Image SaveLayoutGlyph() { return Pusty(16); }
    public static Image SaveLayoutLargeGlyph() { return Pusty(32); }
    public static Image RefreshGlyph() { return Pusty(16); }
    public static Image RefreshLargeGlyph() { return Pusty(32); }
    public static Image UnlockGlyph() { return Pusty(16); }
    public static Image UnlockLargeGlyph() { return Pusty(32); }
    public static Image ExitGlyph() { return Pusty(16); }
    public static Image ExitLargeGlyph() { return Pusty(32); }
}
