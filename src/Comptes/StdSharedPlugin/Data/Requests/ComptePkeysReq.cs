/*
 * The keys of the account that the grid hands to the account form.
 */
namespace MyApp.Comptes.StdSharedPlugin.Data.Requests;

public class ComptePkeysReq
{
	public string CodiEmpresa { get; set; } = "";
	public string CodiCompte { get; set; } = "";
}
