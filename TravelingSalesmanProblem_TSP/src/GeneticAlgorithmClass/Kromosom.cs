using System;
using System.Text;
using System.Collections;

namespace TravelingSalesmanProblem_TSP.GeneticAlgorithmClass
{
	/// <summary>
	/// Klasa Kromosom predstavlja pojedini kromosom populacije
	/// </summary>
	[Serializable]
	public class Kromosom : IComparable
	{
		#region Private Variables
		private System.Collections.ArrayList _kromosom = new System.Collections.ArrayList();
		private double _duljinaPuta;
		#endregion

		#region Constructors
		/// <summary>
		/// Dodjela vrijednosti clanovima klase
		/// </summary>
		/// <param name="jedinka">polje u koje se spremaju redni brojevi u putanji</param>
		/// <param name="duljina">duljina puta</param>
		public Kromosom(ArrayList jedinka, double duljina)
		{
			// The city indices are copied, so later changes to jedinka do not affect this
			// chromosome. Each element must be a boxed int or the cast throws.
			foreach(int i in jedinka)
			{
				_kromosom.Add(i);
			}
			_duljinaPuta = duljina;
		}
		#endregion

		#region Public Properties

		//Polje kromosoma implementirano u algoritmu
		public System.Collections.ArrayList Chromosome
		{
			get{return _kromosom;}
		}

		//Vrijednost udaljenosti
		public double DuljinaPuta
		{
			get{return _duljinaPuta;}
			set{_duljinaPuta = value;}
		}
		#endregion

		#region Overrides

		public override string ToString() 
		{
			System.Text.StringBuilder sb = new StringBuilder();
			// The output keeps a trailing ", " after the last city.
			foreach(int i in _kromosom)
			{
				sb.AppendFormat("{0}, ", i);
			}
			return "staza = " + sb.ToString() + " duljina = " + _duljinaPuta.ToString();
		}
		#endregion

		#region Implementation of IComparable

		public int CompareTo(object obj)   
		{
			// The comparison order is reversed, so sorting by CompareTo puts longer routes first.
			return ((Kromosom)obj)._duljinaPuta.CompareTo(this._duljinaPuta);
		}
		#endregion
	}
}
