/*
 * Turns WriteableBitmap images into Base64 strings of PNG files and back again. ImageToStringAsync
 * reads the bitmap's pixel buffer, encodes it as a 96 DPI PNG and Base64-encodes the file bytes.
 * StringToImageAsync undoes this by writing the decoded bytes to an in-memory stream and passing
 * that stream to SetSource. Three nested static stores batch the work. BootStore assigns decoded
 * bitmaps to object properties through reflection, SaveStore encodes a set of distinct bitmaps for
 * lookup, and RenderStore sets an "ImageToDraw" property on its keys. Each store keeps static
 * state that lasts until its Clear is called.
 */
#region Using directives

using System;
using System.Threading.Tasks;

using System.Reflection;
using System.Collections.Generic;

using Windows.UI;
using Windows.UI.Xaml.Media.Imaging;

using Windows.UI.Xaml.Media;
using Windows.Foundation;

using System.Runtime.InteropServices.WindowsRuntime;

using Windows.Storage.Streams;
using Windows.Storage;

using Windows.Graphics.Imaging;

using System.IO;
#endregion


namespace Stimulsoft.Base.Drawing
{
	/// <summary>
	/// Converte объекты типа WriteableBitmap в string и из string в WriteableBitmap.
	/// </summary>
	public static class ElledorImageConverter
	{
		#region Async methods
        /// <summary>
        /// Converts an image of type WriteableBitmap to string.
        /// </summary>
        /// <param name="wb">Image to convert.</param>
        /// <returns>String which presents image.</returns>
        public static async Task<string> ImageToStringAsync(WriteableBitmap wb)
        {
            // Copies the bitmap's raw pixel bytes into an array, and the stream is closed before
            // encoding begins.
            Stream stream = wb.PixelBuffer.AsStream();
            byte[] pixels = new byte[stream.Length];
            stream.Read(pixels, 0, pixels.Length);
            stream.Dispose();
            stream = null;

            using (InMemoryRandomAccessStream memStream = new InMemoryRandomAccessStream())
            {
                BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, memStream);

                // For Bgra8 the array must hold width*height*4 bytes, so a 10x10 bitmap needs 400.
                encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied,
                    (uint)wb.PixelWidth, (uint)wb.PixelHeight, 96.0, 96.0, pixels);

                await encoder.FlushAsync();

                // FlushAsync leaves the position at the end of the PNG data, so without rewinding
                // to 0 the read below would return no bytes.
                memStream.Seek(0);
                // The array is reused here to hold the encoded PNG file in place of the raw
                // pixels.
                pixels = new byte[memStream.Size];
                stream = memStream.AsStreamForRead();
                await stream.ReadAsync(pixels, 0, pixels.Length);
                stream.Dispose();
                stream = null;
            }

