/*
 * Holds one patient row for the device's SQLite store and for the server's patient list. Id is the
 * local key that SQLite assigns, while PatientId is the identifier sent to the server, as in
 * LUISService's query. The other fields are plain properties that sqlite-net maps to columns.
 */
using System;
using SQLite;

namespace TordeRix.Models
{
    /// <summary>
    /// A patient as the server lists it and as the device keeps it (SQLite table Patient).
    /// </summary>
    public class Patient
    {
        /// <summary>
        /// With AutoIncrement, inserting a row leaves Id to SQLite, which gives it the next key.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string PatientId { get; set; }
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// DOB and ArrivalDateTime are non-nullable DateTime values, so one that is never set stays
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DOB { get; set; }
        public int Age { get; set; }
        public string AgeGender { get; set; }
        public string CustomID { get; set; }
        public string Status { get; set; }
        public string RoomId { get; set; }
        public string ChiefComplaint { get; set; }
        public DateTime ArrivalDateTime { get; set; }
        public string EncounterId { get; set; }
        public string EncounterPriority { get; set; }
        public string EncounterPriorityType { get; set; }
        public bool AssignedPatient { get; set; }
        public bool TestData { get; set; }
        public int NotifyVitals { get; set; }
        public int NotifyLabs { get; set; }
        public int NotifyRads { get; set; }
    }
}
