/*
 * Name uses; PatientNameConverter matches Maiden by its name string against HumanName.Use.
 */
namespace TordeRix.Models.Fhir
{
    public enum Use
    {
        Maiden,
        Official
    }
}
