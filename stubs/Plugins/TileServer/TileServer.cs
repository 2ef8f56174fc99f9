// Stand-in for the map tile servers: the maps' own servers can't be reached, so this answers tile
// addresses (Google's /vt/lyrs=..&x=..&y=..&z=.. and Yandex's /tiles?l=..&x=..&y=..&z=..) on
// 127.0.0.1 with a blank 256x256 PNG, and 404 outside the zoom's tile range. It only listens.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

public class TileServer
{
    static readonly byte[] blank = BlankPng(256, 256);

    HttpListener listener;

    public string Url { get; private set; }

    /// Listens on a free port of 127.0.0.1 and returns the base URL, e.g. http://127.0.0.1:5000/.
    public string Start()
    {
        for (int attempt = 0; ; attempt++)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            try
            {
                listener.Start();
                Url = "http://127.0.0.1:" + port + "/";
                break;
            }
            catch (HttpListenerException) when (attempt < 5)
            {
                // The port was taken between the probe and the listener: try another.
            }
        }
        var l = listener;
        Task.Run(() => Serve(l));
        return Url;
    }

    public void Stop()
    {
        if (listener != null)
            listener.Close();
        listener = null;
    }

    async Task Serve(HttpListener l)
    {
        while (l.IsListening)
        {
            HttpListenerContext context;
            try { context = await l.GetContextAsync(); }
            catch (Exception) { return; }
            try { Answer(context); }
            catch (Exception) { }
        }
    }

    static void Answer(HttpListenerContext context)
    {
        // x, y and z are found in the path (Google) or the query (Yandex) alike.
        long x = -1, y = -1, z = -1;
        foreach (string part in context.Request.RawUrl.Split('/', '?', '&'))
        {
            string[] kv = part.Split('=');
            long v;
            if (kv.Length != 2 || !long.TryParse(kv[1], out v))
                continue;
            if (kv[0] == "x") x = v;
            else if (kv[0] == "y") y = v;
            else if (kv[0] == "z") z = v;
        }
        var response = context.Response;
        long n = z >= 0 && z <= 30 ? 1L << (int)z : 0;
        if (x < 0 || y < 0 || x >= n || y >= n)
            response.StatusCode = 404;
        else
        {
            response.ContentType = "image/png";
            response.ContentLength64 = blank.Length;
            response.OutputStream.Write(blank, 0, blank.Length);
        }
        response.Close();
    }

    /// A fully transparent RGBA PNG: IHDR, IDAT of zero rows, IEND.
    static byte[] BlankPng(int width, int height)
    {
        var raw = new byte[height * (1 + width * 4)];
        var packed = new MemoryStream();
        using (var z = new ZLibStream(packed, CompressionLevel.Optimal, true))
            z.Write(raw, 0, raw.Length);
        var header = new byte[13];
        BigEndian(header, 0, (uint)width);
        BigEndian(header, 4, (uint)height);
        header[8] = 8; // bits per channel
        header[9] = 6; // RGBA
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
        Chunk(png, "IHDR", header);
        Chunk(png, "IDAT", packed.ToArray());
        Chunk(png, "IEND", new byte[0]);
        return png.ToArray();
    }

    static void Chunk(Stream s, string type, byte[] data)
    {
        var block = new byte[12 + data.Length];
        BigEndian(block, 0, (uint)data.Length);
        for (int i = 0; i < 4; i++)
            block[4 + i] = (byte)type[i];
        data.CopyTo(block, 8);
        BigEndian(block, 8 + data.Length, Crc32(block, 4, 4 + data.Length));
        s.Write(block, 0, block.Length);
    }

    static void BigEndian(byte[] b, int at, uint v)
    {
        b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
    }

    static uint Crc32(byte[] b, int start, int count)
    {
        uint c = 0xFFFFFFFF;
        for (int i = start; i < start + count; i++)
        {
            c ^= b[i];
            for (int k = 0; k < 8; k++)
                c = (c >> 1) ^ (0xEDB88320u & (0u - (c & 1)));
        }
        return ~c;
    }
}
