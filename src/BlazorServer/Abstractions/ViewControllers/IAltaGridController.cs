/*
 * A grid controller that can add a record, when its permission allows it.
 */
namespace MyApp.BlazorServer.Abstractions.ViewControllers;

public interface IAltaGridController
{
	bool CanAltaRecord();
	Task AltaModelAsync();
}
