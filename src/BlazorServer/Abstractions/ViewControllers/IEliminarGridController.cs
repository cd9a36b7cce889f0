/*
 * A grid controller that can delete a row's record, when its permission allows it, once the user
 * accepts the confirmation popup.
 */
namespace MyApp.BlazorServer.Abstractions.ViewControllers;

public interface IEliminarGridController
{
	bool MostrarEliminarModelPopupVisible { get; }
	bool CanEliminarRecord();
	Task EliminarModelAsync(object row);
	Task OnAcceptEliminarModelAsync(bool resposta);
	Task OnRejectEliminarModelAsync(bool resposta);
}
