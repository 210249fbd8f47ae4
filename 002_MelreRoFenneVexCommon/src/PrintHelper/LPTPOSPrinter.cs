/*
 * Drives an ESC/POS receipt printer by writing raw command bytes to a parallel port opened as a
 * file through kernel32. Each public method opens the port, sends its bytes and closes the handle,
 * so calls share no open handle, only the port name. Most commands go through ExcuteCommand, which
 * throws when the open failed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MelreRo.FenneVex.Common.PrintHelper
{
	internal class LPTPOSPrinter
	{
		private string prnPort = "LPT1 ";
		public LPTPOSPrinter()
		{
		}
		public LPTPOSPrinter(string prnPort)
		{
			this.prnPort = prnPort;
		}

		private const int OPEN_EXISTING = 3;

		[DllImport("kernel32.dll", EntryPoint = "CreateFile")]
		private static extern int CreateFile(string lpFileName, uint dwDesiredAccess, int dwShareMode, int lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);

		[DllImport("kernel32.dll", EntryPoint = "WriteFile")]
		private static extern bool WriteFile(int hFile, byte[] lpBuffer, int nNumberOfBytesToWrite, ref int lpNumberOfBytesWritten, ref OVERLAPPED lpOverlapped);


		[DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
		private static extern bool CloseHandle(int hObject);

		[StructLayout(LayoutKind.Sequential)]
		private struct OVERLAPPED
		{
			public int Internal;
			public int InternalHigh;
			public int Offset;
			public int OffSetHigh;
			public int hEvent;
		}

		/// <summary>
		/// 打开钱箱
		/// </summary>
		public void OpenCashBox()
		{
			// 0x40000000 is GENERIC_WRITE; the port is opened with no sharing, so only one open
			// handle can exist at a time.
			int hPrinter = CreateFile(prnPort, 0x40000000, 0, 0, OPEN_EXISTING, 0, 0);
			// ownsHandle is false, so closing the SafeFileHandle leaves the raw handle for the
			// explicit CloseHandle at the end.
			var safeHandle = new Microsoft.Win32.SafeHandles.SafeFileHandle(new IntPtr(hPrinter), false);
			if (hPrinter == -1)
			{
				throw new Exception("连接打印机失败！！");
			}
			var streamX = new FileStream(safeHandle, FileAccess.ReadWrite);
			var sw = new StreamWriter(streamX, Encoding.Default);
			// ESC p, the ESC/POS cash-drawer kick command; WriteLine appends a newline after it.
			char[] value = new char[5] { Convert.ToChar(27), 'p', Convert.ToChar(0), Convert.ToChar(60), Convert.ToChar(255) };
			sw.WriteLine(value);
			// The writer closes first so its buffered bytes are flushed to the port before the
			// stream and handle are released.
			sw.Close();
			streamX.Close();
			safeHandle.Close();
			CloseHandle(hPrinter);
		}
		/// <summary>
		/// 打印
		/// </summary>
		/// <param name="context"></param>
		public void PrintLine(string context,byte lineheight)
		{
			int hPrinter = CreateFile(prnPort, 0x40000000, 0, 0, OPEN_EXISTING, 0, 0);

			if (hPrinter == -1)
			{
				throw new Exception("连接打印机失败！！");
			}
			// ESC 3 n sets the line spacing in dots before the text is sent; PrintUtil passes 36.
			byte[] mybyte = new byte[3] { 0x1B, 0x33, lineheight };
			ExcuteCommand(hPrinter, mybyte);
			var o =new  OVERLAPPED();
			var num = 0;
			// The text goes out as GB2312 bytes with a trailing line feed, which makes the printer
			// print the line and advance.
			byte[] mybyte1 = System.Text.Encoding.GetEncoding("GB2312").GetBytes(context + "\n");
			WriteFile(hPrinter, mybyte1, mybyte1.Length, ref num, ref o);
			CloseHandle(hPrinter);
		}
		/// <summary>
		/// A handle of -1 means CreateFile failed, so this throws instead of writing.
		/// </summary>
		private void ExcuteCommand(int iHandle, byte[] mybyte)
		{

			if (iHandle == -1)
			{
				throw new Exception("连接打印机失败！");
			}
			else
			{
				OVERLAPPED overlapped = new OVERLAPPED();
				int n = 0;
				WriteFile(iHandle, mybyte, mybyte.Length, ref n, ref overlapped);
			}
		}

		/// <summary>
		/// 打印位图
		/// </summary>
		/// <param name="bmp"></param>
		public void PrintPic(Bitmap bmp)
		{
			int hPrinter = CreateFile(prnPort, 0x40000000, 0, 0, OPEN_EXISTING, 0, 0);
			// Line spacing 0 makes consecutive 24-dot bands touch; the array is then cleared and
			// reused as the 3-byte column buffer.
			byte[] value = new byte[3] { 0x1b, 0x33, 0 };
			ExcuteCommand(hPrinter, value);
			value[0] = 0;
			value[1] = 0;
			value[2] = 0;



			// ESC * 33 nL nH is the 24-dot bit-image header; the width is split into low and high
			// bytes, e.g. 300 pixels gives 44 and 1.
			byte[] value1 = new byte[] { 27, 42, 33, 0, 0 };
			value1[3] = (byte)(bmp.Width % 256);
			value1[4] = (byte)(bmp.Width / 256);
			// Prints Height / 24 + 1 bands; a height of 50 gives 3 bands, the last covering rows
			// 48 and 49 with the remaining bits zero.
			for (int y = 0; y < bmp.Height / 24 + 1; ++y)
			{
				ExcuteCommand(hPrinter, value1);
				for (int x = 0; x < bmp.Width; ++x)
				{
					for (int k = 0; k < 24; ++k)
					{
						if (((y * 24) + k) < bmp.Height)
						{
							var tt = bmp.GetPixel(x, (y * 24) + k);
							if (tt.R == 0)
							{
								// A pixel with red 0 counts as black; row k sets bit 128 >> (k %
								// 8) of byte k / 8, so k = 10 adds 32 to the second byte.
								value[k / 8] += (byte)(128 >> (k % 8));
							}
						}
					}
					ExcuteCommand(hPrinter, value);
					// Cleared after every column because the += above accumulates and would carry
					// bits into the next column.
					value[0] = 0;
					value[1] = 0;
					value[2] = 0;
				}

				var lineValue = new byte[] { 0x0A };//换行
				ExcuteCommand(hPrinter, lineValue);

			}
			var endLineValue = new byte[] { 0X0A, 0X0A };
			ExcuteCommand(hPrinter, endLineValue);
			CloseHandle(hPrinter);
		}
		/// <summary>
		///切纸
		/// </summary>
		public void EndPrint()
		{

			int hPrinter = CreateFile(prnPort, 0x40000000, 0, 0, OPEN_EXISTING, 0, 0);
			if (hPrinter == -1)
			{
				throw new Exception("连接打印机失败！！");
			}
			// GS V 66 0, the ESC/POS feed-and-cut command.
			byte[] value = new byte[4] { 0X1D, 0x56, 0x42, 0X00 };
			ExcuteCommand(hPrinter, value);
			CloseHandle(hPrinter);
		}
	}
}
