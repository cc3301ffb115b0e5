using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Pfim;

namespace MIS
{
    /// <summary>
    /// Reads Targa (.tga) pictures, which Bitmap cannot decode, through the Pfim decoder. Every
    /// method returns null on failure and never throws.
    /// </summary>
    public static class TFFTGA
    {
        public static Bitmap GetFromFile(String FilePath)
        {
            Bitmap result = null;
            FileStream FS = null;

            try
            {
                FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                result = GetFromStream(FS);
            }
            catch (Exception)
            {
                result = null;
            }
            finally
            {
                if (FS != null)
                {
                    FS.Close();
                    FS.Dispose();
                }
            }
            return result;
        }
        /// <summary>
        /// Decodes the Targa data from the stream's current position. The decoder gives the rows
        /// top first, whatever the origin stored in the file, and the bytes in the order that
        /// Bitmap uses, so each row is copied as it is into a Bitmap of the same pixel format.
        /// Greyscale pictures get a grey palette.
        /// </summary>
        public static Bitmap GetFromStream(Stream _Stream)
        {
            Bitmap result = null;

            try
            {
                using (IImage _Targa = Targa.Create(_Stream, new PfimConfig()))
                {
                    PixelFormat _Format;
                    switch (_Targa.Format)
                    {
                        case Pfim.ImageFormat.Rgb8: _Format = PixelFormat.Format8bppIndexed; break;
                        case Pfim.ImageFormat.R5g5b5: _Format = PixelFormat.Format16bppRgb555; break;
                        case Pfim.ImageFormat.R5g6b5: _Format = PixelFormat.Format16bppRgb565; break;
                        case Pfim.ImageFormat.R5g5b5a1: _Format = PixelFormat.Format16bppArgb1555; break;
                        case Pfim.ImageFormat.Rgb24: _Format = PixelFormat.Format24bppRgb; break;
                        case Pfim.ImageFormat.Rgba32: _Format = PixelFormat.Format32bppArgb; break;
                        default: return null;
                    }

                    result = new Bitmap(_Targa.Width, _Targa.Height, _Format);
                    if (_Format == PixelFormat.Format8bppIndexed)
                    {
                        ColorPalette _Palette = result.Palette;
                        for (Int32 i = 0; i < 256; i++)
                            _Palette.Entries[i] = Color.FromArgb(i, i, i);
                        result.Palette = _Palette;
                    }

                    BitmapData _Data = result.LockBits(new Rectangle(0, 0, _Targa.Width, _Targa.Height), ImageLockMode.WriteOnly, _Format);
                    try
                    {
                        Int32 _RowLength = Math.Min(_Targa.Stride, Math.Abs(_Data.Stride));
                        for (Int32 y = 0; y < _Targa.Height; y++)
                            Marshal.Copy(_Targa.Data, y * _Targa.Stride, new IntPtr(_Data.Scan0.ToInt64() + (Int64)y * _Data.Stride), _RowLength);
                    }
                    finally
                    {
                        result.UnlockBits(_Data);
                    }
                }
            }
            catch (Exception)
            {
                if (result != null)
                    result.Dispose();
                result = null;
            }
            return result;
        }
    }
}
