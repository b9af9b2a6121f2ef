// Stand-in for the web servers the program downloads from, which cannot be reached from here: the
// weather station pages and their condition and satellite images, the space weather images and the
// address look-up. It listens on 127.0.0.1 at the port its command line gives and is reached as
// the program's HTTP proxy, so it answers absolute URLs by host and path. Station pages are made
// from stations.txt beside it (observations in US units; it works out the metric ones, the times
// and the METAR report); the address look-up finds the caller's ISP and country in addresses.txt
// beside it; images are blank placeholders; anything else is 404.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIn
{
	/// <summary>
	/// The METAR line is built from the station row, not taken from a report. Direction is the wind
	/// name's index in Winds times 22.5, rounded to tens: WNW is index 13, 13 × 2.25 = 29.25, which
	/// rounds to 29 and gives 290. Speed is mph in knots, so 9 mph gives 7.82, shown as 08KT.
	/// Visibility is capped at 10 miles.
	/// </summary>
	public class Server
	{
		static readonly CultureInfo En = CultureInfo.InvariantCulture;
		static readonly string[] Winds = { "North", "NNE", "NE", "ENE", "East", "ESE", "SE", "SSE", "South", "SSW", "SW", "WSW", "West", "WNW", "NW", "NNW" };
		static readonly string[] SpaceImages = { "www.swpc.noaa.gov/SWN/sw_dials.gif", "sohowww.nascom.nasa.gov/data/realtime/mdi_igr/512/latest.jpg", "sohowww.nascom.nasa.gov/data/realtime/eit_304/256/latest.gif", "www.swpc.noaa.gov/pmap/gif/pmapNst.gif", "www.sec.noaa.gov/pmap/gif/pmapSst.gif" };
		TcpListener listener;
		string[][] stations, addresses;

		public static void Main(string[] args)
		{
			Server server = new Server(int.Parse(args[0]));
			Console.WriteLine("Stand-in server at 127.0.0.1:" + server.Port);
			server.Serve();
		}

		public Server(int port)
		{
			stations = Table("stations.txt");
			addresses = Table("addresses.txt");
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
		}

		// The rows of a table beside the server, after its heading line.
		static string[][] Table(string name)
		{
			string data = Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), name);
			return File.ReadAllLines(data).Skip(1).Where(line => line != "").Select(line => line.Split('|')).ToArray();
		}

		public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

		// Serves on a thread of its own until Stop.
		public Server Start()
		{
			new Thread(Serve) { IsBackground = true }.Start();
			return this;
		}

		public void Stop() { listener.Stop(); }

		void Serve()
		{
			while (true)
			{
				TcpClient client;
				try { client = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(delegate { Answer(client); });
			}
		}

		void Answer(TcpClient client)
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				string[] request = (reader.ReadLine() ?? "").Split(' ');
				string header;
				do header = reader.ReadLine(); while (!string.IsNullOrEmpty(header));
				string type = "text/html; charset=utf-8";
				byte[] body = null;
				try { body = Respond(new Uri(request[1]), request[2], (IPEndPoint)client.Client.RemoteEndPoint, ref type); }
				catch (Exception) { }
				string status = body == null ? "404 Not Found" : "200 OK";
				body = body ?? Encoding.ASCII.GetBytes("Not Found");
				byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write(head, 0, head.Length);
				stream.Write(body, 0, body.Length);
			}
		}

		byte[] Respond(Uri url, string protocol, IPEndPoint caller, ref string type)
		{
			string path = Uri.UnescapeDataString(url.AbsolutePath);
			if (url.Host == "ip-address.domaintools.com" && path == "/myip.xml")
			{
				type = "text/xml; charset=utf-8";
				return Encoding.UTF8.GetBytes(MyIp(caller, protocol));
			}
			type = "image/gif";
			if (SpaceImages.Contains(url.Host + path)) return Image(240, 240);
			if (url.Host != "i.wund.com") return null;
			if (path.StartsWith("/graphics/conds/") && path.EndsWith(".gif")) return Image(42, 42);
			if (path == "/cgi-bin/satellite") return Image(int.Parse(Query(url, "width")), int.Parse(Query(url, "height")));
			type = "text/html; charset=utf-8";
			string[] station = null;
			if (path == "/cgi-bin/findweather/getForecast") station = Nearest(Query(url, "query"));
			else if (path.StartsWith("/US/") && path.EndsWith(".html")) station = Find(path.Substring(4, path.Length - 9).Replace('_', ' '));
			else if (path.StartsWith("/global/stations/") && path.EndsWith(".html")) station = Find(path.Substring(17, path.Length - 22));
			else return null;
			return Encoding.UTF8.GetBytes(Page(station));
		}

		static string Query(Uri url, string name)
		{
			foreach (string pair in url.Query.TrimStart('?').Split('&'))
			{
				if (pair.StartsWith(name + "=")) return Uri.UnescapeDataString(pair.Substring(name.Length + 1));
			}
			return "";
		}

		string[] Find(string code)
		{
			return stations.FirstOrDefault(s => s[0] == code);
		}

		// The station nearest to "lat,lon".
		string[] Nearest(string position)
		{
			double[] at = position.Split(',').Select(D).ToArray();
			return stations.OrderBy(s => Math.Pow(D(s[3]) - at[0], 2) + Math.Pow(D(s[4]) - at[1], 2)).First();
		}

		static double D(string text) { return double.Parse(text, En); }

		static string Row(string label, string value)
		{
			return "<tr><td>" + label + "</td><td>" + value + "</td></tr>\n";
		}

		static string Page(string[] s)
		{
			if (s == null) return "<html><body><h2>Station not found</h2>No weather station was found for this search.</body></html>";
			double f = D(s[7]), dew = D(s[11]), mph = D(s[13]), inches = D(s[14]), miles = D(s[16]);
			double c = Math.Round((f - 32) * 5 / 9), dewC = Math.Round((dew - 32) * 5 / 9);
			string zone = " " + s[6];
			// The observation time is made up as the latest hh:56 at or before now in the
			// station's zone: 10:20 gives 09:56, while 10:58 gives 10:56. The METAR stamp is that
			// moment moved back to UTC by the same offset.
			DateTime now = DateTime.UtcNow.AddHours(D(s[5]));
			DateTime hour = now.AddMinutes(-56);
			DateTime observed = hour.Date.AddHours(hour.Hour).AddMinutes(56);
			DateTime metar = observed.AddHours(-D(s[5]));
			StringBuilder page = new StringBuilder("<html><head><title>" + s[1] + " Weather</title></head><body>\n");
			page.Append("<h2>" + s[1] + "</h2>\n");
			page.Append(string.Format(En, "<table><tr><td><img src=\"http://i.wund.com/graphics/conds/{0}.gif\" width=\"42\" height=\"42\" /></td><td><b>{1}</b> &deg;F / <b>{2}</b> &deg;C<div>{3}</div></td></tr>\n", s[9], f, c, s[8]));
			page.Append(Row("Humidity:", s[10] + "%"));
			page.Append(Row("Dew Point:", string.Format(En, "<b>{0}</b> &deg;F / <b>{1}</b> &deg;C", dew, dewC)));
			page.Append(Row("Wind:", string.Format(En, "<b>{0}</b> at <b>{1}</b> mph / <b>{2}</b> km/h", s[12], mph, Math.Round(mph * 1.609344))));
			page.Append(Row("Pressure:", string.Format(En, "<b>{0:0.00}</b> in / <b>{1}</b> hPa <b>({2})</b>", inches, Math.Round(inches * 33.8639), s[15])));
			page.Append(Row("Visibility:", string.Format(En, "<b>{0:0.0}</b> miles / <b>{1:0.0}</b> kilometers", miles, miles * 1.609344)));
			page.Append(Row("Clouds:", "<b>" + s[17] + "</b>"));
			page.Append(Row("UV:", s[18] + " out of 16"));
			page.Append(Row("Sunrise:", "<b>" + s[19] + zone + "</b>"));
			page.Append(Row("Sunset:", "<b>" + s[20] + zone + "</b>"));
			page.Append(Row("Moon Rise:", "<b>" + s[21] + zone + "</b>"));
			page.Append(Row("Moon Set:", "<b>" + s[22] + zone + "</b>"));
			page.Append(Row("Moon Phase", s[23]));
			page.Append(string.Format(En, "<tr><td>METAR {0} {1:ddHHmm}Z {2:000}{3:00}KT {4}SM {5}/{6} A{7:0000}</td></tr></table>\n", s[2], metar,
				Math.Round(Array.IndexOf(Winds, s[12]) * 2.25) * 10, Math.Round(mph * 0.868976), Math.Min(10, Math.Round(miles)), Metar(c), Metar(dewC), Math.Round(inches * 100)));
			page.Append("As of: " + now.ToString("h:mm tt", En) + zone + " on " + now.ToString("MMMM d, yyyy", En) + "<br />\n");
			page.Append("Observed at: " + observed.ToString("h:mm tt", En) + zone + "<br />\n");
			page.Append("<a href=\"http://i.wund.com/cgi-bin/findweather/getForecast?lat=" + s[3] + "&lon=" + s[4] + "&zoom=8\">Map</a>\n");
			page.Append("<img src=\"http://i.wund.com/cgi-bin/satellite?lat=" + s[3] + "&lon=" + s[4] + "&width=278&height=278&timelabel=0&zoom=3&theme=WUNIDS\" />\n");
			page.Append("<h2>Forecast</h2>\n<table border=\"0\" cellpadding=\"10\">");
			foreach (string period in s[24].Split(';'))
			{
				int colon = period.IndexOf(": ");
				page.Append("<tr ><td><img src=\"http://i.wund.com/graphics/conds/" + s[9] + ".gif\" width=\"50\" height=\"50\" /></td><td><span class=\"b\">" + period.Substring(0, colon) + "</span><br />" + period.Substring(colon + 2) + "</td></tr>");
			}
			return page.Append("</table>\n</body></html>\n").ToString();
		}

		// A METAR temperature: two digits, M before a negative one.
		static string Metar(double celsius)
		{
			return (celsius < 0 ? "M" : "") + Math.Abs(celsius).ToString("00", En);
		}

		string MyIp(IPEndPoint caller, string protocol)
		{
			uint at = Number(caller.Address.ToString());
			string[] owner = addresses.FirstOrDefault(a => Number(a[0]) <= at && at <= Number(a[1])) ?? new[] { "", "", "", "" };
			string host;
			try { host = Dns.GetHostEntry(caller.Address).HostName; }
			catch (Exception) { host = caller.Address.ToString(); }
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<dnstools>\n<ip_address>" + caller.Address + "</ip_address>\n<hostname>" + host + "</hostname>\n<remote_port>" + caller.Port + "</remote_port>\n<protocol>" + protocol + "</protocol>\n<isp>" + owner[2] + "</isp>\n<country>" + owner[3] + "</country>\n</dnstools>\n";
		}

		static uint Number(string address)
		{
			return BitConverter.ToUInt32(IPAddress.Parse(address).GetAddressBytes().Reverse().ToArray(), 0);
		}

		static byte[] Image(int width, int height)
		{
			using (Bitmap image = new Bitmap(width, height))
			using (MemoryStream data = new MemoryStream())
			{
				Graphics.FromImage(image).Clear(Color.DimGray);
				image.Save(data, ImageFormat.Gif);
				return data.ToArray();
			}
		}
	}
}
