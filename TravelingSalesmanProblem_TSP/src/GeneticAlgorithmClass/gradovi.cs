using System;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace TravelingSalesmanProblem_TSP.GeneticAlgorithmClass
{
    public class gradovi
    {
		[NonSerialized]
		private XmlDocument document;

		private String fileName;
		

        public gradovi(String file)
        {
			fileName = file;
            document = new XmlDocument();
            try
            {
                document.Load(fileName);
            }
            catch (Exception e)
            {
                // Any load failure is rethrown as a plain Exception carrying only the message
                // text.
                throw new Exception("Ne mogu otvoriti datoteku! Err Msg:" + e.Message);
            }
        }

		/// <summary>
		/// A missing section or name is rethrown as a plain Exception that names it, as the
		/// constructor does with a load failure.
		/// </summary>
		public String GetValue( String section, String name )
		{
			try
			{
				return (this.document.DocumentElement.SelectSingleNode(section+"/"+ name).InnerText);
			}
			catch(Exception err)
			{
				throw new Exception("Ne mogu procitati " + section + "/" + name + "! Err Msg:" + err.Message);

			};
		} 

    }
}
