// Stands in for ZXing.Net's Unity build, which no registry serves: its BarcodeReader and its Decode of
// Unity's Color32 pixels, handed on to the decoder of the NuGet package ZXing.Net.
using System.Linq;
using UnityEngine;

namespace ZXing
{
    public class BarcodeReader : BarcodeReaderGeneric, IBarcodeReader { }

    public static class Color32Decoding
    {
        public static Result Decode(this IBarcodeReader reader, Color32[] pixels, int width, int height)
        {
            var bytes = pixels.SelectMany(pixel => new[] { pixel.r, pixel.g, pixel.b, pixel.a }).ToArray();
            return reader.Decode(bytes, width, height, RGBLuminanceSource.BitmapFormat.RGBA32);
        }
    }
}
