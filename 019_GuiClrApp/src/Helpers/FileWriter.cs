/*
 * Writes a string to a file asynchronously, replacing any existing content. Access and I/O
 * failures are logged rather than rethrown, so the returned task does not show whether the write
 * succeeded.
 */
using EagleClr;
using System;
using System.IO;
using System.Threading.Tasks;

namespace GuiClr.App.Helpers
{
	public class FileWriter : IFileWriter
	{
		private readonly Logger m_logger;

		public FileWriter()
		{
			m_logger = new Logger("GuiClr.App.Helpers");
		}

		public async Task WriteStringToFileAsync(string path, string data)
		{
			try
			{
				using (StreamWriter file = new StreamWriter(path))
				{
					await file.WriteAsync(data);
				}
			}
			catch (UnauthorizedAccessException)
			{
				m_logger.Error("Unable to write requested stream to disk. User is not Authorized.");
			}
			catch (IOException e)
			{
				m_logger.Error("Unable to write requested stream to disk. {0}", e.Message);
			}
		}
	}
}
