using System.Drawing;

/// <summary>
/// Obrazy programu: puste (przezroczyste) obrazy zastępcze w miejsce oryginalnych ikon
/// </summary>
public static class ImageResources
{
    static Image Pusty(int rozmiar) { return new Bitmap(rozmiar, rozmiar); }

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
    public static Image gp() { return Pusty(16); }
    public static Image gq() { return Pusty(32); }
    public static Image hf() { return Pusty(16); }
    public static Image hg() { return Pusty(32); }
    public static Image hi() { return Pusty(16); }
    public static Image hj() { return Pusty(32); }
    public static Image hl() { return Pusty(16); }
    public static Image hm() { return Pusty(32); }
    public static Image ho() { return Pusty(16); }
    public static Image hp() { return Pusty(32); }
    public static Image hu() { return Pusty(16); }
    public static Image hv() { return Pusty(32); }
    public static Image hx() { return Pusty(16); }
    public static Image hy() { return Pusty(32); }
    public static Image ik() { return Pusty(32); }
    public static Image im() { return Pusty(16); }
    public static Image io() { return Pusty(32); }
    public static Image iq() { return Pusty(16); }
    public static Image ir() { return Pusty(32); }
    public static Image iv() { return Pusty(16); }
    public static Image iw() { return Pusty(32); }
    public static Image jb() { return Pusty(16); }
    public static Image jc() { return Pusty(32); }
}
