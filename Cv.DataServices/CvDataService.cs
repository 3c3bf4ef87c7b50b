/*
 * Loads a CV for a language and id, first from browser localStorage under the key cv-{id}-{lang}
 * and otherwise from data/cv-{id}-{lang}.json over HTTP. Saving writes the serialized CV under
 * that same key, so later loads for that pair return the saved copy.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Cv.DataServices.Models;
using Microsoft.JSInterop;

namespace Cv.DataServices;

/// <summary>
/// Reads the CVs that the site serves as JSON under data/; a CV saved in the browser's
/// localStorage takes their place.
/// </summary>
public class CvDataService : ICvDataService
{
    private readonly HttpClient _httpClient;
    private readonly IJSRuntime _jsRuntime;

    public CvDataService(HttpClient httpClient, IJSRuntime jsRuntime)
    {
        _httpClient = httpClient;
        _jsRuntime = jsRuntime;
    }

    public async Task<CvData> GetCvDataAsync(string lang, int id)
    {
        var saved = await _jsRuntime.InvokeAsync<string>("localStorage.getItem", StorageKey(lang, id));

        // getItem answers null for a key that was never set, and only then is the served file
        // read.
        if (saved != null)
            return JsonSerializer.Deserialize<CvData>(saved);

        using var response = await _httpClient.GetAsync($"data/cv-{id}-{lang}.json");

        if (!response.IsSuccessStatusCode)
            return null;

        return await response.Content.ReadFromJsonAsync<CvData>();
    }

    public async Task SaveCvDataAsync(string lang, int id, CvData data)
    {
        await _jsRuntime.InvokeVoidAsync("localStorage.setItem", StorageKey(lang, id), JsonSerializer.Serialize(data));
    }

    private static string StorageKey(string lang, int id) => $"cv-{id}-{lang}";
}
