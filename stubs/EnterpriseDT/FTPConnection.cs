// Stands in for EnterpriseDT's FTPConnection / SecureFTPConnection (edtFTPnet/PRO): FTP is handed to
// FluentFTP, SFTP to SSH.NET. Only the members src/ uses. Events are raised on the calling or
// background thread.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using EnterpriseDT.Net.Proxy;
using FluentFTP;
using FluentFTP.Exceptions;
using FluentFTP.Proxy.SyncProxy;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;

namespace EnterpriseDT.Net.Ftp
{
	public class FTPConnection : IDisposable
	{
		FtpClient _ftp;
		SftpClient _sftp;
		string _dir;
		volatile bool _cancel;
		bool _resume;
		IAsyncResult _async;

		public string ServerAddress { get; set; }
		public int ServerPort { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public FTPConnectMode ConnectMode { get; set; } = FTPConnectMode.PASV;
		public FTPTransferType TransferType { get; set; } = FTPTransferType.BINARY;
		public Encoding CommandEncoding { get; set; }
		public ProxySettings ProxySettings { get; } = new ProxySettings();
		/// <summary>
		/// Stored but never read in this stub, so events run on whatever thread raises them. In
		/// edtFTPnet, setting it makes the events run on the GUI thread when one is available.
		/// </summary>
		public bool UseGuiThreadIfAvailable { get; set; }
		public long TransferNotifyInterval { get; set; } = 4096;
		public bool TransferNotifyListings { get; set; }
		public int Timeout { get; set; }

		public event FTPConnectionEventHandler Connected, Closed;
		public event BytesTransferredHandler BytesTransferred;
		public event FTPFileTransferEventHandler Uploaded, Downloaded;
		public event FTPMessageHandler CommandSent, ReplyReceived;

		public bool IsConnected => _sftp != null ? _sftp.IsConnected : _ftp != null && _ftp.IsConnected;

		// Before Connect: the folder to enter on connecting. Afterwards: the remote working folder.
		public string ServerDirectory
		{
			get { return _dir; }
			set
			{
				if (!IsConnected) { _dir = value; return; }
				string d = string.IsNullOrEmpty(value) ? "/" : value;
				_dir = Do("cd " + d, () => { _ftp.SetWorkingDirectory(d); return _ftp.GetWorkingDirectory(); },
					() => { _sftp.ChangeDirectory(Abs(d)); return _sftp.WorkingDirectory; });
			}
		}

		public void Connect()
		{
			if (IsConnected) return;
			var sc = this as SecureFTPConnection;
			// Every protocol other than SFTP runs here as plain FTP without TLS. In edtFTPnet/PRO,
			// the FTPS values of Protocol encrypt the session.
			bool sftp = sc != null && sc.Protocol == FileTransferProtocol.SFTP;
			int port = ServerPort > 0 ? ServerPort : sftp ? 22 : 21;
			var ps = ProxySettings;
			try
			{
				if (sftp)
				{
					var kb = new KeyboardInteractiveAuthenticationMethod(UserName);
					kb.AuthenticationPrompt += (s, e) => { foreach (var p in e.Prompts) p.Response = Password; };
					AuthenticationMethod pw = new PasswordAuthenticationMethod(UserName, Password ?? "");
					var auth = sc.AuthenticationMethod == AuthenticationType.Password ? new[] { pw } : new[] { pw, kb };
					var ci = ps.ProxyType == ProxyType.None ? new ConnectionInfo(ServerAddress, port, UserName, auth)
						: new ConnectionInfo(ServerAddress, port, UserName, ps.ProxyType == ProxyType.HTTP ? ProxyTypes.Http : ps.ProxyType == ProxyType.SOCKS5 ? ProxyTypes.Socks5 : ProxyTypes.Socks4,
							ps.ProxyAddress, ps.ProxyPort, ps.UserName, ps.Password, auth);
					if (Timeout > 0) ci.Timeout = TimeSpan.FromMilliseconds(Timeout);
					if (CommandEncoding != null) ci.Encoding = CommandEncoding;
					Say(CommandSent, "SSH connect " + ServerAddress + ":" + port + " as " + UserName);
					_sftp = new SftpClient(ci);
					if (Timeout > 0) _sftp.OperationTimeout = ci.Timeout;
					_sftp.Connect();
					Say(ReplyReceived, "Connected (" + ci.ServerVersion + ")");
				}
				else
				{
					var cred = new NetworkCredential(UserName ?? "anonymous", Password ?? "");
					if (ps.ProxyType == ProxyType.None) _ftp = new FtpClient(ServerAddress, cred, port);
					else
					{
						var pp = new FtpProxyProfile { ProxyHost = ps.ProxyAddress, ProxyPort = ps.ProxyPort, FtpHost = ServerAddress, FtpPort = port, FtpCredentials = cred,
							ProxyCredentials = ps.UserName == null ? null : new NetworkCredential(ps.UserName, ps.Password) };
						_ftp = ps.ProxyType == ProxyType.SOCKS4 ? new FtpClientSocks4Proxy(pp) : ps.ProxyType == ProxyType.SOCKS4A ? new FtpClientSocks4aProxy(pp)
							: ps.ProxyType == ProxyType.SOCKS5 ? (FtpClient)new FtpClientSocks5Proxy(pp) : new FtpClientHttp11Proxy(pp);
					}
					var c = _ftp.Config;
					c.DataConnectionType = ConnectMode == FTPConnectMode.ACTIVE ? FtpDataConnectionType.AutoActive : FtpDataConnectionType.AutoPassive;
					c.TimeConversion = FtpDate.LocalTime;
					if (Timeout > 0) c.ConnectTimeout = c.ReadTimeout = c.DataConnectionConnectTimeout = c.DataConnectionReadTimeout = Timeout;
					if (CommandEncoding != null) _ftp.Encoding = CommandEncoding;
					_ftp.LegacyLogger = (level, m) =>
					{
						if (m.StartsWith("Command:")) Say(CommandSent, m.Substring(8).Trim());
						else if (m.StartsWith("Response:")) Say(ReplyReceived, m.Substring(9).Trim());
					};
					_ftp.Connect();
				}
			}
			catch (Exception e)
			{
				_ftp?.Dispose(); _sftp?.Dispose(); _ftp = null; _sftp = null;
				throw Wrap(e);
			}
			string start = _dir;
			_dir = sftp ? _sftp.WorkingDirectory : _ftp.GetWorkingDirectory();
			// A start folder that can't be entered leaves the session in the login folder.
			if (!string.IsNullOrEmpty(start)) try { ServerDirectory = start; } catch (FTPException) { }
			Connected?.Invoke(this, new FTPConnectionEventArgs());
		}

		public void Close()
		{
			FtpClient f = _ftp; SftpClient s = _sftp;
			_ftp = null; _sftp = null;
			if (f == null && s == null) return;
			try { f?.Disconnect(); s?.Disconnect(); } catch { }
			f?.Dispose(); s?.Dispose();
			Closed?.Invoke(this, new FTPConnectionEventArgs());
		}

		public IAsyncResult BeginClose(AsyncCallback callback, object state) { Action a = Close; return a.BeginInvoke(callback, state); }
		public void Dispose() { Close(); }

		// True when path is an existing file (not a folder).
		public bool Exists(string path) => Do("stat " + path, () => _ftp.FileExists(path),
			() => { try { return !_sftp.Get(Abs(path)).IsDirectory; } catch (SftpPathNotFoundException) { return false; } });

		public void CreateDirectory(string dir) => Do("mkdir " + dir, () => Cmd("MKD " + dir), () => { _sftp.CreateDirectory(Abs(dir)); return ""; });
		public bool DeleteFile(string path) { Do("rm " + path, () => Cmd("DELE " + path), () => { _sftp.DeleteFile(Abs(path)); return ""; }); return true; }
		public void RenameFile(string from, string to) => Do("rename " + from + " " + to, () => { _ftp.Rename(from, to); return ""; }, () => { _sftp.RenameFile(Abs(from), Abs(to)); return ""; });

		public void DeleteDirectoryTree(string dir)
		{
			foreach (var f in List(dir, false))
				if (f.Dir) DeleteDirectoryTree(f.Path); else DeleteFile(f.Path);
			Do("rmdir " + dir, () => Cmd("RMD " + dir), () => { _sftp.DeleteDirectory(Abs(dir)); return ""; });
		}

		// FTP: sends SITE <command> <args>. SFTP has no SITE commands; CHMOD mode path is done as chmod.
		public void InvokeSiteCommand(string command, params string[] args)
		{
			if (_sftp == null) { Do(null, () => Cmd("SITE " + command + " " + string.Join(" ", args)), null); return; }
			if (!command.Equals("CHMOD", StringComparison.OrdinalIgnoreCase) || args.Length != 2) throw new FTPException("SITE " + command + " is not available over SFTP", 502);
			Do("chmod " + args[0] + " " + args[1], null, () => { _sftp.ChangePermissions(Abs(args[1]), short.Parse(args[0])); return ""; });
		}

		public FTPFile[] GetFileInfos() => List(null, true);
		public FTPFile[] GetFileInfos(string path) => List(path, true);

		// Lists a folder (null: the working folder); a file path gives that one entry unless allowFile is false.
		// FTP lists with LIST (it carries permissions) unless exact times are wanted (MLSD where offered).
		FTPFile[] List(string path, bool allowFile, bool exact = false)
		{
			bool cur = string.IsNullOrEmpty(path);
			string dir = cur ? _dir : Abs(path);
			Func<FTPFile, FTPFile[]> one = f => allowFile ? new[] { f } : throw new FTPException(dir + ": not a directory", 550);
			return Do("ls " + dir, () =>
			{
				var o = cur ? null : _ftp.GetObjectInfo(dir);
				if (o != null && o.Type != FtpObjectType.Directory) return one(Entry(o, dir));
				var items = _ftp.GetListing(dir, exact ? FtpListOption.Auto : FtpListOption.ForceList);
				if (TransferNotifyListings) Notify(items.Sum(i => (long)(i.Input ?? "").Length + 2));
				return items.Select(i => Entry(i, Join(dir, i.Name))).ToArray();
			}, () =>
			{
				var a = _sftp.Get(dir);
				if (!a.IsDirectory) return one(Entry(a, dir));
				return _sftp.ListDirectory(dir).Select(i => Entry(i, Join(dir, i.Name))).ToArray();
			}).Where(f => f.Name != "." && f.Name != "..").ToArray();
		}

		static FTPFile Entry(string name, string path, bool dir, long size, DateTime time, string perm)
		{
			var f = new FTPFile(0, null, name, size, dir, ref time);
			f.Path = path; f.Permissions = perm;
			return f;
		}
		static FTPFile Entry(FtpListItem i, string path)
		{
			int m = (int)i.OwnerPermissions << 6 | (int)i.GroupPermissions << 3 | (int)i.OthersPermissions;
			return Entry(i.Name, path, i.Type == FtpObjectType.Directory, i.Size, i.Modified,
				Perm(i.Type == FtpObjectType.Directory ? 'd' : i.Type == FtpObjectType.Link ? 'l' : '-', Enumerable.Range(0, 9).Select(k => (m >> 8 - k & 1) != 0).ToArray()));
		}
		static FTPFile Entry(ISftpFile i, string path) => Entry(i.Name, path, i.IsDirectory, i.Length, i.LastWriteTime,
			Perm(i.IsDirectory ? 'd' : i.IsSymbolicLink ? 'l' : '-', i.OwnerCanRead, i.OwnerCanWrite, i.OwnerCanExecute,
				i.GroupCanRead, i.GroupCanWrite, i.GroupCanExecute, i.OthersCanRead, i.OthersCanWrite, i.OthersCanExecute));
		static string Perm(char type, params bool[] b) => type + new string(b.Select((x, k) => x ? "rwx"[k % 3] : '-').ToArray());

		public void UploadFile(string local, string remote) { _cancel = false; Transfer(true, local, remote); }
		public void DownloadFile(string local, string remote) { _cancel = false; Transfer(false, local, remote); }
		public IAsyncResult BeginUploadFile(string local, string remote, AsyncCallback callback, object state) => Begin(true, local, remote, callback, state);
		public IAsyncResult BeginDownloadFile(string local, string remote, AsyncCallback callback, object state) => Begin(false, local, remote, callback, state);

		IAsyncResult Begin(bool up, string local, string remote, AsyncCallback callback, object state)
		{
			_cancel = false;
			// Any error from the transfer is caught and dropped here, so the callback learns
			// nothing of a failure. In edtFTPnet, calling the matching End method raises the
			// transfer's error.
			Action a = () => { try { Transfer(up, local, remote); } catch { } };
			return _async = a.BeginInvoke(callback, state);
		}

		// The next transfer continues an existing partial target instead of starting over.
		public void ResumeTransfer() { _resume = true; }
		public void CancelTransfer() { _cancel = true; }
		public void AbortAsynchronous(bool wait)
		{
			_cancel = true;
			if (wait) _async?.AsyncWaitHandle.WaitOne();
		}

		// A cancelled transfer raises no Uploaded/Downloaded event.
		void Transfer(bool up, string local, string remote)
		{
			local = Local(local);
			if (!up && (local.EndsWith("/") || Directory.Exists(local))) local = Path.Combine(local, remote.Substring(remote.LastIndexOf('/') + 1));
			bool resume = _resume;
			_resume = false;
			Exception err = null;
			try
			{
				using (var fs = new Counter(this, up ? File.OpenRead(local) : new FileStream(local, resume ? FileMode.Append : FileMode.Create, FileAccess.Write)))
				{
					try
					{
						if (_sftp != null) Do((up ? "put " : "get ") + remote, null, () =>
						{
							using (var rs = up ? _sftp.Open(Abs(remote), resume ? FileMode.Append : FileMode.Create, FileAccess.Write) : _sftp.OpenRead(Abs(remote)))
								if (up) { fs.Position = resume ? rs.Length : 0; fs.CopyTo(rs, 65536); }
								else { rs.Position = fs.Position; rs.CopyTo(fs, 65536); }
							return "";
						});
						else Do(null, () =>
						{
							_ftp.Config.UploadDataType = _ftp.Config.DownloadDataType = TransferType == FTPTransferType.ASCII ? FtpDataType.ASCII : FtpDataType.Binary;
							if (up ? _ftp.UploadStream(fs, remote, resume ? FtpRemoteExists.Resume : FtpRemoteExists.NoCheck, false) != FtpStatus.Success : !_ftp.DownloadStream(fs, remote, fs.Position))
								throw new FTPException("Transfer of " + remote + " failed");
							return "";
						}, null);
						Notify(fs.Position);
					}
					catch when (!up && !resume && fs.Length == 0) { fs.Dispose(); File.Delete(local); throw; }
				}
			}
			catch (Exception e) { err = _cancel ? new FTPException("Transfer cancelled") : Wrap(e); }
			// A broken-off FTP transfer can leave its final reply unread: start a fresh session in the same folder.
			if (_cancel && _ftp != null) try { _ftp.Disconnect(); _ftp.Connect(); _ftp.SetWorkingDirectory(_dir); } catch { }
			if (!_cancel) (up ? Uploaded : Downloaded)?.Invoke(this, new FTPFileTransferEventArgs(err));
			if (err != null) throw err;
		}

		public void UploadDirectory(string local, string remote)
		{
			local = Local(local);
			try { CreateDirectory(remote); } catch (FTPException) { } // may be there already
			foreach (var f in Directory.GetFiles(local)) UploadFile(f, Join(remote, Path.GetFileName(f)));
			foreach (var d in Directory.GetDirectories(local)) UploadDirectory(d, Join(remote, Path.GetFileName(d)));
		}

		public void DownloadDirectory(string local, string remote)
		{
			var list = List(remote, false);
			Directory.CreateDirectory(local = Local(local));
			foreach (var f in list)
				if (f.Dir) DownloadDirectory(Path.Combine(local, f.Name), f.Path); else DownloadFile(Path.Combine(local, f.Name), f.Path);
		}

		// A name filter (wildcards * and ?) limits folders, and files too when IncludeFilesInFilter is set.
		// A file is copied when the target lacks it or (unless TransferNewOnly) differs in size or is older.
		public void Synchronize(string local, string remote, FTPSyncRules rules)
		{
			local = Local(local);
			bool up = rules.Direction == TransferDirection.UPLOAD, all = string.IsNullOrEmpty(rules.FileNameFilter);
			var rx = all ? null : new Regex("^" + Regex.Escape(rules.FileNameFilter).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
			Func<string, bool, bool> ok = (n, dir) => all || (!dir && !rules.IncludeFilesInFilter) || rx.IsMatch(n);
			if (!up) Directory.CreateDirectory(local);
			FTPFile[] rl;
			try { rl = List(remote, false, true); }
			catch (FTPException) when (up) { CreateDirectory(remote); rl = new FTPFile[0]; }
			var rem = rl.Where(f => ok(f.Name, f.Dir)).ToDictionary(f => f.Name);
			var loc = new DirectoryInfo(local).GetFileSystemInfos().Where(f => ok(f.Name, f is DirectoryInfo)).ToDictionary(f => f.Name);
			foreach (string n in (up ? loc.Keys.ToList() : rem.Keys.ToList()))
			{
				string lp = Path.Combine(local, n), rp = Join(remote, n);
				FTPFile rf; FileSystemInfo lf;
				rem.TryGetValue(n, out rf); loc.TryGetValue(n, out lf);
				if (up ? lf is DirectoryInfo : rf.Dir) { if (rules.IncludeSubdirectories) Synchronize(lp, rp, rules); continue; }
				if (up ? rf != null : lf != null)
				{
					if (rules.TransferNewOnly) continue;
					DateTime lt = lf.LastWriteTime;
					if ((lf as FileInfo)?.Length == rf.Size && (up ? lt <= rf.LastModified : rf.LastModified <= lt)) continue;
				}
				if (up) UploadFile(lp, rp); else DownloadFile(lp, rp);
			}
			if (!rules.DeleteIfSourceAbsent) return;
			foreach (string n in (up ? rem.Keys.Except(loc.Keys) : loc.Keys.Except(rem.Keys)).ToList())
			{
				if (up) { if (!rem[n].Dir) DeleteFile(Join(remote, n)); else if (rules.IncludeSubdirectories) DeleteDirectoryTree(Join(remote, n)); }
				else if (!(loc[n] is DirectoryInfo)) loc[n].Delete();
				else if (rules.IncludeSubdirectories) ((DirectoryInfo)loc[n]).Delete(true);
			}
		}

		// Runs one remote operation (FTP or SFTP form); errors come out as FTPException with the reply code.
		T Do<T>(string sftpCommand, Func<T> ftp, Func<T> sftp)
		{
			if (_ftp == null && _sftp == null) throw new FTPException("The connection is not open");
			try
			{
				if (_sftp == null) return ftp();
				Say(CommandSent, sftpCommand);
				T r = sftp();
				Say(ReplyReceived, "OK");
				return r;
			}
			catch (Exception e) { throw Wrap(e); }
		}

		Exception Wrap(Exception e)
		{
			if (e is FTPException) return e;
			if (_sftp != null) Say(ReplyReceived, e.Message);
			var fc = e as FtpCommandException ?? e.InnerException as FtpCommandException;
			int code = fc != null && int.TryParse(fc.CompletionCode, out int c) ? c
				: e is SftpPathNotFoundException || e is SftpPermissionDeniedException ? 550 : e is SshConnectionException ? 421 : -1;
			return new FTPException(fc?.Message ?? e.Message, code, e);
		}

		string Cmd(string command)
		{
			var r = _ftp.Execute(command);
			if (!r.Success) throw new FTPException(r.Code + " " + r.Message, int.TryParse(r.Code, out int c) ? c : -1);
			return r.Message;
		}

		void Say(FTPMessageHandler h, string m) { h?.Invoke(this, new FTPMessageEventArgs(m)); }
		void Notify(long count) { BytesTransferred?.Invoke(this, new BytesTransferredEventArgs(count)); }
		static string Local(string p) => Path.DirectorySeparatorChar == '/' ? p.Replace('\\', '/') : p;
		string Abs(string p) => p.StartsWith("/") ? p : Join(_dir, p);
		static string Join(string a, string b) => string.IsNullOrEmpty(a) ? b : a.TrimEnd('/') + "/" + b;

		// Passes a local file stream through, counting bytes for BytesTransferred and stopping on cancel.
		class Counter : Stream
		{
			readonly FTPConnection _c;
			readonly Stream _s;
			long _last;
			public Counter(FTPConnection c, Stream s) { _c = c; _s = s; _last = s.Position; }
			public override int Read(byte[] b, int o, int n) { Check(); int r = _s.Read(b, o, n); Tick(); return r; }
			public override void Write(byte[] b, int o, int n) { Check(); _s.Write(b, o, n); Tick(); }
			void Check() { if (_c._cancel) throw new OperationCanceledException("Transfer cancelled"); }
			void Tick() { if (_s.Position - _last >= Math.Max(1, _c.TransferNotifyInterval)) _c.Notify(_last = _s.Position); }
			public override bool CanRead => _s.CanRead;
			public override bool CanSeek => _s.CanSeek;
			public override bool CanWrite => _s.CanWrite;
			public override long Length => _s.Length;
			public override long Position { get => _s.Position; set => _s.Position = value; }
			public override long Seek(long o, SeekOrigin so) => _s.Seek(o, so);
			public override void SetLength(long v) => _s.SetLength(v);
			public override void Flush() => _s.Flush();
			protected override void Dispose(bool disposing) { if (disposing) _s.Dispose(); base.Dispose(disposing); }
		}
	}

	public class SecureFTPConnection : FTPConnection
	{
		public FileTransferProtocol Protocol { get; set; }
		/// <summary>
		/// Stored but never read in this stub, so the SSH connection checks no host key. In
		/// edtFTPnet/PRO, this setting decides how the server's key or certificate is validated.
		/// </summary>
		public SecureFTPServerValidationType ServerValidation { get; set; }
		public AuthenticationType AuthenticationMethod { get; set; } = AuthenticationType.UserName_PasswordOrKeyboardInteractive;
	}
}
