/*
 * Renders the account list page: a loading overlay around a grid fed by the controller, a command
 * column whose add, edit, clone and delete buttons depend on the controller's permission checks,
 * three data columns plus a blank one, and a delete confirmation popup. Every value and handler
 * comes from Controller, so the component keeps almost no state of its own. Clicks go straight to
 * controller methods, and the controller's flags and callbacks drive the popup's visibility and
 * answers. The integer passed with each builder call is the Blazor sequence number used to diff
 * renders, so each must stay unique and fixed in place.
 */
namespace MyApp.Comptes.StdGridPlugin.Components;

public class CompteGrid : CompteGridBase
{
#pragma warning disable 219, 1998
	protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
	{
#nullable restore
#line 1 "CompteGrid.razor"
             // When Controller is null nothing is rendered, neither grid nor popup; without this
             // guard every parameter below would dereference null.
             if (Controller != null)
            {

#line default
#line hidden
#nullable disable
            // The loading panel wraps the grid as its child content, so while
            // Controller.IsLoadingGrid is true the overlay covers the grid area. Its message text
            // goes through BuscarTrad like every caption here, so each literal is the lookup key,
            // not the shown text.
            __builder.OpenComponent<DevExpress.Blazor.DxLoadingPanel>(0);
            __builder.AddComponentParameter(1, "Visible", 
#nullable restore
#line 3 "CompteGrid.razor"
                             Controller.IsLoadingGrid

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(2, "Text", 
#nullable restore
#line 4 "CompteGrid.razor"
                                       Controller.BuscarTrad("Carregant...")

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(3, "CssClass", "w-100 h-75");
            __builder.AddAttribute(4, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                // The grid takes its rows from Controller.DataSource, and Controller.KeyFieldNames
                // tells it which row properties identify a row.
                __builder2.OpenComponent<MyApp.BlazorComponents.AdsGrid>(5);
                __builder2.AddComponentParameter(6, "Data", 
#nullable restore
#line 30 "CompteGrid.razor"
                           Controller.DataSource

#line default
#line hidden
#nullable disable
                );
                __builder2.AddComponentParameter(7, "KeyFieldNames", 
#nullable restore
#line 31 "CompteGrid.razor"
                                      Controller.KeyFieldNames

#line default
#line hidden
#nullable disable
                );
                // The page index is read from the inherited GridPageIndex member rather than from
                // the controller.
                __builder2.AddComponentParameter(8, "PageIndex", 
#nullable restore
#line 32 "CompteGrid.razor"
                            GridPageIndex

#line default
#line hidden
#nullable disable
                );
                __builder2.AddAttribute(9, "Columns", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // The command column is fixed at 120 pixels. Its header holds the add button
                    // and each cell holds the per-row buttons, so with all permissions granted
                    // three buttons share that width.
                    __builder3.OpenComponent<DevExpress.Blazor.DxGridCommandColumn>(10);
                    __builder3.AddComponentParameter(11, "Width", "120px");
                    __builder3.AddAttribute(12, "HeaderTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridCommandColumnHeaderTemplateContext>)((context) => (__builder4) => {
#nullable restore
#line 39 "CompteGrid.razor"
                          // The add button appears only when Controller.CanAltaRecord() returns
                          // true. The check runs again on every render, so a permission change
                          // shows after the next render. Its click awaits AltaModelAsync with no
                          // row argument.
                          if (Controller.CanAltaRecord())
                        {

#line default
#line hidden
#nullable disable
                        __builder4.OpenComponent<DevExpress.Blazor.DxButton>(13);
                        __builder4.AddComponentParameter(14, "name", "tt-new-model");
                        // Passing this as the receiver ties the callback to this component, so the
                        // component's event handling runs once the awaited controller call
                        // finishes. Every button and popup callback here uses the same pattern.
                        __builder4.AddAttribute(15, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => {
#nullable restore
#line 41 "CompteGrid.razor"
                                                                      await Controller.AltaModelAsync();

#line default
#line hidden
#nullable disable
                        }
                        ));
                        __builder4.AddComponentParameter(16, "title", 
#nullable restore
#line 39 "CompteGrid.razor"
                                                                                                Controller.BuscarTrad("Nou")

#line default
#line hidden
#nullable disable
                        );
                        __builder4.AddComponentParameter(17, "RenderStyle", 
#nullable restore
#line 39 "CompteGrid.razor"
                                                                                                                           DevExpress.Blazor.ButtonRenderStyle.Primary

#line default
#line hidden
#nullable disable
                        );
                        __builder4.AddComponentParameter(18, "IconCssClass", "fa-solid fa-plus ads-icon");
                        __builder4.CloseComponent();
                        }
#nullable restore
#line 44 "CompteGrid.razor"
                    
                    }));
                    __builder3.AddAttribute(19, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridCommandColumnCellDisplayTemplateContext>)((context) => (__builder4) => {
#nullable restore
#line 46 "CompteGrid.razor"
                         // Row buttons are built once per cell. context.DataItem is that cell's
                         // row object, and each button passes it unchanged to the matching
                         // controller method, so the controller receives the grid's row object
                         // rather than a key.
                         if (Controller.CanModificarRecord())
                        {

#line default
#line hidden
#nullable disable
                        __builder4.OpenComponent<DevExpress.Blazor.DxButton>(20);
                        __builder4.AddComponentParameter(21, "name", "tt-edit-model");
                        __builder4.AddAttribute(22, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => {
#nullable restore
#line 48 "CompteGrid.razor"
                                                                         await Controller.ModificarModelAsync(context.DataItem);

#line default
#line hidden
#nullable disable
                        }
                        ));
                        __builder4.AddComponentParameter(23, "title", 
#nullable restore
#line 46 "CompteGrid.razor"
                                                                                                    Controller.BuscarTrad("Editar")

#line default
#line hidden
#nullable disable
                        );
                        __builder4.AddComponentParameter(24, "RenderStyle", 
#nullable restore
#line 46 "CompteGrid.razor"
                                                                                                                               DevExpress.Blazor.ButtonRenderStyle.Primary

#line default
#line hidden
#nullable disable
                        );
                        __builder4.AddComponentParameter(25, "IconCssClass", "fa-solid fa-pen ads-icon");
                        __builder4.CloseComponent();
                        }
#nullable restore
#line 51 "CompteGrid.razor"
                         // Clone follows the same pattern as edit: CanClonarRecord controls
                         // whether it appears, and it passes the row to ClonarModelAsync.
                         if (Controller.CanClonarRecord())
                        {

#line default
#line hidden
#nullable disable
                        __builder4.OpenComponent<DevExpress.Blazor.DxButton>(26);
                        __builder4.AddComponentParameter(27, "name", "tt-clone-model");
                        __builder4.AddAttribute(28, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => {
#nullable restore
#line 53 "CompteGrid.razor"
                                                                          await Controller.ClonarModelAsync(context.DataItem);

#line default
#line hidden
#nullable disable
                        }
                        ));
                        __builder4.AddComponentParameter(29, "title", 
#nullable restore
#line 51 "CompteGrid.razor"
                                                                                                    Controller.BuscarTrad("Clonar")

#line default
#line hidden
#nullable disable
                        );
                        __builder4.AddComponentParameter(30, "RenderStyle", 
#nullable restore
#line 51 "CompteGrid.razor"
                                                                                                                               DevExpress.Blazor.ButtonRenderStyle.Primary

#line default
#line hidden
#nullable disable
                        );
                        __builder4.AddComponentParameter(31, "IconCssClass", "fa-solid fa-clone ads-icon");
                        __builder4.CloseComponent();
                        }
#nullable restore
#line 56 "CompteGrid.razor"
                         if (Controller.CanEliminarRecord())
                        {

#line default
#line hidden
#nullable disable
                        __builder4.OpenComponent<DevExpress.Blazor.DxButton>(32);
                        __builder4.AddComponentParameter(33, "name", "tt-delete-model");
                        __builder4.AddAttribute(34, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => {
#nullable restore
#line 58 "CompteGrid.razor"
                                                                          // Nothing is removed here. The row goes to
                                                                          // Controller.EliminarModelAsync, and the
                                                                          // confirmation popup rendered after the grid calls
                                                                          // back with the user's answer.
                                                                          await Controller.EliminarModelAsync(context.DataItem);

#line default
#line hidden
#nullable disable
                        }
                        ));
                        __builder4.AddComponentParameter(35, "title", 
#nullable restore
#line 56 "CompteGrid.razor"
                                                                                                      Controller.BuscarTrad("Eliminar")

#line default
#line hidden
#nullable disable
                        );
                        __builder4.AddComponentParameter(36, "RenderStyle", 
#nullable restore
#line 56 "CompteGrid.razor"
                                                                                                                               DevExpress.Blazor.ButtonRenderStyle.Primary

#line default
#line hidden
#nullable disable
                        );
                        __builder4.AddComponentParameter(37, "IconCssClass", "fa-solid fa-trash ads-icon");
                        __builder4.CloseComponent();
                        }
#nullable restore
#line 61 "CompteGrid.razor"
                        
                    
#line default
#line hidden
#nullable disable
                    }));
                    __builder3.CloseComponent();
