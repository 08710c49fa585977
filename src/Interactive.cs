/*
 * Lets a player view the map, try and send turns by hand, and ask for a five-move sequence to a
 * chosen position. Each button starts from the Connector's state; previews draw a patched copy,
 * while sending goes through the server and the shared state it updates. Tile images are loaded
 * once when the form loads, and the Paint handler draws the currentState field, so each handler
 * that changes it calls Refresh.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RoboRace
{
    public partial class Interactive : Form
    {

        private Connector connector;
        /// <summary>
        /// Either the Connector's live state or, after a preview, a patched copy of it.
        /// </summary>
        private GameState currentState;

        /// <summary>
        /// The right, down and left variants are rotated clones of the up images.
        /// </summary>
        private Image wall, blank, treasure, hole, movingU, movingR, movingL, movingD, robotU, robotR, robotL, robotD;

        public Interactive(Connector c)
        {
            this.connector = c;
            currentState = connector.getCurrentState();
            InitializeComponent();
        }

        /// <summary>
        /// Each map cell becomes a 32 pixel square at (column * 32, row * 32), so the 20 by 20 map
        /// fills 640 by 640 pixels. Characters without a case, such as '=' or an unfilled cell,
        /// leave their square undrawn, and the robot is drawn last so it sits on its tile.
        /// </summary>
        private void pbMap_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            for (int i = 0; i < currentState.map.Length; i++)
            {
                for (int j = 0; j < currentState.map[i].Length; j++)
                {
                    char c = currentState.map[i][j];

                    switch (c)
                    {
                        case 'X': g.DrawImage(wall, j * 32, i * 32, 32, 32); break;
                        case '.': g.DrawImage(blank, j * 32, i * 32, 32, 32); break;
                        case '#': g.DrawImage(hole, j * 32, i * 32, 32, 32); break;
                        case '$': g.DrawImage(treasure, j * 32, i * 32, 32, 32); break;
                        case '^': g.DrawImage(movingU, j * 32, i * 32, 32, 32); break;
                        case 'v': g.DrawImage(movingD, j * 32, i * 32, 32, 32); break;
                        case '<': g.DrawImage(movingL, j * 32, i * 32, 32, 32); break;
                        case '>': g.DrawImage(movingR, j * 32, i * 32, 32, 32); break;
                    }
                }
            }
            
            // Rotation 0 to 3 runs clockwise from up (0 up, 1 right, 2 down, 3 left). This matches
            // the order of directions in GameLogic.
            switch(currentState.robotRotation) {
                case 0: g.DrawImage(robotU, currentState.robotX * 32, currentState.robotY * 32, 32, 32); break;
                case 1: g.DrawImage(robotR, currentState.robotX * 32, currentState.robotY * 32, 32, 32); break;
                case 2: g.DrawImage(robotD, currentState.robotX * 32, currentState.robotY * 32, 32, 32); break;
                case 3: g.DrawImage(robotL, currentState.robotX * 32, currentState.robotY * 32, 32, 32); break;
            }

            // The label of available moves is refreshed on each repaint, so it follows whatever
            // state is shown.
            this.lbMoves.Text = string.Join("", currentState.possibleMoves.ToArray());
        }

        /// <summary>
        /// Rotates a clone so the source image stays upright for the next rotation. quarterTurns 1,
        /// 2 and 3 mean 90, 180 and 270 degrees clockwise.
        /// </summary>
        private Image getRotatedImage(Image initial, int quarterTurns)
        {
            Image rotated = (Image)initial.Clone();
            if (quarterTurns == 1) { rotated.RotateFlip(RotateFlipType.Rotate90FlipNone); }
            if (quarterTurns == 2) { rotated.RotateFlip(RotateFlipType.Rotate180FlipNone); }
            if (quarterTurns == 3) { rotated.RotateFlip(RotateFlipType.Rotate270FlipNone); }
            return rotated;
        }

        /// <summary>
        /// Paths are relative to the working directory, and Image.FromFile throws if a file is
        /// missing.
        /// </summary>
        private void Interactive_Load(object sender, EventArgs e)
        {
            wall = Image.FromFile("images/zed.png");
            hole = Image.FromFile("images/dira.png");
            treasure = Image.FromFile("images/poklad.png");
            blank = Image.FromFile("images/free.png");
            movingU = Image.FromFile("images/pas.png");
            movingR = getRotatedImage(movingU, 1);
            movingD = getRotatedImage(movingU, 2);
            movingL = getRotatedImage(movingU, 3);
            robotU = Image.FromFile("images/robot.png");
            robotR = getRotatedImage(robotU, 1);
            robotD = getRotatedImage(robotU, 2);
            robotL = getRotatedImage(robotU, 3);
        }

        /// <summary>
        /// Preview mode skips the five-move-or-finish rule so partial turns can be tried. Only the
        /// shown state changes; nothing is sent and the Connector's state is untouched. Each click
        /// starts again from the server state, so previews do not add up.
        /// </summary>
        private void btPreview_Click(object sender, EventArgs e)
        {
            currentState = connector.getCurrentState();
            if (GameLogic.checkValidity(currentState, tbMove.Text, true))
            {
                currentState = GameLogic.patchState(currentState, tbMove.Text, false);
            }
            else {
                MessageBox.Show("Tento tah není platný, rozbil bych se.");
            }
            pbMap.Refresh();
        }

        /// <summary>
        /// Only turns passing the full check are sent. The state is read again afterwards because
        /// sendMoves updates it in place, and reaching the end cell disables all three buttons.
        /// </summary>
        private void btSend_Click(object sender, EventArgs e)
        {
            currentState = connector.getCurrentState();
            if (GameLogic.checkValidity(currentState, tbMove.Text, false))
            {
                connector.sendMoves(tbMove.Text);
            }
            else
            {
                MessageBox.Show("Tento tah by vedl k předčasnému ukončení hry, proto nebude proveden. Pokud hru chcete ukončit, stačí zavřít příslušná okna.");
            }
            currentState = connector.getCurrentState();
            if (currentState.robotX == currentState.endX && currentState.robotY == currentState.endY)
            {
                MessageBox.Show("Gratuluji, vyhrál jste!");
                this.btPreview.Enabled = false;
                this.btSend.Enabled = false;
                this.btSolve.Enabled = false;
            }
            pbMap.Refresh();
        }

        private void btSolve_Click(object sender, EventArgs e)
        {
            string pozice = this.tbRequest.Text;

            // Input is "x y rotation" with 1-based coordinates, which are converted to the 0-based
            // grid. Text that is not three numbers does nothing.
            string[] parts = pozice.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 3) return;

            int x, y, rot;
            if (!int.TryParse(parts[0], out x) || !int.TryParse(parts[1], out y) || !int.TryParse(parts[2], out rot)) return;

            // An empty result means no sequence of exactly five moves ends at that position and
            // rotation. The search starts from the server state, not from a preview.
            string steps = GameLogic.findMoves(connector.getCurrentState(), x - 1, y - 1, rot);
            if (steps == "")
            {
                MessageBox.Show("Sled kroků se nepodařilo nalézt.");
            }
            else
            {
                MessageBox.Show("Sled kroků k požadované pozici bude předvyplněn do políčka k odeslání.");
                // The sequence is only placed in the move box; it is sent only when the player
                // presses send.
                this.tbMove.Text = steps;
            }
        }
    }
}
