/*
 * The answer to a deletion: 1 when it was done, else the db result, with its localized message.
 */
namespace MyApp.Comptes.StdGridPlugin.Data.Responses;

public class EliminarCompteRes
{
	public int ResultCode { get; set; }
	public string ResultMessage { get; set; } = "";
}
