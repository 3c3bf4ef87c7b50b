using Bunit;
using CvWasm.Pages;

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
