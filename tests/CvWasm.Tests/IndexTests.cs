/*
 * Renders the Index page and checks that the title's name follows the address language and then
 * the picker.
 */
using Bunit;
using Index = CvWasm.Pages.Index;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace CvWasm.Tests;

public class IndexTests : SiteContext
{
    [Theory]
    [InlineData("", "Alex Morgan")]
    [InlineData("?lang=ru", "Алекс Морган")]
    public void ShowsTheCvInTheAddressLanguage(string query, string name)
    {
        // An empty query gives English and ?lang=ru gives Russian.
        Services.GetRequiredService<NavigationManager>().NavigateTo(query);

        var cut = Render<Index>();

        cut.WaitForAssertion(() => Assert.Contains(name, cut.Find("h2.title").TextContent));
    }

    [Fact]
    public void PickerReloadsTheCv()
    {
        Services.GetRequiredService<NavigationManager>().NavigateTo("?lang=ru");
        var cut = Render<Index>();
        cut.WaitForAssertion(() => Assert.Contains("Алекс Морган", cut.Find("h2.title").TextContent));

        cut.Find(".controls-icon").Click();
        // The second picker item is English, so the Russian CV is replaced by the English one.
        cut.FindAll("li.dropdown-item")[1].Click();

        cut.WaitForAssertion(() => Assert.Contains("Alex Morgan", cut.Find("h2.title").TextContent));
    }
}
