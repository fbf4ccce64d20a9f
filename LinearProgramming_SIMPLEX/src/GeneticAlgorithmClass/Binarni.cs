/*
 * Stores an unsigned integer as a fixed-length bool array with the least significant bit at index
 * 0. The constructor checks that the value fits and then fills the bits. Broj converts between the
 * number and the bits in both directions, and the indexer reads or writes single bits as 0 or 1.
 */
using System;

namespace LinearProgramming_SIMPLEX.GeneticAlgorithmClass
{
    class Binarni
    {
        public Binarni(uint broj, uint velicina)
        {
            // For example, velicina 3 allows values 0 to 7, so broj 8 throws.
            if (broj >= Math.Pow(2, velicina)) throw new ApplicationException("Zadani broj je prevelik za odabranu velicinu");
            binBroj = new bool[velicina];
            PretvoriUBinarni(broj);
        }

        public uint Velicina 
        {
            get
            {
                return (uint)this.binBroj.Length;
            }
        }

        public uint Broj 
        {
            get
            {
                return this.PretvoriUBroj();
            }
            set
            {
                PretvoriUBinarni (value);
            }
        }

        private void PretvoriUBinarni(uint broj)
        {
            uint temp = broj;
            // Fills exactly Velicina bits by repeated halving, so 6 with size 4 gives bits 0,1,1,0
            // from index 0. Bits beyond Velicina in a value set through Broj are dropped.
            for (int i = 0; i < this.Velicina; temp /= 2, i++)
            {
                if (temp % 2 == 1)
                    this[i] = 1;
                else
                    this[i] = 0;
            }
        }
        private uint PretvoriUBroj()
        {
            uint temp = 0;
            for(int i = 0; i < this.Velicina; i++)
            {
                if (this[i] == 1)
                    temp = temp | ((uint)1 << i);
            }
            return temp;
        }

        public uint this[int index]
        {
            get
            {
                return Convert.ToUInt32(binBroj[index]);
            }
            set
            {
                // Any nonzero value stores true.
                binBroj[index] = Convert.ToBoolean(value);
            }
        }

        private Boolean[] binBroj;
    }
}
