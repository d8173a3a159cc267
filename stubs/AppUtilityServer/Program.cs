// Stand-in for the app's back end: the app-parameter service, answering from params.json, and the
// SMTP server that the parameter set names, which prints each mail it receives.
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.Json;
using netDumbster.smtp;

JsonElement data = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "params.json"))).RootElement;
string account = data.GetProperty("account").GetProperty("user").GetString() + ":" + data.GetProperty("account").GetProperty("password").GetString();
var plain = new JsonSerializerOptions();

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://localhost:5080");
var app = builder.Build();

app.MapPost("/api/ServerAppUtility/v1/appparam/param", (HttpRequest request, JsonElement body) =>
{
    string auth = request.Headers.Authorization.ToString();
    if (!auth.StartsWith("Basic ") || Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))) != account)
    {
        return Results.StatusCode(401);
    }
    string bundle = body.TryGetProperty("appBundle", out JsonElement value) ? value.GetString() ?? "" : "";
    if (!data.GetProperty("params").TryGetProperty(bundle, out JsonElement set))
    {
        var error = new { Code = "404", Description = "No parameters for " + bundle };
        return Results.Json(new { Status = error, Errors = new[] { error } }, plain);
    }
    return Results.Json(new { Status = new { Code = "200", Description = "OK" }, Payload = set }, plain);
});

foreach (JsonProperty set in data.GetProperty("params").EnumerateObject())
{
    var smtp = Configuration.Configure().WithAddress(IPAddress.Loopback).WithPort(set.Value.GetProperty("creditsEmail_port").GetInt32()).Build();
    smtp.MessageReceived += (sender, e) => Print(MailMessageMimeParser.ParseMessage(e.Message.Data));
    Console.WriteLine("SMTP server for " + set.Name + " on localhost:" + smtp.Configuration.Port);
}

app.Run();

static void Print(MailMessage mail)
{
    var text = new StringBuilder();
    text.AppendLine("MAIL from " + mail.From + " to " + string.Join(", ", mail.To));
    text.AppendLine("Subject: " + mail.Subject);
    text.AppendLine(mail.Body);
    foreach (Attachment attachment in mail.Attachments)
    {
        text.AppendLine("Attachment: " + attachment.Name + " (" + attachment.ContentType.MediaType + ", " + attachment.ContentStream.Length + " bytes)");
    }
    Console.WriteLine(text);
}
