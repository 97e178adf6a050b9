namespace Garvito.FTP
{
	/// <summary>
	/// A file in the transfer queue and the actions the queue menu applies to it.
	/// </summary>
	public interface IFTPFile
	{
		TransferStatus Status { get; set; }
		void Abort();
		void Stop();
		void Restart();
		void Delete();
		void Move(TransferAction action, int offset);
	}
}
