/*
 * Mirrors an FTP configuration block in sequential layout for native interop: the numeric fields
 * pass through as they are, while server address, user name and password live in fixed 16-, 32-
 * and 16-byte arrays. The three string properties turn these zero-padded ASCII buffers into
 * strings and back.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	#region Structures

	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	public struct NET_DVR_FTPCFG
	{
		public uint dwSize;
		public uint EnableFTP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		byte[] sFTPIP;
		public uint FTPPort;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		byte[] _userName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		byte[] _password;
		public uint DirLevel;
		public ushort TopDirMode;
		public ushort SubDirMode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
		byte[] byRes;

		public string FTPUserName
		{
			get
			{
				// A name filling all 32 bytes has no zero terminator, so the whole buffer is read.
				int end = Array.IndexOf(_userName, (byte)0);
				if (end == -1) end = _userName.Length;
				return Encoding.ASCII.GetString(_userName, 0, end);
			}
			set
			{
				// A null value fails this test and leaves the stored name unchanged.
				if (value is string)
				{
					if (_userName == null)
						_userName = new byte[32];
					// Clearing first stops a shorter name from keeping the tail of the old one; a
					// name longer than 32 characters makes GetBytes throw.
					Array.Clear(_userName, 0, _userName.Length);
					Encoding.ASCII.GetBytes(value, 0, value.Length, _userName, 0);
				}
			}
		}

		public string FTPPassword
		{
			get
			{
				int end = Array.IndexOf(_password, (byte)0);
				if (end == -1) end = _password.Length;
				return Encoding.ASCII.GetString(_password, 0, end);
			}
			set
			{
				if (value is string)
				{
					if (_password == null)
						_password = new byte[16];
					Array.Clear(_password, 0, _password.Length);
					Encoding.ASCII.GetBytes(value, 0, value.Length, _password, 0);
				}
			}
		}

		public string FTPServer
		{
			get
			{
				// Unlike the other two getters, this one yields null for a buffer that was never
				// set.
				if (sFTPIP == null) return null;
				int end = Array.IndexOf(sFTPIP, (byte)0);
				if (end == -1) end = sFTPIP.Length;
				return Encoding.ASCII.GetString(sFTPIP, 0, end);
			}
			set
			{
				if (sFTPIP == null)
					sFTPIP = new byte[16];
				Array.Clear(sFTPIP, 0, sFTPIP.Length);
				new ASCIIEncoding().GetBytes(value, 0, value.Length, sFTPIP, 0);
			}
		}
	}
	#endregion
}
