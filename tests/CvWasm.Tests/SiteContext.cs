using System.Net;
using Bunit;
using Cv.DataServices;
using CvWasm.Services;
using Microsoft.Extensions.DependencyInjection;

namespace CvWasm.Tests;

/// <summary>
/// A bunit context holding the services the way Program registers them, with an HttpClient that
/// answers from the files the site serves.
/// </summary>
public abstract class SiteContext : BunitContext
{
    protected SiteContext(string root = "wwwroot")
    {
        // Nothing is saved in localStorage, so getItem answers null and the files are read.
        JSInterop.Mode = JSRuntimeMode.Loose;
        var handler = new SiteFiles(Path.Combine(AppContext.BaseDirectory, root));
        Services.AddScoped(sp => new HttpClient(handler) { BaseAddress = new Uri("http://localhost/") });
        Services.AddScoped<LanguageService>();
        Services.AddScoped<ICvDataService, CvDataService>();
    }

    private class SiteFiles(string root) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var path = Path.Combine(root, request.RequestUri.AbsolutePath.TrimStart('/'));
            return Task.FromResult(File.Exists(path)
                ? new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(File.ReadAllBytes(path)) }
                : new HttpResponseMessage(HttpStatusCode.NotFound));
        }
    }
}
