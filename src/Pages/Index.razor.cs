using Cv.DataServices;
using Cv.DataServices.Models;
using CvWasm.Services;
using Microsoft.AspNetCore.Components;

namespace CvWasm.Pages;

/// <summary>
/// The CV in the language the address or the picker chose.
/// </summary>
[Route("/")]
public partial class Index : IDisposable
{
    private CvData _cvData;

    [Inject]
    private ICvDataService CvDataService { get; set; }

    [Inject]
    private LanguageService LanguageService { get; set; }

    protected override async Task OnInitializedAsync()
    {
        LanguageService.LanguageChanged += OnLanguageChanged;
        await LoadAsync(LanguageService.CurrentLanguage);
    }

    public void Dispose()
    {
        LanguageService.LanguageChanged -= OnLanguageChanged;
    }

    private async void OnLanguageChanged(Language language)
    {
        await InvokeAsync(() => LoadAsync(language));
    }

    /// <summary>
    /// The loaded CV stays shown until the new one arrives, so Profile and its photo click counter
    /// are kept.
    /// </summary>
    private async Task LoadAsync(Language language)
    {
        _cvData = await CvDataService.GetCvDataAsync(language == Language.Russian ? "ru" : "en", 0);
        StateHasChanged();
    }
}
