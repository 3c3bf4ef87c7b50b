/*
 * Boots the WebAssembly app into #app and registers the scoped services that the pages inject.
 */
using Cv.DataServices;
using CvWasm;
using CvWasm.Services;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");

// Relative requests such as data/cv-0-en.json resolve against the site's base address.
builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
builder.Services.AddScoped<LanguageService>();
builder.Services.AddScoped<ICvDataService, CvDataService>();

await builder.Build().RunAsync();
