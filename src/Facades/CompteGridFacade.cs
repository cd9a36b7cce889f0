/*
 * Reads the configured company's accounts for the grid and deletes one of them through MediatR.
 */
using Dotnetsvcs.DbCtx.Abstractions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using MyApp.Comptes.StdGridPlugin.Data.Requests;
using MyApp.Comptes.StdGridPlugin.Data.Responses;
using MyApp.Common.Wrapper;
using MyApp.Domain.Entities;

namespace MyApp.Comptes.StdGridPlugin.Facades;

public class CompteGridFacade : ICompteGridFacade
{
	#region Fields

	private readonly IDbCtxWrapperFactory _dbCtxWrapperFactory;
	private readonly IMediator _mediator;
	private readonly IConfiguration _configuration;

	#endregion
	#region Constructors

	public CompteGridFacade(IDbCtxWrapperFactory dbCtxWrapperFactory, IMediator mediator, IConfiguration configuration)
	{
		_dbCtxWrapperFactory = dbCtxWrapperFactory;
		_mediator = mediator;
		_configuration = configuration;
	}

	#endregion
	#region Methods

	/// <summary>
	/// Read from configuration at each access; "" when unset.
	/// </summary>
	private string CodiEmpresa => _configuration["CodiEmpresa"] ?? "";

	public async Task<IQueryable<ObtenirComptesTabularRes>> LoadDataSourceAsync()
	{
		string codiEmpresa = CodiEmpresa;
		// The wrapper is disposed when the method returns, so the query is run with ToListAsync
		// here rather than handed back unexecuted.
		await using IDbCtxWrapper ctx = _dbCtxWrapperFactory.CreateDbCtxWrapper();
		List<ObtenirComptesTabularRes> comptes = await ctx.Set<Compte>()
			.Where(compte => compte.CodiEmpresa == codiEmpresa)
			.OrderBy(compte => compte.CodiCompte)
			.Select(compte => new ObtenirComptesTabularRes
			{
				CodiCompte = compte.CodiCompte,
				NomCompte = compte.NomCompte,
				CodiTipusCompte = compte.CodiTipusCompte
			})
			.ToListAsync();
		// The grid gets a queryable over the list in memory, so its paging and filtering work on
		// the loaded rows.
		return comptes.AsQueryable();
	}

	/// <summary>
	/// The company comes from configuration and not from the row, matching the filter of
	/// LoadDataSourceAsync. For 4301 under company 01, the key deleted is (01, 4301), and 02's 4301
	/// is kept.
	/// </summary>
	public Task<Result<EliminarCompteRes>> EliminarModelAsync(string codiCompte) =>
		_mediator.Send(new EliminarCompteReq { CodiEmpresa = CodiEmpresa, CodiCompte = codiCompte });

	#endregion
}
