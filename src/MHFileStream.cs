/*
 * Opens a file read-only and returns byte ranges from absolute offsets; each Read seeks first, so
 * earlier reads leave no position to track.
 */
using System.IO;

/// <summary>
/// Reads parts of a file.
/// </summary>
public class MHFileStream : FileStream
{
	private MHFileStream(string path) : base(path, FileMode.Open, FileAccess.Read)
	{
	}

	public static MHFileStream FileOpenRead(string path)
	{
		return new MHFileStream(path);
	}

	public byte[] Read(long offset, int count)
	{
		byte[] bytes = new byte[count];
		Seek(offset, SeekOrigin.Begin);
		int read = 0;
		while (read < count)
		{
			int n = Read(bytes, read, count - read);
			// Stops early at the end of the file; the unread tail of the buffer stays zero.
			if (n <= 0)
			{
				break;
			}
			read += n;
		}
		return bytes;
	}
}
