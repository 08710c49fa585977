/*
 * Simulates robot moves on a 20 by 20 map and searches for move sequences. patchState applies a
 * move string to a copy of a state and throws GameLogicException when the robot would leave the
 * map or enter a '#' cell. checkValidity combines that simulation with a count against the hand.
 * findMoves and Solve run breadth-first searches over five moves drawn from the hand; Solve sends
 * its choice through a Connector and repeats until the robot reaches the end cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RoboRace {
    /// <summary>
    /// Thrown by patchState for a move that would destroy the robot; the searches catch it to drop
    /// that branch.
    /// </summary>
    public class GameLogicException : Exception {
        public GameLogicException()
            : base() {
        }
    }
    public class GameLogic {

        private const int map_dimensions = 20;

        /// <summary>
        /// Returns false if any character is used more often than the hand holds it, if the
        /// simulation throws, or, outside preview mode, if the moves are not exactly five and do
        /// not finish on the end cell. With a hand "RR1LZ", "RRR" fails the count because 'R' is
        /// held only twice.
        /// </summary>
        public static bool checkValidity(GameState state, string moves, bool previewMode) {
            int[] counts = new int[256];
            int[] moveCounts = new int[256];

            for (int i = 0; i < 256; i++) {
                counts[i] = 0;
                moveCounts[i] = 0;
            }

            for (int i = 0; i < state.possibleMoves.Count; i++) {
                counts[state.possibleMoves[i]]++;
            }

            for (int i = 0; i < moves.Length; i++) {
                moveCounts[moves[i]]++;
            }

            for (int i = 0; i < moves.Length; i++) {
                if (moveCounts[moves[i]] > counts[moves[i]])
                    return false;
            }

            try {
                GameState newState = patchState(state, moves, false);

                if (!previewMode && moves.Length != 5 && (newState.robotX != newState.endX || newState.robotY != newState.endY)) {
                    return false;
                }
            }
            catch (GameLogicException) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Expands shorthand first: "2" becomes "91" and "3" becomes "991", where '9' is a forward
        /// step that skips conveyors. So "2" from (5,5) facing right steps to (6,5), then to (7,5),
        /// and only then can a conveyor at (7,5) push the robot.
        /// </summary>
        public static GameState patchState(GameState s, string moves, bool solving) {
            GameState copy = new GameState(s);
            moves = moves.Replace("2", "91");
            moves = moves.Replace("3", "991");

            // Offsets per rotation: 0 up (y - 1), 1 right, 2 down, 3 left. A right turn adds 1 and
            // a left turn adds 3 modulo 4, so from 0 a left turn gives 3.
            int[,] directions = new int[,] { { 0, -1 }, { 1, 0 }, { 0, 1 }, { -1, 0 } };

            for (int i = 0; i < moves.Length; i++) {

                // Once the robot stands on the end cell the remaining moves are ignored, unless
                // solving is set so a search can pass over that cell.
                if (copy.robotX != copy.endX || copy.robotY != copy.endY || solving) {
                    char currentMove = moves[i];

                    if (currentMove == 'R')
                        copy.robotRotation = (copy.robotRotation + 1) % 4;
                    else if (currentMove == 'L')
                        copy.robotRotation = (copy.robotRotation + 3) % 4;
                    else if (currentMove == 'Z') {
                        // 'Z' steps backward, against the facing direction. Leaving the map or
                        // entering '#' throws; an 'X' cell blocks the step and leaves the robot in
                        // place without error.
                        int newX = copy.robotX - directions[copy.robotRotation, 0];
                        int newY = copy.robotY - directions[copy.robotRotation, 1];
                        if (newX < 0 || newX >= map_dimensions || newY < 0 || newY >= map_dimensions || copy.map[newY][newX] == '#')
                            throw new GameLogicException();
                        if (copy.map[newY][newX] != 'X') {
                            copy.robotX = newX;
                            copy.robotY = newY;
                        }
                    }
                    else if (currentMove == '1' || currentMove == '9') {
                        int newX = copy.robotX + directions[copy.robotRotation, 0];
                        int newY = copy.robotY + directions[copy.robotRotation, 1];
                        if (newX < 0 || newX >= map_dimensions || newY < 0 || newY >= map_dimensions || copy.map[newY][newX] == '#')
                            throw new GameLogicException();
                        if (copy.map[newY][newX] != 'X') {
                            copy.robotX = newX;
                            copy.robotY = newY;
                        }
                    }

                    // After every move character except '9', turns included, a conveyor tile under
                    // the robot pushes it one cell its way under the same edge, '#' and 'X' rules.
                    // Only one push happens per character, even if the robot lands on another
                    // conveyor.
                    int movingRotation = -1;
                    switch (copy.map[copy.robotY][copy.robotX]) {
                        case '^':
                            movingRotation = 0;
                            break;
                        case '>':
                            movingRotation = 1;
                            break;
                        case 'v':
                            movingRotation = 2;
                            break;
                        case '<':
                            movingRotation = 3;
                            break;
                        case '=':
                            break;
                    }

                    if (movingRotation != -1 && currentMove != '9') {
                        int newX = copy.robotX + directions[movingRotation, 0];
                        int newY = copy.robotY + directions[movingRotation, 1];
                        if (newX < 0 || newX >= map_dimensions || newY < 0 || newY >= map_dimensions || copy.map[newY][newX] == '#')
                            throw new GameLogicException();
                        if (copy.map[newY][newX] != 'X') {
                            copy.robotX = newX;
                            copy.robotY = newY;
                        }
                    }
                }
            }
            return copy;
        }

        /// <summary>
        /// Breadth-first search for exactly five moves from the hand ending at the given position
        /// and rotation; returns the first match in queue order, or an empty string. Each child
        /// drops one instance of its move from the hand, so a duplicated move stays available once
        /// more.
        /// </summary>
        public static string findMoves(GameState start, int targetX, int targetY, int targetRotation) {

            Queue<GameState> testQueue = new Queue<GameState>();
            testQueue.Enqueue(start);

            while (testQueue.Count > 0) {
                GameState head = testQueue.Dequeue();

                if (head.doneMoves.Count == 5) {
                    if (head.robotX == targetX && head.robotY == targetY && head.robotRotation == targetRotation) {
                        StringBuilder sb = new StringBuilder();
                        foreach (char move in head.doneMoves) {
                            sb.Append(move);
                        }
                        return sb.ToString();
                    }
                }
                else {
                    foreach (char move in head.possibleMoves) {
                        try {
                            GameState child = patchState(head, move + "", true);

                            List<char> moves = head.possibleMoves.ToList();
                            moves.Remove(move);
                            child.possibleMoves = moves;
                            child.doneMoves.Add(move);

                            testQueue.Enqueue(child);
                        }
                        catch (GameLogicException) {

                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Plays a whole game: each round tries every five-move sequence from the server's state,
        /// sends the first one ending on the end cell, otherwise the last one checkValidity
        /// accepts, then recurses on the state the server returns. It stops once the robot is on
        /// the end cell.
        /// </summary>
        public static void Solve(Connector connector) {
            GameState current = connector.getCurrentState();

            if (current.robotX == current.endX && current.robotY == current.endY)
                return;

            Queue<GameState> testQueue = new Queue<GameState>();
            testQueue.Enqueue(current);

            string currentBest = "";

            while (testQueue.Count > 0) {
                GameState head = testQueue.Dequeue();

                if (head.doneMoves.Count == 5) {
                    StringBuilder sb = new StringBuilder();
                    foreach (char move in head.doneMoves) {
                        sb.Append(move);
                    }

                    // Without solving, a robot that reached the end cell mid-sequence stays there,
                    // so the sequence still matches here.
                    if (head.robotX == head.endX && head.robotY == head.endY) {
                        connector.sendMoves(sb.ToString());
                        return;
                    }

                    if (checkValidity(connector.getCurrentState(), sb.ToString(), false)) {
                        currentBest = sb.ToString();
                    }
                }
                else {
                    foreach (char move in head.possibleMoves) {
                        try {
                            GameState child = patchState(head, move + "", false);

                            List<char> moves = head.possibleMoves.ToList();
                            moves.Remove(move);
                            child.possibleMoves = moves;
                            child.doneMoves.Add(move);

                            testQueue.Enqueue(child);
                        }
                        catch (GameLogicException) {

                        }
                    }
                }
            }

            testQueue.Clear();
            // sendMoves updates the object getCurrentState returns, so the recursive call starts
            // from the server's reply.
            connector.sendMoves(currentBest);
            Solve(connector);
        }
    }
}
