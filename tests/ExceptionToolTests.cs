using cn.com.renlevel.clientsign.tools;
using Xunit;

public class ExceptionToolTests
{
	[Fact]
	public void GetErrorInfoFromExceptionWrapsTheTraceOrReportsItsFailure()
	{
		string text = ExceptionTool.getErrorInfoFromException(new global::java.lang.Exception("no key"));
		Assert.StartsWith("\r\njava.lang.Exception: no key", text);
		Assert.EndsWith("\r\n", text);
		Assert.Equal("bad getErrorInfoFromException", ExceptionTool.getErrorInfoFromException(null));
	}
}
