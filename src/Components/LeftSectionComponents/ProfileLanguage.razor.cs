/*
 * Shows a translate icon that toggles a dropdown of languages, where the entry matching the
 * service's language has a check icon. Picking an entry closes the dropdown, moves the check and
 * writes the language to LangService.CurrentLanguage, whose setter raises LanguageChanged. On
 * initialization the selection is synced from the service, which writes the same language back and
 * so raises the event once.
 */
using CvWasm.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace CvWasm.Components.LeftSectionComponents;

public class ProfileLanguage : ComponentBase
{
    private const string ScopeAttribute = "b-s788s1p8do";

    private bool isDropdownOpen;

    /// <summary>
    /// One entry per Language value; ChangeLang changes IsSelected on these same instances.
    /// </summary>
    private DropdownModel[] dropdown =
    {
        new("Русский", Language.Russian),
        new("English", Language.English)
    };

    [Inject]
    private LanguageService LangService { get; set; }


    protected override void OnInitialized()
    {
        ChangeLang(LangService.CurrentLanguage);
    }


    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "controls-icon");
        builder.AddAttribute(2, "onclick",
            EventCallback.Factory.Create<MouseEventArgs>(this, () => isDropdownOpen = !isDropdownOpen));
        builder.AddAttribute(3, ScopeAttribute);
        AddIcon(builder, 4, "translate");
        builder.CloseElement();

        // While the dropdown is closed only the icon is rendered.
        if (!isDropdownOpen || dropdown == null)
            return;

        builder.OpenElement(6, "ul");
        builder.AddAttribute(7, "class", "dropdown");
        builder.AddAttribute(8, ScopeAttribute);

        // Every item reuses sequence numbers 9 to 20, since they mark source positions, not items;
        // each iteration's lambda captures its own item, so a click selects that entry.
        foreach (var item in dropdown)
        {
            builder.OpenElement(9, "li");
            builder.AddAttribute(10, "class", "dropdown-item");
            builder.AddAttribute(11, "onclick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectLang(item)));
            builder.AddAttribute(12, ScopeAttribute);

            builder.OpenElement(13, "span");
            builder.AddAttribute(14, ScopeAttribute);
            builder.AddContent(15, item.Title);
            builder.CloseElement();

            if (item.IsSelected)
            {
                builder.OpenElement(16, "span");
                builder.AddAttribute(17, "class", "icon");
                builder.AddAttribute(18, ScopeAttribute);
                AddIcon(builder, 19, "check");
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        builder.CloseElement();
    }


    /// <summary>
    /// Adds an Icon component with its Name parameter at sequence and sequence + 1, hence the gaps
    /// after 4 and 19.
    /// </summary>
    private static void AddIcon(RenderTreeBuilder builder, int sequence, string name)
    {
        builder.OpenComponent<Icon>(sequence);
        builder.AddAttribute(sequence + 1, "Name", name);
        builder.CloseComponent();
    }


    private void SelectLang(DropdownModel model)
    {
        isDropdownOpen = false;
        ChangeLang(model.Language);
    }


    /// <summary>
    /// Marks only the entries whose Language matches and clears the rest, so if none match all are
    /// cleared; the service is set even when the language is unchanged.
    /// </summary>
    private void ChangeLang(Language language)
    {
        foreach (var dd in dropdown)
        {
            if (dd.Language == language)
                dd.IsSelected = true;
            else
                dd.IsSelected = false;
        }

        LangService.CurrentLanguage = language;
    }

    private record DropdownModel(string Title, Language Language)
    {
        public bool IsSelected { get; set; }
    }
}
