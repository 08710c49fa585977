// A plain stand-in for the RoboRace game server, which this project does not hold. It listens on
// localhost only and speaks the protocol that the client's Connector reads: GET /start deals a new
// game on the map in map.txt, GET /kolo?id=ID&pohyby=CARDS plays the cards by the game's rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace GameServer {
    public class Server {

        private const int map_dimensions = 20;
        private const string cardKinds = "123ZLR", facings = "NRDL", belts = "^>v<";
        // (dx, dy) for rotations 0 to 3: up, right, down, left, with y growing downward.
        private static readonly int[] dx = { 0, 1, 0, -1 }, dy = { -1, 0, 1, 0 };

        private class Game {
            public char[][] map;
            public int x, y, rotation;
            public string cards, ending;
        }

        private readonly Dictionary<int, Game> games = new Dictionary<int, Game>();
        private readonly Random random = new Random();
        private readonly HttpListener listener = new HttpListener();
        private int lastID;

        public static void Main(string[] args) {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8000;
            Server server = new Server(port);
            Console.WriteLine("Zastupny herni server na http://localhost:" + port + "/");
            server.Serve();
        }

        public Server(int port) {
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
        }

        /// <summary>
        /// Answers requests one at a time until Stop is called.
        /// </summary>
        public void Serve() {
            while (listener.IsListening) {
                HttpListenerContext context;
                try {
                    context = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening) {
                    return;
                }
                string reply;
                lock (games) {
                    reply = Answer(context.Request);
                }
                byte[] body = Encoding.ASCII.GetBytes(reply + "\r\n");
                context.Response.ContentType = "text/plain; charset=us-ascii";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Stop() {
            listener.Close();
        }

        /// <summary>
        /// The line that ended the game, or null while it goes on.
        /// </summary>
        public string Ending(int id) {
            lock (games) {
                return games[id].ending;
            }
        }

        private string Answer(HttpListenerRequest request) {
            switch (request.Url.AbsolutePath) {
                case "/start": return NewGame();
                case "/kolo": return Round(request.QueryString["id"], request.QueryString["pohyby"] ?? "");
                default: return "Neznamy pozadavek " + request.Url.AbsolutePath;
            }
        }

        private string NewGame() {
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "map.txt"));
            string[] start = lines[map_dimensions].Split(' ');
            Game game = new Game {
                map = lines.Take(map_dimensions).Select(row => row.ToCharArray()).ToArray(),
                x = int.Parse(start[0]) - 1,
                y = int.Parse(start[1]) - 1,
                rotation = facings.IndexOf(start[2][0]),
                cards = Deal()
            };
            games[++lastID] = game;
            return State(lastID, game);
        }

        private string Round(string idText, string moves) {
            int id;
            Game game;
            if (!int.TryParse(idText, out id) || !games.TryGetValue(id, out game))
                return "Neznama hra " + idText;
            if (game.ending != null)
                return "Hra " + id + " uz skoncila: " + game.ending;
            if (moves.Any(card => moves.Count(c => c == card) > game.cards.Count(c => c == card)))
                return "Neplatny tah " + moves + ": tyto karty nebyly rozdany " + game.cards;

            int x = game.x, y = game.y, rotation = game.rotation;
            string ending = Play(game.map, moves, ref x, ref y, ref rotation);
            if (ending != null) {
                game.ending = ending;
                Console.WriteLine("Hra " + id + ": " + ending);
                return ending;
            }
            if (moves.Length != 5)
                return "Neplatny tah " + moves + ": je treba pet karet, nebo mene, ktere dojdou k pokladu";
            game.x = x;
            game.y = y;
            game.rotation = rotation;
            game.cards = Deal();
            return State(id, game);
        }

        /// <summary>
        /// Plays the cards in order; after each card a belt under the robot pushes it one cell.
        /// Returns the line that ends the game, or null when the robot is still on the map.
        /// </summary>
        private static string Play(char[][] map, string moves, ref int x, ref int y, ref int rotation) {
            foreach (char card in moves) {
                int steps = card == 'Z' ? 1 : "123".IndexOf(card) + 1;
                int way = card == 'Z' ? (rotation + 2) % 4 : rotation;
                if (card == 'L') rotation = (rotation + 3) % 4;
                if (card == 'R') rotation = (rotation + 1) % 4;

                string ending = null;
                for (int i = 0; i < steps && ending == null; i++)
                    ending = Step(map, way, ref x, ref y);
                int belt = belts.IndexOf(map[y][x]);
                if (ending == null && belt >= 0)
                    ending = Step(map, belt, ref x, ref y);
                if (ending != null)
                    return ending;
            }
            return null;
        }

        private static string Step(char[][] map, int way, ref int x, ref int y) {
            int newX = x + dx[way], newY = y + dy[way];
            if (newX < 0 || newX >= map_dimensions || newY < 0 || newY >= map_dimensions)
                return "Robot vyjel z mapy, prohrali jste.";
            if (map[newY][newX] == '#')
                return "Robot spadl do diry, prohrali jste.";
            if (map[newY][newX] != 'X') {
                x = newX;
                y = newY;
            }
            return map[y][x] == '$' ? "Vyhrali jste, robot nasel poklad!" : null;
        }

        private string Deal() {
            return new string(Enumerable.Range(0, 9).Select(i => cardKinds[random.Next(cardKinds.Length)]).ToArray());
        }

        private static string State(int id, Game game) {
            return id + "\r\n" + string.Join("\r\n", game.map.Select(row => new string(row))) + "\r\n"
                + (game.x + 1) + " " + (game.y + 1) + " " + facings[game.rotation] + "\r\n" + game.cards;
        }
    }
}
