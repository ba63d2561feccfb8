/*
 * Keeps named groups, each holding a list of item keys, and saves them to a file encrypted with
 * Windows DPAPI for the current user, then reads them back. Store serializes the whole object with
 * BinaryFormatter, protects the bytes and overwrites the file. Load undoes both steps;
 * GroupListBinder limits which types the data may contain, and only Groups is taken from the
 * result. BelongToGroup maps an item key back to the GUID of the group that lists it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

namespace SecurePttWindowsClient
{
    [Serializable]
    public class GroupList
    {
        [Serializable]
        public class Group
        {
            public string GroupName;
            public string GroupGUID;
            public GroupableList.GroupFlags GroupFlags;

            public bool IsExpanded = true;

            public List<string> ItemList = new List<string>();

            public Group()
            {
            }

            /// <summary>
            /// Copies the item's Text into GroupName and its Name into GroupGUID, along with its
            /// expansion state and flags; ItemList starts empty, so the caller fills it.
            /// </summary>
            public Group(GroupableList.Item group)
            {
                GroupName = group.Text;
                GroupGUID = group.Name;
                IsExpanded = group.IsExpanded;
                GroupFlags = group.GroupFlags;
            }
        }

        sealed class GroupListBinder : SerializationBinder
        {
            static readonly Type[] allowedTypes =
            {
                typeof(GroupList),
                typeof(Group),
                typeof(List<Group>),
                typeof(Group[]),
                typeof(List<string>),
                typeof(string[]),
                typeof(GroupableList.GroupFlags)
            };

            /// <summary>
            /// Resolves "typeName, assemblyName" and accepts only the exact types in allowedTypes.
            /// An unresolvable or unlisted type throws SerializationException, which aborts Load. A
            /// new field of any other type must be added to the list, or files holding it will not
            /// load.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !allowedTypes.Contains(type))
                    throw new SerializationException("Unexpected type in group list: " + typeName);
                return type;
            }
        }

        /// <summary>
        /// Protect and Unprotect must receive the same bytes; if they change, existing files fail
        /// to decrypt and Unprotect throws CryptographicException.
        /// </summary>
        static readonly byte[] entropyData = Encoding.UTF8.GetBytes("GROUPLIST_ENTROPY_PLACEHOLDER");
        public List<Group> Groups = new List<Group>();

        public GroupList()
        {
        }

        /// <summary>
        /// A null or empty path is ignored. A missing parent folder is created, and FileMode.Create
        /// truncates any existing file.
        /// </summary>
        public void Store(string file)
        {
            if (string.IsNullOrEmpty(file))
                return;

            var folder = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            
            using (var serialized = new MemoryStream())
            {
                var bf = new BinaryFormatter();
                bf.Serialize(serialized, this);
                // CurrentUser scope means only the same Windows user account can decrypt the file.
                var buffer = ProtectedData.Protect(serialized.ToArray(), entropyData, DataProtectionScope.CurrentUser);
                using (FileStream fs = new FileStream(file, FileMode.Create))
                {
                    fs.Write(buffer, 0, buffer.Length);
                }
            }
        }

        /// <summary>
        /// A missing file leaves Groups unchanged. Errors from Unprotect or Deserialize propagate
        /// before the assignment, so Groups also stays untouched on failure.
        /// </summary>
        public void Load(string file)
        {
            if (string.IsNullOrEmpty(file))
                return;

            if (!File.Exists(file))
                return;

            var buffer = ProtectedData.Unprotect(File.ReadAllBytes(file), entropyData,DataProtectionScope.CurrentUser);
            using (var stream = new MemoryStream(buffer))
            {
                var bf = new BinaryFormatter { Binder = new GroupListBinder() };
                this.Groups = ((GroupList)bf.Deserialize(stream)).Groups;
            }
        }

        /// <summary>
        /// Scans groups in list order and returns the first match, so a key listed in two groups
        /// maps to the earlier group. Example: key "a" in groups G1 and G2 returns G1's GUID; a key
        /// found nowhere returns null.
        /// </summary>
        public string BelongToGroup(string itemkey)
        {
            foreach (var group in Groups)
                foreach (var item in group.ItemList)
                    if (item == itemkey)
                        return group.GroupGUID;
            return null;
        }
    }
}
