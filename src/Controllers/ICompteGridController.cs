/*
 * Contract for the account grid's controller: the shared grid, add, edit, delete and clone
 * controller interfaces, plus account-key state and a page-state event.
 */
using MyApp.BlazorServer.Abstractions.ViewControllers;
using MyApp.Comptes.StdSharedPlugin.Data.Requests;

namespace MyApp.Comptes.StdGridPlugin.Controllers;

public interface ICompteGridController : IBaseGridController, IAltaGridController,
                    IModificarGridController, IEliminarGridController, IClonarGridController
{
	ComptePkeysReq ComptePkeysReq { get; set; }
	event Action OnGuardarEstatPagina;
}
