/*
 * Holds the default client settings, language, maximum picture size as text, and user profiles, in
 * a serializable form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using SecurePttWindowsClient.Properties;
using Utils;
using SPttComLib;

namespace SecurePttWindowsClient
{
    [Serializable]
    public class DefaultSettings
    {
        public String Language;
        public String MaxPictureSize;
        public List<ProfMng.UserProfile> UserProfiles;
    }
}
