// Stands in for the real server the device talks to (which can't be had here): the sync service,
// the full-sync download and the web API, over its own SQLite database filled from seed.json.
// Routes (the app's config.xml: WEB_SERVICE_URL {0}/Sync, DOWNLOAD_URL {0}/Download,
// WEB_API_BASE_URL {0}/api):
//   GET  /Sync                       200 (reachability)
//   POST /Sync/GetServerTime, /Sync/CallSync   XML bodies, see TaltaTor.Core.WS.Sync
//   GET  /Download?src=&mode=mem&id=  the whole SQLite database of a pending full sync
//   /api/...                         JSON web API, see WebApi.cs
// Settings (appsettings.json, environment or command line): ServerPort (default 5080, on
// 127.0.0.1; --urls wins), DataDirectory (default "data" beside the program), MinSwVersion (the
// oldest app version it accepts).
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using TaltaTor.Core.WS;

namespace ValvaRex.Server
{
    public static class ServerApp
    {
        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// The server, not started; clock replaces the system clock when given.
        /// </summary>
        public static WebApplication Build(string[] args, TimeProvider clock = null)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            IConfiguration config = builder.Configuration;
            if (string.IsNullOrEmpty(config["urls"]))
                builder.WebHost.UseUrls("http://127.0.0.1:" + (config["ServerPort"] ?? "5080"));
            clock = clock ?? TimeProvider.System;
            string dataDir = string.IsNullOrEmpty(config["DataDirectory"]) ? Path.Combine(AppContext.BaseDirectory, "data") : config["DataDirectory"];
            Directory.CreateDirectory(dataDir);
            ServerDb db = new ServerDb(Path.Combine(dataDir, "server.db"));
            db.Open(Path.Combine(AppContext.BaseDirectory, "seed.json"), clock.GetUtcNow().UtcDateTime);
            SyncService sync = new SyncService(db, clock, config["MinSwVersion"]);
            builder.Services.AddSingleton(db);
            builder.Services.AddSingleton(sync);

            WebApplication app = builder.Build();
            app.Lifetime.ApplicationStopped.Register(db.Disconnect);
            // A base address written with a trailing slash gives "//" before the route.
            app.Use((ctx, next) =>
            {
                ctx.Request.Path = new PathString(ctx.Request.Path.Value.Replace("//", "/"));
                return next();
            });
            app.UseRouting();

            app.MapGet("/Sync", () => Results.Text("Sync service"));
            app.MapPost("/Sync/GetServerTime", async (HttpContext ctx) =>
            {
                await ReadXml<GetServerTimeRequest>(ctx.Request);
                await WriteXml(ctx.Response, new GetServerTimeResponse { ServerTime = sync.Now });
            });
            app.MapPost("/Sync/CallSync", async (HttpContext ctx) =>
            {
                CallSyncRequest request = await ReadXml<CallSyncRequest>(ctx.Request);
                SyncData reply;
                try
                {
                    reply = sync.CallSync(request);
                }
                catch (SyncFault fault)
                {
                    ctx.Response.StatusCode = 500;
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    XmlDocument doc = new XmlDocument();
                    XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("Fault"));
                    root.AppendChild(doc.CreateElement("Message")).InnerText = fault.Message;
                    root.AppendChild(doc.CreateElement("Detail")).InnerText = fault.Code;
                    await ctx.Response.WriteAsync(doc.OuterXml, new UTF8Encoding(false));
                    return;
                }
                await WriteXml(ctx.Response, reply);
            });
            app.MapGet("/Download", (string src, string mode, string id) =>
            {
                byte[] file = mode == "mem" ? sync.Download(src, id) : null;
                return file == null ? Results.NotFound() : Results.File(file, "application/octet-stream", "db.sd3");
            });
            WebApi.Map(app, db, sync);
            return app;
        }

        private static async Task<T> ReadXml<T>(HttpRequest request)
        {
            MemoryStream ms = new MemoryStream();
            await request.Body.CopyToAsync(ms);
            ms.Position = 0;
            return (T)new XmlSerializer(typeof(T)).Deserialize(ms);
        }

        private static async Task WriteXml<T>(HttpResponse response, T body)
        {
            MemoryStream ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                new XmlSerializer(typeof(T)).Serialize(w, body);
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength = ms.Length;
            await response.Body.WriteAsync(ms.ToArray());
        }
    }
}
