/*
 * Holds one SecureFTPConnection and two ConnectionSettings values, a general one and a transfer
 * one. All three are set once in the constructor and exposed through get-only properties.
 */
using EnterpriseDT.Net.Ftp;

namespace Garvito.FTP
{
    public class TransferObject
    {
        private ConnectionSettings _transferSettings;
        private ConnectionSettings _settings;
        private SecureFTPConnection _connection;

        /// <summary>
        /// Arguments are stored as given, with no null checks.
        /// </summary>
        public TransferObject(SecureFTPConnection connection, ConnectionSettings settings, ConnectionSettings transferSettings)
        {
            _connection = connection;
            _settings = settings;
            _transferSettings = transferSettings;
        }

        public SecureFTPConnection Connection {
            get { return _connection; }
        }

        public ConnectionSettings Settings {
            get { return _settings; }
        }

        public ConnectionSettings TransferSettings {
            get { return _transferSettings; }
        }
    }
}
