/*
 * Every 10 seconds, checks each assigned patient for new vitals and laboratory observations and
 * announces any it finds through MessagingCenter. Set enableNotifier first, then call
 * ConfigureNotifier to build the timer, then StartTimer and StopTimer. On each tick the code reads
 * assigned patients from App.Database and finds the newest "vitals" and "laboratory" Notification
 * rows for each patient, creating them if none exist. It then searches FHIRTools for results since
 * the last result time and saves the updated rows and the patient.
 */
using Newtonsoft.Json;
using TordeRix.Models;
using TordeRix.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Xamarin.Forms;

namespace TordeRix.Service
{
    public class Notifier
    {
        /// <summary>
        /// ConfigureNotifier, StartTimer and StopTimer all check this flag. Set it before
        /// ConfigureNotifier, because the start and stop methods use the timer that call creates.
        /// </summary>
        public bool enableNotifier { get; set; }
        /// <summary>
        /// The field is static, so every Notifier instance shares one timer. ConfigureNotifier
        /// assigns it.
        /// </summary>
        static System.Timers.Timer timer;

        public Notifier()
        {
            
        }

        public void ConfigureNotifier()
        {
            if (enableNotifier)
            {
                // The interval is 10 seconds, which is 10000 ms. Because AutoReset is true, the
                // timer keeps firing until StopTimer runs.
                timer = new System.Timers.Timer(TimeSpan.FromSeconds(10).TotalMilliseconds);
                // Elapsed runs on a thread-pool thread and does not wait for the async handler. A
                // check that takes longer than 10 seconds therefore overlaps the next tick.
                timer.Elapsed += CheckNotifications;
                timer.AutoReset = true;
            }
        }

        public void StartTimer()
        {
            if (enableNotifier)
            {
                timer.Start();
            }
        }

        public void StopTimer()
        {
            if (enableNotifier)
            {
                timer.Stop();
            }
        }

        private async void CheckNotifications(object source, ElapsedEventArgs e)
        {
            var mypatients = await App.Database.GetMyPatientsAsync();

            foreach (Patient patient in mypatients)
            {
                if (patient.AssignedPatient)
                {
                    var allnotifications = await App.Database.GetPatientNotificationsAsync(patient.PatientId);

                    // Takes the most recently checked "laboratory" row, or null if the patient has
                    // none yet.
                    Models.Notification lastlabs = allnotifications.Where(x => x.NotificationType == "laboratory").OrderByDescending(o => o.LastChecked).FirstOrDefault();

                    Models.Notification lastvitals = allnotifications.Where(x => x.NotificationType == "vitals").OrderByDescending(o => o.LastChecked).FirstOrDefault();

                    DateTime currentchecktime = System.DateTime.Now;
                    // The search window starts at the newest row's LastResult, or at the patient's
                    // arrival time when no row exists.
                    DateTime lastlabstime = (lastlabs != null) ? lastlabs.LastResult : patient.ArrivalDateTime;
                    DateTime lastvitalstime = (lastvitals != null) ? lastvitals.LastResult : patient.ArrivalDateTime;

                    // A row that exists but never got a result holds the default
                    // DateTime.MinValue, so it also falls back to the arrival time.
                    if (lastlabstime == DateTime.MinValue) { lastlabstime = patient.ArrivalDateTime; }
                    if (lastvitalstime == DateTime.MinValue) { lastvitalstime = patient.ArrivalDateTime; }

                    // On the first tick for a patient, this inserts the row with Id 0. The search
                    // window already falls back to the arrival time, so creating the row does not
                    // change it.
                    if (lastlabs == null)
                    {
                        lastlabs = new Models.Notification();
                        lastlabs.Enabled = true;
                        lastlabs.LastChecked = System.DateTime.Now;
                        lastlabs.NotificationType = "laboratory";
                        lastlabs.PatientId = patient.PatientId;
                        lastlabs.Confirmed = false;

                        await App.Database.SaveNotificationAsync(lastlabs);
                    }

                    if (lastvitals == null)
                    {
                        lastvitals = new Models.Notification();
                        lastvitals.Enabled = true;
                        lastvitals.LastChecked = System.DateTime.Now;
                        lastvitals.NotificationType = "vitals";
                        lastvitals.PatientId = patient.PatientId;
                        lastvitals.Confirmed = false;

                        await App.Database.SaveNotificationAsync(lastvitals);
                    }

                    try
                    {
                        SearchParams searchparams = new SearchParams();
                        searchparams.PatientID = patient.PatientId;
                        // Vitals are searched from lastvitalstime, which has already fallen back
                        // to the arrival time when needed.
                        searchparams.StartDate = lastvitalstime; 

                        FHIRTools fhirtools = new FHIRTools();
                        List<ObservationModel> vitalsResult = await fhirtools.SearchVitals(searchparams);

                        // The count and check time are recorded even when the search returns
                        // nothing.
                        lastvitals.LastResultCount = vitalsResult.Count;
                        lastvitals.LastChecked = currentchecktime;

                        if (vitalsResult.Count > 0)
                        {
                            lastvitals.Confirmed = false;
                            // LastResult takes currentchecktime, which was captured before the
                            // searches ran. The next tick then searches from the start of this
                            // tick, not from its end.
                            lastvitals.LastResult = currentchecktime;
                            patient.NotifyVitals = 1;
                            MessagingCenter.Send(this, Events.VitalsNotificationNew, vitalsResult);
                        }

                        // The same SearchParams is reused, and only StartDate changes for the lab
                        // search.
                        searchparams.StartDate = lastlabstime;

                        List<ObservationModel> labsResult = await fhirtools.SearchLabs(searchparams);

                        lastlabs.LastResultCount = labsResult.Count;
                        lastlabs.LastChecked = currentchecktime;

                        if (labsResult.Count > 0)
                        {
                            lastlabs.Confirmed = false;
                            lastlabs.LastResult = currentchecktime;
                            patient.NotifyLabs = 1;
                            MessagingCenter.Send(this, Events.LabNotificationNew, labsResult);
                        }

                        // Both rows are saved only after both searches succeed. If either search
                        // throws, the outer catch skips these saves, the window does not move, and
                        // the next tick repeats the same search.
                        await App.Database.SaveNotificationAsync(lastvitals);
                        await App.Database.SaveNotificationAsync(lastlabs);

                        // A failure while saving the patient is swallowed here, so it cannot undo
                        // the notification saves above.
                        try
                        {
                            await App.Database.SavePatientsAsync(patient);
                        }
                        catch (Exception)
                        {
                           
                        }
                        

                        // Forces a full garbage collection after each assigned patient is
                        // processed.
                        GC.Collect();
                        
                    }
                    catch (Exception)
                    {
                        
                    }
                }
            }
        }

    }
}
