// Stand-in for Aspose.Pdf's PdfExtractor (Aspose.Pdf.Facades): that library has a paid licence and is not
// to be had here. It holds only the members MainWindow calls and hands the work on to PdfPig; each image is
// written as JPEG.
namespace Aspose.Pdf.Facades
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using UglyToad.PdfPig;
	using UglyToad.PdfPig.Content;

	public class PdfExtractor
	{
		private PdfDocument document;
		private List<IPdfImage> images = new List<IPdfImage>();
		private int next;

		public void BindPdf(string inputFile)
		{
			this.document = PdfDocument.Open(inputFile);
		}

		/// <summary>
		/// Gathers the images of every page, in page order.
		/// </summary>
		public void ExtractImage()
		{
			this.images.Clear();
			this.next = 0;
			foreach (Page page in this.document.GetPages())
			{
				this.images.AddRange(page.GetImages());
			}
		}

		public bool HasNextImage()
		{
			return this.next < this.images.Count;
		}

		/// <summary>
		/// Writes the next image as JPEG: one stored as JPEG as it is stored, any other converted. It moves on
		/// before anything can throw, so a caller that loops on HasNextImage and swallows the error ends.
		/// </summary>
		public void GetNextImage(Stream outputStream)
		{
			IPdfImage image = this.images[this.next];
			this.next++;
			byte[] bytes = image.RawMemory.ToArray();
			if (bytes.Length > 1 && bytes[0] == 0xFF && bytes[1] == 0xD8)
			{
				outputStream.Write(bytes, 0, bytes.Length);
				return;
			}
			if (!image.TryGetPng(out bytes))
			{
				throw new InvalidDataException("The image cannot be decoded.");
			}
			using (Image png = Image.FromStream(new MemoryStream(bytes)))
			{
				png.Save(outputStream, ImageFormat.Jpeg);
			}
		}

		public void Close()
		{
			this.document.Dispose();
		}
	}
}
