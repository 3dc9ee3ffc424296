// Stands in for the TordeRix REST API at {server}api/: users (sign-in, sign-up, e-mail code, password reset),
// patients and their clinical data, notes, chat users and groups. Every answer is the envelope
// {statusCode, responseMessage, result}. A bearer token is required wherever the app sends one (401 when missing,
// invalid or expired); 403 when the user's permission doesn't allow the call; 404 when the thing asked for doesn't
// exist (and for "no notes with this status", which the app takes as "none"). Failures that the app reads from the
// envelope (wrong password, taken e-mail, wrong code, ...) answer HTTP 200 with the code in statusCode.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;

namespace Backend
{
    public class LoginBody
    {
        public string email { get; set; }
        public string password { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string deviceId { get; set; }
        public string deviceOs { get; set; }
    }

    public class SearchBody
    {
        public string PatientID { get; set; }
        public string personName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ObservationCode { get; set; }
        public string ObservationType { get; set; }
        public string Labtype { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class ChatGroupBody
    {
        public int CreatedBy { get; set; }
        public string GroupName { get; set; }
    }

    public class MemberBody
    {
        public int ChatGroupId { get; set; }
        public long UserId { get; set; }
    }

    static class Api
    {
        public static IResult Env(object result, string message = "Success", int code = 200, int http = 200) =>
            Results.Json(new { statusCode = code, responseMessage = message, result }, statusCode: http);

        static IResult Refused(string area) => Env(null, $"Your {area} permission does not allow this.", 403, 403);
        static IResult NotFound(string what) => Env(null, what + " not found.", 404, 404);
        static User Me(HttpContext c) => (User)c.Items["me"];
        static string Q(HttpContext c, string name) => c.Request.Query[name].ToString();
        static bool ForMe(HttpContext c, string name) => Q(c, name) == "" || Q(c, name) == Me(c).userId.ToString();

        public static object LoginView(Store s, User u, bool withToken) => new
        {
            u.userId, u.email, u.fullName, u.firstName, u.lastName, u.deviceId, u.deviceOs,
            token = withToken ? s.IssueToken(u) : null,
            userPermission = JsonSerializer.Serialize(u.permissions),
        };

        static object PatientView(Store s, PatientRow p, int index)
        {
            var today = DateTime.UtcNow.Date;
            var age = today.Year - p.dob.Year - (p.dob.Date > today.AddYears(p.dob.Year - today.Year) ? 1 : 0);
            return new
            {
                Id = index + 1, PatientId = p.patientId, UserId = p.userId, FirstName = p.firstName, LastName = p.lastName,
                FullName = p.firstName + " " + p.lastName, Gender = p.gender, DOB = p.dob, Age = age,
                AgeGender = $"{age} {char.ToUpperInvariant(p.gender[0])}", CustomID = p.customId, Status = p.status,
                RoomId = p.roomId, ChiefComplaint = p.chiefComplaint, ArrivalDateTime = p.arrival,
                EncounterId = (string)Fhir.Search(s, "Encounter", new[] { ("patient", p.patientId) }).FirstOrDefault()?["id"],
                EncounterPriority = p.priority, AssignedPatient = p.userId > 0, TestData = false,
            };
        }

        public static void Map(WebApplication app, Store s)
        {
            var api = app.MapGroup("/api");
            var auth = api.MapGroup("").AddEndpointFilter(async (ic, next) =>
            {
                var me = s.UserFromToken(ic.HttpContext.Request.Headers.Authorization.ToString());
                if (me == null)
                    return Env(null, "Missing, invalid or expired token.", 401, 401);
                ic.HttpContext.Items["me"] = me;
                return await next(ic);
            });
            MapUsers(api, s);
            MapPatients(auth.MapGroup("Patient").AddEndpointFilter(async (ic, next) =>
                Me(ic.HttpContext).CanRead("patient_list") ? await next(ic) : Refused("patient list")), s);
            MapNotes(auth.MapGroup("Note").AddEndpointFilter(async (ic, next) =>
                Me(ic.HttpContext).CanRead("note") ? await next(ic) : Refused("note")), s);
            MapChat(auth.MapGroup("Chat"), s);
        }

        static void MapUsers(RouteGroupBuilder api, Store s)
        {
            api.MapPost("user/login", (LoginBody b) =>
            {
                var u = s.FindUser(b.email);
                if (u == null || string.IsNullOrEmpty(b.password) || u.password != b.password)
                    return Env(null, "Invalid email or password.", 401);
                u.deviceId = b.deviceId;
                u.deviceOs = b.deviceOs;
                return Env(LoginView(s, u, true), "Login successful.");
            });
            api.MapPost("User/RegisterDevice", (HttpContext c, LoginBody b) =>
            {
                if (string.IsNullOrWhiteSpace(b.email) || string.IsNullOrEmpty(b.password))
                    return Env(null, "E-mail and password are required.", 400);
                if (s.FindUser(b.email) != null)
                    return Env(null, "This e-mail is already registered.", 409);
                var u = s.AddUser(b.firstName, b.lastName, b.email, b.password, Q(c, "userRole"));
                u.deviceId = b.deviceId;
                u.deviceOs = b.deviceOs;
                return Env(new { u.userId, u.firstName, u.lastName, u.email, u.deviceOs, u.deviceId }, "User registered successfully.");
            });
            api.MapGet("user/VerifyEmail", (HttpContext c) =>
            {
                var u = s.FindUser(Q(c, "Email"));
                if (u == null)
                    return Env(null, "No account uses this e-mail.", 404);
                u.otp = RandomNumberGenerator.GetInt32(0, 10000).ToString("D4");
                u.otpExpires = DateTime.UtcNow.AddMinutes(10);
                u.otpVerified = false;
                var mail = new OutboxMail(u.email, u.userId, u.otp, $"Your TordeRix verification code is {u.otp}.", DateTime.UtcNow);
                s.Outbox.Add(mail);
                Console.WriteLine($"[outbox] to {mail.To}: {mail.Text}");
                return Env(LoginView(s, u, false), "A verification code was sent to your e-mail.");
            });
            api.MapGet("user/VerifyOTP", (HttpContext c) =>
            {
                var u = s.Users.FirstOrDefault(x => x.userId.ToString() == Q(c, "userId"));
                if (u?.otp == null || u.otp != Q(c, "otp") || DateTime.UtcNow > u.otpExpires)
                    return Env(false, "The code is not correct.", 400);
                u.otpVerified = true;
                return Env(true, "Code verified.");
            });
            api.MapPost("user/ResetPassword", (LoginBody b) =>
            {
                var u = s.FindUser(b.email);
                if (u == null || !u.otpVerified)
                    return Env(false, "Verify the code sent to your e-mail first.", 403);
                if (string.IsNullOrEmpty(b.password))
                    return Env(false, "A password is required.", 400);
                u.password = b.password;
                u.otp = null;
                u.otpVerified = false;
                return Env(true, "Your password has been changed.");
            });
        }

        static void MapPatients(RouteGroupBuilder patient, Store s)
        {
            patient.MapGet("GetAllAssignedPatient", () => Env(s.Patients.Select((p, i) => PatientView(s, p, i)).ToList()));
            patient.MapGet("AddPatientToList", (HttpContext c) => SetOwner(c, s, true));
            patient.MapDelete("RemovePatientFromList", (HttpContext c) => SetOwner(c, s, false));
            patient.MapPost("SearchPatient", (HttpContext c, SearchBody b) =>
            {
                var query = !string.IsNullOrWhiteSpace(b.FirstName) && !string.IsNullOrWhiteSpace(b.LastName)
                    ? new[] { ("given", b.FirstName.Trim()), ("family", b.LastName.Trim()) }
                    : new[] { ("name", b.personName ?? "") };
                return Env(Fhir.Bundle(c, Fhir.Search(s, "Patient", query)));
            });
            patient.MapPost("SearchVitals", (HttpContext c) => Observations(s, Q(c, "patientId"), "vital-signs", Q(c, "observationCode")));
            patient.MapPost("SearchlLaboratory", (HttpContext c) => Observations(s, Q(c, "patientId"), "laboratory", Q(c, "observationCode")));
            patient.MapPost("SearchLaboratory", (SearchBody b) =>
            {
                var id = b.PatientID ?? (string)Fhir.Search(s, "Patient", new[] { ("name", $"{b.FirstName} {b.LastName} {b.personName}") }).FirstOrDefault()?["id"];
                var code = b.ObservationCode ?? b.Labtype;
                return Env(Fhir.Rows(s, id, b.ObservationType == "vitals" ? "vital-signs" : "laboratory")
                    .Where(r => string.IsNullOrEmpty(code) || r.observationCode == code || (r.observationType ?? "").Contains(code, StringComparison.OrdinalIgnoreCase))
                    .Where(r => (b.StartDate == DateTime.MinValue || r.dateTime >= b.StartDate) && (b.EndDate == DateTime.MinValue || r.dateTime <= b.EndDate))
                    .ToList());
            });
            foreach (var (path, type) in new[] { ("SearchEncounter", "Encounter"), ("DiagnosticReport", "DiagnosticReport"), ("DocumentReference", "DocumentReference") })
                patient.MapPost(path, (HttpContext c) => Env(Fhir.Bundle(c, Fhir.Search(s, type, new[] { ("patient", Q(c, "patientId")), ("_sort:desc", "date") }))));
            patient.MapPost("AllergyIntolerance", (SearchBody b) => Env(Fhir.Allergies(s, b.PatientID)));
            patient.MapPost("Condition", (HttpContext c) => Env(Fhir.Conditions(s, Q(c, "patientId"))));
        }

        static IResult Observations(Store s, string patientId, string category, string code) =>
            Env(Fhir.Rows(s, patientId, category).Where(r => code == "" || r.observationCode == code).ToList());

        static IResult SetOwner(HttpContext c, Store s, bool add)
        {
            var me = Me(c);
            if (!ForMe(c, "userId") || !me.CanWrite("patient_list"))
                return Refused("patient list");
            var p = s.Patients.FirstOrDefault(x => x.patientId == Q(c, "patientId"));
            if (p == null)
                return Env(false, "Patient not found.", 404);
            if (!add && p.userId != me.userId)
                return Env(false, "This patient is not on your list.", 400);
            p.userId = add ? me.userId : 0;
            return Env(true, add ? "Patient added to your list." : "Patient removed from your list.");
        }

        static void MapNotes(RouteGroupBuilder note, Store s)
        {
            note.MapGet("GetNotesUserById", (HttpContext c) =>
                !ForMe(c, "userId") ? Refused("note") : Env(s.Notes.Where(n => n.userId == Me(c).userId).ToList()));
            note.MapGet("GetNotesByStatusIdandUserId", (HttpContext c) =>
            {
                if (!ForMe(c, "userId"))
                    return Refused("note");
                var notes = s.Notes.Where(n => n.userId == Me(c).userId && n.status.ToString() == Q(c, "statusId")).ToList();
                return notes.Count > 0 ? Env(notes) : Env(notes, "No notes with this status.", 404, 404);
            });
            note.MapGet("GetNote", (HttpContext c) =>
                s.Notes.FirstOrDefault(n => n.noteId.ToString() == Q(c, "noteId") && n.userId == Me(c).userId) is Note n ? Env(n) : NotFound("Note"));
            note.MapMethods("AddNote", new[] { "POST", "PUT" }, (HttpContext c, Note body) =>
            {
                if (!Me(c).CanWrite("note"))
                    return Refused("note");
                body.noteId = s.Notes.Select(n => n.noteId).DefaultIfEmpty(0).Max() + 1;
                body.userId = Me(c).userId;
                body.createdDate = body.updatedDate = DateTime.UtcNow;
                s.Notes.Add(body);
                return Env(new { body.noteId }, "Note saved.");
            });
            note.MapPut("UpdateNote", (HttpContext c, Note body) =>
            {
                if (!Me(c).CanWrite("note"))
                    return Refused("note");
                var i = s.Notes.FindIndex(n => n.noteId == body.noteId && n.userId == Me(c).userId);
                if (i < 0)
                    return NotFound("Note");
                body.userId = Me(c).userId;
                body.createdDate = s.Notes[i].createdDate;
                body.updatedDate = DateTime.UtcNow;
                s.Notes[i] = body;
                return Env(new { body.noteId }, "Note updated.");
            });
            note.MapDelete("DeleteNote", (HttpContext c, [FromBody] Note body) =>
            {
                if (!Me(c).CanWrite("note"))
                    return Refused("note");
                var removed = s.Notes.RemoveAll(n => n.noteId == body.noteId && n.userId == Me(c).userId);
                return removed == 0 ? NotFound("Note") : Env(new { body.noteId }, "Note deleted successfully.");
            });
        }

        static void MapChat(RouteGroupBuilder chat, Store s)
        {
            chat.MapGet("UserAndGroups", (HttpContext c) =>
            {
                var me = Me(c).userId;
                var groups = s.Members.Where(m => m.userId == me).Select(m => s.Groups.FirstOrDefault(g => g.id == m.groupId)).Where(g => g != null)
                    .Select(g => new { Id = g.id, Name = g.name, ChatType = false, IsCreated = g.createdBy == me });
                var partners = s.Messages.Where(m => !m.isGroup && (m.senderId == me || m.receiverId == me))
                    .Select(m => m.senderId == me ? m.receiverId : m.senderId).Distinct()
                    .Select(id => s.Users.FirstOrDefault(u => u.userId == id)).Where(u => u != null)
                    .Select(u => new { Id = u.userId, Name = u.fullName, ChatType = true, IsCreated = false });
                return Env(groups.Concat(partners).ToList());
            });
            chat.MapGet("SearchUser", (HttpContext c) =>
            {
                var term = Q(c, "searchTerm").Trim();
                return Env(s.Users.Where(u => u.CanRead("messaging") && term != ""
                        && (u.fullName.Contains(term, StringComparison.OrdinalIgnoreCase) || u.email.Contains(term, StringComparison.OrdinalIgnoreCase)))
                    .Select(u => LoginView(s, u, false)).ToList());
            });
            chat.MapPost("CreateGroup", (HttpContext c, ChatGroupBody b) =>
            {
                if (!Me(c).CanWrite("messaging"))
                    return Refused("messaging");
                if (string.IsNullOrWhiteSpace(b.GroupName))
                    return Env(null, "A group name is required.", 400);
                var g = new ChatGroup { id = s.Groups.Select(x => x.id).DefaultIfEmpty(0).Max() + 1, name = b.GroupName.Trim(), createdBy = Me(c).userId };
                s.Groups.Add(g);
                AddMember(s, g.id, g.createdBy);
                return Env(g.id.ToString(), "Group created successfully.");
            });
            chat.MapGet("GetAssignedUser", (HttpContext c) =>
            {
                var g = s.Groups.FirstOrDefault(x => x.id.ToString() == Q(c, "Id"));
                if (g == null)
                    return NotFound("Group");
                return Env(s.Members.Where(m => m.groupId == g.id).Select(m => new
                {
                    ChatUserGroupId = m.id, ChatGroupId = m.groupId, UserId = m.userId,
                    User = LoginView(s, s.Users.First(u => u.userId == m.userId), false),
                }).ToList());
            });
            chat.MapPost("AssignedGroup", (HttpContext c, List<MemberBody> body) =>
            {
                if (!Me(c).CanWrite("messaging"))
                    return Refused("messaging");
                var added = 0;
                foreach (var m in body)
                    if (s.Groups.Any(g => g.id == m.ChatGroupId) && s.Users.Any(u => u.userId == m.UserId)
                        && !s.Members.Any(x => x.groupId == m.ChatGroupId && x.userId == m.UserId))
                    {
                        AddMember(s, m.ChatGroupId, (int)m.UserId);
                        added++;
                    }
                return added == 0 ? Env(null, "No user was added.", 400) : Env(added.ToString(), "User added to the group.");
            });
            chat.MapDelete("RemoveAssignedUser", (HttpContext c) =>
            {
                if (!Me(c).CanWrite("messaging"))
                    return Refused("messaging");
                return s.Members.RemoveAll(m => m.id.ToString() == Q(c, "Id")) == 0 ? NotFound("Group member") : Env("", "User removed from the group.");
            });
            chat.MapDelete("RemoveGroup", (HttpContext c) =>
            {
                var g = s.Groups.FirstOrDefault(x => x.id.ToString() == Q(c, "Id"));
                if (g == null)
                    return NotFound("Group");
                if (!Me(c).CanWrite("messaging") || g.createdBy != Me(c).userId)
                    return Env(null, "Only the group's creator can remove it.", 403, 403);
                s.Groups.Remove(g);
                s.Members.RemoveAll(m => m.groupId == g.id);
                return Env("", "Group removed successfully.");
            });
            chat.MapGet("ChatHistory", (HttpContext c) =>
            {
                var me = Me(c).userId;
                if (!ForMe(c, "senderId") || !int.TryParse(Q(c, "receiverId"), out var other))
                    return Refused("messaging");
                var oneToOne = !string.Equals(Q(c, "chatType"), "false", StringComparison.OrdinalIgnoreCase);
                if (!oneToOne && !s.Members.Any(m => m.groupId == other && m.userId == me))
                    return Refused("messaging");
                return Env(s.Messages.Where(m => oneToOne
                        ? !m.isGroup && ((m.senderId == me && m.receiverId == other) || (m.senderId == other && m.receiverId == me))
                        : m.isGroup && m.receiverId == other)
                    .OrderBy(m => m.createdDate).Select(m => new { SenderId = m.senderId, Message = m.message, CreatedDate = m.createdDate }).ToList());
            });
        }

        static void AddMember(Store s, int groupId, int userId) =>
            s.Members.Add(new GroupMember { id = s.Members.Select(m => m.id).DefaultIfEmpty(0).Max() + 1, groupId = groupId, userId = userId });
    }
}
