using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RoboRace.Tests {
    public class GameLogicTests {

        // A 20 by 20 map of free cells with the given rows over its top-left corner; the goal is
        // read from the '$' cell, as Connector does.
        private static GameState State(string cards, int x, int y, int rotation, params string[] rows) {
            GameState state = new GameState { robotX = x, robotY = y, robotRotation = rotation };
            state.possibleMoves.AddRange(cards);
            for (int i = 0; i < 20; i++)
                for (int j = 0; j < 20; j++) {
                    state.map[i][j] = i < rows.Length && j < rows[i].Length ? rows[i][j] : '.';
                    if (state.map[i][j] == '$') { state.endX = j; state.endY = i; }
                }
            return state;
        }

        // What "Náhled" draws: the patched state, or null where it shows the warning.
        private static GameState Preview(GameState state, string moves) {
            return GameLogic.checkValidity(state, moves, true) ? GameLogic.patchState(state, moves, false) : null;
        }

        private static readonly string[] board = {
            "..X.......",
            "..........",
            "...>......",
            ".#........",
            ".........$",
        };

        [Fact]
        public void PreviewMovesByTheRules() {
            GameState wall = Preview(State("1", 2, 1, 0, board), "1");
            Assert.Equal(new[] { 2, 1 }, new[] { wall.robotX, wall.robotY });

            GameState belt = Preview(State("1", 2, 2, 1, board), "1");
            Assert.Equal(new[] { 4, 2 }, new[] { belt.robotX, belt.robotY });

            // A run of "3" crosses the belt and is pushed only where it ends.
            GameState run = Preview(State("3", 2, 2, 1, board), "3");
            Assert.Equal(new[] { 5, 2 }, new[] { run.robotX, run.robotY });

            GameState turned = Preview(State("RZ2", 5, 1, 0, board), "RZ2");
            Assert.Equal(new[] { 6, 1, 1 }, new[] { turned.robotX, turned.robotY, turned.robotRotation });

            Assert.Null(Preview(State("1", 1, 2, 2, board), "1"));
            Assert.Null(Preview(State("L1", 0, 0, 0, board), "L1"));
            Assert.Null(Preview(State("1L", 5, 5, 0, board), "11"));
        }

        [Fact]
        public void SendNeedsFiveCardsOrTheTreasure() {
            GameState state = State("LRZ1123", 5, 4, 1, board);
            Assert.True(GameLogic.checkValidity(state, "LRZ12", false));
            Assert.False(GameLogic.checkValidity(state, "LR1", false));
            Assert.True(GameLogic.checkValidity(state, "31", false));
            // The treasure is reached in the first step of "3"; the hole after it is never met.
            Assert.True(GameLogic.checkValidity(State("3", 8, 0, 1, ".........$#"), "3", false));
        }

        [Fact]
        public void FindMovesReachesTheRequestedPlace() {
            GameState state = State("1Z2LR3", 5, 5, 0, board);
            string moves = GameLogic.findMoves(state, 6, 4, 0);
            Assert.Equal(5, moves.Length);
            GameState end = GameLogic.patchState(state, moves, true);
            Assert.Equal(new[] { 6, 4, 0 }, new[] { end.robotX, end.robotY, end.robotRotation });

            Assert.Equal("", GameLogic.findMoves(state, 19, 19, 0));

            // Through the window: after a "Náhled" the search still starts from the server's
            // state, and spaces or words in "Požadavek" do not crash it.
            Connector connector = new Connector("http://localhost/");
            GameState live = connector.getCurrentState();
            live.map = state.map;
            live.robotX = state.robotX; live.robotY = state.robotY; live.endX = state.endX; live.endY = state.endY;
            live.possibleMoves.AddRange(state.possibleMoves);
            Interactive window = new Interactive(connector);
            Click(window, "tbMove", "1", "btPreview_Click");
            Click(window, "tbRequest", " 7  5 0 ", "btSolve_Click");
            string filled = Box(window, "tbMove").Text;
            GameState sent = GameLogic.patchState(live, filled, true);
            Assert.Equal(new[] { 6, 4, 0 }, new[] { sent.robotX, sent.robotY, sent.robotRotation });
            Click(window, "tbRequest", "x 5 0", "btSolve_Click");
            Assert.Equal(filled, Box(window, "tbMove").Text);
        }

        private static TextBox Box(Interactive window, string box) {
            return (TextBox)typeof(Interactive).GetField(box, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
        }

        // Types into a box of the window and runs a button's handler, closing the message it shows.
        private static void Click(Interactive window, string box, string text, string handler) {
            Box(window, box).Text = text;
            using (Timer close = new Timer { Interval = 100 }) {
                close.Tick += delegate { foreach (Form message in Application.OpenForms.Cast<Form>().Where(f => f != window).ToArray()) message.Close(); };
                close.Start();
                typeof(Interactive).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty });
            }
        }
    }
}
