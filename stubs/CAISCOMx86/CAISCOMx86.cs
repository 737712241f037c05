// Stand-in for the CA's CAISCOMx86 library and the USB key behind it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

public static class CAISCOMx86
{
	private static readonly string[][] containers = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "token.txt")).Select(line => line.Split("||")).ToArray();

	private static readonly Dictionary<string, X509Certificate2> certificates = containers.ToDictionary(container => container[1], container => new CertificateRequest("CN=" + container[0], RSA.Create(), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddYears(10)));

	private static readonly Dictionary<string, RSA> openKeys = new Dictionary<string, RSA>();

	public static string SOF_GetVersion()
	{
		return typeof(CAISCOMx86).Assembly.GetName().Version.ToString();
	}

	public static string SOF_GetAllDeviceSN()
	{
		return string.Concat(containers.Select(container => container[1] + "&&&"));
	}

	public static string SOF_GetUserList()
	{
		return string.Concat(containers.Select(container => container[0] + "||" + container[1] + "&&&"));
	}

	public static bool SOF_Login(string certId, string passWd)
	{
		bool valid = containers.Any(container => container[1] == certId && container[2] == passWd);
		if (valid)
		{
			openKeys[certId] = certificates[certId].GetRSAPrivateKey();
		}
		return valid;
	}

	public static string SOF_SignBase64Data(string certId, string inData)
	{
		return Convert.ToBase64String(OpenKey(certId).SignData(Convert.FromBase64String(inData), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
	}

	public static string SOF_ExportExChangeUserCert(string certId)
	{
		return Convert.ToBase64String(certificates[certId].RawData);
	}

	public static string SOF_EncryptData(string cert, string inData)
	{
		return Convert.ToBase64String(X509CertificateLoader.LoadCertificate(Convert.FromBase64String(cert)).GetRSAPublicKey().Encrypt(Encoding.UTF8.GetBytes(inData), RSAEncryptionPadding.Pkcs1));
	}

	public static string SOF_DecryptData(string certId, string inData)
	{
		return Encoding.UTF8.GetString(OpenKey(certId).Decrypt(Convert.FromBase64String(inData), RSAEncryptionPadding.Pkcs1));
	}

	private static RSA OpenKey(string certId)
	{
		return openKeys.TryGetValue(certId, out RSA key) ? key : throw new CryptographicException("not logged in");
	}
}
