/*
 * Carries five connection settings (host, remote path, user, password and port) as plain get/set
 * properties. Each property stores whatever is assigned, with no validation; the defaults are
 * empty strings and 0.
 */
using System.Security.Cryptography;
using Bralerio.Shared.DataAccess;

namespace Bralerio.Shared.VMGold.WM
{
    public class FTPInfo
    {
        private string remoteHostFTPServer = string.Empty;
        public string RemoteHostFTPServer
        {
            get { return remoteHostFTPServer; }
            set { remoteHostFTPServer = value; }
        }

        private string remotePath = string.Empty;
        public string RemotePath
        {
            get { return remotePath; }
            set { remotePath = value; }
        }

        private string remoteUser = string.Empty;
        public string RemoteUser
        {
            get { return remoteUser; }
            set { remoteUser = value; }
        }

        private string remotePassword = string.Empty;
        public string RemotePassword
        {
            get { return remotePassword; }
            set { remotePassword = value; }
        }

        /// <summary>
        /// The port stays 0 until it is set, and 0 is not a valid TCP port number.
        /// </summary>
        private int remotePort = 0;
        public int RemotePort
        {
            get { return remotePort; }
            set { remotePort = value; }
        }

    }
}
