/*
 * Deletes one account inside a read-committed transaction and turns the outcome into a localized
 * response. Handle passes the request and MainHandleAsync, which the constructor registers as
 * MainHandleDelegate, to the base class's ExecuteHandlerAsync, and that call supplies the context
 * and transaction. MainHandleAsync finds the account by company and account code, removes it and
 * saves. It commits only when IsDbSuccess accepts the save result and rolls back otherwise.
 * DbIResult is shared state that the failure response copies into ResultCode.
 */
using System.Data;
using Dotnetsvcs.DbCtx.Abstractions;
using Dotnetsvcs.DbCtx.Abstractions.Transactions;
using MediatR;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Localization;
using MyApp.Application.Infrastructure.DbMessages;
using MyApp.Comptes.StdGridPlugin.Data.Requests;
using MyApp.Comptes.StdGridPlugin.Data.Responses;
using MyApp.Comptes.StdGridPlugin.Infrastructure;
using MyApp.Comptes.StdSharedPlugin.App.Translations;
using MyApp.Common.Wrapper;
using MyApp.Domain.Entities;

namespace MyApp.Comptes.StdGridPlugin.Commands.Delete;

internal class EliminarCompteReqHandler :
	EliminarReqHandlerBase<Compte, EliminarCompteReq, EliminarCompteRes>,
	IRequestHandler<EliminarCompteReq, Result<EliminarCompteRes>>
{
    #region Fields
		
    private readonly ILogger<EliminarCompteReqHandler>  _logger;
    private readonly IStringLocalizer<ComptesTranslation> _myTrad;

    #endregion
    #region Constructors
    public EliminarCompteReqHandler(
			IDbCtxWrapperFactory dbCtxWrapperFactory,
			ILogger<EliminarCompteReqHandler> logger,
			IStringLocalizer<ComptesTranslation> trad) : base(dbCtxWrapperFactory)
		{	
			_logger = logger ?? throw new ArgumentNullException("Logger not injected!");
			_myTrad = trad ?? throw new ArgumentNullException("Trad not injected!");
			MainHandleDelegate = MainHandleAsync;
			MethodInvoker = nameof(EliminarCompteReqHandler);
		}
    #endregion
    #region Methods
    public async Task<Result<EliminarCompteRes>> Handle(EliminarCompteReq req, CancellationToken cancellationToken)
	{

		return await ExecuteHandlerAsync(req, IsolationLevel.ReadCommitted, MainHandleDelegate, cancellationToken);
	}

	public async Task<Result<EliminarCompteRes>> MainHandleAsync(EliminarCompteReq req, IDbCtxWrapper ctx, ITxWrapper tx, CancellationToken cancellationToken)
	{
		// FindAsync takes key values in the order of the entity's composite key, so CodiEmpresa
		// must stay before CodiCompte.
		Compte? data = await ctx.FindAsync<Compte>(req.CodiEmpresa, req.CodiCompte); //If not found, returns null!
		if (data == null) return await FailedResponseAsync(DbIResult);

		ctx.Remove(data);
		// SaveChangesAsync returns the number of state entries written, for example 1 for this
		// single removal. That count is kept in DbIResult for IsDbSuccess and for the failure
		// response code.
		DbIResult = await ctx.SaveChangesAsync(cancellationToken);
		if(IsDbSuccess(DbIResult))
		{
			await tx.CommitAsync();
			return await SuccedResponseAsync();
		}

		await tx.RollbackAsync();
		return await FailedResponseAsync(DbIResult);
	}

	public override EliminarCompteRes CreateSuccedResponse(string message) =>
		new EliminarCompteRes(){ResultCode = 1, ResultMessage = message};

	/// <summary>
	/// Failure responses carry the current DbIResult as ResultCode, while success responses always
	/// use 1.
	/// </summary>
	public override EliminarCompteRes CreateFailedResponse(string message) =>
		new EliminarCompteRes(){ResultCode = DbIResult, ResultMessage = message};

	
	/// <summary>
	/// DbResultsMap first maps the db result to a message key, which is then localized; a key with
	/// no translation comes back as the key text itself.
	/// </summary>
	public override string GetTranslation(int dbResult) => _myTrad[DbResultsMap.GetDbMessageMap(dbResult)].Value;

	public override void LogError(Exception ex, string message) => _logger.LogError(ex, message);

	#endregion
}
