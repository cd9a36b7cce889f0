/*
 * Stand-in for DevExpress's grid columns, their template contexts and the enums that the grid's
 * callers use (not served by any registry here). A column renders nothing: it registers itself
 * with the grid that holds it, and the grid renders its cells.
 */
using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor;

public interface IGrid
{
	int PageIndex { get; set; }
}

public enum ButtonRenderStyle { Primary }

public enum GridFilterRowOperatorType { Default, Contains }

public abstract class DxGridColumn : ComponentBase, IDisposable
{
	[CascadingParameter] public DxGrid Grid { get; set; } = default!;
	[Parameter] public string? Width { get; set; }

	protected override void OnInitialized() => Grid.AddColumn(this);
	public void Dispose() => Grid.RemoveColumn(this);
}

public class DxGridDataColumn : DxGridColumn
{
	[Parameter] public string? Caption { get; set; }
	[Parameter] public string FieldName { get; set; } = "";
	[Parameter] public GridFilterRowOperatorType FilterRowOperatorType { get; set; }
	[Parameter] public bool FilterRowEditorVisible { get; set; } = true;
}

public class DxGridCommandColumn : DxGridColumn
{
	[Parameter] public RenderFragment<GridCommandColumnHeaderTemplateContext>? HeaderTemplate { get; set; }
	[Parameter] public RenderFragment<GridCommandColumnCellDisplayTemplateContext>? CellDisplayTemplate { get; set; }
}

public class GridCommandColumnHeaderTemplateContext;

public class GridCommandColumnCellDisplayTemplateContext(object dataItem)
{
	public object DataItem { get; } = dataItem;
}
