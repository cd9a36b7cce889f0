/*
 * Stand-in for Dotnetsvcs.DbCtx.Abstractions (not served by any registry here): makes a context
 * wrapper, here over EF Core's IDbContextFactory.
 */
using Microsoft.EntityFrameworkCore;

namespace Dotnetsvcs.DbCtx.Abstractions;

public interface IDbCtxWrapperFactory
{
	IDbCtxWrapper CreateDbCtxWrapper();
}

public class DbCtxWrapperFactory<TContext>(IDbContextFactory<TContext> factory) : IDbCtxWrapperFactory
	where TContext : DbContext
{
	public IDbCtxWrapper CreateDbCtxWrapper() => new DbCtxWrapper(factory.CreateDbContext());
}
