/*
 * Turns a text problem definition into coefficient arrays, keyed by the KeyWordsCBP values. Start
 * splits the text into lines and sends each one to a parser: the "dim" line sets the variable
 * count, the "max" line gives the objective, lines starting with 'a' or 'b' each give one
 * constraint, and every other line adds one machine-product row. The "dim" line must come before
 * every coefficient line, because each parser sizes its array from _dimension when it runs.
 * Comparison operators collect in _mathOperators: slot 0 comes from the 'a' line, slot 1 from the
 * 'b' line, and slots 2 upward from the machine lines in order. GetResult then hands the arrays
 * out, and any parse error is rethrown with the number of the line that failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonClass;
using System.IO;
using System.Globalization;

namespace CapitalBudgetingProblem.InputFileParsers
{
	/// <summary>
	/// Name of sections in parsing file
	/// </summary>
	public enum KeyWordsCBP
	{
		/// <summary>
		/// These values are the keys GetResult uses, so a consumer of the result dictionary looks
		/// values up by these members.
		/// </summary>
		totalProfit = 0,
		opportunityInstallMachins,
		limitationMachins,
		machineProducts,
		mathOperators,
	}

	/// <summary>
	/// Capital Budgeting Problem Integer Programming Form Parser
	/// </summary>
	[Serializable]
    public class Ipf : IInputParser
    {
		#region Constructors

		/// <summary>
		/// Constructor - Initializes a new instance of the <see cref="Ipf"/> class.
		/// </summary>
		/// <param name="inputText">Text of problem definition.</param>
		public Ipf(string inputText)
		{
			// The text is only stored here; nothing is parsed until Start runs.
			_inputText = inputText;
		}

		/// <summary>
		/// Constructor - Initializes a new instance of the <see cref="Ipf"/> class.
		/// </summary>
		/// <param name="inputFile">Reader of problem definition.</param>
		public Ipf(StreamReader inputFile)
		{
			_inputText = inputFile.ReadToEnd();
		}

		#endregion

		#region Data member of class Ipf

		/// <summary>
		/// Overwritten by Start when the text has to be split again on bare "\n" characters.
		/// </summary>
		private string _inputText;
		/// <summary>
		/// Number of variables; each constraint array gets one more slot than this, and that last
		/// slot holds the right-hand side.
		/// </summary>
		private int _dimension;
		private double[] _totalProfit;
		private double[] _opportunityInstallMachins;
		private double[] _limitationMachins;
		private double[,] _machineProducts;
		private string[] _mathOperators;
		/// <summary>
		/// Next free slot in _mathOperators for machine-product lines; starts at 2 because slots 0
		/// and 1 belong to the 'a' and 'b' lines.
		/// </summary>
		private int numConstraint = 2;

		#endregion

		#region Properties of class Ipf

		/// <summary>
		/// Sets the input text.
		/// </summary>
		/// <value>
		/// The input text.
		/// </value>
		public string SetInputText
		{
			set
			{
				// Replaces the stored text only; Start must run again before GetResult gives
				// values for it.
				_inputText = value;
			}
		}

		/// <summary>
		/// Gets the result of Ipf parser.
		/// </summary>
		/// <value>
		/// Returns the dictionary of problem defintion in form of [name, value].
		/// </value>
		public Dictionary<object, object> GetResult
		{
			get
			{
				// The dictionary holds the parser's own arrays, and every entry is null until
				// Start has run.
				var results = new Dictionary<object, object>();

				results.Add(KeyWordsCBP.totalProfit, _totalProfit);
				results.Add(KeyWordsCBP.opportunityInstallMachins, _opportunityInstallMachins);
				results.Add(KeyWordsCBP.limitationMachins, _limitationMachins);
				results.Add(KeyWordsCBP.machineProducts, _machineProducts);
				results.Add(KeyWordsCBP.mathOperators, _mathOperators);

				return results;
			}
		}
		#endregion

		#region Private method of class Ipf

		/// <summary>
		/// Sets the dimension of problem
		/// </summary>
		/// <param name="line">Text of line.</param>
		private void SetDimension(string line)
		{
			string[] temp;
			// The second space-separated token is the value, e.g. "dim 3" gives 3.
			temp = line.Split(new char[] { ' ' });

			try
			{
				_dimension = int.Parse(temp[1]);
			}
			catch
			{
				// A missing second token or a non-integer both end up here as one ParserException.
				throw new ParserException("Dimenzija mora biti cijeli broj veci od nule!");
			}
		}

		/// <summary>
		/// Sets the variable.
		/// </summary>
		/// <param name="var">The variable.</param>
		/// <param name="dim">The dim.</param>
		/// <param name="p">The p.</param>
		private void SetVar(string var, out int dim, out double p)
		{
			// Both outputs are set to zero whatever the input is.
			dim = 0;
			p = 0;
		}

		/// <summary>
		/// Sets the total profit function.
		/// </summary>
		/// <param name="line">Text of line.</param>
		private void SetTotalProfit(string line)
		{
			int index = 0;

			//format of Total profit function is {3x1 + 6x2}
			_totalProfit = new double[_dimension];

			// A new NumberFormatInfo is culture-independent, so decimals must use '.' whatever the
			// machine's culture.
			NumberFormatInfo format = new NumberFormatInfo();
			// Drops the first three characters, e.g. "max 3x1 + 6x2" becomes " 3x1 + 6x2"; the
			// spaces left at the front are skipped below.
			line = line.Remove(0, 3);

			while (index < line.Length)
			{
				StringBuilder s = new StringBuilder();

                while (line[index] == ' ')
                    index++;

                // A sign stays with its term, so "3x1 - 6x2" yields the terms "3x1" and "-6x2".
                if ((line[index] == '+') || (line[index] == '-'))
                {
                    s.Append(line[index]);
                    index++;
                }

				// Gathers one term up to the next sign, dropping inner spaces, e.g. "- 6 x2"
				// becomes "-6x2".
				while (index < line.Length && !(line[index] == '+') && !(line[index] == '-'))
				{
                    if (!(line[index] == ' '))
                        s.Append(line[index]);

					index++;
				}
                
				// Splitting on 'x' separates coefficient and variable index: "-6x2" gives ["-6",
				// "2"].
				string[] temp_ = s.ToString().Split('x');

				if (temp_.Length != 2)
					throw new ParserException("Krivo zadan total profit funkcija!");

				// A bare sign means a coefficient of one: "+x2" splits to "+" and "2", and
				// appending 1 gives "+1".
				if ((temp_[0] == "+") || (temp_[0] == "-"))
				{
					temp_[0] += 1;
				}

				int index_;
				double value_;
				try
				{
					index_ = int.Parse(temp_[1]);
					value_ = Convert.ToDouble(temp_[0], format);


				}
				catch
				{
					throw new ParserException("Krivo zadan total profit funkcija!");
				}

				try
				{
					// Indices are 1-based; an index of 0 or above _dimension throws and is
					// reported below, and a repeated index overwrites the earlier value.
					_totalProfit[index_ - 1] = value_;
				}
				catch
				{
					throw new ParserException("Indeks varijable u total profit funkciji je veci nego dimenzija problema");
				}

			}
		}

		/// <summary>
		/// Sets the opportunity install machinss.
		/// </summary>
		/// <param name="line">Text of line.</param>
		private void SetOpportunityInstallMachins(string line)
		{
			int index = 0;

			//format of Opportunity cost of state i is {3x1 + 5x2 <= 8}
			_opportunityInstallMachins = new double[_dimension + 1];

			NumberFormatInfo format = new NumberFormatInfo();

			// Drops the leading 'a' that Start used to pick this parser.
			line = line.Remove(0, 1);

			while (index < line.Length)
			{
				StringBuilder s = new StringBuilder();

				while (line[index] == ' ')
					index++;

				// The operator is read as exactly two characters, so "<=" or ">=" is taken whole.
				if ((line[index] == '<') || (line[index] == '>') || (line[index] == '='))
				{
					s.Append(line[index]);
					index++;
					s.Append(line[index]);
					index++;
					_mathOperators[0] = s.ToString();

					while (line[index] == ' ')
						index++;

					s.Length = 0;
					// Everything after the operator, with spaces removed, is the right-hand side;
					// the outer loop then stops because index has reached the end.
					while (index < line.Length)
					{
						if (!(line[index] == ' '))
							s.Append(line[index]);

						index++;
					}

					try
					{
						_opportunityInstallMachins[_opportunityInstallMachins.Length - 1] = Convert.ToDouble(s.ToString(), format);
					}
					catch
					{
						throw new ParserException("Krivo zadana opportunity Install Machins funkcija!");
                    }
				}
				else
				{
					if ((line[index] == '+') || (line[index] == '-'))
					{
						s.Append(line[index]);
						index++;
					}

					// The term loop also stops at '<', '>' and '=', so the operator is handled on
					// the next pass of the outer loop.
					while (index < line.Length && !(line[index] == '+') && !(line[index] == '-') && !(line[index] == '<') && !(line[index] == '>') && !(line[index] == '='))
					{
						if (!(line[index] == ' '))
							s.Append(line[index]);

						index++;
					}

					string[] temp_ = s.ToString().Split('x');

					if (temp_.Length != 2)
						throw new ParserException("Krivo zadana opportunity Install Machins funkcija!");

					if ((temp_[0] == "+") || (temp_[0] == "-"))
					{
						temp_[0] += 1;
					}

					int index_;
					double value_;
					try
					{
						index_ = int.Parse(temp_[1]);
						value_ = Convert.ToDouble(temp_[0], format);
					}
					catch
					{
						throw new ParserException("Krivo zadan opportunity Install Machins funkcija!");
					}

					try
					{
						// The explicit check matters because the array has one spare slot: index_
						// equal to _dimension + 1 would otherwise quietly overwrite the right-hand
						// side.
						if (index_ > _dimension)
							throw new IndexOutOfRangeException();
						_opportunityInstallMachins[index_ - 1] = value_;
					}
					catch
					{
						throw new ParserException("Indeks varijable u opportunity Install Machins funkciji je veci nego dimenzija problema");
					}
				}
			}
		}

		/// <summary>
		/// Sets the limitation machinss.
		/// </summary>
		/// <param name="line">Text of line.</param>
		private void SetLimitationMachins(string line)
		{
			int index = 0;

			//format of Limitation Machine j is {3x1 + 5x2 <= 8} 
			_limitationMachins = new double[_dimension + 1];

			NumberFormatInfo format = new NumberFormatInfo();

			// Drops the leading 'b' that Start used to pick this parser.
			line = line.Remove(0, 1);

			while (index < line.Length)
			{
				StringBuilder s = new StringBuilder();

				while (line[index] == ' ')
					index++;

				if ((line[index] == '<') || (line[index] == '>') || (line[index] == '='))
				{
					s.Append(line[index]);
					index++;
					s.Append(line[index]);
					index++;
					// The 'b' line's operator always goes into slot 1, whatever order the lines
					// come in.
					_mathOperators[1] = s.ToString();

					while (line[index] == ' ')
						index++;

					s.Length = 0;
					while (index < line.Length)
					{
						if (!(line[index] == ' '))
							s.Append(line[index]);

						index++;
					}

					try
					{
						_limitationMachins[_limitationMachins.Length - 1] = Convert.ToDouble(s.ToString(), format);
					}
					catch
					{
						throw new ParserException("Krivo zadana Limitation Machins funkcija!");
					}
				}
				else
				{
					if ((line[index] == '+') || (line[index] == '-'))
					{
						s.Append(line[index]);
						index++;
					}

					while (index < line.Length && !(line[index] == '+') && !(line[index] == '-') && !(line[index] == '<') && !(line[index] == '>') && !(line[index] == '='))
					{
						if (!(line[index] == ' '))
							s.Append(line[index]);

						index++;
					}

					string[] temp_ = s.ToString().Split('x');

					if (temp_.Length != 2)
						throw new ParserException("Krivo zadana Limitation Machins funkcija!");

					if ((temp_[0] == "+") || (temp_[0] == "-"))
					{
						temp_[0] += 1;
					}

					int index_;
					double value_;
					try
					{
						index_ = int.Parse(temp_[1]);
						value_ = Convert.ToDouble(temp_[0], format);
					}
					catch
					{
						throw new ParserException("Krivo zadana Limitation Machins funkcija!");
					}

					try
					{
						if (index_ > _dimension)
							throw new IndexOutOfRangeException();
						_limitationMachins[index_ - 1] = value_;
					}
					catch
					{
						throw new ParserException("Indeks varijable u Limitation Machins funkciji je veci nego dimenzija problema");
					}
				}
			}
		}

		/// <summary>
		/// Sets the machine products.
		/// </summary>
		/// <param name="line">Text of line.</param>
		/// <returns>Machine Products</returns>
		private double[] SetMachineProducts(string line)
		{
			int index = 0;

			//format of Costraints for Machine Product are {2x1 + 6x2 + 5x3 <= 17}

			double[] costs;

			// Machine lines carry no prefix, so nothing is removed and parsing starts at the first
			// character.
			costs = new double[_dimension + 1];

			NumberFormatInfo format = new NumberFormatInfo();

			while (index < line.Length)
			{
				StringBuilder s = new StringBuilder();

				while (line[index] == ' ')
					index++;

				if ((line[index] == '<') || (line[index] == '>') || (line[index] == '='))
				{
					s.Append(line[index]);
					index++;
					s.Append(line[index]);
					index++;
					// Takes the next free slot and then advances it, so each machine line's
					// operator lands in file order from slot 2 on.
					_mathOperators[numConstraint++] = s.ToString();

					while (line[index] == ' ')
						index++;

					s.Length = 0;
					while (index < line.Length)
					{
						if (!(line[index] == ' '))
							s.Append(line[index]);

						index++;
					}

					try
					{
						costs[costs.Length - 1] = Convert.ToDouble(s.ToString(), format);
					}
					catch
					{
						throw new ParserException("Krivo zadana jedna od Machine Products funkcija!");
					}
				}
				else
				{
					if ((line[index] == '+') || (line[index] == '-'))
					{
						s.Append(line[index]);
						index++;
					}

					while (index < line.Length && !(line[index] == '+') && !(line[index] == '-') && !(line[index] == '<') && !(line[index] == '>') && !(line[index] == '='))
					{
						if (!(line[index] == ' '))
							s.Append(line[index]);

						index++;
					}

					string[] temp_ = s.ToString().Split('x');

					if (temp_.Length != 2)
						throw new ParserException("Krivo zadana jedna od Machine Products funkcija!");

					if ((temp_[0] == "+") || (temp_[0] == "-"))
					{
						temp_[0] += 1;
					}

					int index_;
					double value_;
					try
					{
						index_ = int.Parse(temp_[1]);
						value_ = Convert.ToDouble(temp_[0], format);
					}
					catch
					{
						throw new ParserException("Krivo zadana jedna od Machine Products funkcija!");
					}

					try
					{
						if (index_ > _dimension)
							throw new IndexOutOfRangeException();
						costs[index_ - 1] = value_;
					}
					catch
					{
						throw new ParserException("Indeks varijable u Machine Products funkciji je veci nego dimenzija problema");
					}
				}
			}

			// Each call returns a fresh row, which Start collects before building the matrix.
			return costs;
		}

		public void Start()
		{
			// Empty lines are dropped, so blank lines in the text do not count as lines or move
			// the line numbers.
			String[] lines = _inputText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

			// A single line may mean the text uses bare "\n" breaks, which the split on
			// Environment.NewLine did not catch; the text is normalised and split again.
			if (lines.Length == 1)
			{
				_inputText = _inputText.Replace("\n", Environment.NewLine);
				lines = _inputText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			}

            // Only the "dim" and "max" lines carry no operator, so five lines leave three slots:
            // 'a', 'b' and one machine line.
            _mathOperators = new string[lines.Length - 2];
            int numLine = 0;
            // Resetting here lets Start run again on new text and still fill machine operators
            // from slot 2.
            numConstraint = 2;

            var machinProducts = new List<double[]>();

			foreach (var line in lines)
            {
                numLine++;
				try
				{
					// Substring tests for "dim" and "max" run before the first-character tests, so
					// they take priority.
					if (line.Contains("dim"))
						SetDimension(line);
					else if (line.Contains("max"))
						SetTotalProfit(line);
					else if (line[0] == 'a')
						SetOpportunityInstallMachins(line);
					else if (line[0] == 'b')
						SetLimitationMachins(line);
					else
                        machinProducts.Add(SetMachineProducts(line));

				}
				catch (ParserException e)
				{
					// numLine counts only non-empty lines, starting at 1, and the inner message
					// follows on a new line.
					throw new ParserException(String.Format("ERROR LINE:{0}{1}{2}", numLine, Environment.NewLine, e.Message));
                }
            }

            // Rows assume the "dim", "max", 'a' and 'b' lines each appear once; e.g. six lines
            // with dim 3 give a 2×4 matrix whose last column holds the right-hand sides.
            _machineProducts = new double[lines.Length - 4, _dimension + 1];

            for (int i = 0; i < machinProducts.Count; i++)
                for (int j = 0; j < machinProducts[i].Length; j++)
                    _machineProducts[i, j] = machinProducts[i][j];

		}
		#endregion

	}
}
