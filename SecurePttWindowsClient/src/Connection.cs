using System;

namespace SecurePttWindowsClient
{
    public class Connection
    {
        public string LoginName;
        public string ServerDomain;
        public int ServerPort;
        public int DefaultPort = 5063;
        public string ConnectionString;

        public bool ParseFromString(string input)
        {
            string[] split = input.Split('@');
            if (split.Length == 2)
            {
                Uri parsedUri;
                try
                {
                    parsedUri = new Uri("http://" + split[1]);
                }
                catch (UriFormatException) // bad server format
                {
                    return false;
                }

                // IsDefaultPort is true both when no port is written and when ":80" is written, so
                // either case ends up as DefaultPort 5063.
                ServerDomain = parsedUri.Host;
                // get port on external server (http://example.org:5063 => url.Port = 80 => db.Port = 5063)
                ServerPort = parsedUri.IsDefaultPort ? DefaultPort : parsedUri.Port;
                LoginName = split[0];
                ConnectionString = string.Format("{0}@{1}:{2}", LoginName, ServerDomain, ServerPort);
                return true;
            }
            return false;
        }

        public bool ParseFromData(string loginName, string serverDomain, string serverPort)
        {
            // empty fields not allowed
            if (string.IsNullOrEmpty(loginName) || string.IsNullOrEmpty(serverDomain)) return false;

            // if faild on parse, use the default port, this must be changed by admin to comunicate with server
            int port;
            if (!int.TryParse(serverPort, out port)) port = DefaultPort;

            Uri parsedUri;
            try
            {
                parsedUri = new Uri("http://" + serverDomain);
            }
            catch (UriFormatException) // bad server format
            {
                return false;
            }

            ServerDomain = parsedUri.Host;
            // A port written inside serverDomain, as in "host:6000", wins over the serverPort
            // argument. The separate value is used only when the host has no port or has :80.
            ServerPort = parsedUri.IsDefaultPort ? port : parsedUri.Port;
            LoginName = loginName;
            ConnectionString = string.Format("{0}@{1}:{2}", LoginName, ServerDomain, ServerPort);

            return true;
        }

        public bool ParseFromProfile(ProfMng.UserProfile profile)
        {
            return ParseFromData(profile.LoginName, profile.ServerAdress, profile.ServerPort);
        }
    }
}
