// Stand-in for the Symantec PKI policy and enrollment web services and for the OpenTrust RA
// connector's enroll operation, which can't be had here. It is not the real service: it answers the
// SOAP calls that CAManager's WCF clients make, over HTTPS with a required client certificate
// issued by the stand-ins' CA, and issues certificates signed by that CA.
//
// Usage: dotnet PkiStandIn.dll CERTS_FOLDER --urls https://localhost:PORT
// CERTS_FOLDER holds ca.crt, ca.key, server.crt and server.key (made by setup-certs.sh).
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Microsoft.AspNetCore.Server.Kestrel.Https;

string certs = args[0];
X509Certificate2 ca = X509Certificate2.CreateFromPemFile(Path.Combine(certs, "ca.crt"), Path.Combine(certs, "ca.key"));
XElement profiles = XElement.Load(Path.Combine(AppContext.BaseDirectory, "profiles.xml"));

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureHttpsDefaults(https =>
{
    https.ServerCertificate = X509Certificate2.CreateFromPemFile(Path.Combine(certs, "server.crt"), Path.Combine(certs, "server.key"));
    https.ClientCertificateMode = ClientCertificateMode.RequireCertificate;
    https.ClientCertificateValidation = (client, chain, errors) => Soap.IssuedBy(client, ca);
}));
WebApplication app = builder.Build();

XNamespace policy = "http://schemas.verisign.com/pkiservices/2009/07/policy";
XNamespace trust = "http://docs.oasis-open.org/ws-sx/ws-trust/200512/";
XNamespace enrollment = "http://schemas.verisign.com/pkiservices/2009/07/enrollment";

// getPolicies: the profile whose OID was asked for, from profiles.xml.
app.MapPost("/pki-ws/policyService", async (HttpRequest request) =>
{
    XElement body = await Soap.ReadBody(request);
    string oid = body.Descendants(policy + "policyID").Select(id => id.Value).FirstOrDefault();
    XElement profile = profiles.Elements("profile").FirstOrDefault(p => (string)p.Attribute("oid") == oid);
    if (profile == null)
    {
        return Soap.Fault("No certificate profile with OID " + oid);
    }
    return Soap.Reply(profile.Element(policy + "getPoliciesResponse"));
});

