/*
 * Wraps a fixed-length array of doubles with indexed access and ISerializable support. The array
 * is stored under the single key "Elementi". The copy constructor clones the array, so the copy
 * and its source do not share elements.
 */
using System;

namespace LinearProgramming_SIMPLEX.GeneticAlgorithmClass
{
    [Serializable()]
    class Vektor : System.Runtime.Serialization.ISerializable
    {
        double[] elementi;

        public Vektor(Vektor v)
        {
            this.elementi = (double[])v.elementi.Clone();
        }

        public Vektor(int velicina)
        {
            elementi = new double[velicina];
        }

        public int Velicina
        {
            get
            {
                return elementi.Length;
            }
        }

        public double this[int index]
        {
            get
            {
                return elementi[index];
            }
            set
            {
                elementi[index] = value;
            }
        }

        public Vektor(System.Runtime.Serialization.SerializationInfo info,
           System.Runtime.Serialization.StreamingContext contex)
        {
            // Must use the same key that GetObjectData writes, or the array comes back null.
            elementi = info.GetValue("Elementi", typeof(double[])) as double[];
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
           System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Elementi", elementi);
        }
    }
}
