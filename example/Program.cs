/*
 * Example host of the account grid plug-in: a Blazor Web App with interactive server rendering
 * whose page at / shows CompteGrid over the SQLite database of ConnectionStrings:Comptes, which
 * is created at start.
 */
using Microsoft.EntityFrameworkCore;
using MyApp.Comptes.StdGridPlugin;
using MyApp.Comptes.StdGridPlugin.Data;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddCompteGridPlugin(options => options.UseSqlite(builder.Configuration.GetConnectionString("Comptes")));

WebApplication app = builder.Build();
using (ComptesDbContext context = app.Services.GetRequiredService<IDbContextFactory<ComptesDbContext>>().CreateDbContext())
{
	context.Database.EnsureCreated();
}
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<Example.Components.App>().AddInteractiveServerRenderMode();
app.Run();
