/*
 * Gives CertUtil instance methods for the signing device's SOF operations. Each one passes its
 * arguments unchanged to the static CAISCOMx86 method of the same name and returns that method's
 * result as it is. The methods are virtual, so a subclass can replace any single call. NoInlining
 * keeps each wrapper in its own stack frame.
 */
using System.Runtime.CompilerServices;
namespace com.renlevel.security
{
	public partial class CertUtil
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string SOF_GetVersion()
		{
			return CAISCOMx86.SOF_GetVersion();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string SOF_GetAllDeviceSN()
		{
			return CAISCOMx86.SOF_GetAllDeviceSN();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string SOF_GetUserList()
		{
			return CAISCOMx86.SOF_GetUserList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool SOF_Login(string certId, string passWd)
		{
			return CAISCOMx86.SOF_Login(certId, passWd);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string SOF_SignBase64Data(string certId, string inData)
		{
			return CAISCOMx86.SOF_SignBase64Data(certId, inData);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string SOF_ExportExChangeUserCert(string certId)
		{
			return CAISCOMx86.SOF_ExportExChangeUserCert(certId);
		}

		/// <summary>
		/// Unlike its neighbours, this takes a certificate string rather than a certId. The tests
		/// pass it the output of SOF_ExportExChangeUserCert.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string SOF_EncryptData(string cert, string inData)
		{
			return CAISCOMx86.SOF_EncryptData(cert, inData);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string SOF_DecryptData(string certId, string inData)
		{
			return CAISCOMx86.SOF_DecryptData(certId, inData);
		}
	}
}
