/*
 * Declares six named keyword constants for the simplex input parsers.
 */
using System.Windows.Forms;

namespace LinearProgramming_SIMPLEX.InputFileParsers
{
    public enum KeyWordsSimplex
    { 
        matricaCilja, matricaUvjeta, operatorOdnosa, dimenzijaProblema,
        brojUvjeta, max
    }
}
