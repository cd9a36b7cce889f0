/*
 * What every grid page asks of its controller: loading its rows, its loading state, captions
 * through BuscarTrad, and the grid it drives.
 */
using DevExpress.Blazor;

namespace MyApp.BlazorServer.Abstractions.ViewControllers;

public interface IBaseGridController
{
	bool IsLoadingGrid { get; }
	IEnumerable<object>? DataSource { get; }
	IReadOnlyList<string> KeyFieldNames { get; }
	IGrid? GridRef { get; set; }
	string BuscarTrad(string text);
	Task LoadDataSourceAsync();
}
