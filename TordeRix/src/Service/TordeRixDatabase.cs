/*
 * Wraps one sqlite-net SQLiteAsyncConnection over the given file path to store patients,
 * notifications, logs, notes and orders. The constructor blocks until every table exists, so
 * queries can run as soon as it returns. The Save methods update a row when its Id is non-zero and
 * insert it otherwise. Several methods catch errors and return 0 or null, logging the error
 * through App.Database. Notifier and SpeechService reach this class through App.Database.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SQLite;
using TordeRix.Models;
using System.Linq;

namespace TordeRix.Service
{
    public class TordeRixDatabase
    {
        readonly SQLiteAsyncConnection database;

        public TordeRixDatabase(string dbPath)
        {
            // The second argument makes sqlite-net store DateTime values as ticks.
            database = new SQLiteAsyncConnection(dbPath, true);
            // Wait() blocks until each table exists. CreateFlags.AllImplicit makes a property
            // named Id the auto-increment primary key and indexes properties whose names end in
            // Id.
            database.CreateTableAsync<Models.Patient>(CreateFlags.AllImplicit).Wait();
            database.CreateTableAsync<Models.Notification>(CreateFlags.AllImplicit).Wait();
            database.CreateTableAsync<Models.Log>().Wait();
            database.CreateTableAsync<Models.CreatedNotes>().Wait();
            database.CreateTableAsync<Models.PatientOrders>().Wait();
            database.CreateTableAsync<Models.NotificationModel>(CreateFlags.AllImplicit).Wait();
        }

        public Task<List<Log>> GetLogsAsync()
        {
            return database.Table<Log>().ToListAsync();
        }

        /// <summary>
        /// Copies the rows into an ObservableCollection so UI bindings can track changes.
        /// </summary>
        public async Task<ObservableCollection<Log>> GetLogsOCAsync()
        {
            var logs = await database.Table<Log>().ToListAsync();
            return new ObservableCollection<Log>(logs);
        }

        public Task<int> WritetoLogAsync(Log log)
        {
            return database.InsertAsync(log);
        }

        public async Task<List<Models.Patient>> GetPatientsAsync()
        {
            return await database.Table<Models.Patient>().ToListAsync();
        }

        public async Task<List<NotificationModel>> GetAllNewNotification()
        {
            return await database.Table<NotificationModel>().ToListAsync();
        }

        public async Task<List<Models.Patient>> GetMyPatientsAsync()
        {
            // The AssignedPatient filter is translated to SQL, so only assigned rows are read.
            return await database.Table<Models.Patient>().Where(x => x.AssignedPatient == true).ToListAsync();
        }

        public async Task<ObservableCollection<Patient>> GetPatientsOCAsync()
        {
            var patients = await database.Table<Patient>().ToListAsync();
            return new ObservableCollection<Patient>(patients);
        }

        /// <summary>
        /// An Id of 0 means the patient was never stored. For example, a new Patient with Id 0 is
        /// inserted, sqlite-net writes the generated Id back onto the object, and a second save
        /// becomes an update.
        /// </summary>
        public Task<int> SavePatientsAsync(Patient patient)
        {
            if (patient.Id != 0)
            {
                return database.UpdateAsync(patient);
            }
            else
            {
                return database.InsertAsync(patient);
            }
        }

        public async Task<List<Models.Notification>> GetAllNotificationsAsync()
        {
            return await database.Table<Models.Notification>().ToListAsync();
        }

        public async Task<List<Models.Notification>> GetPatientNotificationsAsync(string patientID)
        {
            // The patient id is bound as a ? parameter rather than concatenated into the SQL.
            return await database.QueryAsync<Models.Notification>("SELECT * from Notification WHERE PatientId=?", patientID);
        }

        /// <summary>
        /// This is the insert-or-update rule Notifier relies on: its newly created rows have Id 0
        /// and are inserted.
        /// </summary>
        public Task<int> SaveNotificationAsync(Models.Notification notification)
        {
            if (notification.Id != 0)
            {
                return database.UpdateAsync(notification);
            }
            else
            {
                return database.InsertAsync(notification);
            }
        }

        public Task<int> SaveNewNotificationAsync(Models.NotificationModel notification)
        {
            if (notification.Id != 0)
            {
                return database.UpdateAsync(notification);
            }
            else
            {
                return database.InsertAsync(notification);
            }
        }

        public Task<int> DeleteNotificationAsync(Models.Notification notification)
        {
            return database.DeleteAsync(notification);
        }

        public async Task<int> InsertPatientsAsync(List<Models.Patient> patients)
        {
            try
            {
                // The third argument runs all inserts in one transaction, so one failing row rolls
                // back the whole batch. The error is then logged and 0 returned.
                return await database.InsertAllAsync(patients, typeof(Models.Patient), true);
            }
            catch (Exception ex)
            {
                await App.Database.WritetoLogAsync(new Log() { DateTime = System.DateTime.Now, EventType = 4, Message = "Error inserting patients.\n" + ex.Message, Source = "Database" });
                return 0;
            }
            
        }

        /// <summary>
        /// Keeps at most one stored note per patient. If a row exists, its Id is copied so the
        /// update overwrites it, and only the first existing row is used. Returns 1 on success and
        /// 0 on error.
        /// </summary>
        public async Task<int> InsertCreatedNotessAsync(CreatedNotes createdNotes)
        {
            try
            {
                // PatientId is converted to int and back to string for the query. A non-numeric
                // PatientId throws FormatException, which lands in the catch and returns 0.
                var existingNotes = await GetCreatedNotesAsync(Convert.ToInt32(createdNotes.PatientId));
                
                if (existingNotes.Count == 0)
                {
                    await database.InsertAsync(createdNotes);
                }
                else
                {
                    var notes = existingNotes.FirstOrDefault();
                    createdNotes.Id = notes.Id;
                    await database.UpdateAsync(createdNotes);
                }

                return 1;
            }
            catch (Exception ex)
            {
                await App.Database.WritetoLogAsync(new Log() { DateTime = System.DateTime.Now, EventType = 4, Message = "Error inserting patients.\n" + ex.Message, Source = "Database" });
                return 0;
            }

        }

        public async Task<int> InsertPatientOrderAsync(PatientOrders patientOrders)
        {
            try
            {
                await database.InsertAsync(patientOrders);
                
                return 1;
            }
            catch (Exception ex)
            {
                await App.Database.WritetoLogAsync(new Log() { DateTime = System.DateTime.Now, EventType = 4, Message = "Error inserting patients.\n" + ex.Message, Source = "Database" });
                return 0;
            }
        }

        public async Task<List<CreatedNotes>> GetCreatedNotesAsync(int createNotesId)
        {
            // The parameter createNotesId is matched against the PatientId column.
            return await database.QueryAsync<CreatedNotes>("SELECT * from CreatedNotes WHERE PatientId=?", createNotesId.ToString());
        }

        public async Task<List<PatientOrders>> GetPatientOrderAsync(int category, string patientId)
        {
            // Returns null when the query throws and an empty list when nothing matches, so
            // callers must handle both cases.
            List<PatientOrders> objpatientOrders = null;
            try
            {
               objpatientOrders = await database.Table<PatientOrders>().Where(x => x.Category == category && x.PatientId == patientId).ToListAsync();
            }
            catch (Exception)
            {
            }
            return objpatientOrders;
        }

        public async Task<List<PatientOrders>> GetAllPatientOrderAsync(string patientId)
        {
            List<PatientOrders> objpatientOrders = null;
            try
            {
                objpatientOrders = await database.Table<PatientOrders>().Where(x => x.PatientId == patientId).ToListAsync();
            }
            catch (Exception)
            {

            }
            return objpatientOrders;
        }

        public async Task<int> DeletePatientOrderAsync(PatientOrders patientOrders)
        {
            try
            {
                var query = "DELETE FROM PatientOrders WHERE ID=?";
                // Returns the number of rows deleted, or 0 on error.
                return await database.ExecuteAsync(query, patientOrders.ID.ToString());
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public Task<int> DeletePatientsAsync(Patient patient)
        {
            return database.DeleteAsync(patient);
        }

        public async Task<string> GetIdfromRoomAsync(string room)
        {
            // FindWithQueryAsync returns null when no patient has that room, so an unknown room
            // throws NullReferenceException here.
            return (await database.FindWithQueryAsync<Patient>("SELECT * from Patient WHERE RoomId=?", room)).PatientId;
        }

        public async Task<Patient> GetPatientfromRoomAsync(string room)
        {
            // COLLATE NOCASE makes this room match case-insensitive, unlike GetIdfromRoomAsync.
            return await database.FindWithQueryAsync<Models.Patient>("SELECT * from Patient WHERE RoomId=? COLLATE NOCASE", room);
        }

        public async Task<Patient> GetPatientAsync(string patientId)
        {
            // Returns the first patient with that PatientId, or null if there is none.
            return await database.FindAsync<Patient>(x => x.PatientId == patientId );
        }

        public async Task<Patient> GetPatientAsync(int Id)
        {
            return await database.FindAsync<Patient>(x => x.Id == Id);
        }

        public async Task<List<string>> GetOccupiedRooms()
        {
            List<Patient> patientlist = await database.Table<Patient>().ToListAsync();

            // Includes every stored patient, assigned or not, and keeps duplicate and null
            // RoomIds.
            return patientlist.Select(p => p.RoomId).ToList();
        }

        public async Task<int> CheckMyPatients()
        {
            // The method returns this count of assigned patients, which is 0 when none are
            // assigned.
            int total = await database.Table<Models.Patient>().Where(x => x.AssignedPatient == true).CountAsync();

            if (total == 0)
            {
                int alltotal = await database.Table<Models.Patient>().CountAsync();
                if (alltotal > 0)
                {
                }
            }
            return total;
        }

        public async Task<int> ClearPatientOrdersAsync(string patientId)
        {
            try
            {
                var query = "DELETE FROM PatientOrders WHERE PatientId=?";
                // Deletes every order for the patient and returns the number of rows removed, or 0
                // after logging an error.
                return await database.ExecuteAsync(query, patientId);
            }
            catch (Exception ex)
            {
                await App.Database.WritetoLogAsync(new Log() { DateTime = System.DateTime.Now, EventType = 4, Message = "Error clearing patient orders.\n" + ex.Message, Source = "Database" });
                return 0;
            }
        }
    }
}
