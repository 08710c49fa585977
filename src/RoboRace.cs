/*
 * Start window that creates one Connector and, using the address typed in the box, loads a new
 * game and either opens the interactive form or runs the solver.
 */
using System;
using System.Windows.Forms;
using RoboRace.Properties;

namespace RoboRace
{
    public partial class RoboRace : Form
    {

        private Connector connector;

        public RoboRace()
        {
            InitializeComponent();
        }

        private void RoboRace_Load(object sender, EventArgs e)
        {
            this.connector = new Connector("localhost:8000");
        }

        private void btInteractive_Click(object sender, EventArgs e)
        {
            connector.address = this.tbAdress.Text;
            connector.loadInitial();
            Interactive interactive = new Interactive(connector);
            interactive.Show();

        }

        private void btAI_Click(object sender, EventArgs e)
        {
            connector.address = this.tbAdress.Text;
            connector.loadInitial();

            // Solve runs on the UI thread, so the window does not respond until the game is
            // finished.
            GameLogic.Solve(connector);

            MessageBox.Show("Vyřešeno.");
        }
    }
}
