// Stands in for the server's JSON web API (its client is ValvaRex.Core.WebApiClient and its
// extension methods): token login, stored files and XML attachments, user positions, and a plain
// PDF of an instance listing its variable values.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ValvaRex.Enums.CommonTypes;

namespace ValvaRex.Server
{
    /// <summary>
    /// Maps minimal-API routes onto the given app, with a middleware that answers 401 to any /api
    /// request outside /api/Authentication unless its token header names a token in an in-memory
    /// dictionary. Login fills that dictionary with the user id from sync.CheckUser, a SyncFault
    /// gives 401, and logout removes the token; since the dictionary lives only in memory, a
    /// restart drops every session. File routes read SRV_FILES and SRV_ADDITIONAL_DATA under
    /// db.Gate and match keys case-insensitively; the XML-attachment route answers JSON null, not
    /// 404, when nothing matches. Both PDF routes build "name: value" lines from an instance's
    /// variables and pass them to Pdf.Make.
    /// </summary>
    public static class WebApi
    {
        public const string TokenHeader = "ValvaRex-Auth-Token";

        public static void Map(WebApplication app, ServerDb db, SyncService sync)
        {
            ConcurrentDictionary<string, long> tokens = new ConcurrentDictionary<string, long>();
            app.Use(async (ctx, next) =>
            {
                PathString path = ctx.Request.Path;
                if (path.StartsWithSegments("/api") && !path.StartsWithSegments("/api/Authentication")
                    && !(ctx.Request.Headers.TryGetValue(TokenHeader, out var token) && tokens.ContainsKey(token.ToString())))
                {
                    ctx.Response.StatusCode = 401;
                    return;
                }
                await next();
            });

            app.MapPost("/api/Authentication/Login", async (HttpRequest req) =>
            {
                SharedAuthorization auth = JsonConvert.DeserializeObject<SharedAuthorization>(await Body(req)) ?? new SharedAuthorization();
                try
                {
                    string token = Convert.ToHexString(System.Security.Cryptography.RandomNumberGenerator.GetBytes(24));
                    tokens[token] = sync.CheckUser(auth.UserName, auth.Password);
                    return Results.Text(token);
                }
                catch (SyncFault)
                {
                    return Results.StatusCode(401);
                }
            });
            app.MapGet("/api/Authentication/Logout/{token}", (string token) => tokens.TryRemove(token, out _) ? Results.Ok() : Results.NotFound());

            app.MapGet("/api/AdditionalData/Blobs/{type:int}/{*key}", (int type, string key) =>
            {
                List<SharedFileMap> maps = new List<SharedFileMap>();
                lock (db.Gate)
                {
                    foreach (DataRow r in db.Select("SELECT UI_MAP, TX_NAME, TX_DESCRIPTION, TX_MIME_TYPE, TX_CONTAINER, UI_FILE_REF, length(FILE_CONTENT) AS SIZE FROM SRV_FILES"
                        + " WHERE ID_ENTITY_TYPE = @t AND lower(CD_KEY) = lower(@k) ORDER BY TX_NAME", "@t", type, "@k", key).Rows)
                    {
                        string name = r["TX_NAME"] as string;
                        maps.Add(new SharedFileMap
                        {
                            UiMap = (Guid)r["UI_MAP"], Name = name, Description = r["TX_DESCRIPTION"] as string, MimeType = r["TX_MIME_TYPE"] as string,
                            Container = r["TX_CONTAINER"] as string, UiFileRef = r["UI_FILE_REF"] is Guid ? (Guid)r["UI_FILE_REF"] : Guid.Empty,
                            Size = r["SIZE"] is DBNull ? (long?)null : Convert.ToInt64(r["SIZE"]), Extension = Path.GetExtension(name ?? "")
                        });
                    }
                }
                return Json(maps);
            });
            app.MapGet("/api/AdditionalData/Blob/{type:int}/{uiMap:guid}", (int type, Guid uiMap) =>
            {
                DataRow r;
                lock (db.Gate)
                    r = db.Select("SELECT TX_NAME, TX_MIME_TYPE, FILE_CONTENT FROM SRV_FILES WHERE ID_ENTITY_TYPE = @t AND UI_MAP = @u", "@t", type, "@u", uiMap).Rows.Cast<DataRow>().FirstOrDefault();
                if (r == null)
                    return Results.NotFound();
                return Json(new SharedFileInfo { Name = r["TX_NAME"] as string, MimeType = r["TX_MIME_TYPE"] as string, ContentStream = r["FILE_CONTENT"] as byte[] ?? new byte[0] });
            });
            app.MapGet("/api/AdditionalData/XmlAttachment/{type:int}/{*key}", (int type, string key) =>
            {
                DataRow r;
                lock (db.Gate)
                    r = db.Select("SELECT UI_DATA, TX_DESCRIPTION, TX_XML FROM SRV_ADDITIONAL_DATA WHERE ID_ENTITY_TYPE = @t AND lower(CD_KEY) = lower(@k)", "@t", type, "@k", key).Rows.Cast<DataRow>().FirstOrDefault();
                if (r == null)
                    return Json(null);
                return Json(new SharedAdditionalData { UiData = (Guid)r["UI_DATA"], Description = r["TX_DESCRIPTION"] as string, XmlData = r["TX_XML"] as string });
            });

            app.MapGet("/api/PdfCreator/Pdf/{uiInstance:guid}/{idUs:long}", (Guid uiInstance, long idUs) =>
            {
                List<string> lines = new List<string>();
                lock (db.Gate)
                {
                    DataRow inst = db.Select("SELECT M.DS_TITLE FROM WFL11_INSTANCES I LEFT JOIN WFL02_MODELS_REVISIONS R ON R.ID_MODEL_REV = I.ID_MODEL_REV"
                        + " LEFT JOIN WFL01_MODELS M ON M.ID_MODEL = R.ID_MODEL WHERE I.UI_INSTANCE = @i", "@i", uiInstance).Rows.Cast<DataRow>().FirstOrDefault();
                    if (inst == null)
                        return Results.NotFound();
                    lines.Add((inst[0] as string ?? "Instance") + " " + uiInstance);
                    foreach (DataRow v in db.Select("SELECT * FROM WFL14_INSTANCES_VARIABLES WHERE UI_INSTANCE = @i ORDER BY ID_STEP, ID_VARIABLE, PR_INDEX", "@i", uiInstance).Rows)
                        lines.Add(v["CD_NAME"] + ": " + Value(v["CD_VALUE_TYPE"] as string, v["TX_VALUE"], v["NR_VALUE"], v["FL_VALUE"], v["DT_VALUE"], v["BIT_VALUE"], v["UI_VALUE"], v["IM_VALUE"]));
                }
                return Json(new SharedFileInfo { Name = uiInstance + ".pdf", MimeType = "application/pdf", ContentStream = Pdf.Make(lines) });
            });
            app.MapPost("/api/PdfCreator/Pdf/{idUs:long}", async (long idUs, HttpRequest req) =>
            {
                JObject data = JObject.Parse(await Body(req));
                List<string> lines = new List<string> { "Instance " + data.SelectToken("Instance.UiInstance") };
                foreach (JToken v in data["InstanceVariables"] ?? new JArray())
                    lines.Add(v["CdName"] + ": " + Value((string)v["CdValueType"], (object)v["TxValue"], v["NrValue"], v["FlValue"], v["DtValue"], v["BitValue"], v["UiValue"], v["ImValue"]));
                return Json(new SharedFileInfo { Name = data.SelectToken("Instance.UiInstance") + ".pdf", MimeType = "application/pdf", ContentStream = Pdf.Make(lines) });
            });

            app.MapPost("/api/UserPosition/{id:long}", async (long id, HttpRequest req) =>
            {
                SharedUserPosition pos = JsonConvert.DeserializeObject<SharedUserPosition>(await Body(req));
                pos.IdUser = id;
                pos.UpdateDate = sync.Now;
                lock (db.Gate)
                    db.Exec("INSERT INTO SRV_USER_POSITIONS (ID_US, TX_EMAIL, FL_LATITUDE, FL_LONGITUDE, DT_TIMESTAMP, DT_UPDATE) VALUES (@u, @e, @la, @lo, @t, @d)",
                        "@u", id, "@e", pos.Email, "@la", pos.Latitude, "@lo", pos.Longitude, "@t", pos.Timestamp, "@d", pos.UpdateDate);
                return Json(pos);
            });
        }

