// Stands in for the Android host: java.io, java.net, java.nio, java.util and org.json types the parts use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Android.Runtime;

namespace Java.IO {
	public interface ISerializable : IJavaObject {
	}

	public class IOException : Java.Lang.Exception {
		public IOException (string message) : base (message)
		{
		}
	}

	public class File : Java.Lang.Object, ISerializable {
		public File (string path)
		{
			Path = path;
		}

		public File (string parent, string child) : this (System.IO.Path.Combine (parent ?? "", child))
		{
		}

		public File (File parent, string child) : this (parent?.Path, child)
		{
		}

		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath (Path);
		public string Name => System.IO.Path.GetFileName (Path);
		public string Parent => System.IO.Path.GetDirectoryName (Path);
		/// <summary>
		/// GetFullPath does not resolve symbolic links, so this can differ from Java's canonical
		/// path.
		/// </summary>
		public string CanonicalPath => System.IO.Path.GetFullPath (Path).TrimEnd ('/');
		public File CanonicalFile => new File (CanonicalPath);

		public bool Exists () => System.IO.File.Exists (Path) || Directory.Exists (Path);
		public long Length () => System.IO.File.Exists (Path) ? new FileInfo (Path).Length : 0;

		public bool Mkdirs ()
		{
			if (Directory.Exists (Path))
				return false;
			// Where a plain file already has this path, CreateDirectory throws an IOException
			// here, where Java returns false.
			Directory.CreateDirectory (Path);
			return true;
		}

		public bool Delete ()
		{
			if (System.IO.File.Exists (Path)) {
				System.IO.File.Delete (Path);
				return true;
			}
			if (Directory.Exists (Path) && !Directory.EnumerateFileSystemEntries (Path).Any ()) {
				Directory.Delete (Path);
				return true;
			}
			return false;
		}


		public override string ToString () => Path;
	}
}

namespace Java.Net {
	public class InetAddress : Java.Lang.Object {
	}

	public class MalformedURLException : Java.IO.IOException {
		public MalformedURLException (string message) : base (message)
		{
		}
	}

	public class URL : Java.Lang.Object {
		readonly Uri uri;

		public URL (string spec)
		{
			if (!Uri.TryCreate (spec, UriKind.Absolute, out uri))
				throw new MalformedURLException ("no protocol: " + spec);
		}

		// Like Java, this makes the connection object only; nothing is sent until it is used.
		public URLConnection OpenConnection () => uri.Scheme == "http" || uri.Scheme == "https"
			? new HttpURLConnection (this)
			: new URLConnection (this);

		public override string ToString () => uri.OriginalString;
	}

	public class URLConnection : Java.Lang.Object {
		public URLConnection (URL url)
		{
			URL = url;
		}

		public URL URL { get; }

		// Opens the TCP connection to the URL's host and port, as java.net does before any request.
		protected System.Net.Sockets.TcpClient socket;

		public void Connect ()
		{
			if (socket != null)
				return;
			var uri = new Uri (URL.ToString ());
			try {
				socket = new System.Net.Sockets.TcpClient (uri.Host, uri.Port);
			} catch (System.Net.Sockets.SocketException e) {
				throw new Java.IO.IOException (e.Message);
			}
		}
	}

	public class HttpURLConnection : URLConnection {
		public HttpURLConnection (URL url) : base (url)
		{
		}

		public void Disconnect ()
		{
			socket?.Dispose ();
			socket = null;
		}
	}
}

namespace Java.Nio.Charset {
	public class Charset : Java.Lang.Object {
	}
}

namespace Java.Util {
	public class EnumSet : Java.Lang.Object {
		readonly List<Java.Lang.Object> items = new List<Java.Lang.Object> ();

		public static EnumSet Of (params Java.Lang.Object[] items)
		{
			var set = new EnumSet ();
			foreach (var i in items)
				if (!set.items.Contains (i))
					set.items.Add (i);
			return set;
		}
	}
}

namespace Org.Json {
	public class JSONException : Java.Lang.Exception {
		public JSONException (string message) : base (message)
		{
		}
	}

	public class JSONObject : Java.Lang.Object {
		readonly JsonObject json;

		public JSONObject ()
		{
			json = new JsonObject ();
		}

		public JSONObject (string source)
		{
			try {
				json = JsonNode.Parse (source) as JsonObject;
			} catch (System.Text.Json.JsonException e) {
				throw new JSONException (e.Message);
			}
			if (json == null)
				throw new JSONException ("Value " + source + " cannot be converted to JSONObject");
		}

		JsonNode Value (string name)
		{
			if (!json.TryGetPropertyValue (name, out var v))
				throw new JSONException ("No value for " + name);
			return v;
		}

		public string GetString (string name)
		{
			var v = Value (name);
			return v is JsonValue jv && jv.TryGetValue (out string s) ? s : v?.ToJsonString ();
		}

		public int GetInt (string name)
		{
			var v = Value (name);
			if (v is JsonValue jv) {
				if (jv.TryGetValue (out int i))
					return i;
				if (jv.TryGetValue (out double d))
					return (int) d;
				if (jv.TryGetValue (out string s) && double.TryParse (s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
					return (int) d;
			}
			throw new JSONException ("Value at " + name + " is not an int");
		}

		public JSONObject Put (string name, string value)
		{
			// A null value stores a JSON null here; Android's JSONObject removes the name instead.
			json [name] = value;
			return this;
		}

		public override string ToString () => json.ToJsonString ();
	}
}
