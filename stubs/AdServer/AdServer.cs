// Stand-in for the ad server that the scripts download from (http://ads.example/ads.php?...), which
// cannot be had here. It listens on 127.0.0.1 (port from its argument, 8089 unless told); the player
// reaches it as the HTTP proxy for ads.example. GET /ads.php answers one ad, "image|store link|1";
// GET /ad.png answers a blank PNG placeholder. Nothing else.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class AdServer
{
	const string Ad = "http://ads.example/ad.png|market://details?id=com.example.adstandin|1";

	public static void Main(string[] args)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 8089);
		listener.Start();
		Serve(listener);
	}

	public static void Serve(TcpListener listener)
	{
		byte[] image = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "ad.png"));
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			Task.Run(() => Answer(client, image));
		}
	}

	static void Answer(TcpClient client, byte[] image)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine()))
			{
			}
			// Through a proxy the target is the whole address: only its path counts.
			string target = request.Length > 1 ? request[1] : "";
			string path = target.StartsWith("http://") ? new Uri(target).AbsolutePath : target.Split('?')[0];
			if (request[0] == "GET" && path == "/ads.php")
				Reply(stream, "200 OK", "text/plain", Encoding.ASCII.GetBytes(Ad));
			else if (request[0] == "GET" && path == "/ad.png")
				Reply(stream, "200 OK", "image/png", image);
			else
				Reply(stream, "404 Not Found", "text/plain", new byte[0]);
		}
	}

	static void Reply(NetworkStream stream, string status, string type, byte[] body)
	{
		byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(head, 0, head.Length);
		stream.Write(body, 0, body.Length);
	}
}
