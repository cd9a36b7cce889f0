/*
 * Base of the account grid page: has the controller load the rows when it initialises, starts the
 * grid on the page kept for the session, and keeps the grid's page index whenever the controller
 * raises OnGuardarEstatPagina.
 */
using Microsoft.AspNetCore.Components;
using MyApp.Comptes.StdGridPlugin.Controllers;

namespace MyApp.Comptes.StdGridPlugin.Components;

public class CompteGridBase : ComponentBase, IDisposable
{
	[Inject] public ICompteGridController Controller { get; set; } = default!;
	[Inject] private CompteGridEstatPagina EstatPagina { get; set; } = default!;

	protected int GridPageIndex { get; private set; }

	protected override async Task OnInitializedAsync()
	{
		GridPageIndex = EstatPagina.PageIndex;
		Controller.OnGuardarEstatPagina += GuardarEstatPagina;
		await Controller.LoadDataSourceAsync();
	}

	private void GuardarEstatPagina() => EstatPagina.PageIndex = Controller.GridRef?.PageIndex ?? 0;

	public void Dispose() => Controller.OnGuardarEstatPagina -= GuardarEstatPagina;
}
