// Stand-in for the push-to-talk server's storage: a plain folder on this machine that every client
// shares (SPTT_SERVER_DIR, by default SPttServer in the user's application data). Below its root:
//   server-cert.pem                the server's certificate
//   controlflags.txt               the features every user is permitted (OnControlFlag)
//   version.txt                    the newest client release (OnNewAppVersionAvailable)
//   users/<address>/account.txt    an account: nick, password, whether it was given a card
//   users/<address>/presence.txt   its connection, presence, client type, login method, last seen
//   users/<address>/recents.txt    its recent list (PttComClass.Recents.cs)
//   sessions/<id>/session.txt      a call or conference: its members and their part (SessionRecord)
//   cards/<name>.card              smart cards handed out (copied by hand into a client's card file)
// Text files hold "key=value" lines; lines starting with "#" are comments and are kept on rewrite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace SPttComLib
{
    /// <summary>
    /// The server folder: its root, per-user folders, and key=value files read and written under a
    /// lock that every process sharing the folder honours.
    /// </summary>
    internal sealed class ServerStore
    {
        public const string RootVariable = "SPTT_SERVER_DIR";

        // One lock per process; inside it, the lock file excludes the other processes.
        private static readonly object Gate = new object();
        private static int _depth;

        public string Root { get; private set; }

        public ServerStore()
        {
            Root = Environment.GetEnvironmentVariable(RootVariable);
            if (string.IsNullOrEmpty(Root))
                Root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SPttServer");
        }

        /// <summary>
        /// The server answers while its folder is there; renamed away, the connection is lost.
        /// </summary>
        public bool IsReachable
        {
            get { return Directory.Exists(Path.Combine(Root, "users")); }
        }

        /// <summary>
        /// Fills a missing or empty server folder from the seed, once, when the engine boots.
        /// </summary>
        public void Seed(string seedDir)
        {
            if (Directory.Exists(Root) && Directory.EnumerateFileSystemEntries(Root).Any())
                return;
            foreach (var file in Directory.GetFiles(seedDir, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(Root, file.Substring(seedDir.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // Another client booting at the same moment may have copied it already.
                if (!File.Exists(target))
                    File.Copy(file, target);
            }
        }

        public string PathOf(string name)
        {
            return Path.Combine(Root, name);
        }

        public string UserFile(string address, string name)
        {
            return Path.Combine(Root, "users", address.ToLowerInvariant(), name);
        }

        /// <summary>
        /// The addresses of all accounts, in order.
        /// </summary>
        public List<string> Accounts()
        {
            return Locked(() => Directory.GetDirectories(Path.Combine(Root, "users"))
                .Where(dir => File.Exists(Path.Combine(dir, "account.txt")))
                .Select(Path.GetFileName).OrderBy(address => address, StringComparer.Ordinal).ToList());
        }

        /// <summary>
        /// A file's values; null when it does not exist.
        /// </summary>
        public Dictionary<string, string> Read(string path)
        {
            return Locked(() => ReadValues(path));
        }

        /// <summary>
        /// The lines of a file that are neither comments nor blank.
        /// </summary>
        public string[] ReadLines(string path)
        {
            return Locked(() => File.ReadAllLines(path).Select(line => line.Trim())
                .Where(line => line.Length > 0 && !line.StartsWith("#")).ToArray());
        }

        /// <summary>
        /// Reads a file's values (none when it does not exist), lets change alter them and writes
        /// them back unless there are none, all under the lock. A new file starts with header.
        /// </summary>
        public void Update(string path, string header, Action<Dictionary<string, string>> change)
        {
            Locked(() =>
            {
                var values = ReadValues(path) ?? new Dictionary<string, string>();
                change(values);
                if (values.Count > 0)
                    WriteValues(path, header, values);
                return true;
            });
        }

        /// <summary>
        /// Runs action while holding the server's lock file (server.lock), nested calls included.
        /// </summary>
        public T Locked<T>(Func<T> action)
        {
            lock (Gate)
            {
                if (_depth > 0)
                    return action();
                var lockPath = PathOf("server.lock");
                FileStream held = null;
                while (held == null)
                {
                    if (!Directory.Exists(Root))
                        throw new DirectoryNotFoundException(Root);
                    try
                    {
                        held = new FileStream(lockPath, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose);
                    }
                    catch (IOException)
                    {
                        // A lock left by a process that died holding it is broken after 5 seconds.
                        var written = File.GetLastWriteTimeUtc(lockPath);
                        if (written.Year > 1601 && written < DateTime.UtcNow.AddSeconds(-5))
                            File.Delete(lockPath);
                        Thread.Sleep(10);
                    }
                }
                using (held)
                {
                    _depth++;
                    try
                    {
                        return action();
                    }
                    finally
                    {
                        _depth--;
                    }
                }
            }
        }

        /// <summary>
        /// The key=value lines of a file, without its comments; null when it does not exist.
        /// </summary>
        public static Dictionary<string, string> ReadValues(string path)
        {
            if (!File.Exists(path))
                return null;
            var values = new Dictionary<string, string>();
            foreach (var line in File.ReadAllLines(path))
            {
                var equals = line.IndexOf('=');
                if (!line.StartsWith("#") && equals > 0)
                    values[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
            return values;
        }

        /// <summary>
        /// Writes values as key=value lines below the file's own comment lines, or below header
        /// when the file is new.
        /// </summary>
        public static void WriteValues(string path, string header, Dictionary<string, string> values)
        {
            var comments = File.Exists(path)
                ? File.ReadAllLines(path).Where(line => line.StartsWith("#")).ToArray()
                : new[] { header };
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, comments.Concat(values.Select(value => value.Key + "=" + value.Value)));
        }
    }

    internal static class ValuesExtensions
    {
        /// <summary>
        /// The value of key; empty when values is null or lacks it.
        /// </summary>
        public static string Get(this Dictionary<string, string> values, string key)
        {
            string value;
            return values != null && values.TryGetValue(key, out value) ? value : string.Empty;
        }
    }
}