#nullable restore
#line 64 "CompteGrid.razor"
                 

#line default
#line hidden
#nullable disable
                    // These calls emit only the whitespace between column tags and render nothing
                    // visible.
                    __builder3.AddMarkupContent(38, "\r\n                ");
                    __builder3.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(39);
                    __builder3.AddComponentParameter(40, "Caption", 
#nullable restore
#line 65 "CompteGrid.razor"
                                             Controller.BuscarTrad("Codi")

#line default
#line hidden
#nullable disable
                    );
                    // FieldName binds the column to that property of each row object in
                    // DataSource.
                    __builder3.AddComponentParameter(41, "FieldName", "CodiCompte");
                    __builder3.AddComponentParameter(42, "Width", "25%");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(43, "\r\n                ");
                    __builder3.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(44);
                    __builder3.AddComponentParameter(45, "Caption", 
#nullable restore
#line 66 "CompteGrid.razor"
                                             Controller.BuscarTrad("Nom")

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(46, "FieldName", "NomCompte");
                    __builder3.AddComponentParameter(47, "Width", "50%");
                    // Only the name column filters by substring through the filter row; the code
                    // and type columns keep the grid's default filter operator.
                    __builder3.AddComponentParameter(48, "FilterRowOperatorType", DevExpress.Blazor.GridFilterRowOperatorType.Contains);
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(49, "\r\n                ");
                    __builder3.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(50);
                    __builder3.AddComponentParameter(51, "Caption", 
#nullable restore
#line 67 "CompteGrid.razor"
                                             Controller.BuscarTrad("Tipus")

#line default
#line hidden
#nullable disable
                    );
                    __builder3.AddComponentParameter(52, "FieldName", "CodiTipusCompte");
                    __builder3.AddComponentParameter(53, "Width", "25%");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(54, "\r\n                ");
                    // This column has no caption and no field, and its filter row editor is
                    // hidden, so it shows as a blank column after the three data columns.
                    __builder3.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(55);
                    __builder3.AddComponentParameter(56, "Caption", "");
                    __builder3.AddComponentParameter(57, "FieldName", "");
                    __builder3.AddComponentParameter(58, "Width", "100%");
                    __builder3.AddComponentParameter(59, "FilterRowEditorVisible", false);
                    __builder3.CloseComponent();
                }));
                __builder2.AddComponentReferenceCapture(60, (__value) => {
#nullable restore
#line 5 "CompteGrid.razor"
                                   // The captured grid is stored on the controller as an IGrid so
                                   // the controller can act on the grid directly. Blazor assigns
                                   // references after rendering, so GridRef stays unset until the
                                   // first render completes, and the cast throws if AdsGrid does
                                   // not implement IGrid.
                                   Controller.GridRef = (DevExpress.Blazor.IGrid)__value;

#line default
#line hidden
#nullable disable
                }
                );
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            // The confirmation popup sits outside the loading panel and is shown while
            // Controller.MostrarEliminarModelPopupVisible is true. The flag is read at render
            // time, so the dialog opens or closes only when the controller changes it and a
            // re-render follows.
            __builder.OpenComponent<MyApp.BlazorComponents.DialogsWindows.AdsDeleteMessagePopup>(61);
            __builder.AddComponentParameter(62, "Visible", 
#nullable restore
#line 75 "CompteGrid.razor"
                    Controller.MostrarEliminarModelPopupVisible

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(63, "HeaderText", 
#nullable restore
#line 76 "CompteGrid.razor"
                       Controller.BuscarTrad("Eliminar")

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(64, "BodyText", 
#nullable restore
#line 77 "CompteGrid.razor"
                     Controller.BuscarTrad("Vol eliminar aquest registre?")

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(65, "PrimaryText", 
#nullable restore
#line 78 "CompteGrid.razor"
                       Controller.BuscarTrad("Si")

#line default
#line hidden
#nullable disable
            );
            __builder.AddComponentParameter(66, "SecondaryText", 
#nullable restore
#line 79 "CompteGrid.razor"
                         Controller.BuscarTrad("No")

#line default
#line hidden
#nullable disable
            );
            // Yes calls Controller.OnAcceptEliminarModelAsync and No calls
            // OnRejectEliminarModelAsync, each through a bool callback; AdsDeleteMessagePopup
            // decides which value it passes.
            __builder.AddComponentParameter(67, "OnClickPrimary", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, 
#nullable restore
#line 80 "CompteGrid.razor"
                                   Controller.OnAcceptEliminarModelAsync

#line default
#line hidden
#nullable disable
            ));
            __builder.AddComponentParameter(68, "OnClickSecondary", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, 
#nullable restore
#line 81 "CompteGrid.razor"
                                   Controller.OnRejectEliminarModelAsync

#line default
#line hidden
#nullable disable
            ));
            __builder.CloseComponent();
#nullable restore
#line 83 "CompteGrid.razor"
            }

#line default
#line hidden
#nullable disable
	}
#pragma warning restore 219, 1998
}
