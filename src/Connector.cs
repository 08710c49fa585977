/*
 * Talks to the game server over HTTP and keeps one GameState up to date from its text replies.
 * loadInitial requests "start" and sendMoves requests "kolo" with the game id and the moves; both
 * pass the reply to parseResponse, which overwrites the same GameState object in place.
 * getCurrentState returns that object itself, so holders see every later update. loadInitial must
 * run first so gameID is set before sendMoves builds its query.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace RoboRace {
    public class Connector {

        public const int LINES = 23;
        public string address;
        GameState currentState;

        public Connector(string address) {
            this.address = address;
            currentState = new GameState();
        }

        public GameState loadInitial() {

            using (WebClient client=new WebClient()) {
                // The relative "start" is resolved against the base address by the usual URI
                // rules, so it replaces the base's last path segment unless that segment ends in a
                // slash.
                Uri webAddress = new Uri(new Uri(address), "start");
                string response = client.DownloadString(webAddress);

                parseResponse(response);
            }
            return currentState;
        }

        public GameState getCurrentState() {
            return currentState;
        }

        public void sendMoves(string moves) {
            using (WebClient client=new WebClient()) {
                // The current game id and the move string are passed as the id and pohyby query
                // parameters of the kolo resource.
                Uri webAddress = new Uri(new Uri(address), "kolo?id=" + currentState.gameID + "&pohyby=" + moves);
                string response = client.DownloadString(webAddress);
                parseResponse(response);
            }
        }

        private void parseResponse(string response) {
            // Empty lines are dropped, so blank lines do not shift the fixed row positions read
            // below.
            string[] lines=response.Split(new string[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries);

            // A one-line reply is taken as the end of the game: the robot is placed on the stored
            // end cell and nothing else changes.
            if(lines.Length==1) {
                currentState.robotX = currentState.endX;
                currentState.robotY = currentState.endY;
                return; 
            }

            currentState.gameID = int.Parse(lines[0]);

            for (int i = 1; i < 21; i++) {
                for (int j = 0; j < lines[i].Length; j++) {

                    if (lines[i][j] == '$') { currentState.endX = j; currentState.endY = i - 1; }

                    currentState.map[i - 1][j] = lines[i][j];
                }
            }

            string[] robot = lines[21].Split(' ');
            currentState.robotX = int.Parse(robot[0]) - 1;
            currentState.robotY = int.Parse(robot[1]) - 1;

            switch (robot[2][0]) {
                case 'N': currentState.robotRotation = 0; break;
                case 'R': currentState.robotRotation = 1; break;
                case 'D': currentState.robotRotation = 2; break;
                case 'L': currentState.robotRotation = 3; break;
                case 'M': break;
            }

            currentState.possibleMoves.Clear();
            string possibleMoves = lines[22];

            for (int i = 0; i < possibleMoves.Length; i++) {
                currentState.possibleMoves.Add(possibleMoves[i]);
            }
        }
    }
}
