/*
 * An account of a company, keyed by company code and account code in that order.
 */
namespace MyApp.Domain.Entities;

public class Compte
{
	public string CodiEmpresa { get; set; } = "";
	public string CodiCompte { get; set; } = "";
	public string NomCompte { get; set; } = "";
	public string CodiTipusCompte { get; set; } = "";
}
