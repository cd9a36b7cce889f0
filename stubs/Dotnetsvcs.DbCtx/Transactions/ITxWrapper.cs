/*
 * Stand-in for Dotnetsvcs.DbCtx.Abstractions.Transactions (not served by any registry here): a
 * database transaction, here EF Core's.
 */
using Microsoft.EntityFrameworkCore.Storage;

namespace Dotnetsvcs.DbCtx.Abstractions.Transactions;

public interface ITxWrapper : IAsyncDisposable
{
	Task CommitAsync(CancellationToken cancellationToken = default);
	Task RollbackAsync(CancellationToken cancellationToken = default);
}

public class TxWrapper(IDbContextTransaction transaction) : ITxWrapper
{
	public Task CommitAsync(CancellationToken cancellationToken = default) => transaction.CommitAsync(cancellationToken);
	public Task RollbackAsync(CancellationToken cancellationToken = default) => transaction.RollbackAsync(cancellationToken);
	public ValueTask DisposeAsync() => transaction.DisposeAsync();
}
