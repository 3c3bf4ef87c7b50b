/*
 * Checks how LanguageService reads the lang query value and how the query helper converts values.
 */
using Bunit;
using CvWasm.Extensions;
using CvWasm.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace CvWasm.Tests;

public class LanguageServiceTests : SiteContext
{
    [Theory]
    [InlineData("?lang=ru", Language.Russian)]
    [InlineData("", Language.English)]
    [InlineData("?lang=RU", Language.English)]
    [InlineData("?lang=en", Language.English)]
    public void ReadsTheLanguageFromTheAddress(string query, Language expected)
    {
        Services.GetRequiredService<NavigationManager>().NavigateTo(query);

        Assert.Equal(expected, Services.GetRequiredService<LanguageService>().CurrentLanguage);
    }

    [Fact]
    public void ExtractsQueryValues()
    {
        var navigation = Services.GetRequiredService<NavigationManager>();
        navigation.NavigateTo("?id=7&page=x&lang=ru&lang=en");

        // id=7 parses to 7, page=x does not parse and comes back as 0, and the two lang values are
        // joined as ru,en.
        Assert.Equal(7, navigation.ExtractQueryStringByKey<int>("id"));
        Assert.Equal(0, navigation.ExtractQueryStringByKey<int>("page"));
        Assert.Equal("ru,en", navigation.ExtractQueryStringByKey<string>("lang"));
    }
}
