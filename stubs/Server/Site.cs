// Stand-in for the site's server: the site it serves (cluster, servers, cameras, users, groups, the
// sessions of other clients), read
// from site.json, and the password checks of the login service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Server
{
    public class Site
    {
        public Entity Cluster { get; set; }
        public List<Entity> Servers { get; set; } = new List<Entity>();
        public List<Entity> Cameras { get; set; } = new List<Entity>();
        public List<User> Users { get; set; } = new List<User>();
        public List<Group> Groups { get; set; } = new List<Group>();
        public List<AlarmsService.SiteAlarm> Alarms { get; set; } = new List<AlarmsService.SiteAlarm>();
        /// <summary>Sessions of other clients already logged in when the server starts.</summary>
        public List<LoginSession> LoginSessions { get; set; } = new List<LoginSession>();
        /// <summary>The packages the server serves (GET /engine/packages/{name}): the system bug report, the client upgrade.</summary>
        public List<Package> Packages { get; set; } = new List<Package>();
        /// <summary>The port of the Tranquility API over TLS (the client's KEY_TQ_PORT); 0 for none.</summary>
        public int TranquilityPort { get; set; }

        public static Site Load(string path) => JsonConvert.DeserializeObject<Site>(File.ReadAllText(path));

        public User FindUser(string name) => Users.FirstOrDefault(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase));

        public class Entity
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
            public string Address { get; set; }
            public int Port { get; set; }
            public Guid Server { get; set; }
            /// <summary>A camera's PTZ part, when it has one.</summary>
            public Entity Ptz { get; set; }
            /// <summary>A camera's digital outputs.</summary>
            public List<Entity> DigitalOutputs { get; set; } = new List<Entity>();
        }

        /// <summary>
        /// A session of another client: its id, user, machine, client type (ClientType's name,
        /// e.g. "WebClient") and login time.
        /// </summary>
        public class LoginSession
        {
            public Guid Id { get; set; }
            public string User { get; set; }
            public string Computer { get; set; }
            public string ClientType { get; set; }
            public DateTime LoginTime { get; set; }
        }

        /// <summary>A package by name, of a version (the client's), served as that many blank bytes.</summary>
        public class Package
        {
            public string Name { get; set; }
            public string Version { get; set; }
            public long Size { get; set; }
        }

        public class Group
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
            public List<string> Privileges { get; set; } = new List<string>();
        }

        /// <summary>
        /// A user signs in with the salted scheme (PBKDF2-SHA1 of the password over a salt made
        /// from the user id, 1000 rounds) unless its "scheme" is "legacy" (SHA1 of the password).
        /// Either way the client proves the password with SHA1(nonce + key).
        /// </summary>
        public class User
        {
            public const int Iterations = 1000;
            public Guid Id { get; set; }
            public string Name { get; set; }
            public string Password { get; set; }
            public string Scheme { get; set; }
            public List<string> Groups { get; set; } = new List<string>();

            [JsonIgnore] public bool IsLegacy => Scheme == "legacy";
            [JsonIgnore] public byte[] Salt => Encoding.UTF8.GetBytes(Id.ToString());

            public byte[] Key(string password)
            {
                byte[] pw = Encoding.UTF8.GetBytes(password ?? "");
                if (IsLegacy)
                    using (var sha1 = SHA1.Create()) return sha1.ComputeHash(pw);
                using (var kdf = new Rfc2898DeriveBytes(pw, Salt, Iterations)) return kdf.GetBytes(20);
            }

            public bool CheckProof(byte[] nonce, byte[] proof)
            {
                using (var sha1 = SHA1.Create())
                    return proof != null && sha1.ComputeHash(nonce.Concat(Key(Password)).ToArray()).SequenceEqual(proof);
            }

            public bool CheckPassword(string password) => Key(password).SequenceEqual(Key(Password));
        }
    }
}
