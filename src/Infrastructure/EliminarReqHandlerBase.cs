/*
 * Base of the delete handlers: ExecuteHandlerAsync makes the context wrapper, starts a transaction
 * at the isolation level asked for and runs the handler's MainHandleDelegate with both. When that
 * throws, the error is logged under MethodInvoker, the transaction is rolled back and the answer is
 * a failed response with a negative DbIResult. Responses carry the localized message of a db result.
 */
using System.Data;
using Dotnetsvcs.DbCtx.Abstractions;
using Dotnetsvcs.DbCtx.Abstractions.Transactions;
using MyApp.Common.Wrapper;

namespace MyApp.Comptes.StdGridPlugin.Infrastructure;

public abstract class EliminarReqHandlerBase<TEntity, TReq, TRes>
{
	#region Fields

	private readonly IDbCtxWrapperFactory _dbCtxWrapperFactory;

	protected Func<TReq, IDbCtxWrapper, ITxWrapper, CancellationToken, Task<Result<TRes>>> MainHandleDelegate { get; set; } = default!;
	protected string MethodInvoker { get; set; } = "";
	protected int DbIResult { get; set; }

	#endregion
	#region Constructors

	protected EliminarReqHandlerBase(IDbCtxWrapperFactory dbCtxWrapperFactory) => _dbCtxWrapperFactory = dbCtxWrapperFactory;

	#endregion
	#region Methods

	protected async Task<Result<TRes>> ExecuteHandlerAsync(TReq req, IsolationLevel isolationLevel,
		Func<TReq, IDbCtxWrapper, ITxWrapper, CancellationToken, Task<Result<TRes>>> handler, CancellationToken cancellationToken)
	{
		await using IDbCtxWrapper ctx = _dbCtxWrapperFactory.CreateDbCtxWrapper();
		await using ITxWrapper tx = await ctx.BeginTransactionAsync(isolationLevel, cancellationToken);
		try
		{
			return await handler(req, ctx, tx, cancellationToken);
		}
		catch (Exception ex)
		{
			LogError(ex, MethodInvoker);
			await tx.RollbackAsync();
			DbIResult = -1;
			return await FailedResponseAsync(DbIResult);
		}
	}

	protected static bool IsDbSuccess(int dbResult) => dbResult > 0;

	protected Task<Result<TRes>> SuccedResponseAsync() =>
		Task.FromResult(new Result<TRes> { Succeeded = true, Data = CreateSuccedResponse(GetTranslation(DbIResult)) });

	protected Task<Result<TRes>> FailedResponseAsync(int dbResult) =>
		Task.FromResult(new Result<TRes> { Data = CreateFailedResponse(GetTranslation(dbResult)) });

	public abstract TRes CreateSuccedResponse(string message);
	public abstract TRes CreateFailedResponse(string message);
	public abstract string GetTranslation(int dbResult);
	public abstract void LogError(Exception ex, string message);

	#endregion
}
