using System;

namespace Brividor.VelriTra.Mail
{
    /// <summary>
    /// An SMTP account. Serializable, as the options holding it are.
    /// </summary>
    [Serializable]
    public class EmailSettings
    {
        public string SmtpServer { get; set; }

        /// <summary>
        /// 0 keeps the SmtpClient's default port.
        /// </summary>
        public int Port { get; set; }

        public bool UseSSL { get; set; }

        /// <summary>
        /// The account's login, also used as the sender address.
        /// </summary>
        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// True when a server and a user name are set.
        /// </summary>
        public bool Valid
        {
            get { return !string.IsNullOrEmpty(SmtpServer) && !string.IsNullOrEmpty(UserName); }
        }
    }
}
