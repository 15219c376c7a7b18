using System;
using XPBurn;

namespace Brividor.MedicalCabinetDatabase
{
    [Serializable]
    public class ConnectedUser
    {
        public ConnectedUser()
        { 

        }

        public ConnectedUser(string userName, string computerName, string ipAddress, int port)
        {
            this.userName = userName;
            this.computerName = computerName;
            this.ipAddress = ipAddress;
            this.port = port;
            // The screen name starts as the user name and is only kept in step later while it is
            // null or empty.
            screenName = userName;
        }

        public override string ToString()
        {
            // IsSecretary and ScreenName are not included in this text.
            return String.Format("UserName : {0} ComputerName : {1} IpAddress : {2} UseComputerName {3} Port : {4}  Initialized : {5}",userName,computerName,ipAddress,useComputerName,port,initialized);
        }


        private int port;
        private bool initialized;
        private bool isSecretary;
        private string screenName;

        private string userName = "";
        private string computerName = "";
        private string ipAddress = "127.0.0.1";
        private bool useComputerName = true;

        public string UserName
        {
            get { return userName; }
            set
            {
                userName = value;
                // Once a screen name exists, renaming no longer changes it: setting UserName to
                // "a" and then "b" leaves ScreenName at "a".
                if (string.IsNullOrEmpty(screenName))
                    screenName = userName;
            }
        }

        public string ComputerName
        {
            get { return computerName; }
            set { computerName = value; }
        }

        public string IPAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public bool UseComputerName
        {
            get { return useComputerName; }
            set { useComputerName = value; }
        }

        public bool Initialized
        {
            get { return initialized; }
            set { initialized = value; }
        }

        public bool IsSecretary
        {
            get { return isSecretary; }
            set { isSecretary = value; }
        }

        public string ScreenName
        {
            get { return screenName; }
            // Setting this to null or empty lets the next UserName assignment refill it.
            set { screenName = value; }
        }
    }
}
