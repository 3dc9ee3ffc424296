/*
 * Two Fhir text labels: Ethnicity is 0 and Race is 1 by implicit numbering.
 */
namespace TordeRix.Models.Fhir
{
	public enum TextEnum
	{
        Ethnicity,
        Race,
	}
}
