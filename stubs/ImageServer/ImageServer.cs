// Stand-in for an Image Web Server, which can't be had here. It serves over HTTP, on 127.0.0.1 at
// the given port, the catalog of the .ecw and .jp2 images under the given folder: one
// '/'-separated path a line, read from the folder at each request. It serves no image data.
// Usage: mono ImageServer.exe PORT FOLDER
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ImageServer
{
	static class ImageServer
	{
		static void Main(string[] args)
		{
			string folder = Path.GetFullPath(args[1]);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
			listener.Start();
			Console.WriteLine("Serving the catalog of " + folder + " on port " + args[0]);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				byte[] body = new byte[0];
				if (context.Request.Url.AbsolutePath == "/")
				{
					body = Encoding.UTF8.GetBytes(Catalog(folder));
					context.Response.ContentType = "text/plain";
				}
				else
				{
					context.Response.StatusCode = 404;
				}
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		static string Catalog(string folder)
		{
			StringBuilder catalog = new StringBuilder();
			foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
			{
				string extension = Path.GetExtension(file).ToLowerInvariant();
				if (extension == ".ecw" || extension == ".jp2")
				{
					catalog.Append(file.Substring(folder.Length).Replace(Path.DirectorySeparatorChar, '/')).Append('\n');
				}
			}
			return catalog.ToString();
		}
	}
}
