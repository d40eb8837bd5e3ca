/*
 * Stand-in for the av.by marketplace: serves the ads and seller profiles of a data.json file over
 * HTTP on 127.0.0.1. "AvBy.exe DATA PORT" serves until it is ended; Start does the same in-process.
 * GET /filter?q=TEXT&page=N: the ads whose title holds TEXT, two a page. GET /users/ID: the profile.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace AvBy
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			Start(args[0], int.Parse(args[1]));
			Console.WriteLine("Serving http://127.0.0.1:" + args[1] + "/");
			Thread.Sleep(Timeout.Infinite);
		}

		public static HttpListener Start(string dataPath, int port)
		{
			JObject data = JObject.Parse(File.ReadAllText(dataPath));
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(() =>
			{
				while (listener.IsListening)
				{
					try
					{
						Answer(data, listener.GetContext());
					}
					catch (Exception ex)
					{
						Console.Error.WriteLine(ex.Message);
					}
				}
			}) { IsBackground = true }.Start();
			return listener;
		}

		private static void Answer(JObject data, HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			JToken body = null;
			if (path == "/filter")
			{
				string text = context.Request.QueryString["q"] ?? "";
				int page;
				int.TryParse(context.Request.QueryString["page"], out page);
				body = new JArray(data["ads"]
					.Where(ad => ((string)ad["title"]).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
					.Skip((page - 1) * 2).Take(2));
			}
			else if (path.StartsWith("/users/"))
			{
				JToken user = data["users"].FirstOrDefault(u => (string)u["id"] == path.Substring("/users/".Length));
				body = user == null ? null : new JObject(new JProperty("data", user));
			}
			byte[] bytes = Encoding.UTF8.GetBytes(body == null ? "Not found" : body.ToString());
			context.Response.StatusCode = body == null ? 404 : 200;
			context.Response.ContentType = "application/json; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}
}
