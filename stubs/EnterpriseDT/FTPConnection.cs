// Stand-in for the EnterpriseDT.Net.Ftp client library, which no registry here serves.
// Only the members that FormMain calls, each handing the work on to FluentFTP.
// Downloads are byte for byte whatever TransferType says, so photos arrive intact.
// Listings use LIST, which servers give sorted by name (RFC 959).
using System;
using System.IO;
using System.Linq;
using FluentFTP;
using FluentFTP.Exceptions;

namespace EnterpriseDT.Net.Ftp
{
	public enum FTPTransferType
	{
		ASCII
	}

	public class FTPFile
	{
		public string Name;
		public DateTime LastModified;
	}

	public class FTPConnection
	{
		private FtpClient m_client;

		public string ServerAddress;
		public string UserName;
		public string Password;
		public int Timeout;
		public FTPTransferType TransferType;
		public bool CloseStreamsAfterTransfer = true;

		public bool IsConnected
		{
			get { return m_client != null && m_client.IsConnected; }
		}

		public void Connect()
		{
			Close();
			m_client = new FtpClient(ServerAddress, UserName, Password);
			m_client.Config.ConnectTimeout = m_client.Config.ReadTimeout = m_client.Config.DataConnectionConnectTimeout = m_client.Config.DataConnectionReadTimeout = Timeout;
			try
			{
				m_client.Connect();
			}
			catch
			{
				// A refused login leaves the socket open; the program reads IsConnected as logged in.
				Close();
				throw;
			}
		}

		public void Close()
		{
			if (m_client != null)
			{
				m_client.Dispose();
				m_client = null;
			}
		}

		public void ChangeWorkingDirectory(string dir)
		{
			m_client.SetWorkingDirectory(dir);
		}

		public void ChangeWorkingDirectoryUp()
		{
			FtpReply reply = m_client.Execute("CDUP");
			if (!reply.Success)
			{
				throw new FtpCommandException(reply);
			}
		}

		public string[] GetFiles()
		{
			return m_client.GetNameListing().Select(Path.GetFileName).ToArray();
		}

		public FTPFile[] GetFileInfos()
		{
			return m_client.GetListing(".", FtpListOption.ForceList).Select(f => new FTPFile { Name = f.Name, LastModified = f.Modified }).ToArray();
		}

		public void DownloadStream(Stream stream, string name)
		{
			m_client.DownloadStream(stream, name);
			if (CloseStreamsAfterTransfer)
			{
				stream.Close();
			}
		}

		public byte[] DownloadByteArray(string name)
		{
			byte[] bytes;
			m_client.DownloadBytes(out bytes, name);
			return bytes;
		}
	}
}
