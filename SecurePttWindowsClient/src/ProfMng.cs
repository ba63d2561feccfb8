/*
 * Keeps the login profiles in one shared BindingList. It persists them to the UserProfiles setting
 * as XML, encrypted with Windows DPAPI for the current user and then Base64-encoded. LoadProfiles
 * reverses that chain and merges the result into the existing list, while StoreProfiles writes the
 * whole list back and saves the settings. Reading ActiveProfile may add a default profile or mark
 * the only profile active as a side effect. IsActiveProfileUsed compares the active profile with
 * the login held by LoginControl.Instance.Connection, and the password-related methods build on
 * that check. UserProfile holds one profile and raises PropertyChanged for most fields so bound
 * views update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace SecurePttWindowsClient
{
    public class ProfMng
    {
        private static ProfMng _instance;
        /// <summary>
        /// These bytes are passed as extra entropy to both Protect and Unprotect. Saved data
        /// decrypts only with the same bytes, so changing them makes existing stored profiles
        /// unreadable.
        /// </summary>
        private static readonly byte[] entropyData = new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09 };

        public static ProfMng Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ProfMng();
                }
                return _instance;
            }
        }

        /// <summary>
        /// List of profiles
        /// </summary>
        public BindingList<UserProfile> Profiles = new BindingList<UserProfile>();

        /// <summary>
        /// Index of active profile. If list is empty, return 0.
        /// </summary>
        public Int32 ActiveProfileIndex
        {
            // add default profile if there are no profiles
            get { return this.Profiles.IndexOf(this.ActiveProfile); }
        }

        /// <summary>
        /// Returns active profile
        /// </summary>
        public UserProfile ActiveProfile
        {
            // Reading this property can change the list. An empty list gets a default profile
            // marked active, and a single profile is forced active. With two or more profiles and
            // none active, a new empty UserProfile is returned that is not in Profiles. In that
            // case ActiveProfileIndex is -1, and edits made to the returned object are never
            // stored.
            get
            {
                // add default profile if there are no profiles
                if (this.Profiles.Count == 0)
                {
                    this.Profiles.Add(new UserProfile(SecurePttWindowsClient.Properties.Resources.DefaultProfile, true));
                }
                // if one profile set it as active
                else if (Profiles.Count == 1)
                {
                    this.Profiles[0].IsActive = true;
                }
                // If several profiles are flagged active, the first one in list order is returned.
                foreach(UserProfile p in this.Profiles)
                {
                    if(p.IsActive)
                        return p;
                }
                return new UserProfile();
            }
        }

        /// <summary>
        /// An out-of-range index such as -1 leaves every profile inactive. The flags are only
        /// changed in memory here, since nothing calls StoreProfiles.
        /// </summary>
        public void SetActiveProfile(int index)
        {
            // make all profiles non-active
            foreach(UserProfile p in this.Profiles)
                p.IsActive = false;

            // make choosen profile an active one
            if(index >= 0 && index < this.Profiles.Count)
                this.Profiles[index].IsActive = true;
        }

        /// <summary>
        /// The password is replaced only when the active profile matches the current connection and
        /// already holds a non-empty password. Otherwise nothing changes and nothing is written.
        /// </summary>
        public void ChangePassword(string password)
        {
            if (this.IsActiveProfileUsed() && !String.IsNullOrEmpty(this.ActiveProfile.LoginPassword))
            {
                this.ActiveProfile.LoginPassword = password;
                // store to file
                this.StoreProfiles();
            }
        }

        /// <summary>
        /// Name and address are copied only when there are zero or one profiles; with zero, the
        /// ActiveProfile read creates the default profile first. Because they are updated before
        /// the match check below, that check compares against the new values. The password is
        /// copied only for a matching auto-login profile, and the list is stored in every case.
        /// </summary>
        public void StoreToActiveProfile(string username, string adress, string password)
        {
            // only one profile, we want it to be stored
            if (this.Profiles.Count <= 1) // YEP - even if there is only one profile, we NEED it to be stored eg. if the username or the password is changed
            {
                this.ActiveProfile.LoginName = username;
                this.ActiveProfile.ServerAdress = adress;
            }
            // check active login data against id stored in profile. 
            if (this.ActiveProfile.AutoLogin && this.IsActiveProfileUsed())
            {
                this.ActiveProfile.LoginPassword = password;
            }

            // store to file
            this.StoreProfiles();
        }

        /// <summary>
        /// Active login data mathes to Login data in active profile.
        /// </summary>
        public bool IsActiveProfileUsed()
        {
            // The profile address may carry a port, e.g. "srv.example:6000". Everything from the
            // last ':' on is cut, giving "srv.example", because Connection stores ServerDomain as
            // the bare Uri host. A null ServerAdress throws here.
            string srvDomain = this.ActiveProfile.ServerAdress;
            srvDomain = srvDomain.Contains(":") ? srvDomain.Remove(srvDomain.LastIndexOf(':')) : srvDomain; 
            return LoginControl.Instance.Connection.LoginName == this.ActiveProfile.LoginName && LoginControl.Instance.Connection.ServerDomain == srvDomain;
        }

        public bool CanUseValuesFromProfile()
        {
            // True when the profile matches the current connection and holds a password, so its
            // stored credentials can be used.
            return this.IsActiveProfileUsed() && !String.IsNullOrEmpty(this.ActiveProfile.LoginPassword);
        }

        public bool CanUseValuesFromProfileForAutoLogin()
        {
            // Adds the profile's AutoLogin flag on top of CanUseValuesFromProfile.
            return this.ActiveProfile.AutoLogin && this.CanUseValuesFromProfile();
        }

        /// <summary>
        /// Load profiles from local settings by string - decrypt data
        /// </summary>
        public void LoadProfiles()
        {
            // data are not stored
            if (String.IsNullOrEmpty(SecurePttWindowsClient.Properties.Settings.Default.UserProfiles)) return;

            // decrypt data
            byte[] encryptedData = Convert.FromBase64String(SecurePttWindowsClient.Properties.Settings.Default.UserProfiles);
            // Unprotect succeeds only for the same Windows user and the same entropy used in
            // StoreProfiles. Otherwise it throws CryptographicException, which is not caught here,
            // and invalid Base64 throws on the line above.
            byte[] decryptedData = ProtectedData.Unprotect(encryptedData, entropyData, DataProtectionScope.CurrentUser);
            // The bytes are decoded as UTF-16, matching the encoding StoreProfiles uses before
            // encrypting.
            string plainData = UnicodeEncoding.Unicode.GetString(decryptedData);

            // deserialize profiles
            XmlSerializer serializer = new XmlSerializer(typeof(BindingList<UserProfile>));
            using (StringReader stringReader = new StringReader(plainData))
            {
                BindingList<UserProfile> loadedProfiles = (BindingList<UserProfile>)serializer.Deserialize(stringReader);

                // Profiles is updated in place, so anything bound to this BindingList keeps
                // observing the same object. Each existing position keeps its IsActive flag but
                // takes the loaded data. Extra loaded profiles are appended with their saved
                // flags, and surplus old ones are removed from the end. Example: 3 current and 2
                // loaded means positions 0 and 1 are replaced and position 2 is removed.
                for (int i = 0; i < loadedProfiles.Count; i++)
                {
                    if (i < this.Profiles.Count)
                    {
                        // keep watching on active profile even when profile was deserialized
                        loadedProfiles[i].IsActive = this.Profiles[i].IsActive;
                        this.Profiles[i] = loadedProfiles[i];
                    }
                    else
                    {
                        this.Profiles.Add(loadedProfiles[i]);
                    }
                }
                // remove unnecesary profiles
                while (this.Profiles.Count > loadedProfiles.Count)
                    this.Profiles.RemoveAt(this.Profiles.Count - 1);
            }
        }

        public void StoreProfiles()
        {
            // create string
            string storedProfiles = String.Empty;
            XmlSerializer serializer = new XmlSerializer(typeof(BindingList<UserProfile>));
            using (StringWriter stringWriter = new StringWriter())
            {
                // XmlSerializer writes every public read/write property of each profile, including
                // IsActive, LoginPassword and CertificateHashString. The password sits in this XML
                // as plain text until the encryption step below.
                serializer.Serialize(stringWriter, this.Profiles);
                storedProfiles = stringWriter.ToString();
            }

            // encrypt data
            var plainData = UnicodeEncoding.Unicode.GetBytes(storedProfiles); // string to bytes
            // Encrypted for the current Windows user with the same entropy that LoadProfiles
            // passes to Unprotect.
            var encryptedData = ProtectedData.Protect(plainData, entropyData, DataProtectionScope.CurrentUser);

            // store
            SecurePttWindowsClient.Properties.Settings.Default.UserProfiles = Convert.ToBase64String(encryptedData); // SecurePttWindowsClient.Properties.Settings.Default.UserProfiles must be string type!                 
            // Without Save the new value lives only in memory and is lost when the program exits.
            SecurePttWindowsClient.Properties.Settings.Default.Save(); //setting_save
        }

        /// <summary>
        /// Handles Property changes during display Profiles
        /// </summary>
        public class UserProfile : INotifyPropertyChanged
        {
            #region inotify property changed
            public event PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(string name)
            {
                // Copying the delegate to a local first means a handler removed between the null
                // check and the call cannot cause a null reference.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) //control if there are any suscribers in PropertyChanged
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }
            #endregion
            private Boolean _isActive;
            private String _profileName;
            private Boolean _autoLogin;
            private String _loginName;
            private String _serverAdress;
            private String _serverPort;
            private String _loginPassword;
            private String _certificateHashString;

            #region profile data properties
            /// <summary>
            /// IsActive and CertificateHashString raise no PropertyChanged, so bound views are not
            /// told when they change.
            /// </summary>
            public Boolean IsActive
            {
                get
                {
                    return this._isActive;
                }
                set
                {
                    this._isActive = value;
                }
            }
            public String ProfileName
            {
                get
                {
                    return this._profileName;
                }
                set
                {
                    this._profileName = value;
                    this.OnPropertyChanged("ProfileName");
                }
            }
            public Boolean AutoLogin
            {
                get
                {
                    return this._autoLogin;
                }
                set
                {
                    // Turning AutoLogin off also clears the password and certificate hash, which
                    // raises a LoginPassword change too. Turning it on leaves both as they are.
                    this._autoLogin = value;
                    this.OnPropertyChanged("AutoLogin");
                    // clear password and certhash fields
                    if (!value)
                    {
                        this.ClearCredentials();
                    }
                }
            }
            public String LoginName
            {
                get
                {
                    return this._loginName;
                }
                set
                {
                    this._loginName = value;
                    this.OnPropertyChanged("LoginName");
                }
            }
            public String ServerAdress
            {
                get
                {
                    return this._serverAdress;
                }
                set
                {
                    this._serverAdress = value;
                    this.OnPropertyChanged("ServerAdress");
                }
            }
            public String ServerPort
            {
                get
                {
                    return this._serverPort;
                }
                set
                {
                    this._serverPort = value;
                    this.OnPropertyChanged("ServerPort");
                }
            }
            public String LoginPassword
            {
                get
                {
                    return this._loginPassword;
                }
                set
                {
                    this._loginPassword = value;
                    this.OnPropertyChanged("LoginPassword");
                }
            }
            public String CertificateHashString
            {
                get
                {
                    return this._certificateHashString;
                }
                set
                {
                    this._certificateHashString = value;
                }
            }
            #endregion
            #region constructors
            /// <summary>
            /// All string fields start empty rather than null, so checks such as IsValid and
            /// IsActiveProfileUsed work on a fresh profile. XmlSerializer also needs this
            /// parameterless constructor when loading.
            /// </summary>
            public UserProfile()
            {
                this._profileName        =
                this._loginName          =
                this._loginPassword      =
                this._serverAdress       = 
                this._serverPort         = String.Empty;
                this._certificateHashString = String.Empty;
            }
            /// <summary>
            /// For default Profile
            /// </summary>
            public UserProfile(String profilename, Boolean activ)
            {
                // The default profile gets port "5063", the same as Connection.DefaultPort, with
                // empty login, password and address; AutoLogin stays false.
                this._profileName    =profilename;
                this._serverPort = "5063";
                this._isActive = activ;
                this._loginName      =
                this._loginPassword  =
                this._serverAdress   = String.Empty;
                this._certificateHashString = String.Empty;
            }
            /// <summary>
            /// AutoLogin and IsActive stay false, and the values are stored exactly as given, nulls
            /// included.
            /// </summary>
            public UserProfile(String profilname, String loginname, String server, String port, String password, String certHash)
            {
                this._profileName = profilname;
                this._loginName = loginname;
                this._serverAdress = server;
                this._serverPort = port;
                this._loginPassword = password;
                this._certificateHashString = certHash;
            }
            #endregion
            /// <summary>
            /// A password is required, so a profile whose credentials were cleared by setting
            /// AutoLogin to false is not valid. ServerPort is not checked.
            /// </summary>
            public Boolean IsValid()
            {
                return !String.IsNullOrEmpty(this.LoginName) && !String.IsNullOrEmpty(this.ServerAdress) && !String.IsNullOrEmpty(this.LoginPassword);
            }

            public void ClearCredentials()
            {
                // Going through the property notifies listeners of the LoginPassword change.
                // Clearing CertificateHashString raises nothing.
                this.LoginPassword = String.Empty;
                this.CertificateHashString = String.Empty;
            }
        }
    }
}
