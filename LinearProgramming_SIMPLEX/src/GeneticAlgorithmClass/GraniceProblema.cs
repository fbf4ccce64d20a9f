/*
 * Computes, for a linear problem, a lower and an upper value per variable that box the region in
 * which solutions are searched. IzracunajGranice first sets both bound vectors to zero. It raises
 * each upper value to the largest ratio of a constraint's right-hand side to that variable's
 * coefficient. It then refines every variable's upper and lower value with grid searches in
 * odrediGornjeGranice and odrediDonjeGranice, which step by preciznostGranica and test points
 * through problem.Uvjeti. The constructor only allocates the vectors, so the bounds mean something
 * only after IzracunajGranice has run; the serialization members save and restore all four fields.
 */
using System;
using System.Runtime.Serialization;

namespace LinearProgramming_SIMPLEX.GeneticAlgorithmClass
{
    /// <summary>
    /// Klasa koja vam treba, da biste napravili izracunali granice (donju i gornju) unutar kojih se nazlazi traženo optimalno rješenje problema.
    /// </summary>
    [Serializable]
    class GraniceProblema : ISerializable
    {
        /// <summary>
        /// Per-variable lower and upper values, indexed like the problem's variables.
        /// IzracunajGranice rewrites them in place and temporarily swaps single entries during its
        /// refinement passes.
        /// </summary>
        private Vektor donjaGranica;
        private Vektor gornjaGranica;

        //Postavlja vam problem za koji je potrebno ćete da izračunate donje i gornje granice
        private Problem problem;

        //Preciznost na kojom cete da tražite donje i gornje granice (tj. sa kojim korakom ćete da pretražujete prostor rješenja) 
        private double preciznostGranica;


        /// <summary>
        /// postavlja vam se problem za koji želite da izračunate i konstrukturom za zadanu preciznost.
        /// </summary>
        /// <param name="inProblem"> ulazni problem</param>
        /// <param name="inPreciznostGranica">preciznost intervala pretraživanja</param>
        public GraniceProblema(Problem inProblem, double inPreciznostGranica)
        {
            problem = inProblem;
            // Both vectors are sized to DimenzijaProblema, and every loop below uses that same
            // count as their length.
            donjaGranica = new Vektor(problem.DimenzijaProblema);
            gornjaGranica = new Vektor(problem.DimenzijaProblema);
            preciznostGranica = inPreciznostGranica;
        }

        /// <summary>
        /// dotknete se donje granice
        /// </summary>
        public Vektor DonjaGranica
        {
            get
            {
                // Returns the field itself, which is a reference type, so a caller that changes
                // the vector changes the stored bound.
                return donjaGranica;
            }
        }

        /// <summary>
        /// dotknete se gornje granice
        /// </summary>
        public Vektor GornjaGranica
        {
            get
            {
                return gornjaGranica;
            }
        }


