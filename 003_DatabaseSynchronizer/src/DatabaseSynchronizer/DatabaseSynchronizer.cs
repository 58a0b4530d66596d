/*
 * Reads strings for the form from a byte table that is loaded once from an embedded assembly
 * resource. StringTable's static constructor opens the resource and hands it to ResourceUnpacker.
 * The unpacker skips a short header and, depending on flag bits, DES-decrypts and/or inflates the
 * rest. ReadString then decodes length-prefixed UTF-16 entries found at given byte offsets into
 * that table. The form's helpers compare column names and text prefixes against such entries.
 */
namespace DatabaseSynchronizer
{
	using App;
	using Simego.SQLTools.Common;
	using Simego.SQLTools.MsSql;
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.IO;
	using System.Reflection;
	using System.ServiceProcess;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;

	public partial class frmDatabaseSynchronizer : Form
	{
		private static bool MatchesColumnName(SqlColumn column)
		{
			// The argument is a byte offset into StringTable.Data, not an entry number.
			return column.Name == StringTable.ReadString(370532);
		}

		private static bool HasPrefixIgnoreCase(string value)
		{
			// Only the value is lowercased before the culture-sensitive StartsWith; the table
			// entry is compared exactly as stored.
			return value.ToLower().StartsWith(StringTable.ReadString(19385));
		}

		private static bool HasPrefixIgnoreCaseAlt(string value)
		{
			return value.ToLower().StartsWith(StringTable.ReadString(19385));
		}

