/*
 * Renders one empty i element whose class is built from the Name parameter, producing icon markup
 * without a Razor template.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace CvWasm.Components
{
    public class Icon : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "i");
            builder.AddAttribute(1, "class", CssClass);
            builder.CloseElement();
        }

        #region Properties
        [Parameter, EditorRequired]
        public string Name { get; set; }
        /// <summary>
        /// Name "house" gives "bi bi-house".
        /// </summary>
        string CssClass => $"bi bi-{Name}";
        #endregion
    }
}
