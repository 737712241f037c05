/*
 * Turns a Java exception's stack trace into a string, framed by CRLF line breaks, so it can be
 * written to a log. If building that text throws a Java exception, a fixed fallback message is
 * returned instead.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;
using java.io;
namespace cn.com.renlevel.clientsign.tools
{
	/**
	* 
	* 功能实现:获取异常日志信息
	* 
	* */
	public class ExceptionTool : global::java.lang.Object
	{
		[Modifiers(Modifiers.Public)]
		[LineNumberTable(6)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExceptionTool()
		{
		}

		[LineNumberTable(new byte[] { 159, 152, 102, 103, 103, 127, 30, 97 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getErrorInfoFromException(global::java.lang.Exception e)
		{
			try
			{
				global::java.io.StringWriter stringWriter = new global::java.io.StringWriter();
				global::java.io.PrintWriter printWriter = new global::java.io.PrintWriter(stringWriter);
				// The trace goes into the in-memory StringWriter rather than to standard error, so
				// the caller receives it as text.
				global::java.lang.Throwable.instancehelper_printStackTrace(e, printWriter);
				return new global::java.lang.StringBuilder("\r\n").append(stringWriter.toString()).append("\r\n")
					.toString();
			}
			catch (global::System.Exception x)
			{
				// Only failures that map to a Java Exception fall back to the message below; any
				// other failure is rethrown unchanged.
				if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
				return "bad getErrorInfoFromException";
			}
		}
	}
}
