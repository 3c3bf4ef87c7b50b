/*
 * Tests the Edit page against the served CV files: it shows the English CV, its form save goes to
 * localStorage and reads back through the data service, and with no CV files it renders no form.
 */
using Bunit;
using Cv.DataServices;
using CvWasm.Pages;
using Microsoft.Extensions.DependencyInjection;

namespace CvWasm.Tests;

public class EditTests : SiteContext
{
    [Fact]
    public void ShowsTheCvFromTheSite()
    {
        var cut = Render<Edit>();

        cut.WaitForAssertion(() => Assert.Equal("Alex Morgan", cut.Find("#logo-name").GetAttribute("value")));
        Assert.Contains("2021-2026 - Senior Developer - Web shop on ASP.NET Core", cut.Markup);
    }

    [Fact]
    public async Task SaveKeepsTheEditedCv()
    {
        var cut = Render<Edit>();
        cut.WaitForAssertion(() => cut.Find("#logo-name"));

        cut.Find("#logo-name").Change("Jane Doe");
        cut.Find("form").Submit();

        // The key and JSON that setItem received are fed back as the getItem answer, so the
        // service load returns the saved CV instead of the file.
        var saved = JSInterop.VerifyInvoke("localStorage.setItem").Arguments;
        JSInterop.Setup<string>("localStorage.getItem", saved[0]).SetResult((string)saved[1]);
        var cv = await Services.GetRequiredService<ICvDataService>().GetCvDataAsync("en", 0);
        Assert.Equal("Jane Doe", cv.LogoSection.Title);
    }

    public class WithoutCv : SiteContext
    {
        public WithoutCv() : base("missing")
        {
        }

        [Fact]
        public void ShowsNoForm()
        {
            var cut = Render<Edit>();

            cut.WaitForAssertion(() => Assert.Contains("Редактор", cut.Markup));
            Assert.Empty(cut.FindAll("form"));
        }
    }
}
