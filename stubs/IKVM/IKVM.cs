// Stand-in for the IKVM runtime and Java class library.
using System;
using System.IO;
using System.Reflection;
namespace IKVM.Attributes
{
	public enum Modifiers
	{
		Public = 1,
		Static = 8
	}

	public sealed class ModifiersAttribute : Attribute
	{
		public ModifiersAttribute(Modifiers modifiers)
		{
		}
	}

	public sealed class LineNumberTableAttribute : Attribute
	{
		public LineNumberTableAttribute(ushort line)
		{
		}

		public LineNumberTableAttribute(byte[] table)
		{
		}
	}
}
namespace IKVM.Runtime
{
	public static class ByteCodeHelper
	{
		public enum MapFlags
		{
			None,
			Unused
		}

		public static T MapException<T>(Exception x, MapFlags mode) where T : Exception
		{
			return x as T ?? (x is NullReferenceException ? new global::java.lang.NullPointerException(x.Message) as T : null);
		}
	}
}
namespace ikvm.@internal
{
	public abstract class CallerID
	{
	}
}
namespace java.lang
{
	public class Object
	{
	}

	public class Throwable(string message) : global::System.Exception(message)
	{
		public static void instancehelper_printStackTrace(global::System.Exception e, global::java.io.PrintWriter s)
		{
			s.write(e.ToString());
		}
	}

	public class Exception(string message) : Throwable(message)
	{
	}

	public class NullPointerException(string message) : Exception(message)
	{
	}

	public static class System
	{
		public static readonly global::java.io.PrintStream @out = new global::java.io.PrintStream();

		public static string getProperty(string key)
		{
			// Only user.home is answered here; Java also returns other standard properties.
			return key == "user.home" ? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) : null;
		}

		public static void loadLibrary(string libname, global::ikvm.@internal.CallerID callerID)
		{
			// Loads a .NET assembly of that name, where Java loads a native library.
			Assembly.Load(libname);
		}
	}

	public static class String
	{
		public static string valueOf(object obj)
		{
			return obj?.ToString() ?? "null";
		}

		public static int instancehelper_indexOf(string s, string str)
		{
			return s.IndexOf(str, StringComparison.Ordinal);
		}

		public static string instancehelper_substring(string s, int beginIndex, int endIndex)
		{
			// A bad range throws ArgumentOutOfRangeException here, not Java's
			// StringIndexOutOfBoundsException.
			return s.Substring(beginIndex, endIndex - beginIndex);
		}
	}

	public class StringBuilder(string text)
	{
		public StringBuilder append(string str)
		{
			// Appending null adds nothing here, where Java appends the text null.
			text += str;
			return this;
		}

		public string toString()
		{
			return text;
		}
	}
}
namespace java.io
{
	public abstract class Writer(TextWriter writer)
	{
		internal readonly TextWriter writer = writer;

		public void write(string str)
		{
			writer.Write(str);
		}

		public void close()
		{
			writer.Dispose();
		}
	}

	public class StringWriter() : Writer(new global::System.IO.StringWriter())
	{
		public string toString()
		{
			return writer.ToString();
		}
	}

	public class PrintWriter(Writer @out) : Writer(@out.writer)
	{
	}

	public class FileWriter(string fileName, bool append) : Writer(new StreamWriter(fileName, append))
	{
	}

	public class PrintStream
	{
		public void println(string x)
		{
			Console.Out.WriteLine(x);
		}
	}
}
