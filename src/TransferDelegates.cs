/*
 * Declares the handler signatures for transfer events. Aborting, stopping, restarting and deleting
 * a file share FTPFileActionEventArgs, while a move and a decryption each carry their own
 * arguments. The opening and closing of transfer connections and UI connections carry connection
 * event arguments, and none of these handlers returns a value.
 */
using System;
using Garvito.FTP.IO;

namespace Garvito.FTP
{
	public delegate void AbortedHandler(object sender, FTPFileActionEventArgs e);
	public delegate void StoppedHandler(object sender, FTPFileActionEventArgs e);
	public delegate void RestartedHandler(object sender, FTPFileActionEventArgs e);
	public delegate void DeletedHandler(object sender, FTPFileActionEventArgs e);
	public delegate void MovedHandler(object sender, FTPFileMoveEventArgs e);
	public delegate void FTPFileDecryptedHandler(object sender, FTPFileDecryptedEventArgs e);

	public delegate void NewTransferConnectionHandler(object sender, TransferConnectionEventArgs e);
	public delegate void TransferConnectionClosedHandler(object sender, TransferConnectionEventArgs e);
	public delegate void NewUIConnectionHandler(object sender, UIConnectionEventArgs e);
	public delegate void UIConnectionClosedHandler(object sender, UIConnectionEventArgs e);

	/// <summary>
	/// Takes plain EventArgs, so a handler gets no error detail through its arguments.
	/// </summary>
	public delegate void TransferErrorHandler(object sender, EventArgs e);
	/// <summary>
	/// Asks the user what to do with a file that exists at the target; the returned prompt holds
	/// the answer.
	/// </summary>
	public delegate FileExistsPrompt NeedOverwriteDialogHandler(object sender, FileOverwriteEventArgs e);
}
