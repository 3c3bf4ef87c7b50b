using System.Net.Http.Json;
using Cv.DataServices.Models;

namespace Cv.DataServices;

/// <summary>
/// Reads the CVs that the site serves as JSON under data/.
/// </summary>
public class CvDataService : ICvDataService
{
    private readonly HttpClient _httpClient;

    public CvDataService(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    public async Task<CvData> GetCvDataAsync(string lang, int id)
    {
        using var response = await _httpClient.GetAsync($"data/cv-{id}-{lang}.json");

        if (!response.IsSuccessStatusCode)
            return null;

        return await response.Content.ReadFromJsonAsync<CvData>();
    }
}
