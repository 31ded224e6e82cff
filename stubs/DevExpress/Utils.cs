// Stand-in for the DevExpress WinForms controls (image collection, formats), built on System.Windows.Forms, with only the members this program uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType { None, Custom }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    // The images of a collection as the PNG bytes of one horizontal strip; each image is ImageSize wide.
    [Serializable]
    public sealed class ImageCollectionStreamer
    {
        internal readonly byte[] PngStrip;

        public ImageCollectionStreamer(byte[] pngStrip)
        {
            PngStrip = pngStrip;
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        ImageCollectionStreamer stream;

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        // Set before ImageStream: the strip is cut into pieces of this size.
        public Size ImageSize
        {
            get { return list.ImageSize; }
            set { list.ImageSize = value; }
        }

        public ImageList.ImageCollection Images
        {
            get { return list.Images; }
        }

        public ImageCollectionStreamer ImageStream
        {
            get { return stream; }
            set
            {
                stream = value;
                list.Images.Clear();
                if (value == null)
                    return;
                using (var bytes = new MemoryStream(value.PngStrip))
                using (var strip = new Bitmap(bytes))
                {
                    Size size = ImageSize;
                    for (int x = 0; x + size.Width <= strip.Width; x += size.Width)
                        list.Images.Add(strip.Clone(new Rectangle(x, 0, size.Width, size.Height), strip.PixelFormat));
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                list.Dispose();
            base.Dispose(disposing);
        }
    }
}
