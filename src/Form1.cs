/*
 * Runs a client for a grid robot game played against an HTTP server, with the server's state drawn
 * on a panel. The start button and the send button each make a GET request; readResponse parses
 * the reply into the game ID, a 20×20 character map, the robot's start cell and facing, and the
 * moves allowed this round. Each edit of the move text box replays the typed moves locally from
 * that server state through zpracovatTah, which moves the local robot and applies holes, walls,
 * treasure and arrow cells. Two bitmaps, the map and a transparent robot overlay, are painted in
 * that order on every repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace RoboRace
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Cells per map side; each cell takes 21 pixels on the canvas, 20 for the cell and 1 for a
        /// grid line.
        /// </summary>
        private const int velikostPole = 20;
        private string server, port, ID;
        /// <summary>
        /// Indexed as mapa[row][column], that is mapa[Y][X], with zero-based cells.
        /// </summary>
        private char[][] mapa;
        /// <summary>
        /// Robot cell and facing as last reported by the server; the facing is a unit step in
        /// screen coordinates, so Y grows downward and (0,-1) is north.
        /// </summary>
        private Point pozice, smer;
        private string povoleneTahy;
        /// <summary>
        /// Local preview state, reset to pozice and smer before each replay of the typed moves.
        /// </summary>
        private Point aktualniPozice, aktualniSmer;
        /// <summary>
        /// Set when the replay lands on a '$' cell; the send handler reads it to decide whether
        /// fewer than 5 moves may be sent.
        /// </summary>
        private bool nalezenPoklad;
        private int velikostPlatna; //velikosti musi odpovídat velikosti plátna
        private Bitmap bitmapMapa;
        private Graphics graphicsMapa;
        private Bitmap bitmapRobot;
        private Graphics graphicsRobot;

        public Form1()
        {
            InitializeComponent();
            // 20 cells × 21 px + 1 closing grid line = 421 px, which matches the panel size set in
            // the designer.
            velikostPlatna = (velikostPole * 21) + 1;
            bitmapMapa = new Bitmap(velikostPlatna, velikostPlatna);
            graphicsMapa = Graphics.FromImage(bitmapMapa);
            bitmapRobot = new Bitmap(velikostPlatna, velikostPlatna);
            graphicsRobot = Graphics.FromImage(bitmapRobot);
            graphicsMapa.Clear(Color.White);
            graphicsRobot.Clear(Color.Transparent); //je potřeba, jelikož se nastaví prázné pixely
            panel1.Width = velikostPlatna;
            panel1.Height = velikostPlatna;
        }

        /// <summary>
        /// Returns false if the first line is not an integer, after showing that line to the user;
        /// otherwise it fills ID, mapa, pozice, smer and povoleneTahy. After the ID come 20 map
        /// lines of at least 20 characters each, then a line "x y D", then the allowed moves.
        /// </summary>
        private bool readResponse(Stream stream)
        {
            StreamReader reader = new StreamReader(stream);
            
            ID = reader.ReadLine();
            try { Int32.Parse(ID); }
            catch
            {
                this.Cursor = Cursors.Default;
                // A text reply containing "Vyhrali" ends the game and is shown as information; any
                // other text is shown as an error.
                if (ID.Contains("Vyhrali"))
                {
                    MessageBox.Show(ID, "Konec hry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(ID, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                reader.Close();
                return false;
            }

            mapa = new char[velikostPole][];
            for (int i = 0; i < velikostPole; i++)
                mapa[i] = reader.ReadLine().ToCharArray(0, velikostPole);
            string radek = reader.ReadLine();
            string[] cisla = radek.Split(' ');
            // The server's coordinates are 1-based. For example "3 5 R" gives pozice (2,4) and
            // smer (1,0).
            pozice = new Point(Int32.Parse(cisla[0]) - 1, Int32.Parse(cisla[1]) - 1);
            switch (cisla[2][0])
            {
                case 'N':
                    smer = new Point(0, -1);
                    break;
                case 'R':
                    smer = new Point(1, 0);
                    break;
                case 'D':
                    smer = new Point(0, 1);
                    break;
                case 'L':
                    smer = new Point(-1, 0);
                    break;
                // 'M', and any letter not listed, keeps the previous smer.
                case 'M':
                    break;
            }
            povoleneTahy = reader.ReadLine();
            reader.Close();
            return true;
        }

        private bool getResponse(string parametry)  //přijme odpověď serveru
        {
            try
            {
                WebRequest request = WebRequest.Create("http://" + server + ":" + port + "/" + parametry);
                WebResponse response = request.GetResponse();
                if (!readResponse(response.GetResponseStream())) return false;
            }
            catch (WebException ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool getResponse()  //Nová hra
        {
            return getResponse("start");
        }

        private bool getResponse(string kolo, string pohyby)    //Zahrani tahu
        {
            // For example kolo "7" and pohyby "12LR3" request kolo?id=7&pohyby=12LR3.
            return getResponse("kolo?id=" + kolo + "&pohyby=" + pohyby);
        }

        /// <summary>
        /// Redraws the whole map bitmap. The 21 lines in each direction lie at multiples of 21 px,
        /// from 0 to 420, and each map character is drawn at the top-left corner of its cell, with
        /// column j as x and row i as y.
        /// </summary>
        private void vykreslitMapu()    //zapise obsah pole i s mrizkou
        {
            graphicsMapa.Clear(Color.White);
            Pen pero = new Pen(Color.Black);
            Brush stetec = new SolidBrush(Color.Black);
            Font pismo = new Font("Tahoma", 15);
            for (int i = 0; i <= velikostPole; i++)
            {
                graphicsMapa.DrawLine(pero, i * 21, 0, i * 21, velikostPlatna);
                graphicsMapa.DrawLine(pero, 0, i * 21, velikostPlatna, i * 21);
            }
            for (int i = 0; i < velikostPole; i++)
                for (int j = 0; j < velikostPole; j++)
                    graphicsMapa.DrawString(mapa[i][j].ToString(), pismo, stetec, j * 21, i * 21);
            pero.Dispose();
            stetec.Dispose();
            pismo.Dispose();
        }

        /// <summary>
        /// Draws a red triangle inside the 20×20 cell with its tip toward aktualniSmer. The final
        /// branch covers east (1,0) and any other value. The overlay is cleared first, so only one
        /// robot is ever visible.
        /// </summary>
        private void vykreslitRobota()  //vykresli aktualni pozici robota do bitmapy
        {
            Pen robot = new Pen(Color.Red);
            Point[] bod = new Point[3];
            if (aktualniSmer.X == 0 && aktualniSmer.Y == 1)
            {
                bod[0] = new Point((aktualniPozice.X * 21), (aktualniPozice.Y * 21));
                bod[1] = new Point((aktualniPozice.X * 21) + 20, (aktualniPozice.Y * 21));
                bod[2] = new Point((aktualniPozice.X * 21) + 10, (aktualniPozice.Y * 21) + 20);
            }
            else if (aktualniSmer.X == 0 && aktualniSmer.Y == -1)
            {
                bod[0] = new Point((aktualniPozice.X * 21) + 10, aktualniPozice.Y * 21);
                bod[1] = new Point(aktualniPozice.X * 21, (aktualniPozice.Y * 21) + 20);
                bod[2] = new Point((aktualniPozice.X * 21) + 20, (aktualniPozice.Y * 21) + 20);
            }
            else if (aktualniSmer.X == -1 && aktualniSmer.Y == 0)
            {
                bod[0] = new Point(aktualniPozice.X * 21, (aktualniPozice.Y * 21) + 10);
                bod[1] = new Point((aktualniPozice.X * 21) + 20, aktualniPozice.Y * 21);
                bod[2] = new Point((aktualniPozice.X * 21) + 20, (aktualniPozice.Y * 21) + 20);
            }
            else
            {
                bod[0] = new Point((aktualniPozice.X * 21), (aktualniPozice.Y * 21));
                bod[1] = new Point((aktualniPozice.X * 21), (aktualniPozice.Y * 21) + 20);
                bod[2] = new Point((aktualniPozice.X * 21) + 20, (aktualniPozice.Y * 21) + 10);
            }
            graphicsRobot.Clear(Color.Transparent);
            graphicsRobot.DrawPolygon(robot, bod);
            robot.Dispose();
        }

        private void buttonInteraktivni_Click(object sender, EventArgs e)
        {
            // The moves group stays disabled if the request fails, so the user cannot send moves
            // without a valid game.
            groupBox1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            server = textBoxServer.Text;
            port = textBoxPort.Text;
            if (!getResponse()) return;
            vykreslitMapu();
            // The local preview starts at the server state so the robot can be drawn before
            // anything is typed.
            aktualniPozice = pozice;
            aktualniSmer = smer;
            vykreslitRobota();
            panel1.Refresh();
            groupBox1.Enabled = true;
            this.Cursor = Cursors.Default;
            textBoxPovolene.Text = povoleneTahy;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // The map goes first so the transparent robot bitmap lands on top of it.
            e.Graphics.DrawImage(bitmapMapa, 0, 0);
            e.Graphics.DrawImage(bitmapRobot, 0, 0);
        }

        /// <summary>
        /// Steps one cell at a time in the facing direction. An 'X' cell is not entered, but the
        /// loop goes on, so the remaining steps hit the same wall. A '#' cell is entered and ends
        /// the move with false. A '$' cell sets the treasure flag, and the move continues.
        /// </summary>
        private bool pohybRovne(int delka)  //delka pohybu je 1,2 nebo 3, vraci false pri chybe
        {
            for (int i = 1; i <= delka; i++)
            {
                char o;
                try
                {
                    // An index below 0 or at or above 20 throws, and the catch below reports the
                    // robot as off the map. For example, cell (0,5) facing (-1,0) reads column -1.
                    o = mapa[aktualniPozice.Y + aktualniSmer.Y][aktualniPozice.X + aktualniSmer.X];  //pokud vstup znaci oplocku
                    if (o != 'X')
                    {
                        aktualniPozice.X += aktualniSmer.X;
                        aktualniPozice.Y += aktualniSmer.Y;
                    }
                    if (o == '#')
                    {
                        MessageBox.Show("Robot spadl do diry", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (o == '$')
                        nalezenPoklad = true;
                }
                catch
                {
                    MessageBox.Show("Robot je mimo mapu", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// One step opposite to the facing, with the same wall, hole, treasure and edge rules as
        /// pohybRovne; the facing itself does not change.
        /// </summary>
        private bool pohybVzad()
        {
            try
            {
                char o = mapa[aktualniPozice.Y - aktualniSmer.Y][aktualniPozice.X - aktualniSmer.X];  //pokud vstup znaci oplocku
                if (o != 'X')
                {
                    aktualniPozice.X -= aktualniSmer.X;
                    aktualniPozice.Y -= aktualniSmer.Y;
                }
                if (o == '#')
                {
                    MessageBox.Show("Robot spadl do diry", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (o == '$')
                    nalezenPoklad = true;
            }
            catch
            {
                MessageBox.Show("Robot je mimo mapu", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns 90° counter-clockwise as seen on screen, where Y points down: south (0,1) becomes
        /// east (1,0), and east becomes north (0,-1). The final branch covers east and any other
        /// value.
        /// </summary>
        private void otocitVlevo()
        {
            if (aktualniSmer.X == 0 && aktualniSmer.Y == 1) //pohled na jih - doleva
            {
                aktualniSmer.X = 1;
                aktualniSmer.Y = 0;
            }
            else if (aktualniSmer.X == 0 && aktualniSmer.Y == -1)  //sever - doleva
            {
                aktualniSmer.X = -1;
                aktualniSmer.Y = 0;
            }
            else if (aktualniSmer.X == -1 && aktualniSmer.Y == 0)  //zapad - doleva
            {
                aktualniSmer.X = 0;
                aktualniSmer.Y = 1;
            }
            else //vychod - doleva
            {
                aktualniSmer.X = 0;
                aktualniSmer.Y = -1;
            }
        }

        /// <summary>
        /// Turns 90° clockwise on screen: south (0,1) becomes west (-1,0), and north becomes east.
        /// The final branch covers east and any other value.
        /// </summary>
        private void otocitVpravo()
        {
            if (aktualniSmer.X == 0 && aktualniSmer.Y == 1) //pohled na jih - doprava
            {
                aktualniSmer.X = -1;
                aktualniSmer.Y = 0;
            }
            else if (aktualniSmer.X == 0 && aktualniSmer.Y == -1)//sever - doprava
            {
                aktualniSmer.X = 1;
                aktualniSmer.Y = 0;
            }
            else if (aktualniSmer.X == -1 && aktualniSmer.Y == 0)//zapad - doprava
            {
                aktualniSmer.X = 0;
                aktualniSmer.Y = -1;
            }
            else //vychod - doprava
            {
                aktualniSmer.X = 0;
                aktualniSmer.Y = 1;
            }
        }

        /// <summary>
        /// Applies one move character, then at most one push from an arrow cell ('^', 'v', '&lt;',
        /// '&gt;') under the robot's new cell. A push that lands on another arrow does not push
        /// again within this call. Returns false when the robot falls, leaves the map or has found
        /// the treasure, and the caller then stops replaying.
        /// </summary>
        private bool zpracovatTah(char tah)
        {
            switch (tah)
            {
                case '1':
                    if (!pohybRovne(1)) return false;
                    break;
                case '2':
                    if (!pohybRovne(2)) return false;
                    break;
                case '3':
                    if (!pohybRovne(3)) return false;
                    break;
                case 'L':
                    otocitVlevo();
                    break;
                case 'R':
                    otocitVpravo();
                    break;
                case 'Z':
                    if (!pohybVzad()) return false;
                    break;
            }
            // This lookup cannot go out of range here, because each move above either kept the
            // robot inside the map or already returned false.
            if (mapa[aktualniPozice.Y][aktualniPozice.X] == '^')    //pokud robot je na sipce
            {
                try
                {
                    // The arrow push follows the same wall, hole, treasure and edge rules as a
                    // normal step, only in the arrow's fixed direction.
                    char o = mapa[aktualniPozice.Y - 1][aktualniPozice.X];  //pokud vstup znaci oplocku
                    if (o != 'X')
                    {
                        aktualniPozice.Y -= 1;
                    }
                    if (o == '#')
                    {
                        MessageBox.Show("Robot spadl do diry", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (o == '$')
                        nalezenPoklad = true;
                }
                catch
                {
                    MessageBox.Show("Robot je mimo mapu", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
             }
            else if (mapa[aktualniPozice.Y][aktualniPozice.X] == 'v')    //pokud robot je na sipce
            {
                try
                {
                    char o = mapa[aktualniPozice.Y + 1][aktualniPozice.X];  //pokud vstup znaci oplocku
                    if (o != 'X')
                    {
                        aktualniPozice.Y += 1;
                    }
                    if (o == '#')
                    {
                        MessageBox.Show("Robot spadl do diry", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (o == '$')
                        nalezenPoklad = true;
                }
                catch
                {
                    MessageBox.Show("Robot je mimo mapu", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else if (mapa[aktualniPozice.Y][aktualniPozice.X] == '<')    //pokud robot je na sipce
            {
                try
                {
                    char o = mapa[aktualniPozice.Y][aktualniPozice.X - 1];  //pokud vstup znaci oplocku
                    if (o != 'X')
                    {
                        aktualniPozice.X -= 1;
                    }
                    if (o == '#')
                    {
                        MessageBox.Show("Robot spadl do diry", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (o == '$')
                        nalezenPoklad = true;
                }
                catch
                {
                    MessageBox.Show("Robot je mimo mapu", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else if (mapa[aktualniPozice.Y][aktualniPozice.X] == '>')    //pokud robot je na sipce
            {
                try
                {
                    char o = mapa[aktualniPozice.Y][aktualniPozice.X + 1];  //pokud vstup znaci oplocku
                    if (o != 'X')
                    {
                        aktualniPozice.X += 1;
                    }
                    if (o == '#')
                    {
                        MessageBox.Show("Robot spadl do diry", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (o == '$')
                        nalezenPoklad = true;
                }
                catch
                {
                    MessageBox.Show("Robot je mimo mapu", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            // The treasure check comes after the arrow push, so treasure reached by a push also
            // ends the replay.
            if (nalezenPoklad)
            {
                MessageBox.Show("Poklad nalezen", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        private void buttonOdeslat_Click(object sender, EventArgs e)
        {
            // Fewer than 5 moves may be sent only when the last replay found the treasure; the
            // text box's MaxLength caps input at 5.
            if (!nalezenPoklad && textBoxHracovy.TextLength < 5)
                MessageBox.Show("Poklad nenalezen, musíte zadat 5 tahů", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                groupBox1.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                // The text goes to the server as typed, not upper-cased. On failure the group
                // stays disabled and the cursor was already reset inside getResponse.
                if (!getResponse(ID, textBoxHracovy.Text)) groupBox1.Enabled = false;
                else
                {
                    // The server's reply replaces pozice and smer, so the local preview restarts
                    // from the server's result rather than from its own replay.
                    aktualniPozice = pozice;	//synchronizovat se serverem
                    aktualniSmer = smer;
                    vykreslitRobota();
                    panel1.Refresh();
                    groupBox1.Enabled = true;
                    this.Cursor = Cursors.Default;
                    textBoxPovolene.Text = povoleneTahy;
                    textBoxHracovy.Text = "";
                }
            }
        }

        /// <summary>
        /// Replays the whole text from the server state on every edit. Each allowed move can be
        /// used only as many times as it appears in povoleneTahy: with "1LR23", typing "11" makes
        /// the second '1' invalid, so sending is blocked.
        /// </summary>
        private void textBoxHracovy_TextChanged(object sender, EventArgs e)
        {
            aktualniPozice = pozice;
            aktualniSmer = smer;
            nalezenPoklad = false;
            List<char> listTahu = povoleneTahy.ToList();
            bool poradi = true;
            for (int i=0; i<textBoxHracovy.TextLength; i++)
            {
                // Comparison is case-insensitive, so "l" counts as the allowed move 'L'.
                char tah = textBoxHracovy.Text.ToUpper()[i];
                if (listTahu.Contains(tah))
                {
                    // A move that ends the replay is not removed from the list, but the loop
                    // stops, so this has no effect.
                    if (!zpracovatTah(tah)) break;
                    listTahu.Remove(tah);
                }
                else
                {
                    poradi = false;
                }
            }
            // An empty text also disables sending. Moves after a stop are not checked, so an
            // invalid character after a fall does not block sending.
            buttonOdeslat.Enabled = textBoxHracovy.TextLength > 0 ? poradi : false;
            vykreslitRobota();
            panel1.Refresh();
        }
    }
}
