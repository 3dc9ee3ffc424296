/*
 * Holds app-wide patient state: a room ID, an observable patient list, and normal ranges for vital
 * signs and lab values. The static constructor seeds the list with one sample patient before the
 * class is first used.
 */
using System;
using System.Collections.ObjectModel;
using TordeRix.Models.Fhir;
using System.Collections.Generic;
using Xamarin.Forms;

namespace TordeRix.Global
{
    public static class PatientHelper
    {
        #region Properties

        public static string PatientRoomId = null;
        public static ObservableCollection<Patient> Patients { get; set; }
        public static HumanName human;
        /// <summary>
        /// Each range is text in low-high form, e.g. "36.5-37.3" gives bounds 36.5 and 37.3 when
        /// split on the hyphen.
        /// </summary>
        public static string HeartRate = "60-100";
        public static string SystolicBloodPressure = "90-120";
        public static string DiastolicBloodPressure = "60-80";
        public static string RespRate = "12-18";
        public static string SaO2SpO2Saturation = "90-100";
        public static string Pulse = "60-100";
        public static string Temperature = "36.5-37.3";
        public static string Glucose = "70-100";
        public static string BMI = "18.5-25";

        #endregion

        /// <summary>
        /// Initializes the <see cref="T:TordeRix.Global.PatientHelper"/> class.
        /// </summary>
        static PatientHelper()
        {
            Patients = new ObservableCollection<Patient>();
            var human = new HumanName()
            {
                Family = new List<string> { "Smith" },
                Given = new List<string> { "John" }
            };

            var patient = new Patient()
            {
                Name = new List<HumanName> { human },
                Gender = "Male",
            };

            // Parse follows the current culture, but with day and month both 05 the date reads the
            // same either way.
            patient.BirthDate = DateTime.Parse("05/05/1955");


            Patients.Add(patient);
        }
    }
}
