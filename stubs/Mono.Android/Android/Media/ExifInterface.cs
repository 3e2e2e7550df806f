// Stand-in for Android.Media.ExifInterface (Mono.Android): reads the orientation tag from a
// JPEG file's EXIF block (APP1, TIFF header, IFD0).
using System.IO;

namespace Android.Media
{
    public enum Orientation { Normal = 1, Rotate180 = 3, Rotate90 = 6, Transverse = 7, Rotate270 = 8 }

    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";

        readonly int orientation = -1;

        public ExifInterface(string filename)
        {
            var bytes = File.ReadAllBytes(filename);
            orientation = ReadOrientation(bytes);
        }

        public virtual int GetAttributeInt(string tag, int defaultValue) =>
            tag == TagOrientation && orientation >= 0 ? orientation : defaultValue;

        static int ReadOrientation(byte[] b)
        {
            if (b.Length < 4 || b[0] != 0xFF || b[1] != 0xD8) return -1;
            int p = 2;
            while (p + 4 <= b.Length && b[p] == 0xFF)
            {
                int marker = b[p + 1];
                int len = (b[p + 2] << 8) | b[p + 3];
                if (marker == 0xDA || marker == 0xD9) break;
                int seg = p + 4;
                if (marker == 0xE1 && seg + 6 <= b.Length && b[seg] == 'E' && b[seg + 1] == 'x' && b[seg + 2] == 'i' && b[seg + 3] == 'f')
                {
                    int tiff = seg + 6;
                    if (tiff + 8 > b.Length) return -1;
                    bool le = b[tiff] == 'I';
                    int U16(int at) => le ? b[at] | (b[at + 1] << 8) : (b[at] << 8) | b[at + 1];
                    int U32(int at) => le ? U16(at) | (U16(at + 2) << 16) : (U16(at) << 16) | U16(at + 2);
                    int ifd = tiff + U32(tiff + 4);
                    if (ifd + 2 > b.Length) return -1;
                    int count = U16(ifd);
                    for (int i = 0; i < count; i++)
                    {
                        int e = ifd + 2 + i * 12;
                        if (e + 12 > b.Length) break;
                        if (U16(e) == 0x0112) return U16(e + 8);
                    }
                    return -1;
                }
                p += 2 + len;
            }
            return -1;
        }
    }
}
