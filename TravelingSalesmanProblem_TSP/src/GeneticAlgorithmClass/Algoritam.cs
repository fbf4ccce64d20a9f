/*
 * Solves the traveling salesman problem with a genetic algorithm in which each Kromosom holds a
 * city permutation and its closed-tour length, and shorter tours count as better. The constructors
 * copy the distance matrix and seed a random population. The static Pokreni then loops over
 * generations, either pruning the sorted population and breeding from the survivors (natural
 * selection) or replacing each tournament's longest tour with a child (tournament selection).
 * Crossover and mutation are chosen by number through krizaj and mutiraj, and every new tour's
 * length comes from izracunajDobrotu. Only the matrix and numeric settings are serialized, and a
 * fresh population is drawn on deserialization.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using TravelingSalesmanProblem_TSP.GeneticAlgorithmClass;

namespace TravelingSalesmanProblem_TSP.GeneticAlgorithmClass
{
    /// <summary>
    /// Custom serialization runs through GetObjectData and the (SerializationInfo,
    /// StreamingContext) constructor, and the two must use the same key strings.
    /// </summary>
    [Serializable]
    public class Algoritam : ISerializable
    {
        /// <summary>
        /// Square distance matrix indexed [from city][to city]. The constructors fill it with a
        /// value copy of the caller's matrix, so later changes to the caller's arrays don't reach
        /// it.
        /// </summary>
        double[][] udaljenosti;

        private int _brojGradova; // ukupan broj gradova, to je ujedno i duljina kromosoma 

        /// <summary>
        /// Target population size, used by PrirodnaSelekcija to size the elimination and by the
        /// deserialization constructor to regenerate members.
        /// </summary>
        private int _velPopulacije;

        /// <summary>
        /// Whole-number percentage of _velPopulacije to eliminate in PrirodnaSelekcija. The integer
        /// product is divided before conversion, so 50 members at 15 gives 750 / 100 = 7.
        /// </summary>
        private int _vjerSelekcije;

        /// <summary>
        /// Threshold on the length gap between neighbouring sorted tours in PrirodnaSelekcija; it
        /// stays 0 when the three-argument constructor is used.
        /// </summary>
        private double _epsilon;

        /// <summary>
        /// Current generation of Kromosom objects; Pokreni clears and refills it every generation.
        /// </summary>
        public ArrayList Populacija;

        /// <summary>
        /// Sorted copy built by sort(). Because sort() appends without clearing, whoever uses it
        /// must empty it between generations, as Pokreni does in natural selection. After
        /// PrirodnaSelekcija it holds the survivors.
        /// </summary>
        public ArrayList SortPop;

        /// <summary>
        /// One generator serves all crossovers and mutations of this algorithm.
        /// </summary>
        private Random slucajni = new Random();

        /// <summary>
        /// Constructor for natural selection, where vjerSel is the elimination percentage and
        /// epsilon the gap threshold. matricaUdalj must be at least brGradova by brGradova, and
        /// only that top-left block is copied.
        /// </summary>
        public Algoritam(int brojClanova, int brGradova, int vjerSel, double epsilon, double[][] matricaUdalj )
        {
            udaljenosti = new double[brGradova][];
            for (int i = 0; i < brGradova; i++)
            {
                udaljenosti[i] = new double[brGradova];
                for (int j = 0; j < brGradova; j++)
                {
                    udaljenosti[i][j] = matricaUdalj[i][j];
                }
            }
         
  
            Populacija = new ArrayList();
            SortPop = new ArrayList();
            _brojGradova = brGradova;
            _vjerSelekcije = vjerSel;
            _epsilon = epsilon;

            _velPopulacije = brojClanova; // postavak broja kromosoma u populaciji
            
            // Must come last, because computing each member's length needs _brojGradova and the
            // matrix already set.
            inicijaliziraj(brojClanova); // inicijalizacija populacije
        }

        /// <summary>
        /// Tournament-selection constructor; _vjerSelekcije and _epsilon keep their default 0, and
        /// only PrirodnaSelekcija reads them.
        /// </summary>
        public Algoritam(int brojClanova, int brGradova, double[][] matricaUdalj)
        {

            udaljenosti = new double[brGradova][];
            for (int i = 0; i < brGradova; i++)
            {
                udaljenosti[i] = new double[brGradova];
                for (int j = 0; j < brGradova; j++)
                {
                    udaljenosti[i][j] = matricaUdalj[i][j];
                }
            }
            Populacija = new ArrayList();
            SortPop = new ArrayList();
            _brojGradova = brGradova;

            _velPopulacije = brojClanova; // postavak broja kromosoma u populaciji

            inicijaliziraj(brojClanova); // inicijalizacija populacije
        }

        // inicijaliziranje populacije na nasumičan način

        private void inicijaliziraj(int brojClanova)
        {
            // Builds each member as a random permutation of 0.._brojGradova-1 by rejection: a
            // drawn city already in DNAEl is redrawn by undoing the i step. Draws get slower as
            // the list fills, since the last city is hit with chance 1/_brojGradova.
            ArrayList DNAEl = new ArrayList(); // lista biti koji pamte moguće inicijalizacije

            // A local generator, separate from slucajni, used only for the starting population.
            Random r = new Random();

            for (int k = 0; k < brojClanova; k++)
            {
                for (int i = 0; i < _brojGradova; i++)
                {
                    int broj = r.Next(_brojGradova);
                if (DNAEl.Contains(broj))
                {
                    i--;
                    continue;
                }
                DNAEl.Add(broj);
                }

                // The length is computed while DNAEl still holds this member, before it is emptied
                // for the next one.
                Kromosom novi = new Kromosom(DNAEl, izracunajDobrotu(DNAEl));
                Populacija.Add(novi); // dodavanje kromosoma u populaciju
                DNAEl.Clear();
            }

        }

        // funkcija koja računa dobrotu za pojedini kromosom

        private double izracunajDobrotu(ArrayList kromosom)
        {
            // Sums distances around the closed tour, including the edge from the last city back to
            // the first: for [0, 2, 1] that is d[0][2] + d[2][1] + d[1][0]. Smaller is fitter, and
            // an empty list gives 0.
            double dobrota = 0; // početna vrijednost dobrote

            foreach (int gen in kromosom)
            {
                // IndexOf finds the gene's position, which is unique only because a tour holds
                // each city once. The modulo wraps the last position to 0, so the list length must
                // equal _brojGradova.
                int indexGena = (kromosom.IndexOf(gen) + 1) % _brojGradova; // index sljedećeg gena iz kromosoma 
                dobrota += udaljenosti[gen][(int)kromosom[indexGena]]; // računanje dobrote koja je zapravo duljina puta
            }

            return dobrota;
        }

        /// <summary>
        /// Refills SortPop from Populacija and sorts both lists with Kromosom's own comparison,
        /// which sets the order PrirodnaSelekcija relies on.
        /// </summary>
        private void sort()
        {

            foreach (Kromosom k in Populacija)
            {
                SortPop.Add(k);
            }

            try
            {
                SortPop.Sort();
                Populacija.Sort();
            }
            catch (InvalidOperationException exc)
            {
                // Stop that lands in a comparison comes wrapped in this exception. The abort is
                // raised again at the end of this block and ends the thread.
                if (!(exc.InnerException is System.Threading.ThreadAbortException))
                    throw;
            }
        }

        /// <summary>
        /// Prunes SortPop and leaves Populacija alone. It first drops neighbours whose lengths are
        /// too close, then drops from the front until the elimination quota is used up. Pokreni
        /// then breeds from what remains in SortPop.
        /// </summary>
        public void PrirodnaSelekcija()
        {
            // Quota of members to drop: for example, 40 members at 25 gives 10.
            int brojEliminiranih = Convert.ToInt32(_velPopulacije * _vjerSelekcije / 100);

            bool kTest = false;
            ArrayList zaBrisanje = new ArrayList();

            sort();

            int count = 0;

            // The first element only serves as the predecessor for the second, hence the skip via
            // kTest.
            foreach (Kromosom k in SortPop)
            {
                if (!kTest)
                {
                    kTest = true; continue;
                }

                // Position of the element before k. When its length minus k's length is below
                // _epsilon, that element is marked and one unit of the quota is spent. Indices are
                // recorded in ascending order.
                int index = SortPop.IndexOf(k) - 1;
                if (((Kromosom)SortPop[index]).DuljinaPuta - k.DuljinaPuta < _epsilon)
                {
                    brojEliminiranih--;
                    zaBrisanje.Add(index);
                }

                // Stops scanning as soon as the quota is spent.
                if (brojEliminiranih == 0) break;
            }

            // Each removal shifts later elements down by one, so every index still pending is
            // decremented: marks [3, 5] remove position 3, and the old 5 is then removed at 4.
            for (int i = 0; i < zaBrisanje.Count; i++)
            {

                SortPop.RemoveAt((int)zaBrisanje[i]);

                for (int j = i + 1; j < zaBrisanje.Count; j++)
                {
                    int pom = (int)zaBrisanje[j];
                    --pom;
                    zaBrisanje[j] = pom; // pomičemo sve preostale indexe za brisanje
                }
            }

            // eliminacija kromosoma s najvećom duljinom puta
            if (brojEliminiranih > 0)
                while (brojEliminiranih > 0)
                {
                    // Whatever quota is left is taken from the front of the sorted list.
                    SortPop.RemoveAt(0);
                    brojEliminiranih--;
                }

        }


        /* operatori genetskog algoritma */

        // križanja

        public Kromosom GreedyCrossover(Kromosom Rod1, Kromosom Rod2)
        {
            // Builds one child starting from parent1's first city. For each next slot it looks at
            // the successor of the last added city in each parent, wrapping at the end. If both
            // are already used, a random unused city is drawn; if one is used, the other is taken;
            // otherwise the one nearer the last city wins, with ties going to parent1. The child
            // is always a full permutation.
            ArrayList gDijete = new ArrayList(); // kromosom koji dobivamo nakon križanja
            ArrayList parent1 = new ArrayList();
            ArrayList parent2 = new ArrayList();

            
            // Only references are taken, and neither parent list is changed below.
            parent1 = Rod1.Chromosome; parent2 = Rod2.Chromosome;

            gDijete.Add(parent1[0]); // prvi element djeteta je uzet iz prvog roditelja
            for (int i = 1; i < parent1.Count; i++)
            {
                // Successor positions of the last added city; the % wraps the final position back
                // to 0.
                int indexP1 = (parent1.IndexOf(gDijete[i - 1]) + 1 ) % _brojGradova ;
                int indexP2 = (parent2.IndexOf(gDijete[i - 1]) + 1) % _brojGradova ;
                // indexGovora is the last added city, the origin for the distance comparison.
                int indexGovora = (int)gDijete[i - 1];

                // ako je novi element već prije zastupljen u kromosomu, generira se nasumičan element
                if ((gDijete.IndexOf(parent1[indexP1]) != -1) && (gDijete.IndexOf(parent2[indexP2]) != -1))
                {
                    // Rejection draw of a city not yet in the child; it finishes because fewer
                    // than _brojGradova cities have been placed.
                    int novi;
                    do
                    { novi = slucajni.Next(_brojGradova); }
                    while (gDijete.IndexOf(novi) != -1);

                    gDijete.Add(novi);
                }
                else if (gDijete.IndexOf(parent1[indexP1]) != -1)
                {
                    gDijete.Add(parent2[indexP2]);
                }
                else if (gDijete.IndexOf(parent2[indexP2]) != -1)
                {
                    gDijete.Add(parent1[indexP1]);
                }
                else if (udaljenosti[indexGovora][(int)parent1[indexP1]] <= udaljenosti[indexGovora][(int)parent2[indexP2]])
                {
                    gDijete.Add(parent1[indexP1]);
                }
                else if (udaljenosti[indexGovora][(int)parent1[indexP1]] > udaljenosti[indexGovora][(int)parent2[indexP2]])
                {
                    gDijete.Add(parent2[indexP2]);
                }

            }
            Kromosom dijete = new Kromosom(gDijete, izracunajDobrotu(gDijete)); // stvaranje novog kromosoma

            return dijete;
                  
        }

        /// <summary>
        /// Partially matched crossover over slots tockaP1+1..tockaP2, which requires tockaP1 &lt;
        /// tockaP2 &lt; _brojGradova. dijete1 takes Rod2's segment and the rest from Rod1, and
        /// dijete2 does the reverse. Only the shorter child is returned, D2 on a tie.
        /// </summary>
        public Kromosom PartiallyMatchedCrossover(Kromosom Rod1, Kromosom Rod2, int tockaP1, int tockaP2)
        {
            ArrayList dijete1 = new ArrayList();
            ArrayList dijete2 = new ArrayList();

            // Null placeholders let the segment be written by index before the other slots are
            // filled, and Contains never matches them against city numbers.
            for (int i = 0; i < _brojGradova; i++)
            {
                dijete1.Add(null);
                dijete2.Add(null);
            }

            for (int i = tockaP1 + 1; i <= tockaP2; i++)
            {
                dijete2[i] = Rod1.Chromosome[i];
                dijete1[i] = Rod2.Chromosome[i];
            }

            for (int i = 0; i < _brojGradova; i++)
            {
                // kad se na neko mjesto ubaci gen koji već postoji, ubacuje se njegov par u istom roditelju

                if (i > tockaP1 && i <= tockaP2 )
                { }
                else
                {

                // Example with Rod1 [0,1,2,3,4], Rod2 [3,4,0,1,2] and segment slots 2..3, so
                // dijete1 gets 0 and 1 there. Slot 0 wants 0, which sits at Rod2 slot 2, so
                // Rod1[2] = 2 is used. Slot 1 wants 1, at Rod2 slot 3, so 3 is used. Slot 4 keeps
                // 4, giving [2,3,0,1,4].
                if (!dijete1.Contains(Rod1.Chromosome[i]))
                    dijete1[i] = Rod1.Chromosome[i];
                else
                {
                    // Follows the mapping until it reaches a city not yet in the child.
                    int pom = Rod2.Chromosome.IndexOf(Rod1.Chromosome[i]);
                    while (dijete1.Contains(Rod1.Chromosome[pom]))
                    {
                        pom = Rod2.Chromosome.IndexOf(Rod1.Chromosome[pom]);
                    }
                    dijete1[i] = Rod1.Chromosome[pom];
                }

                if (!dijete2.Contains(Rod2.Chromosome[i]))
                    dijete2[i] = Rod2.Chromosome[i];
                else
                {
                    // Mirror of the mapping above, with the parents' roles swapped.
                    int pom = Rod1.Chromosome.IndexOf(Rod2.Chromosome[i]);
                    while (dijete2.Contains(Rod2.Chromosome[pom]))
                    {
                        pom = Rod1.Chromosome.IndexOf(Rod2.Chromosome[pom]);
                    }
                    dijete2[i] = Rod2.Chromosome[pom];
                }
                }
            }

            Kromosom D1 = new Kromosom(dijete1, izracunajDobrotu(dijete1));
            Kromosom D2 = new Kromosom(dijete2, izracunajDobrotu(dijete2));

            if (D1.DuljinaPuta < D2.DuljinaPuta)
                return D1;
            else
                return D2;
        }


        /// <summary>
        /// Grows a subtour around one random city. It extends leftwards along Rod1 by prepending
        /// and rightwards along Rod2 by appending, and each side stops at its first city already
        /// present. The remaining cities are appended in random order.
        /// </summary>
        public Kromosom GreedySubtourCrossover(Kromosom Rod1, Kromosom Rod2)
        {
            ArrayList gDijete = new ArrayList();
            // Flags for whether the left (Rod1) and right (Rod2) sides are still extending. The
            // loop runs until both are false, which happens at the latest once every city is in
            // the child.
            bool testP1 = true;
            bool testP2 = true;

            int random = slucajni.Next(_brojGradova);
            int indexP1 = Rod1.Chromosome.IndexOf(random);
            int indexP2 = Rod2.Chromosome.IndexOf(random);

            
            // Example with Rod1 [0,1,2,3,4], Rod2 [4,2,0,3,1] and start 2: [2] becomes [1,2] and
            // then [1,2,0]. Rod1 then hits 0 and stops, while Rod2 adds 3 and then hits 1. Finally
            // 4 is filled in, giving [1,2,0,3,4].
            gDijete.Add(random);
            do
            {
                // Moving left from position 0 wraps to the last position: 0 becomes _brojGradova,
                // then (_brojGradova - 1) % _brojGradova.
                if (indexP1 == 0) indexP1 = _brojGradova;

                indexP1 = (indexP1 - 1) % _brojGradova;
                indexP2 = (indexP2 + 1) % _brojGradova;

                if (testP1)
                {
                    if (gDijete.Contains(Rod1.Chromosome[indexP1]))
                        testP1 = false;
                    else
                    {
                        // Prepends by growing the list by one, shifting every element right, then
                        // writing slot 0.
                        gDijete.Add(null);

                        for (int i = gDijete.Count - 1; i > 0; i--)
                            gDijete[i] = gDijete[i - 1];

                        gDijete[0] = Rod1.Chromosome[indexP1];
                    }
                }

                if (testP2)
                {
                    if (gDijete.Contains(Rod2.Chromosome[indexP2]))
                        testP2 = false;
                    else
                        gDijete.Add(Rod2.Chromosome[indexP2]);
                }

            } while (testP1 || testP2);

            // Fills the rest with unused cities drawn at random by rejection.
            while (gDijete.Count < _brojGradova)
            {
                random = slucajni.Next(_brojGradova);
                if (gDijete.Contains(random))
                    continue;
                else
                    gDijete.Add(random);
            }

            Kromosom dijete = new Kromosom(gDijete, izracunajDobrotu(gDijete));
            return dijete;

        }

        // mutacije
        public Kromosom JednostavnaMutacija(Kromosom zaMutirati)
        {
            // Swaps two random positions in a copy, so the input Kromosom is untouched; when both
            // draws coincide the tour is unchanged. It always returns the new Kromosom, even if it
            // is longer.
            ArrayList genomZaMutirati = new ArrayList();

            foreach (int broj in zaMutirati.Chromosome)
            {
                genomZaMutirati.Add(broj);
            }

            int mjesto1 = slucajni.Next(_brojGradova);
            int mjesto2 = slucajni.Next(_brojGradova);

            int inicijalizacija = (int)genomZaMutirati[mjesto1];
            genomZaMutirati[mjesto1] = genomZaMutirati[mjesto2];
            genomZaMutirati[mjesto2] = inicijalizacija;

            Kromosom mutiran = new Kromosom(genomZaMutirati, izracunajDobrotu(genomZaMutirati));

            return mutiran;
        }

        /// <summary>
        /// Same random swap as JednostavnaMutacija, but the swapped copy is returned only if its
        /// tour is no longer; otherwise the original object itself comes back.
        /// </summary>
        public Kromosom GreedySwapMutacija(Kromosom zaMutirati)
        {
            ArrayList genomZaMutirati = new ArrayList();

            foreach (int broj in zaMutirati.Chromosome)
            {
                genomZaMutirati.Add(broj);
            }

            int mjesto1 = slucajni.Next(_brojGradova);
            int mjesto2 = slucajni.Next(_brojGradova);

            int inicijalizacija = (int)genomZaMutirati[mjesto1];
            genomZaMutirati[mjesto1] = genomZaMutirati[mjesto2];
            genomZaMutirati[mjesto2] = inicijalizacija;

            Kromosom mutiran = new Kromosom(genomZaMutirati, izracunajDobrotu(genomZaMutirati));
            if (mutiran.DuljinaPuta <= zaMutirati.DuljinaPuta)
                return mutiran;
            else
                return zaMutirati;

        }

        /// <summary>
        /// 2-opt local search that edits the given Kromosom in place, both its city list and
        /// DuljinaPuta, and returns the same object. Passes repeat until one leaves the length no
        /// shorter than at its start.
        /// </summary>
        public Kromosom _2opt(Kromosom zaOptimizirati)
        {
            double temp;
            do
            {
                temp = zaOptimizirati.DuljinaPuta;
                for (int i = 0; i < _brojGradova; i++)
                {
                    for (int j = i + 2; j < _brojGradova; j++)
                    {
                        int a = i; int a1 = (i + 1) % _brojGradova;
                        int b = j; int b1 = (j + 1) % _brojGradova;
                        // Replacing edges a-a1 and b-b1 by a-b and a1-b1 is done when it is
                        // shorter, by reversing the run from a1 to b.
                        if (udaljenosti[(int)zaOptimizirati.Chromosome[a]][(int)zaOptimizirati.Chromosome[a1]] + udaljenosti[(int)zaOptimizirati.Chromosome[b]][(int)zaOptimizirati.Chromosome[b1]] 
                            > udaljenosti[(int)zaOptimizirati.Chromosome[a]][(int)zaOptimizirati.Chromosome[b]] + udaljenosti[(int)zaOptimizirati.Chromosome[a1]][(int)zaOptimizirati.Chromosome[b1]])
                        {
                            // Number of end-to-end swaps needed to reverse a1..b. For a1 = 3 and b
                            // = 6 it is 3 / 2 + 1 = 2 swaps, (3,6) then (4,5). For an odd-length
                            // run the last swap exchanges the middle element with itself.
                            int indexN1 = b - a1;
                            if (indexN1 < 0)
                                indexN1 += zaOptimizirati.Chromosome.Count;
                            indexN1 = indexN1 / 2 + 1; // izračuna se do kojeg se mjesta toka u kromosomu treba ići tj. do ukupan broj zamjena


                            for (int k = 0; k < indexN1; k++)
                            {
                                object supet = zaOptimizirati.Chromosome[a1];
                                zaOptimizirati.Chromosome[a1] = zaOptimizirati.Chromosome[b];
                                zaOptimizirati.Chromosome[b] = supet; // zamjena vrijednosti točaka

                                //osvježavanje indexa
                                a1 = a1 + 1; if (a1 >= zaOptimizirati.Chromosome.Count) a1 = 0;
                                b = b - 1; if (b < 0) b = zaOptimizirati.Chromosome.Count - 1;
                            }
                            // Recomputed after each reversal so the do-while condition compares
                            // against the current length.
                            zaOptimizirati.DuljinaPuta = izracunajDobrotu(zaOptimizirati.Chromosome);
                        }
                    }
                }
            } while (temp > zaOptimizirati.DuljinaPuta);

            // ponavljamo 2-opt pretragu tako dugo dok je je vrjednost trenutnog kromosoma manja od temp
            return zaOptimizirati;
        }

        // funkcija koja vraća referencu na kromosom koji ima najbolje svojstvo
        public Kromosom nadjiNajboljeg()
        {
            // Linear scan that recomputes both tours' lengths from their city lists each time
            // instead of reading DuljinaPuta, and the earliest of equal tours wins. An empty
            // population makes Populacija[0] throw.
            Kromosom najbolji = (Kromosom)Populacija[0];
            foreach (Kromosom k in Populacija)
            {
                if (izracunajDobrotu(najbolji.Chromosome) > izracunajDobrotu(k.Chromosome))
                    najbolji = k;
            }

            return najbolji;
        }

       

        /// <summary>
        /// Genetski algoritam nad brGradova gradova s matricom udaljenosti kord i zadanim parametrima;
        /// generacija se poziva na pocetku svake generacije s algoritmom, najboljim kromosomom,
        /// brojem generacija i time je li se najbolji poboljsao. Vraca najbolji kromosom.
        /// </summary>
        public static Kromosom Pokreni(Parametri parametri, int brGradova, double[][] kord, System.Action<Algoritam, Kromosom, int, bool> generacija)
        {
            // Any VrstaSelekcije other than 0 or 1 matches no case, and the method returns null.
            Algoritam TSPAlg = null;
            Kromosom najbolji = null;
            bool crtajStazu;
            // Generation counter: in stop mode 0 it counts all generations, and in mode 1 it
            // restarts when the best tour improves.
            int nepromjenjeniGenerac = 0;
            System.Random r = new System.Random();
            switch (parametri.VrstaSelekcije)
            {
                case((short)0)://prirodna selekcija

                    // VjerojatnostKrizanja is passed as the elimination percentage, so the
                    // elimination quota equals the number of children bred each generation.
                    TSPAlg = new Algoritam(parametri.VelPopulacije,brGradova,(int)parametri.VjerojatnostKrizanja,parametri.Epsilon,kord);
                    najbolji = TSPAlg.nadjiNajboljeg();
                    crtajStazu = true;
                    // The cut points are fixed for the whole run and used only by partially
                    // matched crossover. The loop forces ots1 > ots2, with ots1 in
                    // 1..brGradova-1 and ots2 in 0..ots1-1.
                    int ots1 = r.Next(1,brGradova);
                    int ots2;
                    do
                    {
                        ots2 = r.Next(0,brGradova);
                    }
                    while (ots1<=ots2);
                    while (true)
                    {
                        // The callback runs at the start of each generation. crtajStazu is true on
                        // the first call and after a generation that improved najbolji, and is
                        // reset right after.
                        generacija(TSPAlg, najbolji, nepromjenjeniGenerac, crtajStazu);
                        crtajStazu = false;
                        TSPAlg.PrirodnaSelekcija();
                        // Number of children this generation. Parents are drawn from the first
                        // VelPopulacije - brojDijelova entries of SortPop, which must hold at
                        // least two so the i != j loop can finish.
                        int brojDijelova = (parametri.VelPopulacije) * (parametri.VjerojatnostKrizanja) / 100;
                        // Populacija is emptied and rebuilt from the children, and the SortPop
                        // survivors are appended after mutation.
                        TSPAlg.Populacija.Clear();
                        for (int m = 0; m < brojDijelova; m++)
                        {
                            int i, j;
                            i = r.Next((parametri.VelPopulacije) - brojDijelova);
                            do
                            {
                                j = r.Next((parametri.VelPopulacije) - brojDijelova);
                            }
                            while (i==j);
                            Kromosom dijete = TSPAlg.krizaj( (Kromosom)TSPAlg.SortPop[i], (Kromosom)TSPAlg.SortPop[j], parametri.VrstaKrizanja, ots1, ots2);
                            TSPAlg.Populacija.Add(dijete);
                        }
                        // The mutation count is a percentage of the children only, since the
                        // survivors are not yet back in Populacija.
                        brojDijelova = (TSPAlg.Populacija.Count) * (parametri.VjerojatnostMutacije) / 100;
                        for (int i = 0; i < brojDijelova; i++)
                        {
                            System.Collections.ArrayList indeksi = new System.Collections.ArrayList();
                            int k;
                            do
                            {
                                k = r.Next(TSPAlg.Populacija.Count);
                            }
                            while (indeksi.IndexOf(k) != -1);
                            indeksi.Add(k);
                            // The result replaces the child in its slot; with 2-opt it is the same
                            // object, edited.
                            TSPAlg.Populacija[k] = TSPAlg.mutiraj((Kromosom)TSPAlg.Populacija[k], parametri.VrstaMutacije);
                        }
                        foreach (object o in TSPAlg.SortPop)
                        {
                            TSPAlg.Populacija.Add(o);
                        }
                        Kromosom pomocni = TSPAlg.nadjiNajboljeg();
                        // najbolji is updated by copying the length and cities into the same
                        // object, so the reference handed to generacija never changes.
                        if (najbolji.DuljinaPuta>pomocni.DuljinaPuta)
                        {
                            najbolji.DuljinaPuta = pomocni.DuljinaPuta;
                            najbolji.Chromosome.Clear();
                            foreach( object o in pomocni.Chromosome)
                            {
                                najbolji.Chromosome.Add(o);
                            }
                            crtajStazu = true;
                        }
                        // Stop mode 0 runs a fixed number of generations, counted by
                        // nepromjenjeniGenerac.
                        if (parametri.UvjetZaustavljanja == 0 && parametri.BrojGeneracija == nepromjenjeniGenerac)
                        {
                            break;
                        }
                        // In stop mode 1 the limit check comes before the reset, so the run ends
                        // once the count of generations without improvement reaches
                        // NepromjenjeniNajbolji.
                        if (parametri.UvjetZaustavljanja == 1)
                        {
                            if (parametri.NepromjenjeniNajbolji == nepromjenjeniGenerac)
                            {
                                break;
                            }
                            else if (crtajStazu)
                            {
                                nepromjenjeniGenerac = 0;
                            }
                        }

                        nepromjenjeniGenerac++;
                        // Needed because sort() appends to SortPop rather than replacing it.
                        TSPAlg.SortPop.Clear();
                    }
                    break;

                case((short)1)://turnirska selekcija

                    // In tournament mode each child replaces the longest tour of its tournament,
                    // so the population size stays at VelPopulacije.
                    TSPAlg = new Algoritam(parametri.VelPopulacije,brGradova,kord);
                    najbolji = TSPAlg.nadjiNajboljeg();
                    crtajStazu = true;
                    int ot1 = r.Next(1,brGradova);
                    int ot2;
                    do
                    {
                        ot2 = r.Next(0,brGradova);
                    }
                    while (ot1<=ot2);
                    while (true)
                    {
                        generacija(TSPAlg, najbolji, nepromjenjeniGenerac, crtajStazu);
                        crtajStazu = false;
                        System.Collections.ArrayList pomocni = new System.Collections.ArrayList();
                        System.Collections.ArrayList pomocni3 = new System.Collections.ArrayList();
                        // Children bred per generation. pomocni3 holds random child numbers to
                        // mutate, drawn with repeats, so at most brojDijelova *
                        // VjerojatnostMutacije / 100 distinct children are mutated.
                        int brojDijelova = System.Convert.ToInt32((parametri.VelPopulacije)*(parametri.VjerojatnostKrizanja)/100);
                        for (int i = 0; i < brojDijelova * parametri.VjerojatnostMutacije / 100; i++)
                        {
                            pomocni3.Add(r.Next(brojDijelova));
                        }
                        for (int i=0; i<brojDijelova; i++)
                        {
                            // Starting from the best tour means any tournament member with a
                            // longer tour replaces it, leaving the longest member.
                            Kromosom najgori=TSPAlg.nadjiNajboljeg();
                            // Draws VelTurnira distinct members, and the j-- retry repeats a draw
                            // that hit an already chosen member, so VelTurnira must not exceed the
                            // population.
                            for(int j=0; j<parametri.VelTurnira; j++)
                            {
                                int rod = r.Next(parametri.VelPopulacije);
                                if (pomocni.Contains(TSPAlg.Populacija[rod]))
                                {
                                    j--;
                                    continue;
                                }
                                pomocni.Add(TSPAlg.Populacija[rod]);
                                if (((Kromosom)pomocni[j]).DuljinaPuta>najgori.DuljinaPuta)
                                    najgori=(Kromosom)pomocni[j];
                            }
                            // The worst tour leaves both the tournament and the population. The
                            // parents come from the remaining members, so VelTurnira needs to be
                            // at least 3 for the RodA != RodB loop to end.
                            pomocni.Remove(najgori);
                            TSPAlg.Populacija.Remove(najgori);
                            int RodA=r.Next(pomocni.Count);
                            int RodB;
                            do
                            {
                                RodB=r.Next(pomocni.Count);
                            }
                            while (RodA == RodB);
                            // ot1 and ot2 stay fixed for the whole run, as in the
                            // natural-selection branch.
                            Kromosom dijete=TSPAlg.krizaj((Kromosom)pomocni[RodA], (Kromosom)pomocni[RodB], parametri.VrstaKrizanja, ot1, ot2);
                            if (pomocni3.Contains(i))
                            {
                                TSPAlg.Populacija.Add(TSPAlg.mutiraj(dijete, parametri.VrstaMutacije));
                            }
                            else
                                TSPAlg.Populacija.Add(dijete);

                            // Cleared so the next tournament starts empty.
                            pomocni.Clear();
                        }
                        Kromosom pomocni2 = TSPAlg.nadjiNajboljeg();
                        if (najbolji.DuljinaPuta > pomocni2.DuljinaPuta)
                        {
                            najbolji.DuljinaPuta = pomocni2.DuljinaPuta;
                            najbolji.Chromosome.Clear();
                            foreach( object o in pomocni2.Chromosome)
                            {
                                najbolji.Chromosome.Add(o);
                            }
                            crtajStazu = true;
                        }

                        // Same stopping rules as the natural-selection branch.
                        if (parametri.UvjetZaustavljanja == 0 && parametri.BrojGeneracija == nepromjenjeniGenerac)
                        {
                            break;
                        }
                        if (parametri.UvjetZaustavljanja == 1)
                        {
                            if (parametri.NepromjenjeniNajbolji == nepromjenjeniGenerac)
                            {
                                break;
                            }
                            else if (crtajStazu)
                            {
                                nepromjenjeniGenerac = 0;
                            }
                        }

                        nepromjenjeniGenerac++;
                    }
                    break;
            }
            return najbolji;
        }

        /// <summary>
        /// Odabir jednog od moguca tri tipa krizanja
        /// </summary>
        private Kromosom krizaj(Kromosom rod1, Kromosom rod2, short tipKrizanja, int t1, int t2)
        {
            // Values 0 and 1 select the greedy crossovers. Any other value gives partially matched
            // crossover, with the cut points passed smaller-first because Pokreni draws t1 > t2.
            switch (tipKrizanja)
            {
                case((short)0):
                    return GreedySubtourCrossover(rod1, rod2);
                case((short)1):
                    return GreedyCrossover(rod1, rod2);
                default:
                    return PartiallyMatchedCrossover(rod1, rod2, t2, t1);
            }
        }

        /// <summary>
        /// Odabir jednog od moguca tri tipa mutacije
        /// </summary>
        private Kromosom mutiraj(Kromosom dijete, short tipMutacije)
        {
            // Any value other than 0 or 1 runs 2-opt, which changes the passed Kromosom itself
            // instead of a copy.
            switch (tipMutacije)
            {
                case((short)0):
                    return JednostavnaMutacija(dijete);
                case((short)1):
                    return GreedySwapMutacija(dijete);
                default:
                    return _2opt(dijete);
            }
        }

        // Deserialization

        public Algoritam(SerializationInfo info, StreamingContext contex)
        {


            // Key strings must match GetObjectData exactly, including "VjerojatnostSeleckije".
            udaljenosti = info.GetValue("Udaljenost", typeof(double[][])) as double[][];
            _brojGradova = info.GetInt32("BrojGradova");

            _velPopulacije = info.GetInt32("VelicinaPopulacije"); // postavak broja kromosoma u populaciji
            _vjerSelekcije = info.GetInt32("VjerojatnostSeleckije");
            _epsilon = info.GetDouble("Epsilon");

            Populacija = new ArrayList();
            SortPop = new ArrayList();
            
            // The population is not serialized, so a fresh random one of _velPopulacije members is
            // drawn; this needs the matrix and _brojGradova read above. The slucajni field
            // initializer runs for this constructor too.
            inicijaliziraj(_velPopulacije); // inicijalizacija populacije
        
        }

        //Serialization
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stores only the matrix and the numeric settings; Populacija and SortPop are not
            // saved.
            info.AddValue("Udaljenost", udaljenosti);
            info.AddValue("BrojGradova", _brojGradova);

            info.AddValue("VelicinaPopulacije", _velPopulacije);
            info.AddValue("VjerojatnostSeleckije", _vjerSelekcije);
            info.AddValue("Epsilon", _epsilon); 
        }

    }
}
