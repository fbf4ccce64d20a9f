/*
 * Holds a serializable set of numeric and boolean settings as public fields. A new instance starts
 * from the values in Default(), and the copy constructor duplicates another instance field by
 * field. Because every field is a value type, a copy shares no state with its source.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CommonClass;
using TravelingSalesmanProblem_TSP;
using TravelingSalesmanProblem_TSP.InputFileParsers;

namespace TravelingSalesmanProblem_TSP.GeneticAlgorithmClass
{
    /// <summary>
    /// The attribute lets serialization write all the public fields along with any object graph
    /// that references an instance.
    /// </summary>
    [Serializable]
    public class Parametri
    {
        public int VelPopulacije;
        public short UvjetZaustavljanja;
        public int BrojGeneracija;
        public int NepromjenjeniNajbolji;
        public bool BrisanjeDuplikata;

        public short VrstaSelekcije;
        public short VjerojatnostKrizanja;
        public double Epsilon;
        public short VelTurnira;

        public short VrstaKrizanja;

        public short VrstaMutacije;
        public short VjerojatnostMutacije;

        /// <summary>
        /// Calling Default here means a freshly built instance never holds the all-zero values the
        /// fields would otherwise start with.
        /// </summary>
        public Parametri()
        {
            Default();
        }

        /// <summary>
        /// Copies all twelve fields. A field added to the class must also be added here and in
        /// Default, or copies will keep the type's zero value. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public Parametri(Parametri parametri)
        {
            VelPopulacije = parametri.VelPopulacije;
            UvjetZaustavljanja = parametri.UvjetZaustavljanja;
            BrojGeneracija = parametri.BrojGeneracija;
            NepromjenjeniNajbolji = parametri.NepromjenjeniNajbolji;
            BrisanjeDuplikata = parametri.BrisanjeDuplikata;

            VrstaSelekcije = parametri.VrstaSelekcije;
            VjerojatnostKrizanja = parametri.VjerojatnostKrizanja;
            Epsilon = parametri.Epsilon;
            VelTurnira = parametri.VelTurnira;

            VrstaKrizanja = parametri.VrstaKrizanja;
            VrstaMutacije = parametri.VrstaMutacije;
            VjerojatnostMutacije = parametri.VjerojatnostMutacije;
        }

        // parametri s kojima program po defaultu radi
        public void Default()
        {
            // Every field is overwritten, so calling Default on an existing instance resets it
            // completely.
            VelPopulacije = 100;
            UvjetZaustavljanja = 0;
            BrojGeneracija = 100;
            NepromjenjeniNajbolji = 10;
            BrisanjeDuplikata = false;

            VrstaSelekcije = 0;
            VjerojatnostKrizanja = 30;
            Epsilon = 0.00005;
            VelTurnira = 3;

            VrstaKrizanja = 0; 
            VrstaMutacije = 2;
            VjerojatnostMutacije = 10;          
        }
    }
}
