/*
 * Runs CertUtil against the CAISCOMx86 stub. One test captures main's console output and checks
 * the signature it prints against the exported certificate's public key. The other runs main2,
 * then sends a string through encryption and decryption and expects it back unchanged.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using com.renlevel.security;
using Xunit;

public class CertUtilTests
{
	private const string CertId = "8B3934A4-246D-4bf1-8324-431E39913947/2015080417004687";

	[Fact]
	public void MainPrintsTheUserListAndASignatureThatVerifies()
	{
		StringWriter output = new StringWriter();
		// This must come before main, because the stub's println writes to whatever Console.Out is
		// at each call.
		Console.SetOut(output);
		CertUtil.main(null);
		string[] lines = output.ToString().Split(Environment.NewLine);
		Assert.Equal("RENLEVEL||" + CertId + "&&&", lines[1]);
		byte[] data = Convert.FromBase64String("MV0wGAYJKoZIhvcNAQkDMQsGCSqGSIb3DQEHATAcBgkqhkiG9w0BCQUxDxcNMTYwNDIxMDEzNzMyWjAjBgkqhkiG9w0BCQQxFgQUVuwfGcNSzUjmb0ofVYhRuvH993E=");
		RSA key = X509CertificateLoader.LoadCertificate(Convert.FromBase64String(new CertUtil().SOF_ExportExChangeUserCert(CertId))).GetRSAPublicKey();
		// Substring(13) drops a fixed 13-character prefix from the third line. SHA-1 with PKCS#1
		// padding matches how the stub signs.
		Assert.True(key.VerifyData(data, Convert.FromBase64String(lines[2].Substring(13)), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
	}

	[Fact]
	public void Main2RunsToItsEndAndDecryptsWhatItEncrypts()
	{
		CertUtil.main2(null);
		CertUtil certUtil = new CertUtil();
		// Decryption passes only if CertId is already logged in, because the stub's OpenKey throws
		// otherwise.
		Assert.Equal("1234567890", certUtil.SOF_DecryptData(CertId, certUtil.SOF_EncryptData(certUtil.SOF_ExportExChangeUserCert(CertId), "1234567890")));
	}
}
