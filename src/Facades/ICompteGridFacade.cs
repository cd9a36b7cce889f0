/*
 * Data operations the account grid relies on: loading accounts as a query and deleting one account
 * by its code.
 */
using System.Linq;
using System.Threading.Tasks;
using MyApp.Comptes.StdGridPlugin.Data.Responses;
using MyApp.Common.Wrapper;

namespace MyApp.Comptes.StdGridPlugin.Facades;

public interface ICompteGridFacade
{
	Task<IQueryable<ObtenirComptesTabularRes>> LoadDataSourceAsync();
	Task<Result<EliminarCompteRes>> EliminarModelAsync(string codiCompte);
}
