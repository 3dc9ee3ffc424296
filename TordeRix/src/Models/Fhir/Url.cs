/*
 * Two Fhir url keys: Latitude is 0 and Longitude is 1 by implicit numbering.
 */
namespace TordeRix.Models.Fhir
{
    public enum Url
    {
        Latitude,
        Longitude,
    }
}
