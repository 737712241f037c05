/*
 * Checks that getErrorInfoFromException returns an exception's trace framed by CRLF, and a fixed
 * failure message when it is given null.
 */
using cn.com.renlevel.clientsign.tools;
using Xunit;

public class ExceptionToolTests
{
	[Fact]
	public void GetErrorInfoFromExceptionWrapsTheTraceOrReportsItsFailure()
	{
		string errorInfo = ExceptionTool.getErrorInfoFromException(new global::java.lang.Exception("no key"));
		Assert.StartsWith("\r\njava.lang.Exception: no key", errorInfo);
		Assert.EndsWith("\r\n", errorInfo);
		Assert.Equal("bad getErrorInfoFromException", ExceptionTool.getErrorInfoFromException(null));
	}
}
