/*
 * Reads a linear program written as ';'-separated text fields and turns it into arrays for a
 * solver. Start counts the constraint fields and reads the dimension from the dim field. It then
 * allocates the objective vector and constraint matrix and sends each field to FunkcijaCilja or
 * Uvjeti. Those methods scan the text one character at a time and write coefficients into the
 * shared arrays by variable index. GetResult hands the arrays out in a dictionary keyed by
 * KeyWordsSimplex. The constructors and SetInputText only store text, so Start must run before any
 * result exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using CommonClass;

namespace LinearProgramming_SIMPLEX.InputFileParsers
{
    #region Simplex

    /// <summary>
    /// Each Start call reallocates the arrays and overwrites any earlier parse held in these
    /// fields.
    /// </summary>
    [Serializable]
    class Simplex : IInputParser
    {
        private string textProblema;
        private int dimenzijaProblema;
        private int brojUvjeta;
        private double[] matricaCilja;
        /// <summary>
        /// Has one row per constraint. The first dimenzijaProblema columns hold coefficients and
        /// the last column holds the right-hand side.
        /// </summary>
        private double[,] matricaUvjeta;
        /// <summary>
        /// Holds one relation per constraint row, made of one or two of the characters '&lt;',
        /// '&gt;' and '=' as written, such as "&lt;=".
        /// </summary>
        private string[] operatorOdnosa;
        private bool max;


        public Dictionary<object, object> GetResult
        {
            get
            {
                // Before Start has run the arrays are null, and so is the result.
                if ((matricaCilja == null || matricaUvjeta == null || operatorOdnosa == null)) return null;

                // A new dictionary is built on each read, but it holds this parser's own arrays,
                // so changes made through it reach the parser.
                Dictionary<object, object> retVal = new Dictionary<object, object>();
                retVal.Add(KeyWordsSimplex.matricaCilja, matricaCilja);
                retVal.Add(KeyWordsSimplex.matricaUvjeta, matricaUvjeta);
                retVal.Add(KeyWordsSimplex.operatorOdnosa, operatorOdnosa);
                retVal.Add(KeyWordsSimplex.dimenzijaProblema, dimenzijaProblema);
                retVal.Add(KeyWordsSimplex.brojUvjeta, brojUvjeta);
                retVal.Add(KeyWordsSimplex.max, max);
                return retVal;
            }
        }

        /// <summary>
        /// Only stores the text. Start has to run again before GetResult reflects it.
        /// </summary>
        public string SetInputText
        {
            set
            {
                this.textProblema = value;
            }
        }

        public Simplex(string inputText)
        {
            this.textProblema = inputText;
        }

        /// <summary>
        /// Reads the rest of the stream. The reader is not closed here.
        /// </summary>
        public Simplex(StreamReader inputFile)
        {
            this.textProblema = inputFile.ReadToEnd();
        }

        /// <summary>
        /// Parsira "dim=x"; gdje x je broj dimenzija
        /// </summary>
        /// <param name="ulaz"></param>
        private void Dimenzija(string ulaz)
        {
            StringBuilder broj = new StringBuilder();
            int i = 0;

            while (i < ulaz.Length)
            {
                if (char.IsDigit(ulaz[i]))
                {
                    broj.Append(ulaz[i]);
                }
                i++;
            }

            // Every digit in the field is joined, so "dim=12" gives 12. A field with no digit
            // gives an empty string, and Convert.ToInt32 throws a FormatException.
            this.dimenzijaProblema = Convert.ToInt32(broj.ToString());
        }

        /// <summary>
        /// Parsira funkciju cilja kojoj je oblik: "max/min 0.3x1 + -0.4x2 + 3x3"
        /// </summary>
        /// <param name="uvjet"></param>
        private void FunkcijaCilja(string uvjet)
        {
            // After leading whitespace (a line break before the field), the field must start with
            // exactly four characters like "max ".
            uvjet = uvjet.TrimStart().Remove(0, 4);//uklanjanje "max " ili "min " dijela

            int i = 0;
            // A new NumberFormatInfo does not depend on culture, so '.' is the decimal separator
            // whatever culture the machine uses.
            System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
            provider.NumberGroupSeparator = ".";
            while (i < uvjet.Length)
            {
                StringBuilder koeficijent = new StringBuilder();
                // A term starts at a sign or a digit. The scan below stops only at 'x' or '*', so
                // such a term must contain one of them before the text ends, or indexing runs past
                // the end and throws.
                if (uvjet[i] == '-' || uvjet[i] == '+' || Char.IsDigit(uvjet[i]))
                {
                    // A leading '-' sets the sign. For "+ -0.4x2", the '-' after the '+' is taken
                    // by the scan below while no digit has been read yet.
                    if (uvjet[i] == '-') koeficijent.Append('-');
                    while (!(uvjet[i] == 'x') && !(uvjet[i] == '*'))
                    {
                        if (Char.IsDigit(uvjet[i]) || uvjet[i] == '.' || (uvjet[i] == '-' && koeficijent.Length == 0))
                            koeficijent.Append(uvjet[i]);//nakupljanje koeficijenta
                        i++;
                    }

                    // A bare sign or no number at all gives a coefficient of 1: "-x2" reads as
                    // "-1" and "+ x3" reads as "1".
                    if (koeficijent.Length == 1 && koeficijent.ToString().Contains("-") || koeficijent.Length == 0)
                        koeficijent.Append(1);

                    // For "3*x1" both the '*' and the 'x' are skipped. Otherwise only the 'x' is
                    // skipped.
                    if (uvjet[i] == '*')
                        i = i + 2;
                    else
                        i++;

                    StringBuilder redniBroj = new StringBuilder();
                    while (i < uvjet.Length && Char.IsDigit(uvjet[i]))
                    {
                        redniBroj.Append(uvjet[i]);//nakupljanje rednog broja koeficijenta
                        i++;
                    }
                    // Variable numbers are 1-based, so "x1" writes index 0. A number above
                    // dimenzijaProblema throws IndexOutOfRangeException, and an 'x' with no digits
                    // makes int.Parse throw. Tracing "3x1 + -2x2" gives matricaCilja[0] = 3 and
                    // matricaCilja[1] = -2.
                    matricaCilja[int.Parse(redniBroj.ToString()) - 1] = Convert.ToDouble(koeficijent.ToString(), provider);
                    // The character after the index, such as the '-' of "3x1-2x2", starts the next
                    // term.
                    continue;
                }
                // A term with no sign or number in front, like "x2" right after the prefix, gets a
                // coefficient of 1.
                if (i < uvjet.Length && uvjet[i] == 'x')
                {
                    i++;
                    StringBuilder redniBroj = new StringBuilder();
                    while (i < uvjet.Length && Char.IsDigit(uvjet[i]))
                    {
                        redniBroj.Append(uvjet[i]);//nakupljanje rednog broja koeficijenta
                        i++;
                    }
                    matricaCilja[int.Parse(redniBroj.ToString()) - 1] = 1;
                    continue;
                }
                // Spaces and any other characters between terms are skipped one at a time.
                i++;
            }
        }

        /// <summary>
        /// Parsira uvjete: "u1 =>  0.3x1 + -0.4x2 + 3x3 <= -30"
        /// </summary>
        /// <param name="uvjet"></param>
        /// <param name="brojUvjeta"></param>
        private void Uvjeti(string uvjet, int brojUvjeta)
        {
            // After leading whitespace (a line break before the field), the label is assumed to be
            // two characters, like "u1". Longer labels leave extra digits that get parsed as
            // coefficients.
            uvjet = uvjet.TrimStart().Remove(0, 2);//uklanjanje "u1" dijela

            int i = 0;
            System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
            provider.NumberGroupSeparator = ".";

            while (i < uvjet.Length)
            {
                StringBuilder koeficijent = new StringBuilder();
                if (uvjet[i] == '-' || uvjet[i] == '+' || Char.IsDigit(uvjet[i]))
                {
                    if (uvjet[i] == '-') koeficijent.Append('-');
                    while (!(uvjet[i] == 'x') && !(uvjet[i] == '*'))
                    {
                        if (Char.IsDigit(uvjet[i]) || uvjet[i] == '.' || (uvjet[i] == '-' && koeficijent.Length == 0))
                            koeficijent.Append(uvjet[i]);
                        i++;
                    }

                    if (koeficijent.Length == 1 && koeficijent.ToString().Contains("-") || koeficijent.Length == 0)
                        koeficijent.Append(1);

                    if (uvjet[i] == '*')
                        i = i + 2;
                    else
                        i++;

                    StringBuilder redniBroj = new StringBuilder();
                    while (i < uvjet.Length && Char.IsDigit(uvjet[i]))
                    {
                        redniBroj.Append(uvjet[i]);
                        i++;
                    }
                    // Uses the same term parsing as FunkcijaCilja, but writes into row brojUvjeta
                    // of matricaUvjeta.
                    matricaUvjeta[brojUvjeta, int.Parse(redniBroj.ToString()) - 1] = Convert.ToDouble(koeficijent.ToString(), provider);
                    // The character after the index, such as the '-' or '<' of "3x1-2x2<=4",
                    // starts the next term or the operator.
                    continue;
                }
                else
                {
                    if (i < uvjet.Length && uvjet[i] == 'x')
                    {
                        i++;
                        StringBuilder redniBroj = new StringBuilder();
                        while (i < uvjet.Length && Char.IsDigit(uvjet[i]))
                        {
                            redniBroj.Append(uvjet[i]);
                            i++;
                        }
                        matricaUvjeta[brojUvjeta, int.Parse(redniBroj.ToString()) - 1] = 1;
                        continue;
                    }
                    else
                        if (i < uvjet.Length && (uvjet[i] == '<' || uvjet[i] == '>' || uvjet[i] == '='))
                        {
                            StringBuilder operatorOdnosa = new StringBuilder();
                            operatorOdnosa.Append(uvjet[i]);

                            // A two-character operator such as "<=" is taken whole. The operator
                            // cannot be the last character, because the next one is always read.
                            if (uvjet[i + 1] == '<' || uvjet[i + 1] == '>' || uvjet[i + 1] == '=')
                            {
                                i++;
                                operatorOdnosa.Append(uvjet[i]);
                            }

                            this.operatorOdnosa[brojUvjeta] = operatorOdnosa.ToString();
                            StringBuilder vrijednostDesneStrane = new StringBuilder();

                            // Everything after the operator is the right-hand side. Only digits,
                            // '.' and '-' are kept, so "<= -30" gives -30, and variable terms
                            // after the operator would be merged into the number.
                            while (i < uvjet.Length)
                            {
                                if (Char.IsDigit(uvjet[i]) || uvjet[i] == '.' || uvjet[i] == '-')
                                {
                                    vrijednostDesneStrane.Append(uvjet[i]);
                                }
                                i++;
                            }
                            // With dim 2, tracing "u1 2x1 + x2 <= 10" gives the row 2, 1, 10 and
                            // the operator "<=". An empty right side makes double.Parse throw.
                            this.matricaUvjeta[brojUvjeta, dimenzijaProblema] = double.Parse(vrijednostDesneStrane.ToString(), provider);
                        }
                }
                // After the right-hand side is read, i equals the length, so this step ends the
                // loop.
                i++;
            }
        }

        public void Start()
        {
            // Newlines become spaces so a problem can span several lines. Only ';' separates
            // fields.
            textProblema = textProblema.Replace('\n', ' ');
            // Trailing whitespace, with the '\r' of Windows line endings, is trimmed so that the
            // text after the last ';' does not become a field that is only whitespace and gets
            // rejected.
            this.textProblema = textProblema.TrimEnd();
            // Empty fields, such as the one between ";;", are dropped. A field of only spaces
            // between two ';' is kept and rejected below.
            string[] ulaznaPolja = textProblema.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            int brojUvjetaTemp = 0, brojUvjetaTemp1 = 0;

            foreach (string param in ulaznaPolja)
            {
                // Any field containing 'u' counts as a constraint. The words dim, max and min
                // contain no 'u', so for such input the count equals the number of constraint
                // rows.
                if (param.Contains("u")) ++brojUvjetaTemp;
            }
            brojUvjeta = brojUvjetaTemp;

            foreach (string param in ulaznaPolja)
            {
                // Only the first field containing "dim" is used. If there is none, the dimension
                // keeps its earlier value (0 for a new parser), and any variable index then
                // throws.
                if (param.Contains("dim"))
                {
                    Dimenzija(param);
                    break;//dimenzija u jednom problemu mora biti zadana samo jednom
                }
            }

            // Allocation waits until the dimension is known, so the dim field may appear anywhere
            // in the text.
            matricaCilja = new double[dimenzijaProblema];
            matricaUvjeta = new double[brojUvjetaTemp, dimenzijaProblema + 1];
            operatorOdnosa = new string[brojUvjetaTemp];

            foreach (string param in ulaznaPolja)
            {
                // Max and min are tested before 'u', so an objective field is never parsed as a
                // constraint. If both "max" and "min" appear, "max" wins.
                if (param.Contains("max") || param.Contains("min"))
                {
                    if (param.Contains("max")) max = true;
                    else max = false;
                    FunkcijaCilja(param);
                }
                else
                    if (param.Contains("u"))
                    {
                        // Rows are numbered from 0 in the order the constraint fields appear.
                        Uvjeti(param, brojUvjetaTemp1++);
                    }
                    else
                        if (!param.Contains("dim") && !string.IsNullOrEmpty(param))
                        {
                            throw new FormatException("Neispravno zadan problem linearnog programa!");
                        }
            }
        }
    }

    #endregion
}