        private static string Value(string valueType, params object[] values)
        {
            int i = Array.IndexOf(new[] { "TX", "NR", "FL", "DT", "BIT", "UI", "IM" }, valueType);
            object v = i < 0 ? values[0] : values[i];
            if (v is JValue)
                v = ((JValue)v).Value;
            if (v == null || v is DBNull)
                return "";
            if (valueType == "IM")
                return "(image)";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static IResult Json(object value) => Results.Text(JsonConvert.SerializeObject(value), "application/json", Encoding.UTF8);

        private static async Task<string> Body(HttpRequest req)
        {
            using (StreamReader sr = new StreamReader(req.Body, Encoding.UTF8))
                return await sr.ReadToEndAsync();
        }
    }

    /// <summary>
    /// A one-page PDF (Helvetica, WinAnsi text) with one line of text per entry.
    /// </summary>
    public static class Pdf
    {
        public static byte[] Make(IEnumerable<string> lines)
        {
            StringBuilder text = new StringBuilder("BT /F1 11 Tf 14 TL 50 800 Td");
            // Only the first 55 lines are written, since a 14-point leading from y=800 leaves room
            // for about that many on the 842-point page; backslashes and parentheses are escaped
            // for PDF string syntax, and line breaks become spaces.
            foreach (string line in lines.Take(55))
                text.Append(" (" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ") + ") Tj T*");
            text.Append(" ET");
            Encoding latin1 = Encoding.Latin1;
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + latin1.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(latin1.GetByteCount(pdf.ToString()));
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return latin1.GetBytes(pdf.ToString());
        }
    }
}
