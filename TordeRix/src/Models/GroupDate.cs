using System;
using System.Collections.Generic;

namespace TordeRix.Models
{
    /// <summary>
    /// The readings taken at one time, for the Vitals and Labs tabs; height is the rows' total height.
    /// </summary>
    public class GroupDate
    {
        public DateTime dateTime { get; set; }
        public List<Obs> obs { get; set; }
        public int height { get; set; }
    }

    public class Obs
    {
        public ObservationNew observations { get; set; }
    }

    public class ObservationNew
    {
        public string ObservationCode { get; set; }
        public string ObservationType { get; set; }
        public string ObservationValue { get; set; }
        public string Units { get; set; }
        public string referenceRange { get; set; }
        public string AlternateColor { get; set; }
        public System.Drawing.Color ShowColor { get; set; }
    }
}
