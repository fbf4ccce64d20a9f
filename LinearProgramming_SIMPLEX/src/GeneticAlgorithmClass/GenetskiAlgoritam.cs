/*
 * Runs a steady-state genetic algorithm that searches for the best point of a linear program given
 * as a Problem. Each real coordinate is encoded as a fixed-width binary number between
 * per-dimension bounds. Those bounds live in static fields shared by every instance, and they must
 * be set before a run. PokreniGA first builds a random population in which every point satisfies
 * the constraints. It then repeatedly picks three chromosomes, drops the worst, crosses the other
 * two into a child that meets the constraints, mutates it and adds it back. Improvements are
 * reported to a text box, and the best point of the final population is returned.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace LinearProgramming_SIMPLEX.GeneticAlgorithmClass
{
    [Serializable]
    class GenetskiAlgoritam : ISerializable
    {
        #region ClassAtributes
        /// <summary>
        /// Odaberi3Kromosoma draws indices below this count, so the population list must hold
        /// exactly this many chromosomes whenever selection runs.
        /// </summary>
        private int velicinaPopulacije;
        private double vjerojatnostMutacije;
        private int brojGeneracija;
        /// <summary>
        /// The bounds, decimal count and dimension count are static, so setting them for one
        /// instance changes them for all, and deserialising any instance overwrites them.
        /// </summary>
        private static Vektor gornjaGranicaDimenzije;
        private static Vektor donjaGranicaDimenzije;
        private static int brojDecMjesta;
        private static int brojDimenzija;
        /// <summary>
        /// True to maximise fitness, false to minimise; it decides which chromosome counts as
        /// worst, which improvements are reported and which point is returned.
        /// </summary>
        private bool max;
        private Random rand;
        private ArrayList populacija;
        
        #endregion

        #region Konstruktor
        public GenetskiAlgoritam(int inVelicinaPopulacije, double inVjerojatnostMutacije, int inBrojGeneracija, bool inMax)
        {
            velicinaPopulacije = inVelicinaPopulacije;
            vjerojatnostMutacije = inVjerojatnostMutacije;
            brojGeneracija = inBrojGeneracija;
            max = inMax;
            populacija = new ArrayList(velicinaPopulacije);
            // System.Random with the same seed yields the same sequence, so instances seeded
            // within the same tick draw identical numbers.
            rand = new Random((int)DateTime.Now.Ticks);
        }
        #endregion

        #region statickeMetode
        public static Vektor GornjaGranicaDimenzije
        {
            set
            {
                gornjaGranicaDimenzije = value;
            }
        }

        public static Vektor DonjaGranicaDimenzije
        {
            set
            {
                donjaGranicaDimenzije = value;
            }
        }

        public static int BrojDecMjesta
        {
            get
            {
                return brojDecMjesta;
            }
            set
            {
                brojDecMjesta = value;
            }
        }

        public static int BrojDimenzija
        {
            get
            {
                return brojDimenzija;
            }
            set
            {
                brojDimenzija = value ;
            }
        }
        #endregion

        #region metodeRada
        /// <summary>
        /// Bits needed to tell apart every value on a grid of 10^-brojDecMjesta across the range.
        /// Example: bounds 0..10 with two decimals give 10*100+1 = 1001 values, and log2(1001) ≈
        /// 9.97 rounds up to 10 bits.
        /// </summary>
        private uint BrojBinarnihMjesta(int i)
        {
            /* Formula : n^od 2 <= ( gorjaG - donja D) x 10^od 2*/
            double broj = (gornjaGranicaDimenzije[i] - donjaGranicaDimenzije[i]) * Math.Pow(10, brojDecMjesta) + 1;
            return (uint)Math.Ceiling(Math.Log(broj, 2));
        }

        /// <summary>
        /// Maps x linearly from [lower, upper] to an integer in [0, 2^n - 1], and the uint casts
        /// cut off fractions twice. Example: bounds 0..10, n = 10, x = 5 gives 5*1023 = 5115, then
        /// 5115/10 = 511.5, stored as 511.
        /// </summary>
        public static Binarni BinaranBroj(double x, uint brBinMjesta, int i)
        {
            uint pomoc = (uint)((x - donjaGranicaDimenzije[i]) * (Math.Pow(2, brBinMjesta) - 1));
            uint binarniRez = (uint)(pomoc / (gornjaGranicaDimenzije[i] - donjaGranicaDimenzije[i]));
            return new Binarni( binarniRez, brBinMjesta);
        }

        /// <summary>
        /// Reverses BinaranBroj by scaling the integer back into the bounds; continuing the
        /// example, 511*10/1023 ≈ 4.995, so the round trip loses the truncated part.
        /// </summary>
        public static double BinarniUBroj(Binarni b, int i)
        {
            double x1 = b.Broj * (gornjaGranicaDimenzije[i] - donjaGranicaDimenzije[i]);
            return donjaGranicaDimenzije[i] + ( x1 / (Math.Pow(2, b.Velicina) -1) );
        }
        
        public void StvoriPopulaciju(Problem p)
        {
            // A new run starts from a new population, not from the one left by an earlier run.
            populacija.Clear();
            for (int br = 0; br < velicinaPopulacije; br++)
            {
                Vektor realniVektor = new Vektor(brojDimenzija);
                Kromosom k = new Kromosom(brojDimenzija, p);
                // The whole vector is redrawn until Problem.Uvjeti accepts it, so the loop ends
                // only once a point drawn uniformly inside the bounds satisfies every constraint.
                do
                {
                    for (int i = 0; i < brojDimenzija; i++)
                    {
                        // NextDouble lies in [0, 1), so x lies in [lower, upper).
                        double pomoc = rand.NextDouble();
                        double x = pomoc * (gornjaGranicaDimenzije[i] - donjaGranicaDimenzije[i]) + donjaGranicaDimenzije[i];
                        k[i] = BinaranBroj(x, BrojBinarnihMjesta(i),i);
                        realniVektor[i] = x;
                        k.RealniElementi = realniVektor;
                    }
                    
                    
                } while ( p.Uvjeti( k.RealniElementi) == false );

                // Fitness is computed once, after the point is fixed.
                k.IzracunajDobrotu();
                populacija.Add(k);
            }
        }

        /// <summary>
        /// Picks three distinct population indices uniformly at random by redrawing duplicates; the
        /// redraw loops can end only if the population holds at least three chromosomes.
        /// </summary>
        private ArrayList Odaberi3Kromosoma()
        {
            // RandomSelection
            ArrayList odabraniKromosomi = new ArrayList(3);
            int[] pom = new int[3];
            pom[0] = rand.Next(0,velicinaPopulacije);
            odabraniKromosomi.Add((Kromosom)populacija[pom[0]]);
            
            do
            {
                pom[1] = rand.Next(0,velicinaPopulacije);
            } while (pom[1] == pom[0]);
            odabraniKromosomi.Add((Kromosom)populacija[pom[1]]);

            do
            {
                pom[2] = rand.Next(0,velicinaPopulacije);
            } while (pom[2] == pom[1] || pom[2] == pom[0]);
            odabraniKromosomi.Add((Kromosom)populacija[pom[2]]);

            return odabraniKromosomi;
        }

        /// <summary>
        /// Removes the chromosome with the lowest fitness when maximising, or the highest when
        /// minimising, from both lists; on ties the earlier one counts as worst. The two left in
        /// odabraniKromosomi become the parents for Krizanje, and the population is one short until
        /// PokreniGA adds the child.
        /// </summary>
        private void ObrisiNajlosijiKromosom(ArrayList odabraniKromosomi)
        {
            Kromosom najgori;
            najgori = (Kromosom)odabraniKromosomi[0];
            int i;
            if (max == true)
            {
                for (i = 1; i < 3; i++)
                {
                    if( ((Kromosom)odabraniKromosomi[i]).Dobrota < najgori.Dobrota )
                    {
                        najgori = (Kromosom)odabraniKromosomi[i];
                    }
                }
            }
            else
            {
                for (i = 1; i < 3; i++)
                {
                    if( ((Kromosom)odabraniKromosomi[i]).Dobrota > najgori.Dobrota )
                    {
                        najgori = (Kromosom)odabraniKromosomi[i];
                    }
                }
            }
            populacija.Remove(najgori);
            odabraniKromosomi.Remove(najgori);
        }

        /// <summary>
        /// Uniform bitwise crossover keeps the bits where both parents agree and takes the bits
        /// where they differ from a random number. Example with 4 bits: parents 1100 and 1010 give
        /// and = 1000 and xor = 0110; a random 0101 keeps 0100, so the child is 1100. The whole
        /// child is redrawn until its decoded point passes Problem.Uvjeti.
        /// </summary>
        private Kromosom Krizanje(ArrayList odabraniKromosomi, Problem p)
        {
            // Uniformno krizanje(masovno krizanje) - binarno krizanje
            Kromosom k1 = (Kromosom)odabraniKromosomi[0];
            Kromosom k2 = (Kromosom)odabraniKromosomi[1];
            double[] mask = new double[brojDimenzija];
            for (int i = 0; i < brojDimenzija; i++) {
                // 2^n is the exclusive upper bound of the random number, so the random mask covers
                // exactly the n bits of that dimension, up to all 32.
                mask[i] = Math.Pow(2, k1[i].Velicina);
            }
            Vektor pomocniVektor = new Vektor(k1.DimenzijaProblema);
            Kromosom newK = new Kromosom(k1.DimenzijaProblema, k1.OdabraniProblem);
            do
            {
                for (int i = 0; i < brojDimenzija; i++)
                {
                    uint and = k1[i].Broj & k2[i].Broj;
                    uint xor = k1[i].Broj ^ k2[i].Broj;
                    uint random = xor & (uint)(rand.NextDouble() * mask[i]);
                    // The child takes the first parent's bit width; population chromosomes get
                    // their widths per dimension from BrojBinarnihMjesta.
                    newK[i] = new Binarni((and | random), k1[i].Velicina);
                    // The decoded value is stored so that Uvjeti and the later fitness see the new
                    // point.
                    newK.RealniElementi[i] = BinarniUBroj( newK[i] , i);
                }
                
            } while (p.Uvjeti(newK.RealniElementi) == false);
            return newK;
        }

        /// <summary>
        /// Linear scan for the highest fitness; strict &gt; keeps the first of equal values, and it
        /// needs a non-empty population.
        /// </summary>
        private Vektor DohvatiMaximum()
        {
            Kromosom k1 = (Kromosom)populacija[0];
            for (int i = 1; i < populacija.Count; i++)
            {
                if (((Kromosom)populacija[i]).Dobrota > k1.Dobrota)
                {
                    k1 = (Kromosom)populacija[i];
                }
            }
            return k1.RealniElementi;
        }

        /// <summary>
        /// Same scan for the lowest fitness; starting at index 0 only compares the first chromosome
        /// with itself.
        /// </summary>
        private Vektor DohvatiMinimum()
        {
            Kromosom k1 = (Kromosom)populacija[0];
            for (int i = 0; i < populacija.Count; i++)
            {
                if (((Kromosom)populacija[i]).Dobrota < k1.Dobrota)
                {
                    k1 = (Kromosom)populacija[i];
                }
            }
            return k1.RealniElementi;
        }
        /// <summary>
        /// Appends the text to status and scrolls to it. From another thread the append is handed
        /// to the window's thread, because scrolling the box from a worker thread blocks it.
        /// </summary>
        private static void Ispisi(RichTextBox status, string tekst)
        {
            if (status.InvokeRequired)
                status.BeginInvoke(new MethodInvoker(delegate { Ispisi(status, tekst); }));
            else
            {
                status.AppendText(tekst);
                status.ScrollToCaret();
            }
        }

        /// <summary>
        /// Each loop pass replaces one chromosome, so brojGeneracija counts single replacements,
        /// not whole new populations. With ponavljanje true nothing is written to status and only
        /// the final best point is returned.
        /// </summary>
        public Vektor PokreniGA(Problem p, RichTextBox status, bool ponavljanje)
        {
            StvoriPopulaciju(p);
            int brojGen = 0;
            double maxOrMinFunkCilja;
            // The best-so-far starts at double.MinValue when maximising and at double.MaxValue
            // when minimising, so the first result is always reported.
            if (max == true)
                maxOrMinFunkCilja = double.MinValue;
            else
                maxOrMinFunkCilja = double.MaxValue;
            // The order matters: removal needs the selected three, crossover reads the two that
            // removal leaves, and fitness must follow mutation because mutation changes the genes.
            do
            {
                // odaberi 3 kromosoma
                ArrayList odabraniKromosomi = Odaberi3Kromosoma();
                // obrisi najlosiji
                ObrisiNajlosijiKromosom(odabraniKromosomi);
                // krizanje
                Kromosom inNoviKromosom = Krizanje(odabraniKromosomi, p);
                // mutacija
                inNoviKromosom.Mutacija(vjerojatnostMutacije, rand);
                // izracunaj funkCilja
                inNoviKromosom.IzracunajDobrotu();
                // dodaj u populaciju
                populacija.Add(inNoviKromosom);
                if (max == false)
                {
                    // Builds a chromosome from the current best point to compare its fitness; a
                    // report is written only when it beats the best one reported so far.
                    Kromosom najmanjiKromosom = new Kromosom(DohvatiMinimum(), p);
                    if (ponavljanje == false)
                    {
                        if (maxOrMinFunkCilja > najmanjiKromosom.Dobrota)
                        {
                            Ispisi(status, "Generacaija " + brojGen + " :: ");
                            for (int i = 0; i < p.DimenzijaProblema; i++)
                                Ispisi(status, "\n\t x" + (i + 1) + " = " + najmanjiKromosom.RealniElementi[i]);
                            Ispisi(status, "\n\t Funkcija cilja = " + najmanjiKromosom.Dobrota + "\n");
                            maxOrMinFunkCilja = najmanjiKromosom.Dobrota;
                        }
                    }
                }
                else
                {
                    Kromosom najvecKromosom = new Kromosom(DohvatiMaximum(), p);
                    if (ponavljanje == false)
                    {
                        if (maxOrMinFunkCilja < najvecKromosom.Dobrota)
                        {
                            Ispisi(status, "Generacaija " + brojGen + " :: ");
                            for (int i = 0; i < p.DimenzijaProblema; i++)
                                Ispisi(status, "\n\t x" + (i + 1) + " = " + najvecKromosom.RealniElementi[i]);
                            Ispisi(status, "\n\t Funkcija cilja = " + najvecKromosom.Dobrota + "\n");
                            maxOrMinFunkCilja = najvecKromosom.Dobrota;
                        }
                    }
                }
                brojGen++;
            } while (brojGen < brojGeneracija);

            // The result is the best point of the final population, found by the same scans.
            if (max == false)
                return DohvatiMinimum();
            else
                return DohvatiMaximum();

        }
        #endregion
        #region SerializationMethods
        /// <summary>
        /// The population is not stored, so it starts empty until the next StvoriPopulaciju, and a
        /// new clock-seeded generator replaces the old one.
        /// </summary>
        public GenetskiAlgoritam(SerializationInfo info, StreamingContext contex)
        {
            velicinaPopulacije = (int)info.GetValue("VelicinaPopulacije", typeof(int));
            vjerojatnostMutacije = (double)info.GetValue("VjerojatnostMutacije", typeof(double));
            brojGeneracija = (int)info.GetValue("BrojGeneracija", typeof(int));
            gornjaGranicaDimenzije = (info.GetValue("GornjaGranicaDimenzije", typeof(Vektor))) as Vektor;
            donjaGranicaDimenzije = info.GetValue("DonjaGranicaDimenzije", typeof(Vektor)) as Vektor;
            brojDecMjesta = (int)info.GetValue("BrojDecMjesta", typeof(int));
            brojDimenzija = (int)info.GetValue("BrojDimenzija", typeof(int));
            max = (bool)info.GetValue("Max", typeof(bool));
            populacija = new ArrayList(velicinaPopulacije);
            rand = new Random((int)DateTime.Now.Ticks);
        }

        /// <summary>
        /// Keys must match the deserialising constructor, and the static bounds and counts are
        /// written with each instance.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("VelicinaPopulacije", velicinaPopulacije);
            info.AddValue("VjerojatnostMutacije", vjerojatnostMutacije);
            info.AddValue("BrojGeneracija", brojGeneracija);
            info.AddValue("GornjaGranicaDimenzije", gornjaGranicaDimenzije);
            info.AddValue("DonjaGranicaDimenzije", donjaGranicaDimenzije);
            info.AddValue("BrojDecMjesta", brojDecMjesta);
            info.AddValue("BrojDimenzija", brojDimenzija);
            info.AddValue("Max", max);

        }
        #endregion

    }
}
