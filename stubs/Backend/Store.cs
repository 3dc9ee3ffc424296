// Stands in for the TordeRix servers' databases: the in-memory data of the backend replacement, filled from
// seed.json (shipped inside this assembly) on every start. Tests read it through BackendServer.StoreOf(app).
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Globalization;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using Microsoft.IdentityModel.Tokens;

namespace Backend
{
    /// <summary>
    /// Deserializes the embedded seed into the lists, then adds to Fhir one Patient resource per
    /// patient row and one Observation per timed value of each series, with LOINC codings, units
    /// and reference ranges taken from Codes, and components for array values. Tokens are
    /// HMAC-signed JWTs whose key is drawn anew for each Store, so a token validates only against
    /// the Store that issued it and not after a restart.
    /// </summary>
    public class User
    {
        public int userId { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }
        public string password { get; set; }
        public string deviceId { get; set; }
        public string deviceOs { get; set; }
        /// <summary>note, patient_list, messaging, transcription, orders: "full access" / "read only" / "no access".</summary>
        public Dictionary<string, string> permissions { get; set; }
        public string fullName => (firstName + " " + lastName).Trim();
        internal string otp;
        internal DateTime otpExpires;
        internal bool otpVerified;

        public string Permission(string area) => permissions != null && permissions.TryGetValue(area, out var p) ? p : "no access";
        public bool CanRead(string area) => Permission(area) != "no access";
        public bool CanWrite(string area) => Permission(area) == "full access";
    }

    public class PatientRow
    {
        public string patientId { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string gender { get; set; }
        public DateTime dob { get; set; }
        public string roomId { get; set; }
        /// <summary>The user whose list holds the patient; 0 when on nobody's list.</summary>
        public int userId { get; set; }
        public string status { get; set; }
        public string customId { get; set; }
        public string chiefComplaint { get; set; }
        public string priority { get; set; }
        public DateTime arrival { get; set; }
    }

    public class NoteSection
    {
        public string Description { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string Createdby { get; set; }
        public string UpdatedBy { get; set; }
        public string Disposition { get; set; }
    }

    public class Note
    {
        public int noteId { get; set; }
        public int userId { get; set; }
        public string roomNo { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public DateTime createdDate { get; set; }
        public DateTime updatedDate { get; set; }
        /// <summary>0 incomplete, 1 complete, 2 archived, 3 draft.</summary>
        public int status { get; set; }
        public NoteSection PhysicalExam { get; set; }
        public NoteSection PastHistory { get; set; }
        public NoteSection ReviewOfSystem { get; set; }
        public NoteSection AP { get; set; }
    }

    public class ChatGroup
    {
        public int id { get; set; }
        public string name { get; set; }
        public int createdBy { get; set; }
    }

    public class GroupMember
    {
        public int id { get; set; }
        public int groupId { get; set; }
        public int userId { get; set; }
    }

    public class ChatMessage
    {
        public int senderId { get; set; }
        /// <summary>The receiving user, or the group when isGroup.</summary>
        public int receiverId { get; set; }
        public bool isGroup { get; set; }
        public string message { get; set; }
        public DateTime createdDate { get; set; }
    }

    public class Binary
    {
        public string contentType { get; set; }
        public string data { get; set; }
    }

    public class Orderable
    {
        public int ID { get; set; }
        public string OrderName { get; set; }
        public int Category { get; set; }
        public List<string> say { get; set; }
    }

    public class CodeInfo
    {
        public string name { get; set; }
        public string category { get; set; }
        public string unit { get; set; }
        public string range { get; set; }
        public List<string> components { get; set; }
        public List<string> say { get; set; }
    }

    public record OutboxMail(string To, int UserId, string Code, string Text, DateTime At);
    public record WebSignIn(string Code, int UserId, string Email, DateTime At);

    public class Store
    {
        public List<User> Users { get; set; } = new();
        public Dictionary<string, Dictionary<string, string>> Roles { get; set; } = new();
        public List<PatientRow> Patients { get; set; } = new();
        public Dictionary<string, CodeInfo> Codes { get; set; } = new();
        public List<Orderable> Orderables { get; set; } = new();
        public List<Note> Notes { get; set; } = new();
        public List<ChatGroup> Groups { get; set; } = new();
        public List<GroupMember> Members { get; set; } = new();
        public List<ChatMessage> Messages { get; set; } = new();
        public Dictionary<string, Binary> Binaries { get; set; } = new();
        /// <summary>FHIR resources (DSTU2 shape): the seed's own ones plus the Patients and Observations built from it.</summary>
        public List<JsonObject> Fhir { get; } = new();
        /// <summary>Mail the server "sent": e-mail verification codes.</summary>
        public List<OutboxMail> Outbox { get; } = new();
        /// <summary>Web sessions signed in through the web-login hub (scanned QR code).</summary>
        public List<WebSignIn> WebSignIns { get; } = new();
        /// <summary>Lifetime of tokens issued from now on.</summary>
        public TimeSpan TokenLifetime { get; set; } = TimeSpan.FromHours(8);
        /// <summary>Held while a request or hub call uses the data; take it to read consistently while the server runs.</summary>
        public SemaphoreSlim Gate { get; } = new(1, 1);