// RequestSecurityToken: a certificate for the request's PKCS#10, as the token type asked for.
app.MapPost("/pki-ws/enrollmentService", async (HttpRequest request) =>
{
    XElement body = await Soap.ReadBody(request);
    XElement token = body.Descendants(enrollment + "binarySecurityToken").FirstOrDefault();
    string tokenType = (string)body.Descendants(enrollment + "tokenType").FirstOrDefault() ?? string.Empty;
    X509Certificate2 issued;
    try
    {
        issued = Soap.Issue(token?.Value, ca);
    }
    catch (Exception e)
    {
        return Soap.Fault("The certificate request was rejected: " + e.Message);
    }
    byte[] answer = tokenType.EndsWith("#X509v3")
        ? issued.RawData
        : new X509Certificate2Collection { issued, X509CertificateLoader.LoadCertificate(ca.RawData) }.Export(X509ContentType.Pkcs7);
    return Soap.Reply(new XElement(trust + "RequestSecurityTokenResponse",
        new XElement(enrollment + "requestVSSecurityTokenResponse",
            new XElement(enrollment + "requestedVSSecurityToken",
                new XElement(enrollment + "binarySecurityToken",
                    new XAttribute("ValueType", tokenType),
                    new XAttribute("EncodingType", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd#base64binary"),
                    Convert.ToBase64String(answer))))));
});

// OpenTrust enroll (rpc style): the profile as item 0, and a hash table of the request's fields as
// item 1. The answer is an item array whose first item is the certificate in PEM.
XNamespace connector = "http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3";
XNamespace message = "http://www.opentrust.com/OpenTrust/XML/Message/1.2";
string[] openTrustFields = { "0", "commonName1", "contactEmail1", "zone", "pkcs10", "subjectAltNameIP1", "subjectAltNameDNS1" };
app.MapPost("/opentrust/ra", async (HttpRequest request) =>
{
    XElement body = await Soap.ReadBody(request);
    Dictionary<string, string> items = body.Descendants(message + "Item")
        .Where(item => item.Attribute("key") != null && item.Element(message + "Value") != null)
        .ToDictionary(item => (string)item.Attribute("key"), item => item.Element(message + "Value").Value);
    string missing = openTrustFields.FirstOrDefault(field => string.IsNullOrEmpty(items.GetValueOrDefault(field)));
    if (missing != null)
    {
        return Soap.Fault("The enroll message has no " + missing);
    }
    X509Certificate2 issued;
    try
    {
        issued = Soap.Issue(items["pkcs10"], ca);
    }
    catch (Exception e)
    {
        return Soap.Fault("The certificate request was rejected: " + e.Message);
    }
    return Soap.Reply(new XElement(connector + "enrollResponse",
        new XElement(connector + "OutputParameter",
            new XElement(message + "Message",
                new XElement(message + "Array",
                    new XElement(message + "Item", new XElement(message + "Value", issued.ExportCertificatePem())))))));
});

app.Run();

/// <summary>
/// SOAP 1.1 envelopes, faults and certificate issuing for the stand-in services.
/// </summary>
internal static class Soap
{
    private static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";

    public static async Task<XElement> ReadBody(HttpRequest request)
    {
        XDocument document = await XDocument.LoadAsync(request.Body, LoadOptions.None, CancellationToken.None);
        return document.Root.Element(Envelope + "Body");
    }

    public static IResult Reply(XElement content)
    {
        return Results.Text(new XElement(Envelope + "Envelope", new XElement(Envelope + "Body", content)).ToString(SaveOptions.DisableFormatting),
            "text/xml; charset=utf-8");
    }

    public static IResult Fault(string message)
    {
        XElement fault = new XElement(Envelope + "Fault",
            new XElement("faultcode", "soap:Client"),
            new XElement("faultstring", message));
        return Results.Text(new XElement(Envelope + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Envelope.NamespaceName),
            new XElement(Envelope + "Body", fault)).ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8", statusCode: 500);
    }

    /// <summary>
    /// True when the certificate chains to the stand-ins' CA.
    /// </summary>
    public static bool IssuedBy(X509Certificate2 certificate, X509Certificate2 ca)
    {
        using X509Chain chain = new X509Chain();
        chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
        chain.ChainPolicy.CustomTrustStore.Add(ca);
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        return chain.Build(certificate);
    }

    /// <summary>
    /// Signs a certificate with the CA's key over the subject, public key and extensions of a
    /// base64 PKCS#10 request (with or without its PEM lines), whose signature must verify.
    /// </summary>
    public static X509Certificate2 Issue(string csr, X509Certificate2 ca)
    {
        string base64 = string.Concat(csr.Replace("-----BEGIN CERTIFICATE REQUEST-----", "").Replace("-----END CERTIFICATE REQUEST-----", "")
            .Where(c => !char.IsWhiteSpace(c)));
        CertificateRequest request = CertificateRequest.LoadSigningRequest(Convert.FromBase64String(base64), HashAlgorithmName.SHA256,
            CertificateRequestLoadOptions.UnsafeLoadCertificateExtensions, RSASignaturePadding.Pkcs1);
        byte[] serial = RandomNumberGenerator.GetBytes(16);
        serial[0] &= 0x7f;
        DateTimeOffset notBefore = DateTimeOffset.UtcNow.AddMinutes(-5);
        return request.Create(ca, notBefore < ca.NotBefore ? ca.NotBefore : notBefore, DateTimeOffset.UtcNow.AddYears(1), serial);
    }
}