        /// <summary>
        /// Funkcija koja se koristi u izračunu granica. Postavlja gornje granice dobivene iz relacije uvjeta.
        /// </summary>
        /// <param name="dim">Indeks bazne varijable</param>
        /// <param name="v">Vektor koji sadrži granice projekcije matrice uvjeta</param>
        private void odrediGornjeGranice(int dim, Vektor v)
        {
            // Walks a grid downward like an odometer. Position 0 is swept from its upper to its
            // lower value, then positions 1, 2 and so on are lowered by one step with carry.
            // Position DimenzijaProblema-1, where the caller has placed variable dim, changes
            // slowest. The first point that passes Uvjeti ends the search and leaves its
            // coordinates in v. If the last position can no longer be lowered, it is set to -1 as
            // a not-found marker.
            while (true)
            {
                bool inSet = false;
                double offsetedX = gornjaGranica[0];

                // odredivanje indeksa koja smanjuje projekciju
                while (offsetedX >= donjaGranica[0])
                {
                    v[0] = offsetedX;
                    // The caller swapped variable dim into the last position, so swapping it back
                    // here gives Uvjeti a point in the problem's own variable order.
                    Vektor projection = new Vektor(v);
                    double tempVar = projection[dim];
                    projection[dim] = projection[problem.DimenzijaProblema - 1];
                    projection[problem.DimenzijaProblema - 1] = tempVar;

                    // The sweep stops at the first true result, so v[0] keeps the highest tested
                    // value for the current values of the other positions.
                    if (problem.Uvjeti(projection))
                    {
                        inSet = true;
                        break;
                    }
                    offsetedX -= preciznostGranica;
                }
                if (inSet) return;

                // Odometer step: a position that would fall below its lower value is reset to its
                // upper value and the carry moves on. The first position that can still be lowered
                // takes the step and ends the loop.
                for (int i = 0; i < problem.DimenzijaProblema; i++)
                {
                    if ((v[i] - preciznostGranica) < donjaGranica[i])
                        v[i] = gornjaGranica[i];
                    else
                    {
                        v[i] -= preciznostGranica;
                        break;
                    }
                }
                // Example with step 0.5, lower value 0 and last position at 0.4: 0.4 − 0.5 < 0, so
                // the search stops and reports -1.
                if ((v[problem.DimenzijaProblema - 1] - preciznostGranica) < donjaGranica[problem.DimenzijaProblema - 1])
                {
                    v[problem.DimenzijaProblema - 1] = -1;
                    return;
                }
            }
        }

        /// <summary>
        /// Funkcija koja se koristi u izračunu granica. Postavlja donje granice dobivene iz relacije uvjeta.
        /// </summary>
        /// <param name="dim">Indeks bazne varijable</param>
        /// <param name="v">Vektor koji sadrži granice projekcije matrice uvjeta</param>
        private void odrediDonjeGranice(int dim, Vektor v)
        {
            // Mirror of odrediGornjeGranice. The grid is walked upward from the lower values, and
            // a position that would pass its upper value wraps back to its lower value. The first
            // feasible point is kept in v, with -1 in the last position once the last coordinate
            // can no longer be raised.
            while (true)
            {
                bool inSet = false;
                double offsetedX = donjaGranica[0];

                // odredivanje indeksa koja povecava projekciju
                while (offsetedX <= gornjaGranica[0])
                {
                    v[0] = offsetedX;
                    Vektor projection = new Vektor(v);
                    double tempVar = projection[dim];
                    projection[dim] = projection[problem.DimenzijaProblema - 1];
                    projection[problem.DimenzijaProblema - 1] = tempVar;

                    if (problem.Uvjeti(projection))
                    {
                        inSet = true;
                        break;
                    }
                    offsetedX += preciznostGranica;
                }
                if (inSet) return;

                for (int i = 0; i < problem.DimenzijaProblema; i++)
                {
                    if ((v[i] + preciznostGranica) > gornjaGranica[i])
                        v[i] = donjaGranica[i];
                    else
                    {
                        v[i] += preciznostGranica;
                        break;
                    }
                }
                if ((v[problem.DimenzijaProblema - 1] + preciznostGranica) > gornjaGranica[problem.DimenzijaProblema - 1])
                {
                    v[problem.DimenzijaProblema - 1] = -1;
                    return;
                }
            }
        }

