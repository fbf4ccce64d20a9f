/*
 * Runs the genetic algorithm for the traveling salesman problem on a background, lowest-priority
 * thread, using the city count and matrix that the Xml parser stored in InputData. Algoritam calls
 * generacija during the run; each improvement is kept in najbolji and shown on the window's
 * thread. The panel's Paint handler draws that tour from the city rectangles in mousePath. Zavrsi
 * stores the best tour in OutputData and raises the finished event, both at the normal end and
 * when the run is stopped. The parameters and the best tour are saved with the project.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using CommonClass;
using TravelingSalesmanProblem_TSP.InputFileParsers;

namespace TravelingSalesmanProblem_TSP.GeneticAlgorithmClass
{
    /// <summary>
    /// Pokreće genetski algoritam za TSP nad gradovima parsera Xml i crta najbolju stazu na
    /// ploči prozora.
    /// </summary>
    [Serializable]
    public class TSPGAManagerSimple : AlgorithmManager, ISerializable
    {
        /// <summary>
        /// The panel the tour is drawn on; the constructor subscribes CrtacaPloca_Paint to its
        /// Paint event.
        /// </summary>
        public Panel CrtacaPloca;
        /// <summary>
        /// Holds four points for each city, in city order; the paint code depends on this layout.
        /// </summary>
        public GraphicsPath mousePath;

        private Parametri parametri = new Parametri();
        /// <summary>
        /// Written by the worker thread in generacija and read on the window's thread when painting
        /// and finishing. It stays null until the first improvement.
        /// </summary>
        private Kromosom najbolji;
        private Thread pokreniAlgoritam;

        public TSPGAManagerSimple(Panel crtacaPloca, GraphicsPath mousePath)
        {
            InitializeComponent();
            CrtacaPloca = crtacaPloca;
            this.mousePath = mousePath;
            CrtacaPloca.Paint += CrtacaPloca_Paint;
        }

        public override void StartAlgorithm()
        {
            int brGradova = (int)InputData[KeyWordsTSP.brojGradova];
            double[][] kord = (double[][])InputData[KeyWordsTSP.matricaUdaljenosti];
            // The dialog replaces the parametri reference rather than changing this object, so the
            // run keeps the settings it started with.
            Parametri zadani = new Parametri(parametri);

            pokreniAlgoritam = new Thread(delegate()
            {
                // generacija is passed as the callback that Algoritam calls during the run, on the
                // worker thread.
                Algoritam.Pokreni(zadani, brGradova, kord, generacija);
                BeginInvoke(new MethodInvoker(Zavrsi));
            });
            pokreniAlgoritam.IsBackground = true;
            pokreniAlgoritam.Priority = ThreadPriority.Lowest;
            pokreniAlgoritam.Name = "TSP Algoritam";
            pokreniAlgoritam.Start();
        }

        public override void EndAlgorithm()
        {
            // When a live run is stopped, Zavrsi is called directly, so the best tour found so far
            // is stored and the finished event is still raised.
            if (pokreniAlgoritam != null && pokreniAlgoritam.IsAlive)
            {
                pokreniAlgoritam.Abort();
                Zavrsi();
            }
        }

        /// <summary>
        /// Kad se najbolji poboljša, pamti se njegova kopija, jer algoritam mijenja najboljeg dok
        /// ploča crta kopiju.
        /// </summary>
        private void generacija(Algoritam alg, Kromosom naj, int nepromjenjeniGenerac, bool poboljsan)
        {
            // Only improvements take the copy and the repaint; other calls do nothing.
            if (poboljsan)
            {
                najbolji = new Kromosom(naj.Chromosome, naj.DuljinaPuta);
                // Posted to the window's thread, because the label and the panel must not be
                // touched from the worker.
                BeginInvoke(new MethodInvoker(PrikaziNajboljeg));
            }
        }

        private void Zavrsi()
        {
            // If no improvement was ever reported, "Results" is set to null and the label is
            // cleared.
            _outputData["Results"] = najbolji;
            PrikaziNajboljeg();
            FireFinishedAlgorithm();
        }

        private void PrikaziNajboljeg()
        {
            labelNajbolji.Text = najbolji == null ? "" : najbolji.ToString();
            CrtacaPloca.Invalidate();
        }

        /// <summary>
        /// Crta najbolju stazu: grad k je k-ti pravokutnik u mousePath, pa mu je kut PathPoints[k*4].
        /// </summary>
        public void CrtacaPloca_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until a tour exists or when mousePath does not hold exactly four
            // points per city; five cities need 20 points, and any other count would make the
            // indexes below miss.
            if (najbolji == null || mousePath.PointCount != najbolji.Chromosome.Count * 4)
                return;

            int brGradova = najbolji.Chromosome.Count;
            Pen myPen = new Pen(Color.DarkBlue, 2);
            for (int i = 0; i < brGradova; i++)
            {
                // The modulo closes the tour. With five cities, i = 4 joins Chromosome[4] back to
                // Chromosome[0]. Each city value times four gives the first point of that city's
                // rectangle.
                e.Graphics.DrawLine(myPen, mousePath.PathPoints[(int)najbolji.Chromosome[i] * 4], mousePath.PathPoints[(int)najbolji.Chromosome[(i + 1) % brGradova] * 4]);
            }
            myPen.Dispose();
        }

        private void btnParametri_Click(object sender, EventArgs e)
        {
            parametriForm parametriform = new parametriForm(parametri);
            // parametri is replaced only when the dialog is confirmed; Cancel keeps the old
            // settings.
            if (parametriform.ShowDialog() == DialogResult.OK)
                parametri = parametriform.Parametri;
        }

        /// <summary>
        /// Zatvaranje prozora zaustavlja algoritam koji jos radi.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && pokreniAlgoritam != null)
            {
                // Join waits for the worker to stop before the panel and the label are disposed.
                pokreniAlgoritam.Abort();
                pokreniAlgoritam.Join();
            }
            base.Dispose(disposing);
        }

        #region Serialization methods

        public TSPGAManagerSimple(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitializeComponent();
            // The key names must match those written in GetObjectData.
            parametri = (Parametri)info.GetValue("Parametri", typeof(Parametri));
            // The tour is kept as plain values, because the OutputData dictionary is filled only
            // after the whole session is deserialized.
            int[] staza = (int[])info.GetValue("Staza", typeof(int[]));
            // A null array means that no tour existed when the project was saved.
            if (staza != null)
                najbolji = new Kromosom(new ArrayList(staza), info.GetDouble("DuljinaPuta"));
            labelNajbolji.Text = najbolji == null ? "" : najbolji.ToString();
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
            info.AddValue("Parametri", parametri);
            // ToArray(typeof(int)) requires every gene to be an int; otherwise it throws
            // InvalidCastException. A missing tour is saved as null with a length of 0.
            info.AddValue("Staza", najbolji == null ? null : najbolji.Chromosome.ToArray(typeof(int)));
            info.AddValue("DuljinaPuta", najbolji == null ? 0 : najbolji.DuljinaPuta);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Creates the parameters button, which opens the dialog, and the label that shows the best
        /// tour.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnParametri = new System.Windows.Forms.Button();
            this.labelNajbolji = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnParametri
            // 
            this.btnParametri.Location = new System.Drawing.Point(3, 3);
            this.btnParametri.Name = "btnParametri";
            this.btnParametri.Size = new System.Drawing.Size(120, 23);
            this.btnParametri.TabIndex = 2;
            this.btnParametri.Text = "Postavi Parametre";
            this.btnParametri.UseVisualStyleBackColor = true;
            this.btnParametri.Click += new System.EventHandler(this.btnParametri_Click);
            // 
            // labelNajbolji
            // 
            this.labelNajbolji.Location = new System.Drawing.Point(3, 32);
            this.labelNajbolji.Name = "labelNajbolji";
            this.labelNajbolji.Size = new System.Drawing.Size(370, 120);
            this.labelNajbolji.TabIndex = 3;
            // 
            // TSPGAManagerSimple
            // 
            this.Controls.Add(this.labelNajbolji);
            this.Controls.Add(this.btnParametri);
            this.Name = "TSPGAManagerSimple";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The label is also filled by the deserialization constructor, so InitializeComponent must
        /// run first there.
        /// </summary>
        private System.Windows.Forms.Button btnParametri;
        private System.Windows.Forms.Label labelNajbolji;

        #endregion
    }
}
