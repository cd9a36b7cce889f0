/*
 * A grid controller that can edit a row's record, when its permission allows it.
 */
namespace MyApp.BlazorServer.Abstractions.ViewControllers;

public interface IModificarGridController
{
	bool CanModificarRecord();
	Task ModificarModelAsync(object row);
}
