// Stand-in for the maker's cloud HTTPS API that the configurator's HttpConnection and
// VersionServerController call (served by the host in Program.cs):
// - POST api/Authenticate/Auth {Username, Password}: a token for a configured installer, 401 otherwise;
// - GET api/Log?SystemId=&LogFrom=&Count= (bearer token required, 401 otherwise): the system's log
//   entries held under Logs:<systemId> in cloud.json, from Id LogFrom on, at most Count of them;
// - GET api/Package: the packages in PackageStorage/ (each a folder holding package.json);
// - GET PackageStorage/<name>/<file>: a package's files, package.signature among them;
// - GET firmware/AlarmConfiguration/versions.json: versions.json of the working directory.
// At first start it creates its signing key (package.key) and writes the public half to public.pem,
// the file the configurator reads from its working directory. A package without package.signature
// is signed at start (RSA, SHA-256, PKCS#1 v1.5 over the bytes of package.json); one changed later
// no longer matches its signature.
using System.Collections.Concurrent;
using System.Security.Cryptography;

public partial class Program
{
    private const string PackageStorage = "PackageStorage";

    /// <summary>Token -> installer login.</summary>
    private static readonly ConcurrentDictionary<string, string> Tokens = new();

    static partial void MapApi(WebApplication app)
    {
        SignPackages(LoadOrCreateSigningKey());

        app.MapPost("/api/Authenticate/Auth", (AuthRequest request) =>
        {
            if (!Installers.TryGetValue(request.Username ?? "", out var password) || password != request.Password)
                return Results.Unauthorized();
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
            Tokens[token] = request.Username;
            return Results.Ok(new { Token = token });
        });

        app.MapGet("/api/Log", (HttpRequest request, string systemId, int logFrom, int count) =>
        {
            var authorization = request.Headers.Authorization.ToString();
            if (!authorization.StartsWith("Bearer ") || !Tokens.ContainsKey(authorization.Substring(7)))
                return Results.Unauthorized();
            var entries = app.Configuration.GetSection("Logs:" + systemId).Get<List<LogRecord>>() ?? new();
            return Results.Ok(entries.Where(e => e.Id >= logFrom).OrderBy(e => e.Id).Take(count));
        });

        app.MapGet("/api/Package", () => Directory.Exists(PackageStorage)
            ? Directory.GetDirectories(PackageStorage)
                .Where(d => File.Exists(Path.Combine(d, "package.json")))
                .Select(d => new { Name = Path.GetFileName(d) })
                .OrderBy(p => p.Name)
                .ToList()
            : new());

        app.MapGet("/" + PackageStorage + "/{name}/{file}", (string name, string file) =>
        {
            var path = Path.Combine(PackageStorage, name, file);
            return File.Exists(path) ? Results.File(Path.GetFullPath(path), "application/octet-stream") : Results.NotFound();
        });

        app.MapGet("/firmware/AlarmConfiguration/versions.json", () =>
            File.Exists("versions.json") ? Results.File(Path.GetFullPath("versions.json"), "application/json") : Results.NotFound());
    }

    private static RSA LoadOrCreateSigningKey()
    {
        var key = RSA.Create(2048);
        if (File.Exists("package.key"))
        {
            key.ImportFromPem(File.ReadAllText("package.key"));
        }
        else
        {
            File.WriteAllText("package.key", key.ExportPkcs8PrivateKeyPem());
        }
        File.WriteAllText("public.pem", key.ExportSubjectPublicKeyInfoPem());
        return key;
    }

    private static void SignPackages(RSA key)
    {
        if (!Directory.Exists(PackageStorage))
            return;
        foreach (var directory in Directory.GetDirectories(PackageStorage))
        {
            var package = Path.Combine(directory, "package.json");
            var signature = Path.Combine(directory, "package.signature");
            if (File.Exists(package) && !File.Exists(signature))
                File.WriteAllBytes(signature, key.SignData(File.ReadAllBytes(package), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        }
    }

    private record AuthRequest(string Username, string Password);

    /// <summary>One log entry as the configurator's LogResponseModel reads it.</summary>
    private class LogRecord
    {
        public int Id { get; set; }
        public string TimeStamp { get; set; }
        public byte PartitionNum { get; set; }
        public int ReportCode { get; set; }
        public int ZoneUser { get; set; }
        public string PartitionName { get; set; }
        public string ZoneUserName { get; set; }
    }
}
