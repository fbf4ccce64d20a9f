/*
 * Reads the genetic algorithm settings from six numeric controls and builds a Problem from the
 * linear program that the Simplex parser stored in InputData. The run happens on a background
 * thread. It first computes a lower and upper bound for each variable, then sets the
 * GenetskiAlgoritam settings on the type and runs the algorithm, which writes its progress to the
 * status box. From the best vector it builds a "Result" table and hands the finish back to the
 * window's thread. The six control values are saved with the project and restored when it is
 * loaded.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using CommonClass;
using LinearProgramming_SIMPLEX.InputFileParsers;

namespace LinearProgramming_SIMPLEX.GeneticAlgorithmClass
{
    /// <summary>
    /// Rješava problem linearnog programiranja, zadan parserom Simplex, genetskim algoritmom; svaka
    /// bolja generacija ispisuje se u Status, a rezultat je tablica "Result".
    /// </summary>
    [Serializable]
    public class SimplexGAManagerSimple : AlgorithmManager, ISerializable
    {
        /// <summary>
        /// The box that PokreniGA writes progress into. The worker reads this field only when it
        /// reaches that call, so assigning Status before then changes which box receives the
        /// output.
        /// </summary>
        private RichTextBox status;
        /// <summary>
        /// Null until the first StartAlgorithm. Each start replaces it with a new thread, so
        /// EndAlgorithm and Dispose reach only the most recent run.
        /// </summary>
        private Thread pokreniAlgoritam;

        public RichTextBox Status
        {
            get { return status; }
            set { status = value; }
        }

        public SimplexGAManagerSimple(RichTextBox status)
        {
            InitializeComponent();
            this.status = status;
        }

        public override void StartAlgorithm()
        {
            // All settings are read here, before the thread starts, so the worker keeps these
            // values even if the controls are edited during a run.
            int velicinaPopulacije = (int)nudVelicinaPopulacije.Value;
            double vjerojatnostMutacije = (double)nudVjerojatnostMutacije.Value;
            int brojGeneracija = (int)nudBrojGeneracija.Value;
            int brojDecMjesta = (int)nudBrojDecMjesta.Value;
            double preciznostGranica = (double)nudPreciznostGranica.Value;
            // The keys and casts must match what the Simplex parser put into InputData; a value of
            // another type throws InvalidCastException here, on the calling thread.
            Problem problem = new Problem((double[])InputData[KeyWordsSimplex.matricaCilja],
                                          (double[,])InputData[KeyWordsSimplex.matricaUvjeta],
                                          (string[])InputData[KeyWordsSimplex.operatorOdnosa],
                                          (int)InputData[KeyWordsSimplex.dimenzijaProblema],
                                          (int)InputData[KeyWordsSimplex.brojUvjeta],
                                          (double)nudPreciznostJednakosti.Value);
            bool max = (bool)InputData[KeyWordsSimplex.max];

            pokreniAlgoritam = new Thread(delegate()
            {
                // Bounds come first because the GenetskiAlgoritam settings below are set on the
                // type itself and must be in place before the instance on the next line is
                // created.
                GraniceProblema granice = new GraniceProblema(problem, preciznostGranica);
                granice.IzracunajGranice();
                GenetskiAlgoritam.GornjaGranicaDimenzije = granice.GornjaGranica;
                GenetskiAlgoritam.DonjaGranicaDimenzije = granice.DonjaGranica;
                GenetskiAlgoritam.BrojDecMjesta = brojDecMjesta;
                GenetskiAlgoritam.BrojDimenzija = problem.DimenzijaProblema;

                GenetskiAlgoritam ga = new GenetskiAlgoritam(velicinaPopulacije, vjerojatnostMutacije, brojGeneracija, max);
                Vektor rezultat = ga.PokreniGA(problem, status, false);

                // For a problem with two variables the table gets rows "x1" and "x2", each with
                // its "[lower, upper]" bound text and result, plus a last row holding the
                // objective value of the same vector, three rows in all.
                DataTable tablica = new DataTable("Result");
                tablica.Columns.Add("Dimenzija", typeof(String));
                tablica.Columns.Add("Granica dimenzije", typeof(String));
                tablica.Columns.Add("Rezultat", typeof(Double));
                for (int i = 0; i < problem.DimenzijaProblema; i++)
                    tablica.Rows.Add("x" + (i + 1), String.Format("[{0}, {1}]", granice.DonjaGranica[i], granice.GornjaGranica[i]), rezultat[i]);
                tablica.Rows.Add("Funkcija cilja", "", problem.IzracunajFunkCilja(rezultat));

                // The table is stored before BeginInvoke, so handlers of FinishedAlgorithm, which
                // run on the window's thread, already find it in OutputData.
                _outputData["Result"] = tablica;
                // BeginInvoke posts FireFinishedAlgorithm to the thread that owns this control, so
                // handlers can touch the UI.
                BeginInvoke(new MethodInvoker(FireFinishedAlgorithm));
            });
            // A background thread does not keep the process alive when the main window closes.
            pokreniAlgoritam.IsBackground = true;
            pokreniAlgoritam.Start();
        }

        public override void EndAlgorithm()
        {
            // Does nothing when no run was started or the last one has already ended.
            if (pokreniAlgoritam != null && pokreniAlgoritam.IsAlive)
                pokreniAlgoritam.Abort();
        }

        /// <summary>
        /// Zatvaranje prozora zaustavlja algoritam koji jos radi.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Join waits until the worker has stopped, so it no longer touches the controls or the
            // status box while the base class disposes them.
            if (disposing && pokreniAlgoritam != null)
            {
                pokreniAlgoritam.Abort();
                pokreniAlgoritam.Join();
            }
            base.Dispose(disposing);
        }

        #region Serialization methods

        /// <summary>
        /// InitializeComponent has to run before the assignments below, because it creates the
        /// controls. The keys must match those written by GetObjectData. A stored value outside a
        /// control's Minimum or Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        public SimplexGAManagerSimple(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitializeComponent();
            nudVelicinaPopulacije.Value = info.GetDecimal("VelicinaPopulacije");
            nudVjerojatnostMutacije.Value = info.GetDecimal("VjerojatnostMutacije");
            nudBrojGeneracija.Value = info.GetDecimal("BrojGeneracija");
            nudBrojDecMjesta.Value = info.GetDecimal("BrojDecMjesta");
            nudPreciznostGranica.Value = info.GetDecimal("PreciznostGranica");
            nudPreciznostJednakosti.Value = info.GetDecimal("PreciznostJednakosti");
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The inherited GetObjectData writes the base state first; the six decimal settings
            // are then added under the keys that the deserialization constructor reads.
            GetObjectData(info, context);
            info.AddValue("VelicinaPopulacije", nudVelicinaPopulacije.Value);
            info.AddValue("VjerojatnostMutacije", nudVjerojatnostMutacije.Value);
            info.AddValue("BrojGeneracija", nudBrojGeneracija.Value);
            info.AddValue("BrojDecMjesta", nudBrojDecMjesta.Value);
            info.AddValue("PreciznostGranica", nudPreciznostGranica.Value);
            info.AddValue("PreciznostJednakosti", nudPreciznostJednakosti.Value);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Creates one label and one NumericUpDown per setting. The defaults set here are a
        /// population of 200 (3 to 10000), 20000 generations (1 to 1000000) and 3 decimal places
        /// (at most 6).
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVelicinaPopulacije = new System.Windows.Forms.Label();
            this.nudVelicinaPopulacije = new System.Windows.Forms.NumericUpDown();
            this.lblVjerojatnostMutacije = new System.Windows.Forms.Label();
            this.nudVjerojatnostMutacije = new System.Windows.Forms.NumericUpDown();
            this.lblBrojGeneracija = new System.Windows.Forms.Label();
            this.nudBrojGeneracija = new System.Windows.Forms.NumericUpDown();
            this.lblBrojDecMjesta = new System.Windows.Forms.Label();
            this.nudBrojDecMjesta = new System.Windows.Forms.NumericUpDown();
            this.lblPreciznostGranica = new System.Windows.Forms.Label();
            this.nudPreciznostGranica = new System.Windows.Forms.NumericUpDown();
            this.lblPreciznostJednakosti = new System.Windows.Forms.Label();
            this.nudPreciznostJednakosti = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudVelicinaPopulacije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVjerojatnostMutacije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrojGeneracija)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrojDecMjesta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreciznostGranica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreciznostJednakosti)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVelicinaPopulacije
            // 
            this.lblVelicinaPopulacije.Location = new System.Drawing.Point(3, 8);
            this.lblVelicinaPopulacije.Name = "lblVelicinaPopulacije";
            this.lblVelicinaPopulacije.Size = new System.Drawing.Size(200, 20);
            this.lblVelicinaPopulacije.Text = "Veličina populacije";
            // 
            // nudVelicinaPopulacije
            // 
            this.nudVelicinaPopulacije.Location = new System.Drawing.Point(210, 6);
            this.nudVelicinaPopulacije.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudVelicinaPopulacije.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nudVelicinaPopulacije.Name = "nudVelicinaPopulacije";
            this.nudVelicinaPopulacije.Size = new System.Drawing.Size(120, 20);
            this.nudVelicinaPopulacije.TabIndex = 2;
            this.nudVelicinaPopulacije.Value = new decimal(new int[] { 200, 0, 0, 0 });
            // 
            // lblVjerojatnostMutacije
            // 
            this.lblVjerojatnostMutacije.Location = new System.Drawing.Point(3, 34);
            this.lblVjerojatnostMutacije.Name = "lblVjerojatnostMutacije";
            this.lblVjerojatnostMutacije.Size = new System.Drawing.Size(200, 20);
            this.lblVjerojatnostMutacije.Text = "Vjerojatnost mutacije";
            // 
            // nudVjerojatnostMutacije
            // 
            this.nudVjerojatnostMutacije.DecimalPlaces = 3;
            this.nudVjerojatnostMutacije.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudVjerojatnostMutacije.Location = new System.Drawing.Point(210, 32);
            this.nudVjerojatnostMutacije.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVjerojatnostMutacije.Name = "nudVjerojatnostMutacije";
            this.nudVjerojatnostMutacije.Size = new System.Drawing.Size(120, 20);
            this.nudVjerojatnostMutacije.TabIndex = 3;
            this.nudVjerojatnostMutacije.Value = new decimal(new int[] { 50, 0, 0, 196608 });
            // 
            // lblBrojGeneracija
            // 
            this.lblBrojGeneracija.Location = new System.Drawing.Point(3, 60);
            this.lblBrojGeneracija.Name = "lblBrojGeneracija";
            this.lblBrojGeneracija.Size = new System.Drawing.Size(200, 20);
            this.lblBrojGeneracija.Text = "Broj generacija";
            // 
            // nudBrojGeneracija
            // 
            this.nudBrojGeneracija.Location = new System.Drawing.Point(210, 58);
            this.nudBrojGeneracija.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudBrojGeneracija.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBrojGeneracija.Name = "nudBrojGeneracija";
            this.nudBrojGeneracija.Size = new System.Drawing.Size(120, 20);
            this.nudBrojGeneracija.TabIndex = 4;
            this.nudBrojGeneracija.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // lblBrojDecMjesta
            // 
            this.lblBrojDecMjesta.Location = new System.Drawing.Point(3, 86);
            this.lblBrojDecMjesta.Name = "lblBrojDecMjesta";
            this.lblBrojDecMjesta.Size = new System.Drawing.Size(200, 20);
            this.lblBrojDecMjesta.Text = "Broj decimalnih mjesta";
            // 
            // nudBrojDecMjesta
            // 
            this.nudBrojDecMjesta.Location = new System.Drawing.Point(210, 84);
            this.nudBrojDecMjesta.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudBrojDecMjesta.Name = "nudBrojDecMjesta";
            this.nudBrojDecMjesta.Size = new System.Drawing.Size(120, 20);
            this.nudBrojDecMjesta.TabIndex = 5;
            this.nudBrojDecMjesta.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lblPreciznostGranica
            // 
            this.lblPreciznostGranica.Location = new System.Drawing.Point(3, 112);
            this.lblPreciznostGranica.Name = "lblPreciznostGranica";
            this.lblPreciznostGranica.Size = new System.Drawing.Size(200, 20);
            this.lblPreciznostGranica.Text = "Preciznost granica";
            // 
            // nudPreciznostGranica
            // 
            this.nudPreciznostGranica.DecimalPlaces = 3;
            this.nudPreciznostGranica.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudPreciznostGranica.Location = new System.Drawing.Point(210, 110);
            this.nudPreciznostGranica.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudPreciznostGranica.Name = "nudPreciznostGranica";
            this.nudPreciznostGranica.Size = new System.Drawing.Size(120, 20);
            this.nudPreciznostGranica.TabIndex = 6;
            this.nudPreciznostGranica.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // lblPreciznostJednakosti
            // 
            this.lblPreciznostJednakosti.Location = new System.Drawing.Point(3, 138);
            this.lblPreciznostJednakosti.Name = "lblPreciznostJednakosti";
            this.lblPreciznostJednakosti.Size = new System.Drawing.Size(200, 20);
            this.lblPreciznostJednakosti.Text = "Preciznost jednakosti";
            // 
            // nudPreciznostJednakosti
            // 
            this.nudPreciznostJednakosti.DecimalPlaces = 4;
            this.nudPreciznostJednakosti.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.nudPreciznostJednakosti.Location = new System.Drawing.Point(210, 136);
            this.nudPreciznostJednakosti.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
            this.nudPreciznostJednakosti.Name = "nudPreciznostJednakosti";
            this.nudPreciznostJednakosti.Size = new System.Drawing.Size(120, 20);
            this.nudPreciznostJednakosti.TabIndex = 7;
            this.nudPreciznostJednakosti.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // SimplexGAManagerSimple
            // 
            this.Controls.Add(this.lblVelicinaPopulacije);
            this.Controls.Add(this.nudVelicinaPopulacije);
            this.Controls.Add(this.lblVjerojatnostMutacije);
            this.Controls.Add(this.nudVjerojatnostMutacije);
            this.Controls.Add(this.lblBrojGeneracija);
            this.Controls.Add(this.nudBrojGeneracija);
            this.Controls.Add(this.lblBrojDecMjesta);
            this.Controls.Add(this.nudBrojDecMjesta);
            this.Controls.Add(this.lblPreciznostGranica);
            this.Controls.Add(this.nudPreciznostGranica);
            this.Controls.Add(this.lblPreciznostJednakosti);
            this.Controls.Add(this.nudPreciznostJednakosti);
            this.Name = "SimplexGAManagerSimple";
            ((System.ComponentModel.ISupportInitialize)(this.nudVelicinaPopulacije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVjerojatnostMutacije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrojGeneracija)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrojDecMjesta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreciznostGranica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreciznostJednakosti)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These controls are both the input of StartAlgorithm and the state that is serialized.
        /// </summary>
        private System.Windows.Forms.Label lblVelicinaPopulacije;
        private System.Windows.Forms.NumericUpDown nudVelicinaPopulacije;
        private System.Windows.Forms.Label lblVjerojatnostMutacije;
        private System.Windows.Forms.NumericUpDown nudVjerojatnostMutacije;
        private System.Windows.Forms.Label lblBrojGeneracija;
        private System.Windows.Forms.NumericUpDown nudBrojGeneracija;
        private System.Windows.Forms.Label lblBrojDecMjesta;
        private System.Windows.Forms.NumericUpDown nudBrojDecMjesta;
        private System.Windows.Forms.Label lblPreciznostGranica;
        private System.Windows.Forms.NumericUpDown nudPreciznostGranica;
        private System.Windows.Forms.Label lblPreciznostJednakosti;
        private System.Windows.Forms.NumericUpDown nudPreciznostJednakosti;

        #endregion
    }
}
