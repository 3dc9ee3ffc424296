// Stands in for every server the TordeRix app talks to, on one address (the TORDERIX_SERVER setting, default
// http://localhost:5080/), with its data in memory, seeded from seed.json on each start:
//   {server}api/      REST API (Api.cs)                {server}chatHub  chat hub (Hubs.cs)
//   {server}fhir/     FHIR server (Fhir.cs)            {server}webHub   web-login hub (Hubs.cs)
//   {server}luis/     language understanding: GET luis/predict?q=<text>[&patientId=<id>] (Luis.cs)
// Start: dotnet run --project stubs/Backend   Tests: BackendServer.Start(url), BackendServer.StoreOf(app).
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Backend
{
    public static class BackendServer
    {
        /// <summary>Starts the backend on the URL (port 0 picks a free port) with fresh data from the seed and
        /// returns the running application; its address with a trailing "/" is Address(app).</summary>
        public static WebApplication Start(string url)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                ApplicationName = typeof(BackendServer).Assembly.GetName().Name, ContentRootPath = AppContext.BaseDirectory,
            });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.UseUrls(url.TrimEnd('/'));
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
            builder.Services.AddSignalR();
            var store = Store.Load();
            builder.Services.AddSingleton(store);
            var app = builder.Build();
            app.UseWebSockets();
            app.Use(async (context, next) =>
            {
                if (context.Request.Path.StartsWithSegments("/chatHub") || context.Request.Path.StartsWithSegments("/webHub"))
                {
                    await next();
                    return;
                }
                await store.Gate.WaitAsync();
                try
                {
                    await next();
                }
                finally
                {
                    store.Gate.Release();
                }
            });
            Api.Map(app, store);
            Fhir.Map(app, store);
            Luis.Map(app, store);
            app.MapHub<ChatHub>("/chatHub");
            app.MapHub<WebHub>("/webHub");
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        /// <summary>The in-memory data of a running backend: Users, Patients, Notes, Groups, Members, Messages, Fhir,
        /// Outbox (e-mail codes; LastCode(email)), WebSignIns; IssueToken for tests.</summary>
        public static Store StoreOf(WebApplication app) => app.Services.GetRequiredService<Store>();

        /// <summary>The address the backend listens on, ending with "/".</summary>
        public static string Address(WebApplication app) => app.Urls.First().TrimEnd('/') + "/";
    }

    public static class Program
    {
        public static void Main()
        {
            var server = Environment.GetEnvironmentVariable("TORDERIX_SERVER");
            var app = BackendServer.Start(string.IsNullOrWhiteSpace(server) ? "http://localhost:5080/" : server);
            Console.WriteLine($"TordeRix backend listening on {BackendServer.Address(app)}");
            app.WaitForShutdown();
        }
    }
}
