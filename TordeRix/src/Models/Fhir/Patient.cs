using System;
using System.Collections.Generic;

namespace TordeRix.Models.Fhir
{
    public class Patient : Resource
    {
        public string Gender { get; set; }
        public DateTime BirthDate { get; set; }
        public List<HumanName> Name { get; set; }
    }

    /// <summary>
    /// Given and family names are lists (the family name as the DSTU2 list form).
    /// </summary>
    public class HumanName
    {
        public string Use { get; set; }
        public List<string> Given { get; set; }
        public List<string> Family { get; set; }
    }
}
