using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LinearProgramming_SIMPLEX.GeneticAlgorithmClass
{
    /// <summary>
    /// Parses the problem text into an objective vector, a constraint matrix with the right-hand
    /// side in its last column, one relation operator per constraint, and the max/min flag. Call
    /// Start before reading any property; until then they are zero or null.
    /// </summary>
    class Parser
    {
        #region Private Atributi

        private string textProblema;
        private int dimenzijaProblema;
        private int brojUvjeta;
        private double[] matricaCilja;
        private double[,] matricaUvjeta;
        private string[] operatorOdnosa;
        private bool max;

        #endregion

        #region Konstruktor

        public Parser(string inTextProblema)
        {
            textProblema = inTextProblema;
        }

        #endregion

        #region Esencijalna funkcionalnost

        #region Dohvat podataka

        public int DimenzijaProblema
        {
            get
            {
                return dimenzijaProblema;
            }
        }

        public int BrojUvjeta
        {
            get
            {
                return brojUvjeta;
            }
        }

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

        public bool Max
        {
            get
            {
                return max;
            }
        }

        #endregion

        /// <summary>
        /// Parsira "dim=x"; gdje x je broj dimenzija
        /// </summary>
        /// <param name="ulaz"></param>
        private void Dimenzija(string ulaz)
        {
            StringBuilder broj = new StringBuilder();
            int i = 0;

            while(i < ulaz.Length)
            {
                if (char.IsDigit(ulaz[i]))
                {
                    broj.Append(ulaz[i]);
                }
                i++;
            }

            // Every digit in the field is concatenated, so "dim=3" gives 3, but a field like
            // "dim=1 2" would give 12. No digits makes Convert.ToInt32 throw on the empty string.
            this.dimenzijaProblema = Convert.ToInt32(broj.ToString());
        }

        /// <summary>
        /// Parsira funkciju cilja kojoj je oblik: "max/min 0.3x1 + -0.4x2 + 3x3"
        /// </summary>
        /// <param name="uvjet"></param>
        private void FunkcijaCilja(string uvjet)
        {
            // Leading whitespace left from a previous line is dropped first. This then assumes the
            // field starts with exactly four characters such as "max ", and a field shorter than
            // four characters throws.
            uvjet = uvjet.TrimStart().Remove(0,4);//uklanjanje "max " ili "min " dijela

            int i = 0;
            // Only the group separator is set. The decimal separator keeps the invariant default
            // '.', so "0.3" parses the same whatever the user's culture is.
            System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
            provider.NumberGroupSeparator = ".";
            while (i < uvjet.Length)
            {
                StringBuilder koeficijent = new StringBuilder();
                if (uvjet[i] == '-' || uvjet[i] == '+' || Char.IsDigit(uvjet[i]))
                {
                    // The sign is taken from the first character, or, as in "+ -0.4x2", from a '-'
                    // the scan below meets before any digit, which gives -0.4.
                    if (uvjet[i] == '-') koeficijent.Append('-');
                    // This scan has no length check. A term with a sign or digit but no following
                    // 'x' or '*' runs off the end and throws IndexOutOfRangeException.
                    while (!(uvjet[i] == 'x') && !(uvjet[i] == '*'))
                    {
                        if (Char.IsDigit(uvjet[i]) || uvjet[i] == '.' || (uvjet[i] == '-' && koeficijent.Length == 0))
                            koeficijent.Append(uvjet[i]);//nakupljanje koeficijenta
                        i++;
                    }
                    
                    // A bare "x2" or "-x2" has no written number. This turns "" into "1" and "-"
                    // into "-1", so the coefficient is ±1.
                    if (koeficijent.Length == 1 && koeficijent.ToString().Contains("-") || koeficijent.Length == 0) 
                        koeficijent.Append(1);
                    
                    // '*' is assumed to be followed by 'x'. For example, in "3*x2" the index moves
                    // two places, past both "*" and "x", to land on the digit.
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
                    // Variable indices start at 1 in the text. "x0", or an index greater than dim,
                    // falls outside the array, and a missing index makes int.Parse throw.
                    matricaCilja[int.Parse(redniBroj.ToString()) - 1] = Convert.ToDouble(koeficijent.ToString(), provider);
                    // The character after the index, such as the '-' of "3x1-2x2", starts the next
                    // term.
                    continue;
                }
                // This handles a term that starts directly with 'x' and so has an implied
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
            // After leading whitespace left from a previous line, the code assumes the constraint
            // label has exactly two characters, like "u1". For "u10" the '0' stays in the text and
            // is read as a coefficient term.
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
                        
                    if(koeficijent.Length == 1 && koeficijent.ToString().Contains("-") || koeficijent.Length == 0)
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
                    // Row brojUvjeta holds this constraint. The coefficient goes into the column
                    // given by the variable index minus one.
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

                            // This accepts two-character operators such as "<=", ">=" or "=>". It
                            // reads i+1 without checking bounds, so an operator at the very end of
                            // the field throws.
                            if (uvjet[i+1] == '<' || uvjet[i+1] == '>' || uvjet[i+1] == '=')
                            {
                                i++;
                                operatorOdnosa.Append(uvjet[i]);
                            }
                            
                            this.operatorOdnosa[brojUvjeta] = operatorOdnosa.ToString();
                            StringBuilder vrijednostDesneStrane = new StringBuilder();

                            // Everything after the operator is the right-hand side. Only digits,
                            // '.' and '-' are kept, so "<= -30" gives "-30", and an empty result
                            // makes double.Parse throw.
                            while (i < uvjet.Length)
                            {
                                if (Char.IsDigit(uvjet[i]) || uvjet[i] == '.' || uvjet[i] == '-')
                                {
                                    vrijednostDesneStrane.Append(uvjet[i]);
                                }
                                i++;
                            }
                            // The right-hand side is stored in the extra column at index
                            // dimenzijaProblema, which is why each row has dim+1 columns.
                            this.matricaUvjeta[brojUvjeta, dimenzijaProblema] = double.Parse(vrijednostDesneStrane.ToString(),provider);
                        }
                }
                i++;
            }
        }

        public void Start()
        {
            // Newlines become spaces, so only ';' separates the fields. Any '\r' stays inside the
            // text, and a field of only whitespace is skipped below.
            textProblema = textProblema.Replace('\n', ' ');

            string[] ulaznaPolja = textProblema.Split(';');

            int brojUvjetaTemp = 0, brojUvjetaTemp1 = 0;

            // Constraints are counted as any field that contains 'u'. That count sets the number
            // of matrix rows before parsing starts, so a 'u' anywhere else in a field also adds a
            // row.
            foreach (string param in ulaznaPolja)
            {
                if (param.Contains("u")) ++brojUvjetaTemp;
            }
            brojUvjeta = brojUvjetaTemp;

            // The dimension has to be known before the arrays are allocated below. Only the first
            // "dim" field is used.
            foreach (string param in ulaznaPolja)
            {
                if (param.Contains("dim"))
                {
                    Dimenzija(param);
                    break;//dimenzija u jednom problemu mora biti zadana samo jednom
                }
            }

            matricaCilja = new double[dimenzijaProblema];
            matricaUvjeta = new double[brojUvjetaTemp, dimenzijaProblema + 1];
            operatorOdnosa = new string[brojUvjetaTemp];

            foreach (string param in ulaznaPolja)
            {
                // "max"/"min" are checked before 'u', so the objective field is never counted as a
                // constraint here, even though "minimize"-style text could contain a 'u'. This
                // field was still counted by the first loop.
                if (param.Contains("max") || param.Contains("min"))
                {
                    if (param.Contains("max")) max = true;
                    else max = false;
                    FunkcijaCilja(param);
                }
                else
                    if (param.Contains("u"))
                    {
                        // Constraint rows are filled in the order they appear in the text, not by
                        // the number in their label.
                        Uvjeti(param, brojUvjetaTemp1++);
                    }
                    else
                        if (!param.Contains("dim") && param.Trim().Length != 0)
                        {
                            throw new FormatException("Neispravno zadan problem linearnog programa!");
                        }
            }
        }

        #endregion
    }
}
