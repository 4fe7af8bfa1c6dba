// Stand-in for the maker's cloud, the meeting point of the panel and the configurator:
// - the TLS MQTT broker (MqttPort, default 8883) where installers and panels log in with user and
//   password; a panel logs in with its system id as user name;
// - the HTTPS service (HttpsPort, default 10001) whose
//   api/Authenticate/AlarmConfigurator/GrantTemporaryAccess opens a system's topics to an installer
//   for an hour (200; 404 for an unknown user or wrong password, 422 for an unknown system id).
// Settings come from cloud.json in the working directory and from arguments
// (--MqttPort 8883 --Installers:name=password --Systems:0A1B2C3D=panelpassword).
// At first start it creates a self-signed certificate for this machine (cloud.pfx, and cloud.crt to
// trust) and serves both endpoints with it.
// Further HTTPS endpoints go into another file implementing MapApi.
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using MQTTnet.Protocol;
using MQTTnet.Server;

public partial class Program
{
    private static readonly TimeSpan GrantTime = TimeSpan.FromHours(1);

    /// <summary>Installer login -> password.</summary>
    public static Dictionary<string, string> Installers;

    /// <summary>System id -> the panel's broker password.</summary>
    public static Dictionary<string, string> Systems;

    /// <summary>"login/systemId" -> end of the installer's access to that system.</summary>
    private static readonly ConcurrentDictionary<string, DateTime> Grants = new();

    public static async Task Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Configuration.AddJsonFile(Path.GetFullPath("cloud.json"), optional: true).AddCommandLine(args);
        var config = builder.Configuration;
        Installers = config.GetSection("Installers").Get<Dictionary<string, string>>() ?? new();
        Systems = config.GetSection("Systems").Get<Dictionary<string, string>>() ?? new();
        var certificate = LoadOrCreateCertificate();

        builder.WebHost.ConfigureKestrel(kestrel =>
            kestrel.ListenAnyIP(config.GetValue("HttpsPort", 10001), listen => listen.UseHttps(certificate)));
        // The configurator's request body ends with a trailing comma.
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.AllowTrailingCommas = true);
        var app = builder.Build();

        app.MapPost("/api/Authenticate/AlarmConfigurator/GrantTemporaryAccess", (AccessRequest request) =>
        {
            if (!Installers.TryGetValue(request.Username ?? "", out var password) || password != request.Password)
                return Results.NotFound();
            if (!Systems.ContainsKey(request.SystemId ?? ""))
                return Results.UnprocessableEntity();
            Grants[request.Username + "/" + request.SystemId] = DateTime.UtcNow + GrantTime;
            return Results.Ok();
        });
        MapApi(app);

        var broker = new MqttServerFactory().CreateMqttServer(new MqttServerOptionsBuilder()
            .WithoutDefaultEndpoint()
            .WithEncryptedEndpoint()
            .WithEncryptedEndpointPort(config.GetValue("MqttPort", 8883))
            .WithEncryptionCertificate(certificate)
            .Build());
        broker.ValidatingConnectionAsync += e =>
        {
            var user = e.UserName ?? "";
            if (!(Installers.TryGetValue(user, out var password) || Systems.TryGetValue(user, out password)) || password != e.Password)
                e.ReasonCode = MqttConnectReasonCode.BadUserNameOrPassword;
            return Task.CompletedTask;
        };
        broker.InterceptingSubscriptionAsync += e =>
        {
            if (!Allowed(e.UserName, e.TopicFilter.Topic))
            {
                e.ProcessSubscription = false;
                e.Response.ReasonCode = MqttSubscribeReasonCode.NotAuthorized;
            }
            return Task.CompletedTask;
        };
        broker.InterceptingPublishAsync += e =>
        {
            e.ProcessPublish = Allowed(e.UserName, e.ApplicationMessage.Topic);
            return Task.CompletedTask;
        };
        await broker.StartAsync();
        await app.RunAsync();
    }

    /// <summary>
    /// Further HTTPS endpoints of the cloud, implemented in another file of this program.
    /// </summary>
    static partial void MapApi(WebApplication app);

    /// <summary>
    /// Topics system/&lt;id&gt;/... are open to the panel with that id and to installers while their
    /// access to it lasts.
    /// </summary>
    private static bool Allowed(string user, string topic)
    {
        var levels = topic.Split('/');
        if (levels.Length < 2 || levels[0] != "system")
            return false;
        return user == levels[1] ||
               Grants.TryGetValue(user + "/" + levels[1], out var until) && until > DateTime.UtcNow;
    }

    private static X509Certificate2 LoadOrCreateCertificate()
    {
        if (!File.Exists("cloud.pfx"))
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=" + Dns.GetHostName(), key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName("localhost");
            names.AddDnsName(Dns.GetHostName());
            names.AddIpAddress(IPAddress.Loopback);
            names.AddIpAddress(IPAddress.IPv6Loopback);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            using var created = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(5));
            File.WriteAllBytes("cloud.pfx", created.Export(X509ContentType.Pfx));
            File.WriteAllText("cloud.crt", created.ExportCertificatePem());
        }
        return X509CertificateLoader.LoadPkcs12FromFile("cloud.pfx", null);
    }

    private record AccessRequest(string Username, string Password, string SystemId);
}
