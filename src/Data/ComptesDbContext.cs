/*
 * The plug-in's database context: the Comptes table, keyed by (CodiEmpresa, CodiCompte).
 */
using Microsoft.EntityFrameworkCore;
using MyApp.Domain.Entities;

namespace MyApp.Comptes.StdGridPlugin.Data;

public class ComptesDbContext(DbContextOptions<ComptesDbContext> options) : DbContext(options)
{
	public DbSet<Compte> Comptes => Set<Compte>();

	protected override void OnModelCreating(ModelBuilder modelBuilder) =>
		modelBuilder.Entity<Compte>().HasKey(compte => new { compte.CodiEmpresa, compte.CodiCompte });
}
