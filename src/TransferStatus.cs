namespace Garvito.FTP
{
	/// <summary>
	/// State of a queued file. Its name is what the queue grid shows in the Status column.
	/// </summary>
	public enum TransferStatus
	{
		Waiting,
		Retry,
		Restart,
		Connecting,
		ConnectingForRetry,
		ConnectingForRestart,
		Transferring,
		Encrypting,
		Decrypting,
		Stopped,
		Aborted,
		Cancelled,
		Skipped,
		Deleted,
		Failed,
		Finished
	}

	/// <summary>
	/// What the user asked to do with a queued file.
	/// </summary>
	public enum TransferAction
	{
		Abort,
		Stop,
		Restart,
		Delete,
		MoveUp,
		MoveDown,
		MoveTop,
		MoveBottom
	}
}
