/*
 * Two chat roles with explicit values: Sender is 0 and Resiver is 1.
 */
namespace TordeRix.Models
{
	public enum ChatTypes
	{
        Sender = 0,
        Resiver =1
    }
}
