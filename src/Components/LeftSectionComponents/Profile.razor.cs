/*
 * Renders the profile block: a clickable logo image, a controls row with ProfileLanguage and
 * either ProfileDownload or ProfileEdit, and a heading with LogoSection's title and description.
 * Every element, and the closing style block, carries ScopeAttribute so the style rules apply to
 * this markup. Each click on the image raises editCounter, and the re-render that follows picks
 * the download or edit control from it.
 */
using Cv.DataServices.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace CvWasm.Components.LeftSectionComponents;

public class Profile : ComponentBase
{
    private const string ScopeAttribute = "b-ed7hu6vs1c";

    /// <summary>
    /// Counts image clicks for the component's lifetime and is never reset, so once ProfileEdit
    /// appears it stays.
    /// </summary>
    private int editCounter;

    [Parameter, EditorRequired]
    public LogoSection LogoSection { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        OpenScopedElement(builder, 0, "div", "profile");

        OpenScopedElement(builder, 3, "div", "logo");
        OpenScopedElement(builder, 6, "div", "image_wrapper");

        builder.OpenElement(9, "img");
        builder.AddAttribute(10, "class", "image");
        builder.AddAttribute(11, "alt", "logo");
        builder.AddAttribute(12, "src", "profile.jpg");
        builder.AddAttribute(13, "onclick",
            EventCallback.Factory.Create<MouseEventArgs>(this, () => editCounter++));
        builder.AddAttribute(14, ScopeAttribute);
        builder.CloseElement();

        // Closes image_wrapper; the logo div stays open until after the controls div is closed
        // below.
        builder.CloseElement();
        builder.AddMarkupContent(15, "\n        ");

        OpenScopedElement(builder, 16, "div", "controls");
        builder.OpenComponent<ProfileLanguage>(19);
        builder.CloseComponent();

        // Example: after two clicks editCounter is 2 and ProfileDownload still shows; the third
        // click makes it 3 and ProfileEdit replaces it.
        if (editCounter < 3)
        {
            builder.OpenComponent<ProfileDownload>(20);
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<ProfileEdit>(21);
            builder.CloseComponent();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(22, "\n\n    ");

        OpenScopedElement(builder, 23, "h2", "title");
        // LogoSection has to be set before rendering, since its members are read here.
        builder.AddContent(26, LogoSection.Title);
        builder.AddMarkupContent(27, $"\n        <br {ScopeAttribute}>\n        ");

        OpenScopedElement(builder, 28, "span", "subtitle");
        builder.AddContent(31, LogoSection.Description);
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(32, "\n\n\n");
        builder.AddMarkupContent(33,
            $"<style {ScopeAttribute}>\n    .controls-icon {{\n        color: var(--text-light-color);\n        font-size: 18px;\n        cursor: pointer;\n    }}\n</style>");
    }

    /// <summary>
    /// Opens an element and adds its class and scope attribute at sequence, sequence + 1 and
    /// sequence + 2, which is why callers step their sequence numbers by three; the caller closes
    /// the element.
    /// </summary>
    private static void OpenScopedElement(RenderTreeBuilder builder, int sequence, string elementName, string cssClass)
    {
        builder.OpenElement(sequence, elementName);
        builder.AddAttribute(sequence + 1, "class", cssClass);
        builder.AddAttribute(sequence + 2, ScopeAttribute);
    }
}
