/*
 * Five named Fhir display values, numbered implicitly from 0 through 4 in order.
 */
namespace TordeRix.Models.Fhir
{
    public enum Display
    {
        EnglishUnitedStates,
        Nonhispanic,
        Other,
        PuertoRican,
        White,
    };
}
