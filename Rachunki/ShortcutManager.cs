using System;
using System.IO;
using System.Text;

/// <summary>
/// Zapis skrótu Windows (.lnk, format Shell Link) do programu z argumentami startowymi
/// </summary>
public static class ShortcutManager
{
    public static void CreateShortcut(string plikSkrotu, string program, string argumenty)
    {
        string sciezka = Path.GetFullPath(program);
        byte[] sciezkaAnsi = Encoding.Default.GetBytes(sciezka + "\0");
        using (BinaryWriter w = new BinaryWriter(File.Create(plikSkrotu)))
        {
            // ShellLinkHeader: HasLinkInfo | HasWorkingDir | HasArguments | IsUnicode
            w.Write(0x4C);
            w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
            w.Write(0x02 | 0x10 | 0x20 | 0x80);
            w.Write(0x20);
            w.Write(new byte[24]);
            w.Write(0);
            w.Write(0);
            w.Write(1);
            w.Write(new byte[12]);
            // LinkInfo: VolumeID + LocalBasePath
            int volumeId = 0x11, naglowek = 0x1C;
            w.Write(naglowek + volumeId + sciezkaAnsi.Length + 1);
            w.Write(naglowek);
            w.Write(1);
            w.Write(naglowek);
            w.Write(naglowek + volumeId);
            w.Write(0);
            w.Write(naglowek + volumeId + sciezkaAnsi.Length);
            w.Write(volumeId);
            w.Write(3);
            w.Write(0);
            w.Write(0x10);
            w.Write((byte)0);
            w.Write(sciezkaAnsi);
            w.Write((byte)0);
            // StringData: WORKING_DIR, COMMAND_LINE_ARGUMENTS (UTF-16)
            foreach (string tekst in new[] { Path.GetDirectoryName(sciezka), argumenty })
            {
                w.Write((ushort)tekst.Length);
                w.Write(Encoding.Unicode.GetBytes(tekst));
            }
            w.Write(0);
        }
    }
}
