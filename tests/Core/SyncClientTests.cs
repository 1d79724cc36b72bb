using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using TaltaTor.Core.WS;
using Xunit;

namespace ValvaRex.Tests.Core
{
    public class SyncClientTests
    {
        /// <summary>
        /// One request of the sync wire answered by a local listener: a reply is read back, and a
        /// fault surfaces as a SoapException carrying the server's code.
        /// </summary>
        [Fact]
        public void SyncClientPostsXmlAndReadsRepliesAndFaults()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/sync/");
            listener.Start();
            DateTime serverTime = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            Task server = Task.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    byte[] body;
                    if (ctx.Request.Url.AbsolutePath.EndsWith("/GetServerTime"))
                    {
                        var req = (GetServerTimeRequest)new XmlSerializer(typeof(GetServerTimeRequest)).Deserialize(ctx.Request.InputStream);
                        Assert.Equal("DEV1", req.DeviceId);
                        var ms = new MemoryStream();
                        new XmlSerializer(typeof(GetServerTimeResponse)).Serialize(ms, new GetServerTimeResponse { ServerTime = serverTime });
                        body = ms.ToArray();
                    }
                    else
                    {
                        var req = (CallSyncRequest)new XmlSerializer(typeof(CallSyncRequest)).Deserialize(ctx.Request.InputStream);
                        Assert.Equal("ann@test", req.Auth.UserName);
                        ctx.Response.StatusCode = 500;
                        body = Encoding.UTF8.GetBytes("<Fault><Message>Version refused</Message><Detail>WrongVersion</Detail></Fault>");
                    }
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            });

            var ws = new Sync { Url = "http://localhost:" + port + "/sync", Timeout = 5000 };
            Assert.Equal(serverTime, ws.GetServerTime("DEV1").ToUniversalTime());
            var fault = Assert.Throws<SoapException>(() => ws.CallSync(new AuthInfo { UserName = "ann@test" }, false, new SyncData { Params = new Param[0] }));
            Assert.Equal("WrongVersion", fault.Detail.InnerText);
            Assert.Equal("Version refused", fault.Message);
            server.Wait(5000);
        }
    }
}
