/*
 * Certificate helper whose static initializer loads a native library once, before any instance is
 * used. If loading fails with a Java exception, the message and stack trace are appended to a log
 * file in the user's home directory. The two entry points create an instance and chain the SOF_
 * calls: list users, log in with a certificate ID, then sign, or export a certificate to encrypt
 * and decrypt data.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.io;
using java.lang;
using cn.com.renlevel.clientsign.tools;
namespace com.renlevel.security
{
	/**
	* 
	* 功能实现: 证书工具类
	* 
	* */
	public partial class CertUtil : global::java.lang.Object
	{
		/// <summary>
		/// Built once from the user.home system property; the static initializer appends to it but
		/// never truncates it.
		/// </summary>
		private static string logFilePath;

		private static string provider;

		private static global::ikvm.@internal.CallerID callerId;

		[Modifiers(Modifiers.Public)]
		[LineNumberTable(7)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertUtil()
		{
		}

		[LineNumberTable(new byte[] { 159, 151, 159, 9, 202, 127, 9, 129, 108, 107, 108, 125, 225, 49 })]
		static CertUtil()
		{
			// String.valueOf turns a missing user.home into the text "null", so the path is still
			// built.
			logFilePath = new global::java.lang.StringBuilder(global::java.lang.String.valueOf(global::java.lang.System.getProperty("user.home"))).append("/RENLEVELHome/clientSign.log").toString();
			provider = "CAISCOMx86";
			try
			{
				// The caller ID is passed so the library is loaded on behalf of this class.
				global::java.lang.System.loadLibrary(provider, getCallerId());
			}
			catch (global::System.Exception x)
			{
				// Only Java Exception subclasses are logged here; anything that maps to null is
				// rethrown and stops class initialization.
				global::java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				try
				{
					// Opening with append set to true keeps earlier entries in the log.
					global::java.io.FileWriter fileWriter = new global::java.io.FileWriter(logFilePath, true);
					fileWriter.write("native CAISCOM dll not found in java.library.path: ");
					fileWriter.write(global::cn.com.renlevel.clientsign.tools.ExceptionTool.getErrorInfoFromException(e));
					fileWriter.close();
				}
				catch (global::System.Exception x2)
				{
					// A failure while writing the log is swallowed if it is a Java exception, so
					// the class still initializes without the native library.
					if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
					{
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Created on first call and reused after that.
		/// </summary>
		[SpecialName]
		private static global::ikvm.@internal.CallerID getCallerId()
		{
			if (callerId == null)
			{
				callerId = new CertUtilCallerId();
			}
			return callerId;
		}

		[Modifiers(Modifiers.Static)]
		[LineNumberTable(new byte[] { 42, 111, 102, 103, 102, 102, 105, 139, 103, 107, 127, 3 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			global::java.lang.System.@out.println("*********");
			CertUtil certUtil = new CertUtil();
			string userList = certUtil.SOF_GetUserList();
			// Logs in with this fixed certificate ID before signing.
			string certId = "8B3934A4-246D-4bf1-8324-431E39913947/2015080417004687";
			certUtil.SOF_Login(certId, "<USER_PIN>");
			global::java.lang.System.@out.println(userList);
			string base64Data = "MV0wGAYJKoZIhvcNAQkDMQsGCSqGSIb3DQEHATAcBgkqhkiG9w0BCQUxDxcNMTYwNDIxMDEzNzMyWjAjBgkqhkiG9w0BCQQxFgQUVuwfGcNSzUjmb0ofVYhRuvH993E=";
			string signature = certUtil.SOF_SignBase64Data(certId, base64Data);
			global::java.lang.System.@out.println(new global::java.lang.StringBuilder("************=").append(signature).toString());
		}

		[Modifiers(Modifiers.Static)]
		[LineNumberTable(new byte[]
		{
		57, 134, 103, 231, 104, 103, 108, 140, 108, 142,
		106, 111, 235, 80
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main2(string[] args)
		{
			CertUtil certUtil = new CertUtil();
			certUtil.SOF_GetVersion();
			certUtil.SOF_GetAllDeviceSN();
			string userList = certUtil.SOF_GetUserList();
			// The certificate ID is read from between "||" and "&&&". For "name||ID1&&&", nameEnd
			// is 4 and certIdEnd is 9, so substring(6, 9) yields "ID1". If either marker is
			// missing, indexOf returns -1 and substring throws.
			int nameEnd = global::java.lang.String.instancehelper_indexOf(userList, "||");
			int certIdEnd = global::java.lang.String.instancehelper_indexOf(userList, "&&&");
			string certId = global::java.lang.String.instancehelper_substring(userList, nameEnd + 2, certIdEnd);
			certUtil.SOF_Login(certId, "<USER_PIN>");
			// The exported certificate encrypts the data, and the same certificate ID is then used
			// to decrypt it.
			string cert = certUtil.SOF_ExportExChangeUserCert(certId);
			string encryptedData = certUtil.SOF_EncryptData(cert, "1234567890");
			certUtil.SOF_DecryptData(certId, encryptedData);
		}

		private sealed class CertUtilCallerId : global::ikvm.@internal.CallerID
		{
			internal CertUtilCallerId()
			{
			}
		}
	}
}
