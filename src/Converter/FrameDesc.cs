/*
 * Describes an uncompressed frame and derives its row stride, its buffer size and a WPF pixel
 * format from it.
 */
using System;
using System.Windows.Media;

namespace Converter
{
	public class FrameDesc
	{
		public FrameDesc(UInt32 fourCC, Int32 width, Int32 height, Int32 bitsPerPixel, bool isUpsideDown)
		{
			this.fourCC = fourCC;
			this.width = width;
			this.height = height;
			this.bitsPerPixel = bitsPerPixel;
			this.isUpsideDown = isUpsideDown;
		}

		public int Stride {
			get {
				// Integer division assumes whole bytes per pixel, and rows are padded to 4 bytes:
				// width 101 at 24 bpp gives 303, plus 3 is 306, masked with ~3 to 304.
				return (width * (bitsPerPixel / 8) + 3) & ~3;
			}
		}

		public int Size {
			get {
				return this.Stride * this.height;
			}
		}

		public PixelFormat PixelFormat {
			get {
				// Any depth other than 32 maps to Bgr24.
				return (this.bitsPerPixel == 32) ? PixelFormats.Bgr32 : PixelFormats.Bgr24;
			}
		}

		public UInt32 fourCC;
		public Int32 width;
		public Int32 height;
		public Int32 bitsPerPixel;
		public bool isUpsideDown;
	}
}