        /// <summary>
        /// Funkcija koja izracuna vam donju i gornju granicu problema postavljenog konstruktorom.
        /// </summary>
        public void IzracunajGranice()
        {
            try
            {
                // Both bounds start from zero, so the ratio step below can only raise an upper
                // value.
                for (int i = 0; i < donjaGranica.Velicina; i++)
                {
                    donjaGranica[i] = 0;
                    gornjaGranica[i] = 0;
                }

                // computationOfInterval becomes the identity matrix, so the product copies the
                // coefficient columns of MatricaUvjeta into computationOfLimits. Column
                // DimenzijaProblema of MatricaUvjeta holds the right-hand side and is left out of
                // the product.
                double[,] computationOfInterval = new double[problem.DimenzijaProblema, problem.DimenzijaProblema];
                double[,] computationOfLimits = new double[problem.BrojUvjeta, problem.DimenzijaProblema];
                

                for (int i = 0; i < problem.DimenzijaProblema; i++)
                {
                    for (int j = 0; j < problem.DimenzijaProblema; j++)
                    {
                        if (i == j) computationOfInterval[i, j] = 1;
                        else computationOfInterval[i, j] = 0;
                    }
                }
                for (int i = 0; i < problem.BrojUvjeta; i++)
                {
                    for (int j = 0; j < problem.DimenzijaProblema; j++)
                    {
                        for (int k = 0; k < problem.DimenzijaProblema; k++)
                        {
                            computationOfLimits[i, j] += problem.MatricaUvjeta[i, k] * computationOfInterval[k, j];
                        }
                    }
                }
                // Each nonzero coefficient is replaced by the right-hand side divided by it: the
                // value that variable reaches if it alone uses up the constraint. Zero
                // coefficients stay zero. Example: row [2, 4 | 8] gives 4 for the first variable
                // and 2 for the second.
                for (int i = 0; i < problem.BrojUvjeta; i++)
                {
                    for (int j = 0; j < problem.DimenzijaProblema; j++)
                    {
                        if (computationOfLimits[i, j] != 0)
                        {
                            computationOfLimits[i, j] = problem.MatricaUvjeta[i, problem.DimenzijaProblema] / computationOfLimits[i, j];
                        }
                    }
                }
                for (int i = 0; i < problem.DimenzijaProblema; i++)
                {
                    for (int j = 0; j < problem.BrojUvjeta; j++)
                    {
                        // The upper value becomes the largest ratio over all constraints, and
                        // negative ratios never lower it because it starts at zero. With row [2, 4
                        // | 8] and another row [1, 1 | 10], the first variable gets max(4, 10) =
                        // 10.
                        if (computationOfLimits[j, i] > gornjaGranica[i])
                            gornjaGranica[i] = computationOfLimits[j, i];
                        if (computationOfLimits[j, i] < donjaGranica[i] && computationOfLimits[j, i] > 0)
                            donjaGranica[i] = computationOfLimits[j, i];
                    }
                }

                // Upper pass: for each variable i, entry i of both v1 and gornjaGranica is swapped
                // into the last position and the grid search runs. Both swaps are then undone
                // before the result is read from v1[i].
                Vektor v1 = new Vektor(gornjaGranica);
                Vektor limitingV1 = new Vektor(problem.DimenzijaProblema);


                for (int i = 0; i < problem.DimenzijaProblema; i++)
                {
                    double temp = v1[i];
                    v1[i] = v1[problem.DimenzijaProblema - 1];
                    v1[problem.DimenzijaProblema - 1] = temp;
                    temp = gornjaGranica[i];
                    gornjaGranica[i] = gornjaGranica[problem.DimenzijaProblema - 1];
                    gornjaGranica[problem.DimenzijaProblema - 1] = temp;


                    odrediGornjeGranice(i, v1);
                    temp = v1[i];
                    v1[i] = v1[problem.DimenzijaProblema - 1];
                    v1[problem.DimenzijaProblema - 1] = temp;
                    temp = gornjaGranica[i];
                    gornjaGranica[i] = gornjaGranica[problem.DimenzijaProblema - 1];
                    gornjaGranica[problem.DimenzijaProblema - 1] = temp;

                    // After the swap back, a -1 from the search lands at index i. Otherwise the
                    // found value plus one step becomes the limit, a margin above the last
                    // feasible grid value. Example: found 3.5 with step 0.5 gives 4.0.
                    if (v1[i] != -1)
                    {
                        limitingV1[i] = v1[i] + preciznostGranica;
                    }
                    else
                    {
                        limitingV1[i] = gornjaGranica[i];
                    }

                    // v1 is reset to the rough upper values, except that position i keeps its new
                    // limit, before the next variable's search.
                    for (int j = 0; j < problem.DimenzijaProblema; j++)
                        v1[j] = gornjaGranica[j];
                    v1[i] = limitingV1[i];
                }

                // gornjaGranica sada bi trebalo da sadrzi vektor koji cini efektivna gornja granica
                for (int i = 0; i < problem.DimenzijaProblema; i++)
                {
                    // Limits are written back only after the whole pass, so every search in it saw
                    // the same rough upper values in gornjaGranica.
                    gornjaGranica[i] = limitingV1[i];
                }



                // Lower pass, same scheme with odrediDonjeGranice and donjaGranica swapped. The
                // found value is taken without a margin, and -1 falls back to the current lower
                // value.
                Vektor v2 = new Vektor(donjaGranica);
                Vektor limitingV2 = new Vektor(problem.DimenzijaProblema);
                for (int i = 0; i < problem.DimenzijaProblema; i++)
                {
                    double temp = v2[i];

                    v2[i] = v2[problem.DimenzijaProblema - 1];
                    v2[problem.DimenzijaProblema - 1] = temp;
                    temp = donjaGranica[i];
                    donjaGranica[i] = donjaGranica[problem.DimenzijaProblema - 1];
                    donjaGranica[problem.DimenzijaProblema - 1] = temp;

                    odrediDonjeGranice(i, v2);
                    temp = v2[i];
                    v2[i] = v2[problem.DimenzijaProblema - 1];
                    v2[problem.DimenzijaProblema - 1] = temp;
                    temp = donjaGranica[i];
                    donjaGranica[i] = donjaGranica[problem.DimenzijaProblema - 1];
                    donjaGranica[problem.DimenzijaProblema - 1] = temp;
                    if (v2[i] != -1)
                    {
                        limitingV2[i] = v2[i];
                    }
                    else
                    {
                        limitingV2[i] = donjaGranica[i];
                    }
                    for (int j = 0; j < problem.DimenzijaProblema; j++)
                        v2[j] = donjaGranica[j];
                    v2[i] = limitingV2[i];
                }

                // donjaGranica sada bi trebalo da sadrzi vektor koji cini efektivna donja granica
                for (int i = 0; i < problem.DimenzijaProblema; i++)
                {
                    donjaGranica[i] = limitingV2[i];
                }

                // fixing upper/lower limits
                for (int i = 0; i < problem.DimenzijaProblema; i++)
                {
                    // A range narrower than one step is widened: the lower value goes to zero, and
                    // an upper value of exactly zero becomes one step. Example with step 0.1:
                    // lower 0 and upper 0 become 0 and 0.1.
                    if (gornjaGranica[i] - donjaGranica[i] < preciznostGranica)
                    {
                        if (gornjaGranica[i] == 0)
                            gornjaGranica[i] += preciznostGranica;
                        donjaGranica[i] = 0;
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Stop aborts the search, and the abort is passed on unchanged.
                throw;
            }
            catch (Exception e)
            {
                // Any other failure is rethrown as a plain Exception carrying only the message, so
                // callers see neither the original exception type nor its stack trace.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Deserialization constructor. Its keys must match those written in GetObjectData. The as
        /// casts yield null instead of throwing when a stored value is not of the expected type.
        /// </summary>
        public GraniceProblema(SerializationInfo info, StreamingContext contex)
        {
            donjaGranica = info.GetValue("DonjaGranica", typeof(Vektor)) as Vektor;
            gornjaGranica = info.GetValue("GornjaGranica", typeof(Vektor)) as Vektor;
            problem = info.GetValue("Problem", typeof(Problem)) as Problem;
            preciznostGranica = (double)info.GetValue("PreciznostGranica", typeof(double));

        }


        /// <summary>
        /// Writes all four fields, including the whole Problem, under the keys that the
        /// deserialization constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("DonjaGranica", donjaGranica);
            info.AddValue("GornjaGranica", gornjaGranica);
            info.AddValue("Problem", problem);
            info.AddValue("PreciznostGranica", preciznostGranica);
        }

    }
}
