/*
 * Static converters with no shared state: Base64 text to a UTF-8 string, and images to and from
 * byte arrays, with saved images always GIF-encoded.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Pelmeto
{
    public class UtilsU
    {
        public UtilsU()
        {
        }

        public static string DecodeFrom64(string encodedData)
        {
            // Throws FormatException on malformed Base64 and ArgumentNullException on null.
            byte[] todecode_byte = Convert.FromBase64String(encodedData);
            return System.Text.Encoding.UTF8.GetString(todecode_byte);
        }



        public static System.Drawing.Image ByteArrayToImage(byte[] byteArrayIn)
        {
            // The stream is left open because GDI+ reads from it while the image lives.
            MemoryStream msNew = new MemoryStream(byteArrayIn);
            System.Drawing.Image retv = System.Drawing.Image.FromStream(msNew);
            return retv;
        }


        public static byte[] ImageToByteArray(System.Drawing.Image imageIn)
        {
            MemoryStream msNew = new MemoryStream();
            // GIF keeps at most 256 colours, so photos lose colour detail when stored.
            imageIn.Save(msNew, System.Drawing.Imaging.ImageFormat.Gif);
            return msNew.ToArray();
        }
    }
}
