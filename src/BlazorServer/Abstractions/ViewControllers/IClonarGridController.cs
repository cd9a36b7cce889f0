/*
 * A grid controller that can clone a row's record, when its permission allows it.
 */
namespace MyApp.BlazorServer.Abstractions.ViewControllers;

public interface IClonarGridController
{
	bool CanClonarRecord();
	Task ClonarModelAsync(object row);
}
