/*
 * Holds a linear program made of objective coefficients, constraint rows and one relation operator
 * per row. It gives the genetic algorithm the objective value of a point and a check that a point
 * meets every constraint. The fields are saved and restored under matching keys.
 */
using System;
using System.Runtime.Serialization;

namespace LinearProgramming_SIMPLEX.GeneticAlgorithmClass
{
    [Serializable]
    class Problem : ISerializable
    {
        #region ClassAtributes
        private double[] matricaCilja;
        /// <summary>
        /// Each row holds dimenzijaProblema coefficients followed by its right-hand side in column
        /// dimenzijaProblema, so a row has dimenzijaProblema + 1 columns.
        /// </summary>
        private double[,] matricaUvjeta;
        /// <summary>
        /// One operator per row, matched by index; Uvjeti recognises "&lt;=", "&gt;=", "=", "&lt;"
        /// and "&gt;".
        /// </summary>
        private string[] operatorOdnosa;
        private int dimenzijaProblema;
        private int brojUvjeta;
        /// <summary>
        /// Half-width of the band that a "=" row accepts around its right-hand side.
        /// </summary>
        private double preciznostJednakoUvjeta;
        #endregion

        #region Konstruktor
        public Problem(double[] inMatricaCilja, double[,] inMatricaUvjeta, string[] inOperatorOdnosa, int inDimenzijaProblema, int inBrojUvjeta, double inPreciznostJednakoUvjeta)
        {
            matricaCilja = inMatricaCilja;
            matricaUvjeta = inMatricaUvjeta;
            operatorOdnosa = inOperatorOdnosa;
            dimenzijaProblema = inDimenzijaProblema;
            brojUvjeta = inBrojUvjeta;
            preciznostJednakoUvjeta = inPreciznostJednakoUvjeta;
        }
        #endregion

        #region propertyClass
        public int DimenzijaProblema
        {
            get
            {
                return dimenzijaProblema;
            }   
        }

        /// <summary>
        /// Returns the stored array itself, so changes made through it change the problem.
        /// </summary>
        public double[] MatricaCilja
        {
            get
            {
                return matricaCilja;
            }
        }

        public double[,] MatricaUvjeta
        {
            get
            {
                return matricaUvjeta;
            }
        }

        public string[] MatricaOdnosa
        {
            get
            {
                return operatorOdnosa;
            }
        }

        public int BrojUvjeta
        {
            get
            {
                return brojUvjeta;
            }
        }

        public double PreciznostJednakoUvjeta
        {
            get
            {
                return preciznostJednakoUvjeta;
            }
        }
        #endregion

        #region metodeKlase
        /// <summary>
        /// Dot product of the point with the objective coefficients; for example, c = [3, 2] and v
        /// = [1, 4] give 3 + 8 = 11.
        /// </summary>
        public double IzracunajFunkCilja( Vektor v)
        {
            double rez = 0;
            for (int i = 0; i < dimenzijaProblema; i++)
            {
                rez = rez + v[i] * matricaCilja[i];
            }
            return rez;
        }

        /// <summary>
        /// Checks rows in order and returns false at the first row that is not met; with zero rows
        /// it returns true. An operator string the switch does not match leaves uvjet as the
        /// previous row set it, or false for the first row.
        /// </summary>
        public bool Uvjeti(Vektor v)
        {
            int iter = 0;
            bool uvjet = false;
            for (int i = 0; i < brojUvjeta; i++)
            {
                double lijevaStrana = 0;
                for (int j = 0; j < dimenzijaProblema; j++)
                {
                    lijevaStrana += matricaUvjeta[i, j] * v[j];
                }
                // iter advances in step with i, so operator k belongs to row k.
                switch(operatorOdnosa[iter])
                {
                    case "<=":
                        if (lijevaStrana <= matricaUvjeta[i, dimenzijaProblema])
                            uvjet = true;
                        else
                            uvjet = false;
                        break;
                    case ">=":
                        if (lijevaStrana >= matricaUvjeta[i, dimenzijaProblema])
                            uvjet = true;
                        else
                            uvjet = false;
                        break;
                    // For example, right side 10 with precision 0.01 accepts any left side from
                    // 9.99 through 10.01 inclusive.
                    case "=":
                        if (lijevaStrana <= matricaUvjeta[i, dimenzijaProblema] + preciznostJednakoUvjeta
                            &&
                            lijevaStrana >= matricaUvjeta[i, dimenzijaProblema] - preciznostJednakoUvjeta)
                            uvjet = true;
                        else
                            uvjet = false;
                        break;
                    case "<":
                        if (lijevaStrana < matricaUvjeta[i, dimenzijaProblema])
                            uvjet = true;
                        else
                            uvjet = false;
                        break;
                    case ">":
                        if (lijevaStrana > matricaUvjeta[i, dimenzijaProblema])
                            uvjet = true;
                        else
                            uvjet = false;
                        break;
                }
                if (uvjet == false)
                    return false;
                iter++;
            }
            return true;
        }
        #endregion
        #region SerializationMethods
        /// <summary>
        /// Keys and types must match those written by GetObjectData.
        /// </summary>
        public Problem(SerializationInfo info, StreamingContext contex)
        {
            matricaCilja = (info.GetValue("MatricaCilja", typeof(double[]))) as double[];
            matricaUvjeta = (info.GetValue("MatricaUvjeta", typeof(double[,]))) as double[,];
            operatorOdnosa = (info.GetValue("OperatorOdnosa", typeof(string[]))) as string[];
            dimenzijaProblema = (int)info.GetValue("DimenzijaProblema", typeof(int));
            brojUvjeta = (int)info.GetValue("BrojUvjeta", typeof(int));
            preciznostJednakoUvjeta = (double)info.GetValue("PreciznostJednakoUvjeta", typeof(double));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("MatricaCilja", matricaCilja);
            info.AddValue("MatricaUvjeta", matricaUvjeta);
            info.AddValue("OperatorOdnosa", operatorOdnosa);
            info.AddValue("DimenzijaProblema", dimenzijaProblema);
            info.AddValue("BrojUvjeta", brojUvjeta);
            info.AddValue("PreciznostJednakoUvjeta", preciznostJednakoUvjeta);
        }
        #endregion    
    }
}