		public delegate void Opacitydelgate(frmDatabaseSynchronizer frm, int op);
		private delegate void AddGridRowDelegate(DataGridView dgv, string Name, string Condition);
		private delegate bool ValidateProjectDelegate(string ProjectName);
		private delegate void SetProgressValueDelegate(ProgressBar PG, int Value);
		private delegate void StatusUpdateHandler();
		private delegate void SetLabelTextDelegate(Label lbl, string Text);
		private delegate void ErrorLogHandler();
	}
}
namespace App
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.IO.Compression;
	using System.Reflection;
	using System.Security.Cryptography;
	using System.Text;
	using System.Threading;

	internal class StringTable
	{
		internal static readonly byte[] Data;

		static StringTable()
		{
			if (Data == null)
			{
				// The Base64 text is decoded as UTF-8 to give the manifest resource name looked up
				// in the executing assembly.
				string b = "RGF0YWJhc2VTeW5jaHJvbml6ZXIk";
				byte[] e = Convert.FromBase64String(b);
				b = Encoding.UTF8.GetString(e, 0, e.Length);
				Stream i = Assembly.GetExecutingAssembly().GetManifestResourceStream(b);
				// The whole unpacked resource is kept as one array that every ReadString call
				// indexes into.
				Data = ResourceUnpacker.LoadEmbeddedResource(0x61L, i);
			}
		}

		// GetString and Get are ReadString under the names its callers use.
		internal static string GetString(int index) { return ReadString(index); }
		internal static string Get(int index) { return ReadString(index); }

		internal static string ReadString(int index)
		{
			int b = 0;
			// The length prefix is one, two or four bytes. With the top bit clear, one byte holds
			// 0–127. With the pattern 10 in the top bits, two bytes hold 14 bits. Otherwise four
			// bytes hold 30 bits. For example, 0x81 0x02 gives (0x01 << 8) | 0x02 = 258.
			if ((Data[index] & 0x80) == 0)
			{
				b = Data[index];
				index++;
			}
			else if ((Data[index] & 0x40) == 0)
			{
				b = (Data[index] & 0x7f) << 8;
				b |= Data[index + 1];
				index += 2;
			}
			else
			{
				b = (Data[index] & 0x3f) << 24;
				b |= Data[index + 1] << 0x10;
				b |= Data[index + 2] << 8;
				b |= Data[index + 3];
				index += 4;
			}
			if (b < 1)
			{
				return string.Empty;
			}
			// The length counts bytes, so 258 bytes decode to 129 UTF-16 characters. Interning
			// makes repeated reads of one entry return the same instance.
			string e = Encoding.Unicode.GetString(Data, index, b);
			return string.Intern(e);
		}
	}

	internal class ResourceUnpacker
	{
		/// <summary>
		/// Serializes use of the two static buffers below, which every unpack reuses instead of
		/// allocating.
		/// </summary>
		private static readonly object lockObject;

		private static readonly MemoryStream decryptBuffer;
		private static readonly MemoryStream inflateBuffer;

		static ResourceUnpacker()
		{
			decryptBuffer = new MemoryStream(0);
			inflateBuffer = new MemoryStream(0);
			lockObject = new object();
		}

		private static byte[] GetPublicKeyToken(Assembly assembly)
		{
			try
			{
				string fullName = assembly.FullName;
				int index = fullName.IndexOf("PublicKeyToken=");
				if (index < 0)
				{
					index = fullName.IndexOf("publickeytoken=");
				}
				if (index < 0)
				{
					return null;
				}
				// Skips the 15 characters of "PublicKeyToken=". A following 'n' or 'N' marks an
				// assembly without a token, which returns null.
				index += 15;
				if ((fullName[index] == 'n') || (fullName[index] == 'N'))
				{
					return null;
				}
				string s = fullName.Substring(index, 0x10);
				long t = long.Parse(s, NumberStyles.HexNumber);
				// BitConverter yields little-endian bytes, so reversing restores the text order:
				// "0123456789abcdef" becomes 01 23 45 67 89 AB CD EF. Any parse failure returns
				// null.
				byte[] u = BitConverter.GetBytes(t);
				Array.Reverse(u);
				return u;
			}
			catch
			{
			}
			return null;
		}

		internal static byte[] LoadEmbeddedResourceLocked(Stream resourceStream)
		{
			Monitor.Enter(lockObject);
			try
			{
				return DecryptAndInflate(0x61L, resourceStream);
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		internal static byte[] LoadEmbeddedResource(long key, Stream resourceStream)
		{
			try
			{
				return LoadEmbeddedResourceLocked(resourceStream);
			}
			catch
			{
			}
			// If the locked call throws, the unpack is attempted again without taking the lock.
			return DecryptAndInflate(0x61L, resourceStream);
		}

		internal static byte[] DecryptAndInflate(long key, object resource)
		{
			int read;
			Stream stream = resource as Stream;
			Stream source = stream;
			MemoryStream result = null;
			// The first three bytes are skipped. The fourth byte, bitwise inverted, holds the
			// flags: bit 2 requests DES decryption and bit 8 requests inflation. Decryption runs
			// first when both are set.
			for (int i = 1; i < 4; i++)
			{
				stream.ReadByte();
			}
			ushort flags = (ushort) stream.ReadByte();
			flags = (ushort) ~flags;
			if ((flags & 2) != 0)
			{
				DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
				byte[] buffer = new byte[8];
				stream.Read(buffer, 0, 8);
				provider.IV = buffer;
				byte[] rgbKey = new byte[8];
				stream.Read(rgbKey, 0, 8);
				// When all eight key bytes read are zero, the assembly's public key token is used
				// as the key instead.
				bool flag = true;
				foreach (byte keyByte in rgbKey)
				{
					if (keyByte != 0)
					{
						flag = false;
						break;
					}
				}
				if (flag)
				{
					rgbKey = GetPublicKeyToken(Assembly.GetExecutingAssembly());
				}
				provider.Key = rgbKey;
				decryptBuffer.Position = 0L;
				ICryptoTransform transform = provider.CreateDecryptor();
				int inputBlockSize = transform.InputBlockSize;
				byte[] outputBuffer = new byte[transform.OutputBlockSize];
				byte[] inputBuffer = new byte[transform.InputBlockSize];
				int k;
				// Full blocks are transformed while more than one block remains, and
				// TransformFinalBlock handles the rest. For example, with Length 44 and Position
				// 20, blocks start at 20 and 28, then the final 8 bytes come from 36.
				for (k = (int) stream.Position; (k + inputBlockSize) < stream.Length; k += inputBlockSize)
				{
					stream.Read(inputBuffer, 0, inputBlockSize);
					int written = transform.TransformBlock(inputBuffer, 0, inputBlockSize, outputBuffer, 0);
					decryptBuffer.Write(outputBuffer, 0, written);
				}
				stream.Read(inputBuffer, 0, (int) (stream.Length - k));
				byte[] finalBlock = transform.TransformFinalBlock(inputBuffer, 0, (int) (stream.Length - k));
				decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
				source = decryptBuffer;
				source.Position = 0L;
				result = decryptBuffer;
			}
			if ((flags & 8) != 0)
			{
				inflateBuffer.Position = 0L;
				DeflateStream inflater = new DeflateStream(source, CompressionMode.Decompress);
				int count = 0x3e8;
				byte[] chunk = new byte[count];
				// Reads 1000-byte chunks and stops at the first read that returns fewer than 1000
				// bytes.
				do
				{
					read = inflater.Read(chunk, 0, count);
					if (read > 0)
					{
						inflateBuffer.Write(chunk, 0, read);
					}
				}
				while (read >= count);
				result = inflateBuffer;
			}
			if (result != null)
			{
				return result.ToArray();
			}
			// With neither flag set, the bytes after the four-byte header are returned unchanged.
			byte[] remaining = new byte[stream.Length - stream.Position];
			stream.Read(remaining, 0, remaining.Length);
			return remaining;
		}
	}
}
