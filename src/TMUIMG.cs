/*
 * Reads images for display and converts between plain image files and wrapped copies that carry a
 * header in front of the original bytes. A wrapped file is the whole source file preceded by a
 * copy of its own first 4 bytes (.ozb from .bmp, .ozt from .tga) or first 24 bytes (.ozj from
 * .jpg). The readers skip that many bytes and decode the rest, and the reverse converters write
 * the rest out unchanged. The converters build the output name beside the source or in a given
 * folder, and ask through SMB before replacing an existing file. Failures are swallowed and
 * reported as null or false.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace MIS
{
	public static class TMUIMG
	{
		#region Functions of reading files

		/// <summary>
		/// Returns null for any file that cannot be opened, read or decoded as an image.
		/// </summary>
		public static Bitmap GetImage(string FilePath)
		{
			Bitmap result = null;
			FileStream FS = null;

			try
			{
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				// The bitmap reads from its stream for as long as it lives, so it is given the
				// file's bytes in memory, and the file itself is closed below.
				byte[] Temp = new byte[FS.Length];
				FS.Read(Temp, 0, Temp.Length);
				result = new Bitmap(new MemoryStream(Temp));
				// Mono gives back an empty Bitmap for data it cannot decode, where Windows throws.
				// Reading its size throws there, so such a file also returns null.
				_ = result.Size;
			}
			catch (Exception)
			{
				result = null;
			}
			finally
			{
				// FS stays null when the open itself failed, so only an opened stream is closed.
				if (FS != null)
				{
					FS.Close();
					FS.Dispose();
				}
			}
			return result;
		}
		/// <summary>
		/// Decodes a .ozb file by skipping its 4-byte header and giving the remaining bytes to
		/// Bitmap; for a 1,000-byte file, 996 bytes are decoded.
		/// </summary>
		public static Bitmap GetFromOZB(string FilePath)
		{
			Bitmap result = null;
			FileStream FS = null;
			MemoryStream MS = null;

			// Receives the header; its contents are read only to move past it and are never
			// checked.
			byte[] Buffer = new byte[4];

			try
			{
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				// A file shorter than 4 bytes gives a negative size, so the array allocation
				// throws and the method returns null.
				int MemorySize = (int) FS.Length - 4;
				byte[] Temp = new byte[MemorySize];

				// The header is read first so the second read starts at offset 4, exactly where
				// the image data begins.
				FS.Read(Buffer, 0, 4);
				FS.Read(Temp, 0, MemorySize);
				FS.Close();
				MS = new MemoryStream(Temp);
				result = new Bitmap(MS);
				// Fails for data Mono cannot decode, as in GetImage.
				_ = result.Size;
			}
			catch (Exception)
			{
				result = null;
			}
			finally
			{
				if (FS != null)
				{
					FS.Close();
					FS.Dispose();
				}
				// The bitmap reads from MS for as long as it lives, so MS is closed only when no
				// bitmap was made.
				if (MS != null && result == null)
				{
					MS.Close();
					MS.Dispose();
				}
			}
			return result;
		}
		/// <summary>
		/// Same as GetFromOZB with a 24-byte header: for a 1,024-byte .ozj file, bytes 24 to 1,023
		/// (1,000 bytes) are decoded as the image.
		/// </summary>
		public static Bitmap GetFromOZJ(string FilePath)
		{
			Bitmap result = null;
			FileStream FS = null;
			MemoryStream MS = null;

			byte[] Buffer = new byte[24];

			try
			{
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				// Files under 24 bytes make this negative and end in a null result through the
				// catch.
				int MemorySize = (int)FS.Length - 24;
				byte[] Temp = new byte[MemorySize];

				FS.Read(Buffer, 0, 24);
				FS.Read(Temp, 0, MemorySize);
				FS.Close();
				MS = new MemoryStream(Temp);
				result = new Bitmap(MS);
				// Fails for data Mono cannot decode, as in GetImage.
				_ = result.Size;
			}
			catch (Exception)
			{
				result = null;
			}
			finally
			{
				if (FS != null)
				{
					FS.Close();
					FS.Dispose();
				}
				// Kept open for the bitmap, as in GetFromOZB.
				if (MS != null && result == null)
				{
					MS.Close();
					MS.Dispose();
				}
			}
			return result;
		}
		/// <summary>
		/// Same 4-byte header skip as GetFromOZB, but the remaining bytes are passed to
		/// TFFTGA.GetFromStream instead of Bitmap; a throw there gives null.
		/// </summary>
		public static Bitmap GetFromOZT(string FilePath)
		{
			Bitmap result = null;
			FileStream FS = null;
			MemoryStream MS = null;

			byte[] Buffer = new byte[4];

			try
			{
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				int MemorySize = (int)FS.Length - 4;
				byte[] Temp = new byte[MemorySize];

				FS.Read(Buffer, 0, 4);
				FS.Read(Temp, 0, MemorySize);
				FS.Close();
				MS = new MemoryStream(Temp);
				result = TFFTGA.GetFromStream(MS);
			}
			catch (Exception)
			{
				result = null;
			}
			finally
			{
				if (FS != null)
				{
					FS.Close();
					FS.Dispose();
				}
				// Unlike the two readers above, MS is closed here whether or not an image was
				// returned.
				if (MS != null)
				{
					MS.Close();
					MS.Dispose();
				}
			}
			return result;
		}
		#endregion

		#region Functions of writing converted files
		/// <summary>
		/// Writes a .ozb copy of a file: its first 4 bytes, then the whole file, so a 500-byte .bmp
		/// becomes a 504-byte .ozb that GetFromOZB and Set_OZB_TO_BMP read back as the original 500
		/// bytes. Returns false on any failure or when the user declines to overwrite.
		/// </summary>
		public static bool Set_BMP_TO_OZB(string FilePath, string NewFilePath)
		{
			bool result = false;
			FileStream FS = null;
			byte[] Buffer = new byte[4];

			try
			{
				// Taken before the file is read so its directory, name and extension can build the
				// output path.
				FileInfo _FileInfo = new FileInfo(FilePath);
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				byte[] Temp = new byte[FS.Length];

				FS.Read(Buffer, 0, 4);
				// Rewinds after the header read so Temp holds the complete file, header bytes
				// included.
				FS.Position = 0;
				FS.Read(Temp, 0, (int) FS.Length);
				FS.Close();
				// With no target folder the output goes beside the source; for source C:\img\a.bmp
				// and a null NewFilePath the result is C:\img\a.ozb.
				if (String.IsNullOrEmpty(NewFilePath)) NewFilePath = _FileInfo.DirectoryName;
				// DirectoryName of a drive root already ends in a separator, so one is added only
				// when missing, which avoids a doubled separator.
				if (!NewFilePath.EndsWith(Path.DirectorySeparatorChar.ToString())) NewFilePath += Path.DirectorySeparatorChar;
				NewFilePath += _FileInfo.Name.Substring(0, _FileInfo.Name.Length - _FileInfo.Extension.Length) + ".ozb";
				// Asks a Yes/No question whose default is No; on Yes the attributes are reset so a
				// read-only file can be deleted, and on No nothing is written and false is
				// returned.
				if (System.IO.File.Exists(NewFilePath))
				{
					if (SMB(1, 1, 1, TMessages.SQuestion._ReWrite) == DialogResult.Yes)
					{
						System.IO.File.SetAttributes(NewFilePath, FileAttributes.Normal);
						System.IO.File.Delete(NewFilePath);
					}
					else
					{
						return false;
					}
				}
				// FS is reused for the output, so the finally block closes this new stream, which
				// flushes the written bytes.
				FS = new FileStream(NewFilePath, FileMode.Create, FileAccess.ReadWrite);
				FS.Write(Buffer, 0, 4);
				FS.Write(Temp, 0, Temp.Length);
				result = true;
			}
			catch (Exception)
			{
			}
			finally
			{
				if (FS != null)
				{
					FS.Close();
					FS.Dispose();
				}
			}
			return result;
		}
		/// <summary>
		/// Strips the 4-byte header and writes the remaining bytes as a .bmp with the same base
		/// name; the naming and overwrite rules match Set_BMP_TO_OZB.
		/// </summary>
		public static bool Set_OZB_TO_BMP(string FilePath, string NewFilePath)
		{
			bool result = false;
			FileStream FS = null;
			byte[] Buffer = new byte[4];

			try
			{
				FileInfo _FileInfo = new FileInfo(FilePath);
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				int MemorySize = (int)FS.Length - 4;
				byte[] Temp = new byte[MemorySize];

				FS.Read(Buffer, 0, 4);
				FS.Read(Temp, 0, MemorySize);
				FS.Close();
				if (String.IsNullOrEmpty(NewFilePath)) NewFilePath = _FileInfo.DirectoryName;
				if (!NewFilePath.EndsWith(Path.DirectorySeparatorChar.ToString())) NewFilePath += Path.DirectorySeparatorChar;
				NewFilePath += _FileInfo.Name.Substring(0, _FileInfo.Name.Length - _FileInfo.Extension.Length) + ".bmp";
				if (System.IO.File.Exists(NewFilePath))
				{
					if (SMB(1, 1, 1, TMessages.SQuestion._ReWrite) == DialogResult.Yes)
					{
						System.IO.File.SetAttributes(NewFilePath, FileAttributes.Normal);
						System.IO.File.Delete(NewFilePath);
					}
					else
					{
						return false;
					}
				}
				FS = new FileStream(NewFilePath, FileMode.Create, FileAccess.ReadWrite);
				FS.Write(Temp, 0, Temp.Length);
				result = true;
			}
			catch (Exception)
			{
			}
			finally
			{
				if (FS != null)
				{
					FS.Close();
					FS.Dispose();
				}
			}
			return result;
		}
		/// <summary>
		/// Builds a .ozj from the first 24 bytes of the source followed by the whole source, so a
		/// 2,000-byte .jpg gives a 2,024-byte .ozj. Naming and overwrite rules match
		/// Set_BMP_TO_OZB.
		/// </summary>
		public static bool Set_JPG_TO_OZJ(string FilePath, string NewFilePath)
		{
			bool result = false;
			FileStream FS = null;
			byte[] Buffer = new byte[24];

			try
			{
				FileInfo _FileInfo = new FileInfo(FilePath);
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				byte[] Temp = new byte[FS.Length];

				FS.Read(Buffer, 0, 24);
				FS.Position = 0;
				FS.Read(Temp, 0, (int)FS.Length);
				FS.Close();
				if (String.IsNullOrEmpty(NewFilePath)) NewFilePath = _FileInfo.DirectoryName;
				if (!NewFilePath.EndsWith(Path.DirectorySeparatorChar.ToString())) NewFilePath += Path.DirectorySeparatorChar;
				NewFilePath += _FileInfo.Name.Substring(0, _FileInfo.Name.Length - _FileInfo.Extension.Length) + ".ozj";
				if (System.IO.File.Exists(NewFilePath))
				{
					if (SMB(1, 1, 1, TMessages.SQuestion._ReWrite) == DialogResult.Yes)
					{
						System.IO.File.SetAttributes(NewFilePath, FileAttributes.Normal);
						System.IO.File.Delete(NewFilePath);
					}
					else
					{
						return false;
					}
				}
				FS = new FileStream(NewFilePath, FileMode.Create, FileAccess.ReadWrite);
				FS.Write(Buffer, 0, 24);
				FS.Write(Temp, 0, Temp.Length);
				result = true;
			}
			catch (Exception)
			{
			}
			finally
			{
				if (FS != null)
				{
					FS.Close();
					FS.Dispose();
				}
			}
			return result;
		}
		/// <summary>
		/// Drops the first 24 bytes of a .ozj and writes the rest as a .jpg beside the source or in
		/// NewFilePath.
		/// </summary>
		public static bool Set_OZJ_TO_JPG(string FilePath, string NewFilePath)
		{
			bool result = false;
			FileStream FS = null;
			byte[] Buffer = new byte[24];

			try
			{
				FileInfo _FileInfo = new FileInfo(FilePath);
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				// This header length must equal the one Set_JPG_TO_OZJ writes, or the output would
				// start inside the copied header or inside the image.
				int MemorySize = (int)FS.Length - 24;
				byte[] Temp = new byte[MemorySize];

				FS.Read(Buffer, 0, 24);
				FS.Read(Temp, 0, MemorySize);
				FS.Close();
				if (String.IsNullOrEmpty(NewFilePath)) NewFilePath = _FileInfo.DirectoryName;
				if (!NewFilePath.EndsWith(Path.DirectorySeparatorChar.ToString())) NewFilePath += Path.DirectorySeparatorChar;
				NewFilePath += _FileInfo.Name.Substring(0, _FileInfo.Name.Length - _FileInfo.Extension.Length) + ".jpg";
				if (System.IO.File.Exists(NewFilePath))
				{
					if (SMB(1, 1, 1, TMessages.SQuestion._ReWrite) == DialogResult.Yes)
					{
						System.IO.File.SetAttributes(NewFilePath, FileAttributes.Normal);
						System.IO.File.Delete(NewFilePath);
					}
					else
					{
						return false;
					}
				}
				FS = new FileStream(NewFilePath, FileMode.Create, FileAccess.ReadWrite);
				FS.Write(Temp, 0, Temp.Length);
				result = true;
			}
			catch (Exception)
			{
			}
			finally
			{
				if (FS != null)
				{
					FS.Close();
					FS.Dispose();
				}
			}
			return result;
		}
		/// <summary>
		/// Same layout as Set_BMP_TO_OZB with a .ozt extension: 4 copied header bytes followed by
		/// the complete .tga file.
		/// </summary>
		public static bool Set_TGA_TO_OZT(string FilePath, string NewFilePath)
		{
			bool result = false;
			FileStream FS = null;
			byte[] Buffer = new byte[4];

			try
			{
				FileInfo _FileInfo = new FileInfo(FilePath);
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				byte[] Temp = new byte[FS.Length];

				FS.Read(Buffer, 0, 4);
				FS.Position = 0;
				FS.Read(Temp, 0, (int) FS.Length);
				FS.Close();
				if (String.IsNullOrEmpty(NewFilePath)) NewFilePath = _FileInfo.DirectoryName;
				if (!NewFilePath.EndsWith(Path.DirectorySeparatorChar.ToString())) NewFilePath += Path.DirectorySeparatorChar;
				NewFilePath += _FileInfo.Name.Substring(0, _FileInfo.Name.Length - _FileInfo.Extension.Length) + ".ozt";
				if (System.IO.File.Exists(NewFilePath))
				{
					if (SMB(1, 1, 1, TMessages.SQuestion._ReWrite) == DialogResult.Yes)
					{
						System.IO.File.SetAttributes(NewFilePath, FileAttributes.Normal);
						System.IO.File.Delete(NewFilePath);
					}
					else
					{
						return false;
					}
				}
				FS = new FileStream(NewFilePath, FileMode.Create, FileAccess.ReadWrite);
				FS.Write(Buffer, 0, 4);
				FS.Write(Temp, 0, Temp.Length);
				result = true;
			}
			catch (Exception)
			{
			}
			finally
			{
				if (FS != null)
				{
					FS.Close();
					FS.Dispose();
				}
			}
			return result;
		}
		/// <summary>
		/// Reverse of Set_TGA_TO_OZT: skips 4 bytes and saves the rest under the source's base name
		/// with a .tga extension.
		/// </summary>
		public static bool Set_OZT_TO_TGA(string FilePath, string NewFilePath)
		{
			bool result = false;
			FileStream FS = null;
			byte[] Buffer = new byte[4];

			try
			{
				FileInfo _FileInfo = new FileInfo(FilePath);
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
				int MemorySize = (int)FS.Length - 4;
				byte[] Temp = new byte[MemorySize];

				FS.Read(Buffer, 0, 4);
				FS.Read(Temp, 0, MemorySize);
				FS.Close();
				if (String.IsNullOrEmpty(NewFilePath)) NewFilePath = _FileInfo.DirectoryName;
				if (!NewFilePath.EndsWith(Path.DirectorySeparatorChar.ToString())) NewFilePath += Path.DirectorySeparatorChar;
				NewFilePath += _FileInfo.Name.Substring(0, _FileInfo.Name.Length - _FileInfo.Extension.Length) + ".tga";
				if (System.IO.File.Exists(NewFilePath))
				{
					if (SMB(1, 1, 1, TMessages.SQuestion._ReWrite) == DialogResult.Yes)
					{
						System.IO.File.SetAttributes(NewFilePath, FileAttributes.Normal);
						System.IO.File.Delete(NewFilePath);
					}
					else
					{
						return false;
					}
				}
				FS = new FileStream(NewFilePath, FileMode.Create, FileAccess.ReadWrite);
				FS.Write(Temp, 0, Temp.Length);
				result = true;
			}
			catch (Exception)
			{
			}
			finally
			{
				if (FS != null)
				{
					FS.Close();
					FS.Dispose();
				}
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Shows a message box chosen by small codes: _Caption 0 gives a message title and 1 a
		/// question title, _Buttons 0 gives OK, 1 Yes/No and 2 Yes/No/Cancel, and _Icon 0 to 3
		/// gives information, question, warning and error.
		/// </summary>
		public static DialogResult SMB(int _Caption, int _Buttons, int _Icon, string _Text)
		{
			// An unknown _Caption code leaves the title empty.
			string _NCaption = string.Empty;
			DialogResult result = DialogResult.None;
			try
			{
				MessageBoxButtons _Buttons_ = MessageBoxButtons.OK;
				// Each multi-button choice makes the last button the default, so Enter picks No or
				// Cancel rather than Yes.
				MessageBoxDefaultButton _DefaultButton = MessageBoxDefaultButton.Button1;
				switch (_Caption)
				{
					case 0:
						_NCaption = TMessages.SCaption._Message;
						break;
					case 1:
						_NCaption = TMessages.SCaption._Question;
						break;
				}
				// Any other _Buttons code keeps the OK button set above.
				switch (_Buttons)
				{
					case 0:
						_Buttons_ = MessageBoxButtons.OK;
						_DefaultButton = MessageBoxDefaultButton.Button1;
						break;
					case 1:
						_Buttons_ = MessageBoxButtons.YesNo;
						_DefaultButton = MessageBoxDefaultButton.Button2;
						break;
					case 2:
						_Buttons_ = MessageBoxButtons.YesNoCancel;
						_DefaultButton = MessageBoxDefaultButton.Button3;
						break;
				}

				MessageBoxIcon _Icon_ = MessageBoxIcon.Information;
				switch (_Icon)
				{
					case 0:
						_Icon_ = MessageBoxIcon.Information;
						break;
					case 1:
						_Icon_ = MessageBoxIcon.Question;
						break;
					case 2:
						_Icon_ = MessageBoxIcon.Warning;
						break;
					case 3:
						_Icon_ = MessageBoxIcon.Error;
						break;
					default:
						_Icon_ = MessageBoxIcon.Information;
						break;
				}
				result = MessageBox.Show(_Text, _NCaption, _Buttons_, _Icon_, _DefaultButton);
			}
			catch (Exception) { }
			// If showing the box throws, None is returned, which the converters, comparing against
			// Yes, treat as a refusal.
			return result;
		}
	}
}
