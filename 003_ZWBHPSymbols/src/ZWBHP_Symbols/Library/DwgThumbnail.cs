using System;
using System.Drawing;
using System.IO;

namespace ZWBHP_Symbols.Library
{
    /// <summary>
    /// Szybka miniatura bloku z pliku DWG bez otwierania ZwCAD-a:
    /// odczyt sekcji podglądu (PNG albo BMP) wskazanej w nagłówku pliku.
    /// </summary>
    internal static class DwgThumbnail
    {
        /// <summary>Miniatura z pliku DWG lub null.</summary>
        internal static Image Extract(string dwgPath)
        {
            // Any read or parse error yields null instead of an exception.
            try
            {
                using (FileStream fs = new FileStream(dwgPath, FileMode.Open,
                    FileAccess.Read, FileShare.ReadWrite))
                using (BinaryReader br = new BinaryReader(fs))
                {
                    // Files this short cannot hold the header fields read below.
                    if (fs.Length < 32) return null;

                    //adres sekcji podglądu
                    fs.Seek(0x0D, SeekOrigin.Begin);
                    // Offset of the preview section, read from header byte 0x0D.
                    int bitmapFileShift = br.ReadInt32();
                    // A non-positive offset or one past the end of the file means there is no
                    // usable preview.
                    if (bitmapFileShift <= 0 || bitmapFileShift >= fs.Length)
                        return null;

                    //pominięcie 16-bajtowego wartownika
                    fs.Seek(bitmapFileShift + 16, SeekOrigin.Begin);

                    //rozmiar sekcji podglądu
                    br.ReadInt32();

                    // Each record is 9 bytes: a type byte, then the Int32 offset and the Int32
                    // size. Type 6 is PNG and type 2 is BMP; if a type repeats, the last one wins.
                    byte recordCount = br.ReadByte();

                    long pngOffset = -1;
                    int pngSize = 0;
                    long bmpOffset = -1;
                    int bmpSize = 0;

                    for (int i = 0; i < recordCount; i++)
                    {
                        byte type = br.ReadByte();
                        int offset = br.ReadInt32();
                        int size = br.ReadInt32();

                        if (type == 6) { pngOffset = offset; pngSize = size; }
                        else if (type == 2) { bmpOffset = offset; bmpSize = size; }
                    }

                    //priorytet: PNG, potem BMP
                    if (pngOffset > 0 && pngSize > 0 && pngOffset + pngSize <= fs.Length)
                    {
                        fs.Seek(pngOffset, SeekOrigin.Begin);
                        byte[] pngBuf = br.ReadBytes(pngSize);
                        return FromBytes(pngBuf);
                    }

                    if (bmpOffset > 0 && bmpSize > 0 && bmpOffset + bmpSize <= fs.Length)
                    {
                        fs.Seek(bmpOffset, SeekOrigin.Begin);
                        byte[] dib = br.ReadBytes(bmpSize);
                        return FromBytes(BuildBmpFile(dib));
                    }
                }
            }
            catch
            {
                //ignorujemy uszkodzony lub niestandardowy plik
            }

            return null;
        }

        /// <summary>Składa gotowy plik BMP (14-bajtowy nagłówek
        /// + DIB) z danych podglądu DWG.</summary>
        static byte[] BuildBmpFile(byte[] dib)
        {
            // Reads biSize, biBitCount and biClrUsed from the DIB header at offsets 0, 14 and 32.
            int biSize = BitConverter.ToInt32(dib, 0);
            ushort bitCount = BitConverter.ToUInt16(dib, 14);
            int clrUsed = BitConverter.ToInt32(dib, 32);

            // With no explicit colour count, 8 bpp implies 1 << 8 = 256 palette entries, while
            // above 8 bpp there is no palette. Example: biSize 40 and 256 colours gives a pixel
            // offset of 14 + 40 + 1024 = 1078.
            int colors = clrUsed != 0 ? clrUsed : (bitCount <= 8 ? (1 << bitCount) : 0);
            int headerSize = 14 + biSize + colors * 4;
            int totalSize = 14 + dib.Length;

            using (MemoryStream ms = new MemoryStream(totalSize))
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                bw.Write((byte)0x42);  // 'B'
                bw.Write((byte)0x4D);  // 'M'
                bw.Write(totalSize);           // FileSize
                bw.Write((int)0);              // Reserved
                bw.Write(headerSize);          // bfOffBits – start danych pikseli
                bw.Write(dib);                 // DIB header + palette + pixels
                bw.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>Konwertuje bajty (PNG or BMP) do Image w pamięci.</summary>
        static Image FromBytes(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            using (Image img = Image.FromStream(ms))
            {
                // The image is copied into a new Bitmap because an image from FromStream needs its
                // stream, which is disposed here.
                return new Bitmap(img);
            }
        }
    }
}
