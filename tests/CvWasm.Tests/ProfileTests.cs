/*
 * Tests the profile panel pieces: the photo that swaps the download control for an edit link after
 * three clicks, the download control that calls print, and the language picker that sets the
 * current language and raises LanguageChanged once.
 */
using Bunit;
using Cv.DataServices;
using CvWasm.Components.LeftSectionComponents;
using CvWasm.Services;
using Microsoft.Extensions.DependencyInjection;

namespace CvWasm.Tests;

public class ProfileTests : SiteContext
{
    [Fact]
    public async Task ThirdPhotoClickSwapsDownloadForEdit()
    {
        var cv = await Services.GetRequiredService<ICvDataService>().GetCvDataAsync("en", 0);
        var cut = Render<Profile>(p => p.Add(x => x.LogoSection, cv.LogoSection));

        Assert.Equal("Alex Morgan", cut.Find("h2.title").FirstChild.TextContent.Trim());
        Assert.Equal(".NET Developer", cut.Find(".subtitle").TextContent);

        // Before each of the three clicks the download icon is still shown and the edit link is
        // absent, so the swap happens only on the third click.
        for (var click = 1; click <= 3; click++)
        {
            Assert.NotEmpty(cut.FindAll(".bi-download"));
            Assert.Empty(cut.FindAll("a[href=edit] .bi-pen"));
            cut.Find("img").Click();
        }

        Assert.Empty(cut.FindAll(".bi-download"));
        Assert.NotEmpty(cut.FindAll("a[href=edit] .bi-pen"));
    }

    [Fact]
    public void DownloadPrintsThePage()
    {
        JSInterop.SetupVoid("print");
        var cut = Render<ProfileDownload>();

        cut.Find(".controls-icon").Click();

        JSInterop.VerifyInvoke("print");
    }

    [Fact]
    public void LanguagePickerSelectsALanguage()
    {
        var service = Services.GetRequiredService<LanguageService>();
        var cut = Render<ProfileLanguage>();
        var raised = new List<Language>();
        // The list records every raised language, to check that the event fires exactly once with
        // Russian.
        service.LanguageChanged += raised.Add;

        cut.Find(".controls-icon").Click();
        var items = cut.FindAll("li.dropdown-item");
        Assert.Equal(["Русский", "English"], items.Select(li => li.TextContent.Trim()));
        Assert.Empty(items[0].QuerySelectorAll(".bi-check"));
        // With an empty address English is current, so only the second item carries the check
        // mark.
        Assert.NotEmpty(items[1].QuerySelectorAll(".bi-check"));

        items[0].Click();

        Assert.Empty(cut.FindAll("ul.dropdown"));
        Assert.Equal(Language.Russian, service.CurrentLanguage);
        Assert.Equal([Language.Russian], raised);
    }
}
