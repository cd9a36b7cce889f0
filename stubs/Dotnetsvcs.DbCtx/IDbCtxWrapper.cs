/*
 * Stand-in for Dotnetsvcs.DbCtx.Abstractions (not served by any registry here): one unit of work
 * over an EF Core DbContext, with its transaction.
 */
using System.Data;
using Dotnetsvcs.DbCtx.Abstractions.Transactions;
using Microsoft.EntityFrameworkCore;

namespace Dotnetsvcs.DbCtx.Abstractions;

public interface IDbCtxWrapper : IAsyncDisposable
{
	ValueTask<T?> FindAsync<T>(params object?[] keyValues) where T : class;
	void Remove<T>(T entity) where T : class;
	Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
	Task<ITxWrapper> BeginTransactionAsync(IsolationLevel isolationLevel, CancellationToken cancellationToken = default);
	IQueryable<T> Set<T>() where T : class;
}

public class DbCtxWrapper(DbContext context) : IDbCtxWrapper
{
	public ValueTask<T?> FindAsync<T>(params object?[] keyValues) where T : class => context.FindAsync<T>(keyValues);
	public void Remove<T>(T entity) where T : class => context.Remove(entity);
	public Task<int> SaveChangesAsync(CancellationToken cancellationToken = default) => context.SaveChangesAsync(cancellationToken);

	public async Task<ITxWrapper> BeginTransactionAsync(IsolationLevel isolationLevel, CancellationToken cancellationToken = default) =>
		new TxWrapper(await context.Database.BeginTransactionAsync(isolationLevel, cancellationToken));

	public IQueryable<T> Set<T>() where T : class => context.Set<T>().AsNoTracking();
	public ValueTask DisposeAsync() => context.DisposeAsync();
}
