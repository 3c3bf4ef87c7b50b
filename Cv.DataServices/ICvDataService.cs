using Cv.DataServices.Models;

namespace Cv.DataServices;

public interface ICvDataService
{
    /// <summary>
    /// Returns null when there is no CV with this id in this language.
    /// </summary>
    Task<CvData> GetCvDataAsync(string lang, int id);

    Task SaveCvDataAsync(string lang, int id, CvData data);
}
