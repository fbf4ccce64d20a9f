/*
 * Holds one candidate solution of a genetic algorithm: each variable as a real value in a Vektor
 * and as a Binarni bit string, plus the fitness that the problem's objective function gives for
 * the real values. Mutacija flips one bit of one gene and rebuilds that gene's real value from its
 * bits. If the problem's constraints reject the result, it undoes the flip. Fitness is stored
 * separately and changes only when IzracunajDobrotu runs, so a caller that mutates must rescore
 * afterwards.
 */
using System;

namespace LinearProgramming_SIMPLEX.GeneticAlgorithmClass
{
    /// <summary>
    /// Klasa koja enkapsulira kromosom. 
    /// </summary>
    class Kromosom
    {
        #region Private Atributi

        /// <summary>
        /// The real values and the bit strings are kept in step by hand. Mutacija rewrites one real
        /// entry after each bit change, and nothing here converts the whole vector.
        /// </summary>
        private Vektor realniElementi;//realan zapis kromosoma
        private Binarni[] elementi;//binaran zapis kromosoma        
        private int dimenzijaProblema;//dimenzija kromosoma
        /// <summary>
        /// Holds the value from the last IzracunajDobrotu call. It is not recomputed when genes
        /// change.
        /// </summary>
        private double dobrota;//veca dobrota -> bolji kromosom
        private Problem problem;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Leaves the bit strings unset and fitness at 0 until the caller fills the genes and calls
        /// IzracunajDobrotu.
        /// </summary>
        public Kromosom(int dimProblema, Problem p)
        {
            this.dimenzijaProblema = dimProblema;
            this.problem = p;
            this.elementi = new Binarni[dimenzijaProblema];
            this.realniElementi = new Vektor(dimProblema);            
        }

        /// <summary>
        /// Takes the real values as they are and scores them at once. The bit array is sized from
        /// the problem's dimension, not from the vector, and its entries stay at their default
        /// until they are assigned through the indexer.
        /// </summary>
        public Kromosom(Vektor v, Problem p)
        {
            this.dimenzijaProblema = v.Velicina;
            this.problem = p;
            this.elementi = new Binarni[p.DimenzijaProblema];

            this.realniElementi = v; 
            IzracunajDobrotu();
        }

        /// <summary>
        /// The Binarni array is shared with k, not copied, so a bit changed through one chromosome
        /// is seen through the other.
        /// </summary>
        public Kromosom(Kromosom k)
        {
            this.dimenzijaProblema = k.dimenzijaProblema;
            this.problem = k.problem;
            this.elementi = k.elementi;
            this.realniElementi = k.realniElementi;
            this.dobrota = k.dobrota;
        }

        #endregion

        #region Esencijalna funkcionalnost

        #region Dohvat podataka

        public Vektor RealniElementi
        {
            get
            {
                return realniElementi;
            }
            set
            {
                realniElementi = value;
            }
        }

        public Binarni this[int index]
        {
            get
            {
                return elementi[index];
            }
            set
            {
                this.elementi[index] = value;
            }
        }

        public double Dobrota
        {
            get
            {
                return dobrota;
            }          
        }

        public int DimenzijaProblema
        {
            get
            {
                return dimenzijaProblema;
            }
        }

        public Problem OdabraniProblem 
        {
            get
            {
                return problem;
            }
        }        
                
        #endregion

        /// <summary>
        /// Izračunavanje vrijednosti kriterijske funkcije
        /// </summary>
        public void IzracunajDobrotu()
        {            
            dobrota = problem.IzracunajFunkCilja(realniElementi);
        }

        #region mutacija

        /// <summary>
        /// U prezentiranoj implementaciji mutira se samo jedan broj (či gen) u nizu
        /// </summary>
        /// <param name="vjerojatnost"></param>
        public void Mutacija(double vjerojatnost, Random rand)
        {
            // Each call considers exactly one gene, with its index drawn uniformly from 0 to
            // dimenzijaProblema - 1.
            int indexBrojaKojiCeMutirati = rand.Next(dimenzijaProblema);
            int velicina = (int)this[indexBrojaKojiCeMutirati].Velicina;            
            // Turns the per-bit probability into the chance that at least one of velicina *
            // dimenzijaProblema bits would mutate, using this gene's bit count for every gene.
            // With vjerojatnost 0.01, 10 bits and 2 genes, this is 1 - 0.99^20 ≈ 0.18.
            double vjerojatnostMutacije9gena = 1.0 - Math.Pow((1.0 - vjerojatnost), (velicina * dimenzijaProblema));

            if (rand.NextDouble() <= vjerojatnostMutacije9gena)
            {
                int random = rand.Next((int)this[indexBrojaKojiCeMutirati].Velicina);

                // The chosen bit is flipped and the gene's real value is rebuilt from its bits. If
                // problem.Uvjeti then rejects the vector, both the bit and the value are restored,
                // so a rejected flip leaves the chromosome as it was. Dobrota is not updated in
                // either case.
                if (this[indexBrojaKojiCeMutirati][random] == 1)
                {
                    this[indexBrojaKojiCeMutirati][random] = 0;
                    this.RealniElementi[indexBrojaKojiCeMutirati] = GenetskiAlgoritam.BinarniUBroj(this[indexBrojaKojiCeMutirati], indexBrojaKojiCeMutirati);
                    if (!problem.Uvjeti(realniElementi))
                    {
                        this[indexBrojaKojiCeMutirati][random] = 1;
                        this.RealniElementi[indexBrojaKojiCeMutirati] = GenetskiAlgoritam.BinarniUBroj(this[indexBrojaKojiCeMutirati], indexBrojaKojiCeMutirati);
                    }
                }
                else
                {
                    this[indexBrojaKojiCeMutirati][random] = 1;
                    this.RealniElementi[indexBrojaKojiCeMutirati] = GenetskiAlgoritam.BinarniUBroj(this[indexBrojaKojiCeMutirati], indexBrojaKojiCeMutirati);
                    if (!problem.Uvjeti(realniElementi))
                    {
                        this[indexBrojaKojiCeMutirati][random] = 0;
                        this.RealniElementi[indexBrojaKojiCeMutirati] = GenetskiAlgoritam.BinarniUBroj(this[indexBrojaKojiCeMutirati], indexBrojaKojiCeMutirati);
                    }
                }
            }
            
        }

        #endregion

        #endregion
    }
}
