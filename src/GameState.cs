/*
 * Holds one game snapshot: a 20 by 20 map indexed map[y][x], robot position and rotation, end
 * cell, game id, the hand of moves left and the moves made so far. The copy constructor duplicates
 * the map and both lists, so the searches can change a child's hand and move history without
 * touching its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RoboRace {
    [Serializable]
    public class GameState {
        private const int map_dimensions = 20;

        public char[][] map;
        public int robotX, robotY;
        public int robotRotation;
        public int endX, endY;
        public int gameID;
        public List<char> possibleMoves;
        public List<char> doneMoves;

        public GameState() {
            map = new char[map_dimensions][];
            for (int i = 0; i < map_dimensions; i++)
                map[i] = new char[map_dimensions];
            possibleMoves = new List<char>();
            doneMoves = new List<char>();
        }

        public GameState(GameState old) {
            map = new char[map_dimensions][];
            for (int i = 0; i < map_dimensions; i++)
                map[i] = new char[map_dimensions];
            for (int i = 0; i < map_dimensions; i++)
                for (int j = 0; j < map_dimensions; j++)
                    map[i][j] = old.map[i][j];
            robotX = old.robotX;
            robotY = old.robotY;
            robotRotation = old.robotRotation;
            endX = old.endX;
            endY = old.endY;
            gameID = old.gameID;
            possibleMoves = old.possibleMoves.ToList();
            doneMoves = old.doneMoves.ToList();
        }
    }
}