            string retStr = System.Convert.ToBase64String(pixels);
            return retStr;
        }

        /// <summary>
        /// Converts an string to image of type WriteableBitmap.
        /// </summary>
        /// <param name="str">String to convert.</param>
        /// <returns>Converted image.</returns>
        public static async Task<WriteableBitmap> StringToImageAsync(string str)
        {
            // When the string is null or empty, the result stays a blank 1x1 bitmap; otherwise
            // SetSource fills it with the decoded image.
            WriteableBitmap wb = new WriteableBitmap(1, 1);
            if (!string.IsNullOrEmpty(str))
            {
                using (InMemoryRandomAccessStream memStream = new InMemoryRandomAccessStream())
                {
                    // FromBase64String throws FormatException when the text is not valid Base64.
                    byte[] rawBitmapFileData = System.Convert.FromBase64String(str);
                    using (DataWriter dataWriter = new DataWriter(memStream))
                    {
                        dataWriter.WriteBytes(rawBitmapFileData);
                        // StoreAsync commits the buffered bytes to the stream, and the rewind lets
                        // SetSource read from the first byte.
                        await dataWriter.StoreAsync();
                        memStream.Seek(0);
                        wb.SetSource(memStream);
                    }
                }
            }
            return wb;
        }

        /// <summary>
        /// Loads the image into a bitmap the caller supplies and leaves that bitmap untouched for
        /// null or empty input.
        /// </summary>
        public static async Task StringToImageAsync(string str, WriteableBitmap wb)
        {
            if (!string.IsNullOrEmpty(str))
            {
                using (InMemoryRandomAccessStream memStream = new InMemoryRandomAccessStream())
                {
                    byte[] rawBitmapFileData = System.Convert.FromBase64String(str);
                    using (DataWriter dataWriter = new DataWriter(memStream))
                    {
                        dataWriter.WriteBytes(rawBitmapFileData);
                        await dataWriter.StoreAsync();
                        memStream.Seek(0);
                        wb.SetSource(memStream);
                    }
                }
            }
        }


        #region BootStore
        /// <summary>
        /// Holds property, target and image-string triples until ApplyAsync decodes each string and
        /// assigns the result through reflection.
        /// </summary>
        public static class BootStore
        {
            private sealed class bootStoreData
            {
                public PropertyInfo pi;
                public object obj;
                public object imageStr;

                public bootStoreData(PropertyInfo pi, object obj, object imageStr)
                {
                    this.pi = pi;
                    this.obj = obj;
                    this.imageStr = imageStr;
                }
            }
            private static List<bootStoreData> list = new List<bootStoreData>();


            public static void Add(PropertyInfo pi, object obj, object imageStr)
            {
                list.Add(new bootStoreData(pi, obj, imageStr));
            }

            public static async Task ApplyAsync()
            {
                foreach (bootStoreData data in list)
                {
                    // Strings are decoded one at a time in the order they were added, and a value
                    // that is not a string makes the cast throw.
                    WriteableBitmap bitmap = await StringToImageAsync((string)data.imageStr);
                    data.pi.SetValue(data.obj, bitmap);
                }
            }

            public static void Clear()
            {
                list.Clear();
            }
        }
        #endregion

        #region SaveStore
        public static class SaveStore
        {
            /// <summary>
            /// GetImageStr pairs these two lists by index, so the pairs only line up when
            /// ApplyAsync runs once after a Clear.
            /// </summary>
            private static List<WriteableBitmap> listBitmap = new List<WriteableBitmap>();
            private static List<string> listBitmapStr = new List<string>();

            public static void Add(WriteableBitmap wb)
            {
                // Skips null, and Contains filters out any bitmap already in the list, so each one
                // is encoded only once.
                if (wb != null && !listBitmap.Contains(wb))
                {
                    listBitmap.Add(wb);
                }
            }

            public static async Task ApplyAsync()
            {
                foreach (WriteableBitmap wb in listBitmap)
                {
                    string str = await ImageToStringAsync(wb);
                    listBitmapStr.Add(str);
                }
            }

            public static string GetImageStr(WriteableBitmap wb)
            {
                int index = listBitmap.IndexOf(wb);
                // Bitmaps that were never added give null, while a lookup made before ApplyAsync
                // has filled the strings throws ArgumentOutOfRangeException.
                return index != -1 ? listBitmapStr[index] : null;
            }

            public static void Clear()
            {
                listBitmap.Clear();
                listBitmapStr.Clear();
            }
        }
        #endregion 
        
        #region RenderStore
        public static class RenderStore
        {
            /// <summary>
            /// Stays null until Init is called, and while it is null Add ignores every call.
            /// </summary>
            private static Dictionary<object, string> listBitmap;

            public static void Add(object rootImageComp, string imageStr)
            {
                if (listBitmap != null && !string.IsNullOrEmpty(imageStr))
                {
                    // Dictionary.Add throws when the same component is added twice.
                    listBitmap.Add(rootImageComp, imageStr);
                }
            }

            public static async Task ApplyAsync()
            {
                // Init must run before this method, because enumerating the keys of a null
                // dictionary throws.
                foreach (object key in listBitmap.Keys)
                {
                    WriteableBitmap wb = new WriteableBitmap(1, 1);
                    using (InMemoryRandomAccessStream memStream = new InMemoryRandomAccessStream())
                    {
                        byte[] rawBitmapFileData = System.Convert.FromBase64String(listBitmap[key]);
                        using (DataWriter dataWriter = new DataWriter(memStream))
                        {
                            dataWriter.WriteBytes(rawBitmapFileData);
                            await dataWriter.StoreAsync();
                            memStream.Seek(0);
                            wb.SetSource(memStream);
                        }
                    }

                    Type type = key.GetType();
                    // GetDeclaredProperty only searches the key's own type and not its base types,
                    // and the decoded bitmap is dropped when no such property is found.
                    PropertyInfo pi = type.GetTypeInfo().GetDeclaredProperty("ImageToDraw");
                    if (pi != null)
                    {
                        pi.SetValue(key, wb);
                    }
                }
            }

            public static void Clear()
            {
                if (listBitmap != null)
                {
                    listBitmap.Clear();
                    listBitmap = null;
                }
            }

            /// <summary>
            /// Replaces any existing dictionary, which discards the pairs recorded before.
            /// </summary>
            public static void Init()
            {
                listBitmap = new Dictionary<object, string>();
            }
        }
        #endregion

        #endregion
    }
}
