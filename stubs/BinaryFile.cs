// Replacement for the BinaryFile library that the generated program links (not in this
// repository): reads and writes a stream. An image record, as RetrieveImage reads it, is the
// length of an image file as an Int32, then the bytes of that file.
using System.Drawing;
using System.IO;

namespace BinaryFile
{
	public class BinaryFile
	{
		Stream stream;
		BinaryReader reader;
		public BinaryFile(Stream stream, bool ascii)
		{
			this.stream = stream;
			reader = new BinaryReader(stream);
		}
		public int ReadInt32() { return reader.ReadInt32(); }
		public Image RetrieveImage() { return new Bitmap(new MemoryStream(reader.ReadBytes(reader.ReadInt32()))); }
		// The count read, 0 at the end.
		public int ReadBytes(byte[] buffer, int count) { return stream.Read(buffer, 0, count); }
		public void WriteBytes(byte[] buffer, int offset, int count) { stream.Write(buffer, offset, count); }
	}
}
