// Stand-in for the game's web highscore server, which can't be had here: a plain HTTP server on 127.0.0.1
// that answers GET /hs.php (as the game's gui_upload sends it, also through a proxy) with the new entry's
// place by score, 1 the best. It keeps the entries per balls-per-round while it runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class HighscoreServer
{
	private readonly TcpListener listener;
	private readonly Dictionary<string, List<float>> entries = new Dictionary<string, List<float>>();

	public HighscoreServer(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(Serve);
	}

	public int Port
	{
		get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
	}

	public void Stop()
	{
		listener.Stop();
	}

	private async Task Serve()
	{
		while (true)
		{
			TcpClient client;
			try
			{
				client = await listener.AcceptTcpClientAsync();
			}
			catch (Exception)
			{
				return;
			}
			_ = Task.Run(() => Answer(client));
		}
	}

	private void Answer(TcpClient client)
	{
		using (client)
		{
			NetworkStream stream = client.GetStream();
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine()))
			{
			}
			string status = "404 Not Found", body = "";
			if (request.Length == 3 && request[0] == "GET")
			{
				Uri url = new Uri(new Uri("http://127.0.0.1/"), request[1]);
				if (url.AbsolutePath == "/hs.php")
				{
					Dictionary<string, string> query = new Dictionary<string, string>();
					foreach (string pair in url.Query.TrimStart('?').Split('&'))
					{
						string[] parts = pair.Split('=', 2);
						query[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : "";
					}
					if (query.TryGetValue("score", out string score) && query.TryGetValue("ballsperround", out string balls)
						&& float.TryParse(score, NumberStyles.Float, CultureInfo.InvariantCulture, out float points))
					{
						status = "200 OK";
						body = Add(balls, points).ToString();
					}
					else
					{
						status = "400 Bad Request";
					}
				}
			}
			byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
			stream.Write(answer, 0, answer.Length);
		}
	}

	// Keeps the score and gives its place among the entries with the same balls per round.
	private int Add(string balls, float score)
	{
		lock (entries)
		{
			if (!entries.TryGetValue(balls, out List<float> list))
			{
				entries[balls] = list = new List<float>();
			}
			list.Add(score);
			return 1 + list.FindAll(s => s > score).Count;
		}
	}

	public static void Main(string[] args)
	{
		int port = args.Length == 2 && args[0] == "--port" ? int.Parse(args[1]) : 8080;
		HighscoreServer server = new HighscoreServer(port);
		Console.WriteLine("highscore server on http://127.0.0.1:" + server.Port + "/hs.php; start the game with http_proxy=http://127.0.0.1:" + server.Port);
		Task.Delay(-1).Wait();
	}
}
