using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServer;
using Xunit;

namespace RoboRace.Tests {
    /// <summary>
    /// The jobs that talk to the game server, run against the stand-in in stubs/ on a free port.
    /// </summary>
    public class ServerJobTests : IDisposable {

        private readonly Server server;
        private readonly Connector connector;

        public ServerJobTests() {
            // Binding to port 0 lets the system choose a free port. The probe is stopped at once
            // so that `Server` can bind the same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new Server(port);
            // `Serve` blocks in `GetContext`, so it needs its own thread. As a background thread
            // it does not keep the test process alive.
            new Thread(server.Serve) { IsBackground = true }.Start();
            connector = new Connector("http://localhost:" + port);
        }

        public void Dispose() {
            // Closing the listener makes the pending `GetContext` throw while `IsListening` is
            // false, so `Serve` returns.
            server.Stop();
        }

        [Fact]
        public void NewGameLoadsTheServerState() {
            GameState state = connector.loadInitial();
            Assert.Equal("X....^...X$<<<.....X", new string(state.map[7]));
            Assert.Equal(new[] { 10, 7 }, new[] { state.endX, state.endY });
            // The server sends 1-based coordinates and a facing letter from "NRDL". These
            // expectations are 0-based, with rotation 1 for 'R'.
            Assert.Equal(new[] { 3, 7, 1 }, new[] { state.robotX, state.robotY, state.robotRotation });
            Assert.Equal(9, state.possibleMoves.Count);
            Assert.All(state.possibleMoves, card => Assert.Contains(card, "123ZLR"));
        }

        [Fact]
        public void SentMovesBringTheServerState() {
            GameState state = connector.loadInitial();
            int gameID = state.gameID;
            string deal = new string(state.possibleMoves.ToArray());
            // Five dealt cards that the window would send and that do not end the game.
            string moves = Enumerable.Range(0, 9).Select(k => (deal + deal).Substring(k, 5)).First(m =>
                GameLogic.checkValidity(state, m, false) && GameLogic.patchState(state, m, false).robotX != state.endX);
            GameState expected = GameLogic.patchState(state, moves, false);

            connector.sendMoves(moves);

            // `sendMoves` writes the server's reply into the `GameState` that `loadInitial`
            // returned, not into a new object.
            Assert.Same(state, connector.getCurrentState());
            Assert.Equal(gameID, state.gameID);
            Assert.Equal(new[] { expected.robotX, expected.robotY, expected.robotRotation }, new[] { state.robotX, state.robotY, state.robotRotation });
            Assert.Null(server.Ending(gameID));
        }

        [Fact]
        public void ComputerPlayerWins() {
            int gameID = connector.loadInitial().gameID;
            GameLogic.Solve(connector);
            Assert.Contains("Vyhrali", server.Ending(gameID));
        }
    }
}
