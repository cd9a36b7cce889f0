/*
 * Drives the account grid: loads its rows through the facade, checks the permissions in the
 * settings Permisos:Comptes:* on every call, hands the chosen account's keys to the account form,
 * and deletes an account once the user accepts the confirmation popup.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using MyApp.Comptes.StdGridPlugin.Data.Responses;
using MyApp.Comptes.StdGridPlugin.Facades;
using MyApp.Comptes.StdSharedPlugin.App.Translations;
using MyApp.Comptes.StdSharedPlugin.Data.Requests;

namespace MyApp.Comptes.StdGridPlugin.Controllers;

/// <summary>
/// Registered scoped by AddCompteGridPlugin, so the keys in ComptePkeysReq, the popup flag and the
/// subscribers to OnGuardarEstatPagina stay on one instance per scope; the tests read
/// ComptePkeysReq back from that same instance.
/// </summary>
public class CompteGridController : ICompteGridController
{
	#region Fields

	private readonly ICompteGridFacade _facade;
	private readonly IConfiguration _configuration;
	private readonly NavigationManager _navigationManager;
	private readonly IStringLocalizer<ComptesTranslation> _myTrad;

	/// <summary>
	/// GuardarComptePkeys replaces this object rather than changing it. It holds the last chosen
	/// account, and OnAcceptEliminarModelAsync deletes by its CodiCompte.
	/// </summary>
	public ComptePkeysReq ComptePkeysReq { get; set; } = new();
	/// <summary>
	/// Raised just before navigation, so that CompteGridBase stores the grid's page index while its
	/// handler is still subscribed.
	/// </summary>
	public event Action? OnGuardarEstatPagina;
	public bool IsLoadingGrid { get; private set; }
	public IEnumerable<object>? DataSource { get; private set; }
	/// <summary>
	/// Only CodiCompte is used, because every row already belongs to the configured company.
	/// </summary>
	public IReadOnlyList<string> KeyFieldNames { get; } = [nameof(ObtenirComptesTabularRes.CodiCompte)];
	public IGrid? GridRef { get; set; }
	public bool MostrarEliminarModelPopupVisible { get; private set; }

	#endregion
	#region Constructors

	public CompteGridController(ICompteGridFacade facade, IConfiguration configuration,
		NavigationManager navigationManager, IStringLocalizer<ComptesTranslation> trad)
	{
		_facade = facade;
		_configuration = configuration;
		_navigationManager = navigationManager;
		_myTrad = trad;
	}

	#endregion
	#region Methods

	/// <summary>
	/// A text with no resource comes back unchanged, as the name of the missing string.
	/// </summary>
	public string BuscarTrad(string text) => _myTrad[text].Value;

	public async Task LoadDataSourceAsync()
	{
		IsLoadingGrid = true;
		try
		{
			DataSource = await _facade.LoadDataSourceAsync();
		}
		finally
		{
			// Runs even when the facade throws, so the grid never stays in loading state; the
			// exception still reaches the caller.
			IsLoadingGrid = false;
		}
	}

	public bool CanAltaRecord() => TePermis("Alta");
	public bool CanModificarRecord() => TePermis("Modificar");
	public bool CanClonarRecord() => TePermis("Clonar");
	public bool CanEliminarRecord() => TePermis("Eliminar");

	/// <summary>
	/// Read on every call, so a setting changed at run time shows at the next render. A missing key
	/// gives false; a value that is not a boolean makes GetValue throw.
	/// </summary>
	private bool TePermis(string accio) => _configuration.GetValue<bool>($"Permisos:Comptes:{accio}");

	/// <summary>
	/// With an empty code the address is just "comptes/alta", and the kept keys carry an empty
	/// CodiCompte.
	/// </summary>
	public Task AltaModelAsync() => ObrirFormulari("comptes/alta", "");
	/// <summary>
	/// The row must be an ObtenirComptesTabularRes, or the cast throws. For the row 4312 the
	/// address is "comptes/modificar/4312".
	/// </summary>
	public Task ModificarModelAsync(object row) => ObrirFormulari("comptes/modificar/", ((ObtenirComptesTabularRes)row).CodiCompte);
	public Task ClonarModelAsync(object row) => ObrirFormulari("comptes/clonar/", ((ObtenirComptesTabularRes)row).CodiCompte);

	/// <summary>
	/// The keys and the page index are saved before NavigateTo. Leaving the page can dispose the
	/// grid component, which unsubscribes from OnGuardarEstatPagina.
	/// </summary>
	private Task ObrirFormulari(string adreca, string codiCompte)
	{
		GuardarComptePkeys(codiCompte);
		OnGuardarEstatPagina?.Invoke();
		_navigationManager.NavigateTo(adreca + codiCompte);
		return Task.CompletedTask;
	}

	/// <summary>
	/// An unset CodiEmpresa gives "".
	/// </summary>
	private void GuardarComptePkeys(string codiCompte) =>
		ComptePkeysReq = new ComptePkeysReq { CodiEmpresa = _configuration["CodiEmpresa"] ?? "", CodiCompte = codiCompte };

	/// <summary>
	/// Deletes nothing yet: it keeps the row's keys and shows the popup, whose answer decides.
	/// </summary>
	public Task EliminarModelAsync(object row)
	{
		GuardarComptePkeys(((ObtenirComptesTabularRes)row).CodiCompte);
		MostrarEliminarModelPopupVisible = true;
		return Task.CompletedTask;
	}

	public async Task OnAcceptEliminarModelAsync(bool resposta)
	{
		MostrarEliminarModelPopupVisible = false;
		// The popup closes before the await, and the argument is not read. The rows are reloaded
		// only on success, so a failed delete leaves the grid as it was.
		if ((await _facade.EliminarModelAsync(ComptePkeysReq.CodiCompte)).Succeeded) await LoadDataSourceAsync();
	}

	public Task OnRejectEliminarModelAsync(bool resposta)
	{
		MostrarEliminarModelPopupVisible = false;
		return Task.CompletedTask;
	}

	#endregion
}
