/*
 * Turns a WriteableBitmap's raw pixel buffer into encoded image bytes held in memory. One method
 * encodes the pixels as JPEG, decodes that JPEG through a BitmapTransform that either scales to
 * the requested size or crops the top-left region, and then re-encodes the result as JPEG. The
 * other method encodes the pixels once, at their own size, with the encoder the caller names. Both
 * return the whole encoded stream as a byte array.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Base.RT.Helpers
{
    public static class ElledorImageEncoderHelper
    {
        public static async Task<byte[]> ResizeAndSaveJpegImageToByteArrayForPdfAsync(WriteableBitmap writeableBitmap, 
            uint width, uint height, Guid encoderID, bool stretch)
        {
            // Copies the bitmap's raw pixels, which SetPixelData below reads as BGRA8 rows of
            // PixelWidth by PixelHeight at 96 DPI.
            var sourceStream = writeableBitmap.PixelBuffer.AsStream();
            var array = new byte[sourceStream.Length];
            await sourceStream.ReadAsync(array, 0, array.Length);

            var stream = new InMemoryRandomAccessStream();
            // This first JPEG pass lets BitmapDecoder reopen the image and apply the transform;
            // alpha is dropped here.
            var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.JpegEncoderId, stream);
            encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore, 
                (uint) writeableBitmap.PixelWidth, (uint) writeableBitmap.PixelHeight, 96, 96, array);
            await encoder.FlushAsync();

            var transform = new BitmapTransform();
            if (stretch)
            {
                transform.ScaledWidth = width;
                transform.ScaledHeight = height;
            }
            else
            {
                // Without stretch, the requested size is clamped to the source and used as a crop
                // from the top-left corner, so an 800x600 source asked for 1000x400 keeps its left
                // 800x400 pixels unscaled.
                width = (uint) Math.Min(width, (uint) writeableBitmap.PixelWidth);
                height = (uint) Math.Min(height, (uint) writeableBitmap.PixelHeight);
                transform.Bounds = new BitmapBounds() { Height = height, Width = width, X = 0, Y = 0 };
            }

            // Rewinds so the decoder reads the JPEG just written rather than starting at the
            // stream's end.
            stream.Seek(0);
            var decoder = await BitmapDecoder.CreateAsync(stream);

            var pixelDataProvider = await decoder.GetPixelDataAsync(
                BitmapPixelFormat.Bgra8, 
                BitmapAlphaMode.Straight,
                transform,
                ExifOrientationMode.IgnoreExifOrientation, 
                ColorManagementMode.DoNotColorManage);

            var pixels = pixelDataProvider.DetachPixelData();
            var stream2 = new InMemoryRandomAccessStream();

            var encoder2 = await BitmapEncoder.CreateAsync(BitmapEncoder.JpegEncoderId, stream2);
            // The width and height must equal the decoded pixel size, which is the requested scale
            // when stretching or the clamped bounds otherwise.
            encoder2.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore, 
                width, height, 96, 96, pixels);
            await encoder2.FlushAsync();

            stream.Dispose();
            stream = null;

            encoder = null;
            decoder = null;
            pixelDataProvider = null;

            stream2.Seek(0);
            // The buffer is sized to the whole encoded stream, so the returned array holds the
            // complete JPEG.
            var buffer = new byte[stream2.Size];

            var dataReader = stream2.AsStreamForRead();
            await dataReader.ReadAsync(buffer, 0, buffer.Length);
            dataReader.Dispose();
            dataReader = null;

            stream2.Dispose();
            stream2 = null;

            return buffer;
        }

        public static async Task<byte[]> ImageToByteArrayAsync(WriteableBitmap writeableBitmap, Guid encoderID)
        {
            var sourceStream = writeableBitmap.PixelBuffer.AsStream();
            var array = new byte[sourceStream.Length];
            // The same pixel copy as above, read synchronously this time.
            sourceStream.Read(array, 0, array.Length);
            sourceStream.Dispose();
            sourceStream = null;

            using (var stream = new InMemoryRandomAccessStream())
            {
                var encoder = await BitmapEncoder.CreateAsync(encoderID, stream);
                // The pixels are marked as premultiplied alpha and encoded at the bitmap's own
                // size, with no transform.
                encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied, 
                    (uint)writeableBitmap.PixelWidth, (uint)writeableBitmap.PixelHeight, 96, 96, array);
                await encoder.FlushAsync();

                // Rewinds after flushing so the encoded bytes can be read back from the start into
                // a new array of the stream's size.
                stream.Seek(0);
                array = null;
                array = new byte[stream.Size];
                var dataReader = stream.AsStreamForRead();
                await dataReader.ReadAsync(array, 0, array.Length);
                dataReader.Dispose();
                dataReader = null;
                encoder = null;
            }

            return array;
        }
    }
}
