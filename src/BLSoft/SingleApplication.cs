using System.IO;
using System.Windows.Forms;

namespace BLSoft
{
	/// <summary>
	/// Keeps the program to one running instance. The first start holds a lock on a file in the
	/// temp folder for as long as its form runs; a later start cannot take the lock and returns
	/// without opening a window.
	/// </summary>
	public static class SingleApplication
	{
		public static void Run(Form form)
		{
			string lockFile = Path.Combine(Path.GetTempPath(), Application.ProductName + ".lock");
			using (FileStream stream = new FileStream(lockFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				try
				{
					stream.Lock(0, 1);
				}
				catch (IOException)
				{
					return;
				}

				Application.Run(form);
			}
		}
	}
}
