// Stand-in for the web portal and the game's score server, which are not here: an in-memory store
// on 127.0.0.1 that answers the paths and form fields that src/ uses, in the formats it parses.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace Stubs
{
    public sealed class ScoreServer : IDisposable
    {
        sealed class SavedGame
        {
            public int id, uid, game, score, state, rooms;
        }

        readonly HttpListener listener = new HttpListener();
        readonly object gate = new object();
        readonly Dictionary<int, string> players = new Dictionary<int, string>();
        readonly List<SavedGame> saved = new List<SavedGame>();
        readonly Dictionary<(int uid, int game), int> best = new Dictionary<(int, int), int>();
        int? signedIn;

        /// <summary>Starts answering on a free port of 127.0.0.1.</summary>
        public ScoreServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseAddress = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(BaseAddress + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Scheme, host and port, for Engine.ServerBase.</summary>
        public string BaseAddress { get; }

        /// <summary>Signs the player in at the portal.</summary>
        public void Login(int uid, string name)
        {
            lock (gate)
            {
                players[uid] = name;
                signedIn = uid;
            }
        }

        public void Dispose() => listener.Close();

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                NameValueCollection fields = context.Request.QueryString;
                if (context.Request.HasEntityBody)
                    fields = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
                string body;
                lock (gate) body = Answer(context.Request.Url.AbsolutePath, fields);
                if (body == null) context.Response.StatusCode = 404;
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "Not Found");
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        string Answer(string path, NameValueCollection f)
        {
            int Field(string name) => int.Parse(f[name]);
            switch (path)
            {
                case "/canales/espacio/ordena-el-cibermuseo":
                    return "<html><body>" + (signedIn == null ? "" : "$" + signedIn + "*") + "</body></html>";
                case "/unity/getName.php":
                {
                    int uid = Field("sUsuario");
                    string name = players.GetValueOrDefault(uid, "");
                    if (Field("op") == 1) return name + "\n";
                    SavedGame g = Latest(uid, Field("idJuego"));
                    return g == null ? name : string.Join(",", name, g.id, g.rooms, g.score, g.state) + "\n";
                }
                case "/unity/getPuntuacionMaxima.php":
                    return best.TryGetValue((Field("sUsuario"), Field("idJuego")), out int max) ? max + "\n" : "";
                case "/unity/setScoreJuego04.php":
                {
                    int op = Field("myform_iOp");
                    SavedGame g = op >= 4 ? saved.Find(s => s.id == Field("myform_iJuegoId")) : new SavedGame { id = saved.Count + 1 };
                    if (g == null) return "no game " + f["myform_iJuegoId"];
                    if (op < 4) saved.Add(g);
                    g.uid = Field("myform_iUid");
                    g.game = Field("myform_iGame");
                    g.score = Field("myform_iScore");
                    g.state = Field("myform_iEstado");
                    g.rooms = Field("myform_iNivel");
                    return "ok";
                }
                case "/unity/setScoreMaximo04.php":
                {
                    var key = (Field("myform_iUid"), Field("myform_iGame"));
                    best[key] = Math.Max(best.GetValueOrDefault(key, int.MinValue), Field("myform_iScore"));
                    return "ok";
                }
                case "/unity/getIdJuego04.php":
                {
                    SavedGame g = Latest(Field("myform_iUid"), null);
                    return g == null ? "" : g.id + "\n";
                }
                case "/unity/getScoreJuego04.php":
                    return string.Concat(best.Where(b => b.Key.game == Field("myform_nJuego")).OrderByDescending(b => b.Value).Take(10)
                        .Select(b => players.GetValueOrDefault(b.Key.uid, b.Key.uid.ToString()) + "," + b.Value + "\n"));
                default:
                    return null;
            }
        }

        SavedGame Latest(int uid, int? game) => saved.LastOrDefault(s => s.uid == uid && (game == null || s.game == game));
    }
}
