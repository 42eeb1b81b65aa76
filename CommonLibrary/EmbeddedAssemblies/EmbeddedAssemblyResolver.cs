/*
 * Loads assemblies that the runtime cannot find, using manifest resources of this library, by
 * handling the current AppDomain's AssemblyResolve event. Register builds the resolver, and its
 * constructor subscribes OnAssemblyResolve. Each request is cut to its short name, which is hashed
 * with MD5, Base64-encoded and appended to a prefix to form a resource name. The resource bytes
 * are loaded as an assembly and kept in a per-resolver Hashtable keyed by short name, so a later
 * request for the same name is answered from that table. Failures inside the handler are swallowed
 * and it returns null.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using MetadataTokens;
namespace EmbeddedAssemblies
{
	internal partial class EmbeddedAssemblyResolver
	{
		/// <summary>
		/// Hashtable from short assembly name to loaded Assembly, typed as object and created on
		/// the first resolve request rather than here.
		/// </summary>
		private object loadedAssemblies;
		/// <summary>
		/// Set by Register before the resolver is built; while it is true, further Register calls
		/// create no second resolver and add no second handler.
		/// </summary>
		private static bool registered;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EmbeddedAssemblyResolver()
		{
			djJhbmBmG8kwfu4KvQC(this);
			System.AppDomain domain = (System.AppDomain)GetCurrentDomain();
			// Each instance adds its own handler, so constructing a resolver directly, outside
			// Register, attaches another handler.
			AddAssemblyResolve(domain, new System.ResolveEventHandler(OnAssemblyResolve));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Register()
		{
			if (!registered)
			{
				registered = true;
				new EmbeddedAssemblyResolver();
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Reflection.Assembly OnAssemblyResolve(object sender, System.ResolveEventArgs args)
		{
			if (loadedAssemblies == null)
			{
				loadedAssemblies = new System.Collections.Hashtable();
			}
			System.Security.Cryptography.MD5 md5;
			byte[] nameBytes;
			string resourceName;
			System.IO.Stream stream;
			System.IO.BinaryReader reader;
			byte[] data;
			System.Reflection.Assembly assembly;
			if (GetCached(loadedAssemblies, GetShortName((string)TrimString(GetRequestedName(args)))) == null)
			{
				try
				{
					// Sets the process-wide static RSACryptoServiceProvider.UseMachineKeyStore,
					// which affects every later RSACryptoServiceProvider in the process, and it
					// runs on each uncached request.
					SetUseMachineKeyStore(true);
					md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
					nameBytes = (byte[])GetBytes(GetUnicodeEncoding(), GetShortName((string)TrimString(GetRequestedName(args))));
					// The name bytes are UTF-16, so "Foo" gives 6 bytes; MD5 always yields 16
					// bytes, whose Base64 form is 24 characters ending in "==", appended to the
					// prefix string returned by the eyj01t0av call.
					resourceName = (string)ConcatStrings(ef1Bjw6JxXAGX04dxe.eYgJk0MPml23SOq7Fh.eyj01t0av(50892), ToBase64(ComputeHash(md5, nameBytes)));
					// The resource is looked up in the assembly that declares the type with
					// metadata token 33554506, resolved through TokenResolver; a missing resource
					// yields a null stream and nothing is loaded.
					stream = (System.IO.Stream)GetResourceStream(GetTypeFromHandle(ResolveTypeHandle(33554506)).Assembly, resourceName);
					if (stream != null)
					{
						try
						{
							reader = new System.IO.BinaryReader(stream);
							// The stream is rewound and read into a buffer sized by its full
							// length, so the whole resource becomes the raw assembly image.
							SetPosition(GetBaseStream(reader), 0L);
							data = new byte[GetLength(stream)];
							ReadBytes(reader, data, 0, data.Length);
							// Closing the BinaryReader also closes the resource stream beneath it.
							CloseReader(reader);
							assembly = (System.Reflection.Assembly)LoadAssembly(data);
							// The cache key comes from the loaded assembly's own FullName, not
							// from the request; if the two short names differ, the lookup below
							// misses and the handler returns null even though the assembly was
							// loaded.
							AddToCache(loadedAssemblies, GetShortName((string)TrimString(GetFullName(assembly))), assembly);
						}
						catch
						{
						}
					}
				}
				catch (System.Exception)
				{
				}
			}
			string requestedName = "";
			string shortName = "";
			System.Reflection.Assembly result = null;
			try
			{
				// The short name is computed again here, so a fresh load and an entry cached by an
				// earlier request are both read through the same key.
				requestedName = (string)TrimString(GetRequestedName(args));
				shortName = GetShortName(requestedName);
				if (GetCached(loadedAssemblies, shortName) != null)
				{
					result = (System.Reflection.Assembly)GetCached(loadedAssemblies, shortName);
				}
			}
			catch
			{
			}
			// Null tells the runtime that this handler could not supply the assembly; an exception
			// caught above also ends here as null.
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string GetShortName(string fullName)
		{
			string name = (string)TrimString(fullName);
			int commaIndex = IndexOfChar(name, ',');
			if (commaIndex >= 0)
			{
				name = (string)SubstringOf(name, 0, commaIndex);
			}
			return name;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static EmbeddedAssemblyResolver()
		{
		}
		/// <summary>
		/// This and the following static methods each forward a single framework call, taking
		/// object parameters and casting them, so an argument of the wrong runtime type throws
		/// InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCurrentDomain()
		{
			return System.AppDomain.CurrentDomain;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddAssemblyResolve(object domain, object handler)
		{
			((System.AppDomain)domain).AssemblyResolve += (System.ResolveEventHandler)handler;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRequestedName(object args)
		{
			return ((System.ResolveEventArgs)args).Name;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object TrimString(object value)
		{
			return ((string)value).Trim();
		}
		/// <summary>
		/// A Hashtable indexer returns null for a missing key instead of throwing, which the null
		/// checks in OnAssemblyResolve rely on.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCached(object table, object key)
		{
			return ((System.Collections.Hashtable)table)[key];
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseMachineKeyStore(bool value)
		{
			System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUnicodeEncoding()
		{
			// Encoding.Unicode is UTF-16 little-endian, two bytes per character for names in the
			// Basic Multilingual Plane; these bytes determine the MD5 hash and so the resource
			// name.
			return System.Text.Encoding.Unicode;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBytes(object encoding, object text)
		{
			return ((System.Text.Encoding)encoding).GetBytes((string)text);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ComputeHash(object algorithm, object buffer)
		{
			return ((System.Security.Cryptography.HashAlgorithm)algorithm).ComputeHash((byte[])buffer);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ToBase64(object bytes)
		{
			return System.Convert.ToBase64String((byte[])bytes);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return MetadataTokens.TokenResolver.ResolveTypeHandle(token);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
		{
			return System.Type.GetTypeFromHandle(handle);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceStream(object assembly, object name)
		{
			return ((System.Reflection.Assembly)assembly).GetManifestResourceStream((string)name);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBaseStream(object reader)
		{
			return ((System.IO.BinaryReader)reader).BaseStream;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPosition(object stream, long position)
		{
			((System.IO.Stream)stream).Position = position;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static long GetLength(object stream)
		{
			return ((System.IO.Stream)stream).Length;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadBytes(object reader, object buffer, int index, int count)
		{
			return ((System.IO.BinaryReader)reader).Read((byte[])buffer, index, count);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CloseReader(object reader)
		{
			((System.IO.BinaryReader)reader).Close();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LoadAssembly(object rawAssembly)
		{
			// Loads the assembly from a raw byte-array image.
			return System.Reflection.Assembly.Load((byte[])rawAssembly);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFullName(object assembly)
		{
			return ((System.Reflection.Assembly)assembly).FullName;
		}
		/// <summary>
		/// Hashtable.Add throws on a key that is already present; in OnAssemblyResolve that
		/// exception is caught and the existing entry stays.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddToCache(object table, object key, object value)
		{
			((System.Collections.Hashtable)table).Add(key, value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object text, char value)
		{
			return ((string)text).IndexOf(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}
	}
}
