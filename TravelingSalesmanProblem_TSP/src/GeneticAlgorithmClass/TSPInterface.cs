/*
 * Lets the user place cities by clicking a panel or load them from a file, builds a symmetric
 * distance matrix, collects genetic algorithm parameters, then runs the search on a background
 * thread while drawing the best tour. The buttons unlock in order: loading distances reveals the
 * parameters button, accepting parameters reveals Start, and Start reveals Stop, so kord and
 * brGradova exist before Algoritam.Pokreni reads them. The worker reports through the generacija
 * callback, which moves label and panel updates onto the window thread. The paint handler and
 * these steps share the crtajStazu flag, najbolji and mousePath.
 */
namespace TravelingSalesmanProblem_TSP.GeneticAlgorithmClass
{
	public class TSPInterface : System.Windows.Forms.Form
	{
		/// <summary>
		/// Gates route drawing in CrtacaPloca_Paint; while it is false, only the city squares are
		/// painted.
		/// </summary>
		private bool crtajStazu = false;
		private System.Windows.Forms.Button buttonParametri;
		private System.Windows.Forms.Button buttonStani;
		private Algoritam TSPAlg;
		/// <summary>
		/// Each city adds one 5 by 5 rectangle, which is four path points, so city k's top-left
		/// corner is PathPoints[k*4] and PointCount/4 is the city count.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath mousePath;
		private System.Windows.Forms.Button ucitajUdaljenosti;
		/// <summary>
		/// Distance matrix of brGradova by brGradova entries, symmetric with a zero diagonal,
		/// passed to Algoritam.Pokreni.
		/// </summary>
		private double[][] kord;
		private int brGradova;
		private Parametri parametri;
		/// <summary>
		/// Best chromosome, written on the worker thread by generacija and algoritamStart and read
		/// when painting and on stop.
		/// </summary>
		private Kromosom najbolji;
		private System.Threading.Thread pokreniAlgoritam;
		private System.DateTime start;
		private System.DateTime stop;
		private System.TimeSpan interval;
		/// <summary>
		/// City positions in the same order as the rectangles in mousePath: Point values for
		/// clicked cities, PointF values for cities read from a file.
		/// </summary>
		private System.Collections.ArrayList tocke;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Panel CrtacaPloca;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.Label labelGen;
		private System.Windows.Forms.Label labelVrijeme;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The path and the point list must exist before the first click or paint.
		/// </summary>
		public TSPInterface()
		{
			InitializeComponent();
			mousePath = new System.Drawing.Drawing2D.GraphicsPath();
			parametri = new Parametri();
			tocke = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonStart = new System.Windows.Forms.Button();
			this.buttonParametri = new System.Windows.Forms.Button();
			this.buttonStani = new System.Windows.Forms.Button();
			this.ucitajUdaljenosti = new System.Windows.Forms.Button();
			this.buttonReset = new System.Windows.Forms.Button();
			this.CrtacaPloca = new System.Windows.Forms.Panel();
			this.labelGen = new System.Windows.Forms.Label();
			this.labelVrijeme = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonStart
			// 
			this.buttonStart.BackColor = System.Drawing.Color.Cornsilk;
			this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonStart.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.buttonStart.ForeColor = System.Drawing.Color.DodgerBlue;
			this.buttonStart.Location = new System.Drawing.Point(16, 128);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(104, 32);
			this.buttonStart.TabIndex = 2;
			this.buttonStart.Text = "S T A R T";
			this.buttonStart.Visible = false;
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// buttonParametri
			// 
			this.buttonParametri.BackColor = System.Drawing.Color.Cornsilk;
			this.buttonParametri.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonParametri.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.buttonParametri.ForeColor = System.Drawing.Color.Red;
			this.buttonParametri.Location = new System.Drawing.Point(16, 72);
			this.buttonParametri.Name = "buttonParametri";
			this.buttonParametri.Size = new System.Drawing.Size(104, 40);
			this.buttonParametri.TabIndex = 3;
			this.buttonParametri.Text = "Postavi Parametre";
			this.buttonParametri.Visible = false;
			this.buttonParametri.Click += new System.EventHandler(this.buttonParametri_Click);
			// 
			// buttonStani
			// 
			this.buttonStani.BackColor = System.Drawing.Color.Cornsilk;
			this.buttonStani.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonStani.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.buttonStani.ForeColor = System.Drawing.Color.Red;
			this.buttonStani.Location = new System.Drawing.Point(16, 264);
			this.buttonStani.Name = "buttonStani";
			this.buttonStani.Size = new System.Drawing.Size(104, 32);
			this.buttonStani.TabIndex = 4;
			this.buttonStani.Text = "S T O P";
			this.buttonStani.Visible = false;
			this.buttonStani.Click += new System.EventHandler(this.buttonStani_Click);
			// 
			// ucitajUdaljenosti
			// 
			this.ucitajUdaljenosti.BackColor = System.Drawing.Color.Cornsilk;
			this.ucitajUdaljenosti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ucitajUdaljenosti.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.ucitajUdaljenosti.ForeColor = System.Drawing.Color.Red;
			this.ucitajUdaljenosti.Location = new System.Drawing.Point(16, 16);
			this.ucitajUdaljenosti.Name = "ucitajUdaljenosti";
			this.ucitajUdaljenosti.Size = new System.Drawing.Size(104, 40);
			this.ucitajUdaljenosti.TabIndex = 5;
			this.ucitajUdaljenosti.Text = "Ucitaj Udaljenosti";
			this.ucitajUdaljenosti.Click += new System.EventHandler(this.ucitajUdaljenosti_Click);
			// 
			// buttonReset
			// 
			this.buttonReset.BackColor = System.Drawing.Color.Cornsilk;
			this.buttonReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonReset.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.buttonReset.ForeColor = System.Drawing.Color.Red;
			this.buttonReset.Location = new System.Drawing.Point(624, 560);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(104, 32);
			this.buttonReset.TabIndex = 6;
			this.buttonReset.Text = "RESET";
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// CrtacaPloca
			// 
			this.CrtacaPloca.BackColor = System.Drawing.Color.Silver;
			this.CrtacaPloca.Location = new System.Drawing.Point(144, 16);
			this.CrtacaPloca.Name = "CrtacaPloca";
			this.CrtacaPloca.Size = new System.Drawing.Size(592, 528);
			this.CrtacaPloca.TabIndex = 1;
			this.CrtacaPloca.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CrtacaPloca_MouseUp);
			this.CrtacaPloca.Paint += new System.Windows.Forms.PaintEventHandler(this.CrtacaPloca_Paint);
			// 
			// labelGen
			// 
			this.labelGen.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelGen.Location = new System.Drawing.Point(16, 552);
			this.labelGen.Name = "labelGen";
			this.labelGen.Size = new System.Drawing.Size(600, 40);
			this.labelGen.TabIndex = 12;
			this.labelGen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelGen.Visible = false;
			// 
			// labelVrijeme
			// 
			this.labelVrijeme.Location = new System.Drawing.Point(16, 600);
			this.labelVrijeme.Name = "labelVrijeme";
			this.labelVrijeme.Size = new System.Drawing.Size(336, 23);
			this.labelVrijeme.TabIndex = 18;
			this.labelVrijeme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TSPInterface
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(754, 632);
			this.Controls.Add(this.labelVrijeme);
			this.Controls.Add(this.labelGen);
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.ucitajUdaljenosti);
			this.Controls.Add(this.CrtacaPloca);
			this.Controls.Add(this.buttonParametri);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.buttonStani);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "TSPInterface";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TSP";
			this.Closed += new System.EventHandler(this.TSPInterface_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[System.STAThread]
		static void Main() 
		{
			// Runs the message loop until this window closes.
			System.Windows.Forms.Application.Run(new TSPInterface());
		}

		private void buttonStart_Click(object sender, System.EventArgs e)
		{
			labelGen.Text = "";
			labelVrijeme.Text = "";
			crtajStazu = false;
			pokreniAlgoritam = new System.Threading.Thread(new System.Threading.ThreadStart(algoritamStart));
			// A background thread does not keep the process alive after the window closes, and the
			// lowest priority leaves the window thread ahead of the search.
			pokreniAlgoritam.IsBackground = true;
			pokreniAlgoritam.Priority = System.Threading.ThreadPriority.Lowest;
			pokreniAlgoritam.Name = "TSP Algoritam";
			pokreniAlgoritam.Start();
			buttonStani.Visible = true;
			buttonStart.Enabled = false;
			buttonReset.Enabled = false;
			this.Refresh();
		}

		private void algoritamStart()
		{
			start = System.DateTime.Now;
			// Labels belong to the window thread, so they are cleared through Invoke, which waits
			// until that is done.
			Invoke(new System.Windows.Forms.MethodInvoker(delegate
			{
				labelGen.Text = "";
				labelVrijeme.Text = "";
			}));
			// Blocks until the algorithm returns its best chromosome; generacija is called on this
			// thread during the run.
			najbolji = Algoritam.Pokreni(parametri, brGradova, kord, generacija);
			stop = System.DateTime.Now;
			interval = stop-start;
			// The flag is set before Stop is triggered so that the final repaint draws the route;
			// the click is posted with BeginInvoke, so this thread does not wait on the handler
			// that aborts it.
			crtajStazu = true;
			// Kraj algoritma prikazuje se kao da je pritisnut S T O P.
			BeginInvoke(new System.Windows.Forms.MethodInvoker(buttonStani.PerformClick));
		}

		/// <summary>
		/// Poziva se na pocetku svake generacije: pamti algoritam i najboljeg, ispisuje generaciju
		/// kod turnirske selekcije i crta stazu kad se najbolji poboljsao. Oznaka i ploca mijenjaju
		/// se u dretvi prozora, a algoritam ceka dok se staza iscrta, pa je zastavica jos postavljena
		/// kad se ploca crta.
		/// </summary>
		private void generacija(Algoritam alg, Kromosom naj, int nepromjenjeniGenerac, bool poboljsan)
		{
			TSPAlg = alg;
			najbolji = naj;
			// Labels and panel are touched only for tournament selection (VrstaSelekcije 1), where
			// the label updates every generation, or when the best tour improved; otherwise the
			// worker does not wait on the window thread.
			if (parametri.VrstaSelekcije == 1 || poboljsan)
				Invoke(new System.Windows.Forms.MethodInvoker(delegate
				{
					// S T O P je mozda zaustavio algoritam dok je ovaj poziv cekao.
					if (!buttonStani.Visible)
						return;
					if (parametri.VrstaSelekcije == 1)
						labelGen.Text = "Generacija/Nepromjenjeni: " + nepromjenjeniGenerac.ToString() +", "+ "Najkraca staza: " + najbolji.DuljinaPuta.ToString() ;
					// Refresh paints at once, so the flag is true only for this paint and is reset
					// right after, which keeps other repaints during the run to squares only.
					crtajStazu = poboljsan;
					if (crtajStazu)
					{
						CrtacaPloca.Refresh();
					}
					crtajStazu = false;
				}));
		}

		/// <summary>
		/// Zaustavljanje algoritma, prikaz zadnjeg/najboljeg etapa te generacije/vremena
		/// </summary>
		private void buttonStani_Click(object sender, System.EventArgs e)
		{
			// The flag is set before invalidating so that the repaint draws the best route.
			crtajStazu = true;
			CrtacaPloca.Invalidate();
			pokreniAlgoritam.Abort();
			labelGen.Text = najbolji.ToString();
			stop = System.DateTime.Now;
			interval = stop-start;
			labelVrijeme.Text = "Vrijeme izvođenja: " + interval.ToString();
			// Both population lists of the last run are emptied once the result has been shown.
			TSPAlg.SortPop.Clear();
			TSPAlg.Populacija.Clear();
			buttonParametri.Enabled = true;
			buttonStart.Enabled = true;
			buttonReset.Enabled = true;
			buttonStani.Visible = false;
		}

		/// <summary>
		/// crtanje tocaka po panelu i ruta po izracunatim udaljenostima
		/// </summary>
		private void CrtacaPloca_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Brush myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Tomato);
			// City squares are filled on every paint, whatever the flag.
			e.Graphics.FillPath(myBrush,mousePath);
			myBrush.Dispose();
			if (crtajStazu)
			{
				System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.DarkBlue, 2);
				// Joins consecutive genes and, through the modulo, the last back to the first,
				// closing the tour: with 3 cities and chromosome [2, 0, 1] the lines are 2-0, 0-1
				// and 1-2. Multiplying by 4 picks each city's square corner in mousePath.
				for (int i=0; i<brGradova; i++)
				{
					e.Graphics.DrawLine(myPen, mousePath.PathPoints[(int)najbolji.Chromosome[i]*4], mousePath.PathPoints[(int)najbolji.Chromosome[(i+1)%brGradova]*4]);
				}
				myPen.Dispose();
			}
		}

		/// <summary>
		/// Event za dodavanje tocki na panelu; svaka tocka svoju poziciju upisuje
		/// u objekt klase GraphicsPath koji se koristi za crtanje i brojanje gradova
		/// </summary>
		private void CrtacaPloca_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Drawing.Point pts = new System.Drawing.Point(e.X,e.Y);
			// Point and rectangle are added together, so tocke[k] and the k-th square in mousePath
			// describe the same city.
			tocke.Add(pts);
			System.Drawing.Rectangle r = new System.Drawing.Rectangle(e.X,e.Y,5,5);
			mousePath.AddRectangle(r);
			CrtacaPloca.Invalidate();
		}

		/// <summary>
		/// ucitavanje koordinata iz datoteke ili iz tocaka unesenih misem,
		/// zatim izracunavanje udaljenosti
		/// </summary>
		private void ucitajUdaljenosti_Click(object sender, System.EventArgs e)
		{
			// Fewer than five path points means at most one clicked city is on the panel, so
			// cities are loaded from a file instead, and a single clicked city is dropped.
			if (mousePath.PointCount < 5)
			{
				// Disabling the panel stops further clicks from adding cities to a loaded set.
				CrtacaPloca.Enabled = false;
				labelGen.Visible = true;
				System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
				if (open.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					// A single clicked city is discarded, so file cities start at index 0 in both
					// collections.
					tocke.Clear();
					mousePath.Reset();
					string fileName;
					fileName = open.FileName;
					gradovi grad;
					try
					{
						grad = new gradovi(fileName);
					}
					catch(System.Exception ex)
					{
						// A file that fails to open or parse shows its message and leaves no
						// cities loaded.
						System.Windows.Forms.MessageBox.Show(this, ex.Message);
						return;
					}
					// The file gives the city count under info/brojGradova and each city as
					// tocke/t0, t1 and so on, holding x and y separated by one space.
					brGradova = int.Parse(grad.GetValue("info", "brojGradova"));
					string[] tocka = grad.GetValue("tocke", "t0").Split(' ');	//varijabla za spremanje x i y
					System.Drawing.PointF temp = new System.Drawing.PointF((float)double.Parse(tocka[0]),(float)double.Parse(tocka[1]));
					tocke.Add(temp);
					// min and max start at the first city and grow into the bounding box of all
					// cities.
					System.Drawing.PointF min = new System.Drawing.PointF(temp.X, temp.Y);
					System.Drawing.PointF max = new System.Drawing.PointF(temp.X, temp.Y);
					for (int i = 1; i < brGradova; i++)
					{
						tocka = grad.GetValue("tocke", "t"+i).Split(' ');
						temp.X = (float)double.Parse(tocka[0]);
						temp.Y = (float)double.Parse(tocka[1]);
						tocke.Add(temp);
						if (min.X>temp.X)
							min.X = temp.X;
						if (min.Y>temp.Y)
							min.Y = temp.Y;
						if (max.X<temp.X)
							max.X = temp.X;
						if (max.Y<temp.Y)
							max.Y = temp.Y;
					}
					kord = new double[brGradova][];
					for (int i = 0; i < brGradova; i++)
					{
						kord[i] = new double[brGradova];
					}
					// Each pair is computed once and mirrored, from the file coordinates before
					// any shifting: (0,0) and (3,4) give 5 in both kord[i][j] and kord[j][i]. The
					// last diagonal entry keeps the 0 from array creation.
					for (int i = 0; i < brGradova-1; i++)
					{
						System.Drawing.PointF a = (System.Drawing.PointF)tocke[i];
						for (int j = i+1; j < brGradova; j++)
						{
							System.Drawing.PointF b = (System.Drawing.PointF)tocke[j];
							double udaljenost = System.Math.Sqrt(System.Math.Pow((a.X-b.X),2)+System.Math.Pow((a.Y-b.Y),2));
							kord[i][j] = udaljenost;
							kord[j][i] = udaljenost;
						}
						kord[i][i] = 0;
					}
					// Shifting by min.X and then by min.Y moves the bounding box to the origin;
					// each entry is replaced because PointF is a value type held boxed in the
					// list.
					for(int i=0; i<tocke.Count; i++)
					{
						temp.X = ((System.Drawing.PointF)tocke[i]).X-min.X;
						temp.Y = ((System.Drawing.PointF)tocke[i]).Y;
						tocke.Remove(tocke[i]);
						tocke.Insert(i, temp);
					}
					for(int i=0; i<tocke.Count; i++)
					{
						temp.X = ((System.Drawing.PointF)tocke[i]).X;
						temp.Y = ((System.Drawing.PointF)tocke[i]).Y-min.Y;
						tocke.Remove(tocke[i]);
						tocke.Insert(i, temp);
					}
					float width = (max.X - min.X);
					float height = (max.Y - min.Y);
					foreach (System.Drawing.PointF floatPoint in tocke)
					{
						// Scales the box to 97% of the panel plus a 5 pixel margin: on the 592
						// pixel wide panel, a city halfway across a box 100 wide lands at x = 5 +
						// 592*0.97*0.5, truncated to 292.
						System.Drawing.Rectangle r = new System.Drawing.Rectangle((int)(5+CrtacaPloca.Size.Width*0.97*floatPoint.X/width),(int)(5+CrtacaPloca.Size.Height*0.97*floatPoint.Y/height),5,5);
						mousePath.AddRectangle(r);
						CrtacaPloca.Invalidate();
					}
					buttonParametri.Visible = true;
					ucitajUdaljenosti.Enabled = false;
				}
			}
			else
			{
				CrtacaPloca.Enabled = false;
				labelGen.Visible = true;
				// Each clicked city added four path points, so 3 clicks give 12 points and 3
				// cities.
				brGradova = mousePath.PointCount/4;
				kord = new double[brGradova][];
				for (int i = 0; i < brGradova; i++)
				{
					kord[i] = new double[brGradova];
				}
				// Same mirrored distance fill as for files, here on integer pixel coordinates.
				for (int i = 0; i < brGradova-1; i++)
				{
					System.Drawing.Point a = (System.Drawing.Point)tocke[i];
					for (int j = i+1; j < brGradova; j++)
					{
						System.Drawing.Point b = (System.Drawing.Point)tocke[j];
						double udaljenost = System.Math.Sqrt(System.Math.Pow((a.X-b.X),2)+System.Math.Pow((a.Y-b.Y),2));
						kord[i][j] = udaljenost;
						kord[j][i] = udaljenost;
					}
					kord[i][i] = 0;
				}
				buttonParametri.Visible = true;
				ucitajUdaljenosti.Enabled = false;
			}
		}
		
		/// <summary>
		/// Poziva se forma parametariForm, postavljanje parametara, velicine populacije i sl.
		/// </summary>
		private void buttonParametri_Click(object sender, System.EventArgs e)
		{
			// The dialog receives the current parameters; on OK its values are copied back field
			// by field into the same parametri object that Start passes to the algorithm.
			parametriForm parametriform = new parametriForm(parametri);
			if (parametriform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				parametri.VelPopulacije = parametriform.Parametri.VelPopulacije;
				parametri.UvjetZaustavljanja = parametriform.Parametri.UvjetZaustavljanja;
				parametri.BrojGeneracija = parametriform.Parametri.BrojGeneracija;
				parametri.NepromjenjeniNajbolji = parametriform.Parametri.NepromjenjeniNajbolji;
				parametri.BrisanjeDuplikata = parametriform.Parametri.BrisanjeDuplikata;
				parametri.VrstaSelekcije = parametriform.Parametri.VrstaSelekcije;
				parametri.VjerojatnostKrizanja = parametriform.Parametri.VjerojatnostKrizanja;
				parametri.Epsilon = parametriform.Parametri.Epsilon;
				parametri.VelTurnira = parametriform.Parametri.VelTurnira;
				parametri.VrstaKrizanja = parametriform.Parametri.VrstaKrizanja;
				parametri.VrstaMutacije = parametriform.Parametri.VrstaMutacije;
				parametri.VjerojatnostMutacije = parametriform.Parametri.VjerojatnostMutacije;
				buttonStart.Visible = true;
				buttonParametri.Enabled = false;
			}
		}

		/// <summary>
		/// reset svih argumenta za ucitanu ili testirajucu instancu
		/// </summary>
		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			// Restores the initial button layout and clears the cities; kord and brGradova stay
			// until the next load overwrites them.
			ucitajUdaljenosti.Enabled = true;
			buttonStart.Visible = false;
			buttonStart.Enabled = true;
			buttonParametri.Visible = false;
			buttonParametri.Enabled = true;
			buttonStani.Visible = false;
			mousePath.Reset();
			CrtacaPloca.Invalidate();
			crtajStazu = false;
			CrtacaPloca.Enabled = true;
			labelGen.Text = "";
			labelGen.Visible = false;
			labelVrijeme.Text = "";
			tocke.Clear();
		}

		/// <summary>
		/// TSP Window Closed Event
		/// </summary>
		private void TSPInterface_Closed(object sender, System.EventArgs e)
		{
			// Algoritam koji jos radi zaustavlja se prije nego sto prozor nestane.
			if (pokreniAlgoritam != null)
			{
				// Join waits until the aborted worker has actually ended before the form is
				// disposed.
				pokreniAlgoritam.Abort();
				pokreniAlgoritam.Join();
			}
			this.Dispose();
		}
	}
}
