/*
 * Registers the account grid plug-in: its database context and context wrapper factory, MediatR
 * over this assembly's handlers, localization, the facade, the controller and the page state.
 */
using Dotnetsvcs.DbCtx.Abstractions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using MyApp.Comptes.StdGridPlugin.Components;
using MyApp.Comptes.StdGridPlugin.Controllers;
using MyApp.Comptes.StdGridPlugin.Data;
using MyApp.Comptes.StdGridPlugin.Facades;

namespace MyApp.Comptes.StdGridPlugin;

public static class CompteGridPluginServiceCollectionExtensions
{
	public static IServiceCollection AddCompteGridPlugin(this IServiceCollection services, Action<DbContextOptionsBuilder> configureDb)
	{
		services.AddDbContextFactory<ComptesDbContext>(configureDb);
		services.AddSingleton<IDbCtxWrapperFactory, DbCtxWrapperFactory<ComptesDbContext>>();
		services.AddMediatR(config => config.RegisterServicesFromAssemblyContaining<CompteGridController>());
		services.AddLocalization();
		services.AddScoped<ICompteGridFacade, CompteGridFacade>();
		services.AddScoped<ICompteGridController, CompteGridController>();
		services.AddScoped<CompteGridEstatPagina>();
		return services;
	}
}
