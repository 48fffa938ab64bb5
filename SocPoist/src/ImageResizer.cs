/*
 * Re-encodes an image at ever smaller sizes until the encoded bytes fit the limit, then copies
 * that encoding to the output stream.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace FenmeTec.SocPoistModule
{
  /// <summary>
  /// Zmenšuje obrázok, kým nie je menší ako MaxBytes; iné formáty ako obrázky vyhodia výnimku.
  /// </summary>
  class ImageResizer
  {
    int MaxBytes;

    public ImageResizer(int iMaxBytes)
    {
      MaxBytes = iMaxBytes;
    }

    public void ScaleImage(Stream iInput, Stream iOutput, string iExtension)
    {
      ImageFormat _Format;
      // The extension alone picks the output encoder, whatever the input format is, and the
      // comparison is lower-cased, so .JPG selects Jpeg.
      switch (iExtension.ToLower())
      {
        case ".jpg": case ".jpeg": _Format = ImageFormat.Jpeg; break;
        case ".png": _Format = ImageFormat.Png; break;
        case ".bmp": _Format = ImageFormat.Bmp; break;
        case ".gif": _Format = ImageFormat.Gif; break;
        case ".tif": case ".tiff": _Format = ImageFormat.Tiff; break;
        default: throw new NotSupportedException(iExtension);
      }
      iInput.Seek(0, SeekOrigin.Begin);
      using (Image _Image = Image.FromStream(iInput))
      {
        double _Scale = 1;
        MemoryStream _Result;
        do
        {
          // The scale drops before the first encode, so each side is at most 80 percent of the
          // original. For example, 1000x500 becomes 800x400, then 640x320, with each side kept at
          // least 1.
          _Scale *= 0.8;
          _Result = new MemoryStream();
          using (Bitmap _Bitmap = new Bitmap(_Image, Math.Max(1, (int)(_Image.Width * _Scale)), Math.Max(1, (int)(_Image.Height * _Scale))))
            _Bitmap.Save(_Result, _Format);
        } while (_Result.Length > MaxBytes);
        _Result.WriteTo(iOutput);
      }
    }
  }
}
