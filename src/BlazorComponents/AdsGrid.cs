/*
 * The product's grid: a DxGrid with the filter row shown.
 */
using DevExpress.Blazor;

namespace MyApp.BlazorComponents;

public class AdsGrid : DxGrid
{
	public AdsGrid() => ShowFilterRow = true;
}
