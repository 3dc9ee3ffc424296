using SQLite;

namespace TordeRix.Models
{
    /// <summary>
    /// An order picked for a patient and not yet submitted (SQLite table PatientOrders).
    /// </summary>
    public class PatientOrders
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string OrderName { get; set; }
        public string PatientId { get; set; }
        public int Category { get; set; }
    }
}
