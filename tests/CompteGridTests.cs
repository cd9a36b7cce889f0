/*
 * The account grid's jobs through the plug-in's own registration: bunit renders CompteGrid over an
 * SQLite database in memory holding twelve accounts of the configured company 01 and one of 02.
 */
using AngleSharp.Dom;
using Bunit;
using Bunit.TestDoubles;
using MediatR;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MyApp.Comptes.StdGridPlugin;
using MyApp.Comptes.StdGridPlugin.Components;
using MyApp.Comptes.StdGridPlugin.Controllers;
using MyApp.Comptes.StdGridPlugin.Data;
using MyApp.Comptes.StdGridPlugin.Data.Requests;
using MyApp.Domain.Entities;
using Xunit;

namespace MyApp.Comptes.StdGridPlugin.Tests;

/// <summary>
/// xUnit makes a new instance for each test, so each one gets a fresh database and fresh services.
/// </summary>
public sealed class CompteGridTests : BunitContext
{
	/// <summary>
	/// An in-memory SQLite database lasts only while its connection is open. Every context the
	/// factory makes shares this one open connection, and the override of Dispose closes it.
	/// </summary>
	private readonly SqliteConnection _connection = new("DataSource=:memory:");
	/// <summary>
	/// Kept as a field, and registered as IConfiguration, so a test can change the permissions
	/// after rendering.
	/// </summary>
	private readonly IConfiguration _configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
	{
		["CodiEmpresa"] = "01",
		["Permisos:Comptes:Alta"] = "true",
		["Permisos:Comptes:Modificar"] = "true",
		["Permisos:Comptes:Clonar"] = "true",
		["Permisos:Comptes:Eliminar"] = "true",
	}).Build();

	public CompteGridTests()
	{
		_connection.Open();
		Services.AddSingleton(_configuration);
		// Uses the same registration as the host, only over the shared connection.
		Services.AddCompteGridPlugin(options => options.UseSqlite(_connection));
		using ComptesDbContext db = NewDbContext();
		db.Database.EnsureCreated();
		for (int i = 1; i <= 12; i++)
			db.Comptes.Add(new Compte { CodiEmpresa = "01", CodiCompte = $"43{i:D2}", NomCompte = i == 7 ? "Client Set" : $"Compte {i}", CodiTipusCompte = "C" });
		// The same account code under company 02 shows that the grid filters by company and that
		// the key is composite.
		db.Comptes.Add(new Compte { CodiEmpresa = "02", CodiCompte = "4301", NomCompte = "Altra empresa", CodiTipusCompte = "C" });
		db.SaveChanges();
	}

	private ComptesDbContext NewDbContext() => Services.GetRequiredService<IDbContextFactory<ComptesDbContext>>().CreateDbContext();

	/// <summary>
	/// The code sits in each row's second cell; the header check below skips the first column the
	/// same way.
	/// </summary>
	private static List<string> Codis(IRenderedComponent<CompteGrid> cut) =>
		cut.FindAll("tbody tr").Select(row => row.Children[1].TextContent.Trim()).ToList();

	private static IRenderedComponent<CompteGrid> WaitForRows(IRenderedComponent<CompteGrid> cut, params string[] codis)
	{
		// Retried until it passes, because the rows load asynchronously after the first render.
		cut.WaitForAssertion(() => Assert.Equal(codis, Codis(cut)));
		return cut;
	}

	/// <summary>
	/// Builds last − first + 1 codes; (1, 10) gives 4301 to 4310.
	/// </summary>
	private static string[] Codis(int first, int last) => Enumerable.Range(first, last - first + 1).Select(i => $"43{i:D2}").ToArray();

	/// <summary>
	/// Single throws unless exactly one pager button has that text.
	/// </summary>
	private static IElement PagerButton(IRenderedComponent<CompteGrid> cut, string page) =>
		cut.FindAll(".dxbl-pager button").Single(button => button.TextContent == page);

	[Fact]
	public void Lists_the_configured_company_ten_to_a_page_and_filters_by_name()
	{
		IRenderedComponent<CompteGrid> cut = WaitForRows(Render<CompteGrid>(), Codis(1, 10));
		Assert.DoesNotContain("Altra empresa", cut.Markup);
		Assert.Equal(["Codi", "Nom", "Tipus", ""], cut.FindAll("thead th").Skip(1).Select(th => th.TextContent.Trim()));

		PagerButton(cut, "2").Click();
		// Twelve accounts at ten to a page leave 4311 and 4312 for page 2.
		WaitForRows(cut, "4311", "4312");

		// Input 1 is the name column's filter. "SET" finds only "Client Set", so the filter does
		// not depend on case.
		cut.FindAll(".dxbl-grid-filter-row input")[1].Input("SET");
		WaitForRows(cut, "4307");
	}

	[Fact]
	public async Task Deletes_an_account_only_when_the_user_says_yes()
	{
		IRenderedComponent<CompteGrid> cut = WaitForRows(Render<CompteGrid>(), Codis(1, 10));

		cut.Find("[name=tt-delete-model]").Click();
		Assert.Contains("Vol eliminar aquest registre?", cut.Find(".ads-popup").TextContent);
		// The secondary button rejects, so nothing is deleted and the first page is unchanged.
		await cut.Find(".ads-popup-secondary").ClickAsync(new());
		Assert.Empty(cut.FindAll(".ads-popup"));
		WaitForRows(cut, Codis(1, 10));

		cut.Find("[name=tt-delete-model]").Click();
		await cut.Find(".ads-popup-primary").ClickAsync(new());
		// Accepting deletes 4301, the first row. The reload moves 4311 up onto page 1.
		WaitForRows(cut, Codis(2, 11));
		Assert.Empty(cut.FindAll(".ads-popup"));
		using ComptesDbContext db = NewDbContext();
		// Find takes the key values in the order (CodiEmpresa, CodiCompte).
		Assert.Null(db.Comptes.Find("01", "4301"));
		Assert.NotNull(db.Comptes.Find("02", "4301"));
	}

	[Fact]
	public async Task Delete_handler_fails_with_the_db_result_when_nothing_is_deleted()
	{
		IMediator mediator = Services.GetRequiredService<IMediator>();
		// No account 9999 exists, so nothing is saved: the result is 0, with the untranslated
		// Catalan message for 0.
		var notFound = await mediator.Send(new EliminarCompteReq { CodiEmpresa = "01", CodiCompte = "9999" });
		Assert.False(notFound.Succeeded);
		Assert.Equal(0, notFound.Data!.ResultCode);
		Assert.Equal("No s'ha trobat el registre o no s'ha desat cap canvi", notFound.Data.ResultMessage);

		// With the table gone the handler throws. The base class catches it, rolls back and
		// answers with −1.
		using (ComptesDbContext db = NewDbContext()) db.Database.ExecuteSqlRaw("DROP TABLE Comptes");
		var dbError = await mediator.Send(new EliminarCompteReq { CodiEmpresa = "01", CodiCompte = "4301" });
		Assert.False(dbError.Succeeded);
		Assert.Equal(-1, dbError.Data!.ResultCode);
		Assert.Equal("Error de la base de dades", dbError.Data.ResultMessage);
	}

	[Fact]
	public void Edit_hands_the_account_to_the_form_and_the_grid_comes_back_on_the_same_page()
	{
		IRenderedComponent<CompteGrid> cut = WaitForRows(Render<CompteGrid>(), Codis(1, 10));
		PagerButton(cut, "2").Click();
		WaitForRows(cut, "4311", "4312");

		// Edit button 1 on page 2 belongs to 4312.
		cut.FindAll("[name=tt-edit-model]")[1].Click();

		Assert.EndsWith("/comptes/modificar/4312", Services.GetRequiredService<BunitNavigationManager>().Uri);
		var keys = Services.GetRequiredService<ICompteGridController>().ComptePkeysReq;
		Assert.Equal(("01", "4312"), (keys.CodiEmpresa, keys.CodiCompte));
		WaitForRows(cut, "4311", "4312");
		cut.Dispose();
		// The new component reads the page index kept in the scoped page state, so it opens on
		// page 2, whose pager button is disabled as the current page.
		IRenderedComponent<CompteGrid> again = WaitForRows(Render<CompteGrid>(), "4311", "4312");
		Assert.True(PagerButton(again, "2").HasAttribute("disabled"));
	}

	[Fact]
	public void Buttons_follow_the_permission_settings_at_each_render()
	{
		IRenderedComponent<CompteGrid> cut = WaitForRows(Render<CompteGrid>(), Codis(1, 10));
		Assert.Single(cut.FindAll("[name=tt-new-model]"));
		// Three row buttons for each of the ten rows on the page make 30.
		Assert.Equal(30, cut.FindAll("[name=tt-edit-model], [name=tt-clone-model], [name=tt-delete-model]").Count);

		foreach (string accio in new[] { "Alta", "Modificar", "Clonar", "Eliminar" })
			_configuration[$"Permisos:Comptes:{accio}"] = "false";
		// Re-rendering asks the controller again, and TePermis now reads false for every action.
		cut.Render();

		Assert.Empty(cut.FindAll("[name^=tt-]"));
	}

	protected override void Dispose(bool disposing)
	{
		// The base is disposed first, so the components are released before the database
		// connection closes.
		base.Dispose(disposing);
		_connection.Dispose();
	}
}
