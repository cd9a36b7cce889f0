/*
 * The account grid's page state for the user's session: the page index kept when the grid hands
 * over to the account form.
 */
namespace MyApp.Comptes.StdGridPlugin.Components;

public class CompteGridEstatPagina
{
	public int PageIndex { get; set; }
}
