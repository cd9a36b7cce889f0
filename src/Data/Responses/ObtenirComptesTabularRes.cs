/*
 * One row of the account grid.
 */
namespace MyApp.Comptes.StdGridPlugin.Data.Responses;

public class ObtenirComptesTabularRes
{
	public string CodiCompte { get; set; } = "";
	public string NomCompte { get; set; } = "";
	public string CodiTipusCompte { get; set; } = "";
}