        readonly SymmetricSecurityKey key = new(RandomNumberGenerator.GetBytes(32));
        static readonly JwtSecurityTokenHandler jwt = new() { MapInboundClaims = false };

        public static Store Load()
        {
            using var stream = typeof(Store).Assembly.GetManifestResourceStream("Backend.seed.json");
            var root = JsonNode.Parse(stream).AsObject();
            var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);
            var store = root.Deserialize<Store>(options);
            foreach (var r in root["fhir"].AsArray())
                store.Fhir.Add(r.DeepClone().AsObject());
            foreach (var p in store.Patients)
                store.Fhir.Add(new JsonObject
                {
                    ["resourceType"] = "Patient", ["id"] = p.patientId, ["active"] = p.status == "Active",
                    ["name"] = new JsonArray(new JsonObject { ["use"] = "official", ["given"] = new JsonArray(p.firstName), ["family"] = new JsonArray(p.lastName) }),
                    ["gender"] = p.gender, ["birthDate"] = p.dob.ToString("yyyy-MM-dd"),
                });
            foreach (var s in root["series"].AsArray())
            {
                var patient = (string)s["patient"];
                var code = (string)s["code"];
                int n = 0;
                foreach (var (when, value) in s["values"].AsObject())
                {
                    var obs = new JsonObject
                    {
                        ["resourceType"] = "Observation", ["id"] = $"obs-{patient}-{code}-{++n}", ["status"] = "final",
                        ["category"] = new JsonObject { ["coding"] = new JsonArray(new JsonObject { ["system"] = "http://hl7.org/fhir/observation-category", ["code"] = store.Codes[code].category }) },
                        ["code"] = store.Concept(code), ["subject"] = new JsonObject { ["reference"] = "Patient/" + patient },
                        ["effectiveDateTime"] = when,
                    };
                    if (value is JsonArray parts)
                        obs["component"] = new JsonArray(store.Codes[code].components.Select((c, i) => (JsonNode)store.Measured(new JsonObject { ["code"] = store.Concept(c) }, c, parts[i])).ToArray());
                    else
                        store.Measured(obs, code, value);
                    store.Fhir.Add(obs);
                }
            }
            return store;
        }

        JsonObject Concept(string code) => new()
        {
            ["coding"] = new JsonArray(new JsonObject { ["system"] = "http://loinc.org", ["code"] = code, ["display"] = Codes[code].name }),
            ["text"] = Codes[code].name,
        };

        JsonObject Measured(JsonObject target, string code, JsonNode value)
        {
            var info = Codes[code];
            target["valueQuantity"] = new JsonObject { ["value"] = value.DeepClone(), ["unit"] = info.unit };
            if (info.range != null)
            {
                var r = info.range.Split('-');
                target["referenceRange"] = new JsonArray(new JsonObject { ["low"] = new JsonObject { ["value"] = decimal.Parse(r[0], CultureInfo.InvariantCulture) }, ["high"] = new JsonObject { ["value"] = decimal.Parse(r[1], CultureInfo.InvariantCulture) } });
            }
            return target;
        }

        public User FindUser(string email) => Users.FirstOrDefault(u => string.Equals(u.email, email?.Trim(), StringComparison.OrdinalIgnoreCase));

        public User AddUser(string firstName, string lastName, string email, string password, string role)
        {
            var user = new User
            {
                userId = Users.Count == 0 ? 1 : Users.Max(u => u.userId) + 1, firstName = firstName, lastName = lastName,
                email = email.Trim().ToLowerInvariant(), password = password,
                permissions = new Dictionary<string, string>(Roles.TryGetValue(role ?? "", out var p) ? p : Roles["LITE"]),
            };
            Users.Add(user);
            return user;
        }

        /// <summary>The latest verification code sent to this e-mail, or null.</summary>
        public string LastCode(string email) => Outbox.LastOrDefault(m => string.Equals(m.To, email, StringComparison.OrdinalIgnoreCase))?.Code;

        public string IssueToken(User user) => IssueToken(user, TokenLifetime);

        /// <summary>A signed JWT for the user; a negative lifetime gives a token that is already expired.</summary>
        public string IssueToken(User user, TimeSpan lifetime) => jwt.WriteToken(new JwtSecurityToken(
            "torderix-backend", "torderix",
            new[] { new Claim("sub", user.userId.ToString()), new Claim("email", user.email) },
            null, DateTime.UtcNow + lifetime, new SigningCredentials(key, SecurityAlgorithms.HmacSha256)));

        /// <summary>The user of a valid, unexpired token ("bearer " prefix allowed), or null.</summary>
        public User UserFromToken(string token)
        {
            token = token?.Trim() ?? "";
            if (token.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase))
                token = token.Substring(7).Trim();
            if (token.Length == 0)
                return null;
            try
            {
                var principal = jwt.ValidateToken(token, new TokenValidationParameters
                {
                    ValidIssuer = "torderix-backend", ValidAudience = "torderix", IssuerSigningKey = key, ClockSkew = TimeSpan.Zero,
                }, out _);
                var id = principal.FindFirst("sub")?.Value;
                return Users.FirstOrDefault(u => u.userId.ToString() == id);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
