/*
 * Parses a TSP instance from XML text. The constructors or SetInputText load the document, and
 * Start then reads the city count from info/brojGradova and each city's "x y" pair from tocke/t0,
 * t1 and onward. Start fills a symmetric matrix of Euclidean distances, shifts every point so the
 * smallest X and Y become zero, and keeps the X and Y extents for drawing. GetResult hands out
 * these five values, so it holds defaults until Start has run. Serialization stores the text and
 * computed values but not the loaded document.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Data;

using System.Xml.Serialization;
using CommonClass;

namespace TravelingSalesmanProblem_TSP.InputFileParsers
{
	[Serializable]
    class Xml : IInputParser, ISerializable
    {
        private string _textProblema;
		[NonSerialized]
        private XmlDocument _document;

        private Int32 _brojGradova;
        private List<PointF> _pointList;
        private Double[][] _matricaUdaljenosti;
        float sX;
        float sY;

        /// <summary>
        /// A null or empty text leaves _document null, and Start then fails with a ParserException,
        /// because GetValue catches the null reference.
        /// </summary>
        public Xml(string inputText) 
        {
            _textProblema = inputText;
            if (!String.IsNullOrEmpty(inputText))
            {
                _document = new XmlDocument();
                _document.LoadXml(inputText);
            }
        }

        public Xml(StreamReader inputFile)
        {
            _textProblema = inputFile.ReadToEnd();
            if (!String.IsNullOrEmpty(_textProblema))
            {
                _document = new XmlDocument();
                _document.LoadXml(_textProblema);
            }
        }

        
        /// <summary>
        /// Builds a new dictionary on each read. Before Start, the list and matrix are null and the
        /// count and extents are zero.
        /// </summary>
        public Dictionary<object, object> GetResult
        {
            get
            {
                var result = new Dictionary<object, object>();

                result.Add(KeyWordsTSP.brojGradova, _brojGradova);
                result.Add(KeyWordsTSP.tocke, _pointList);
                result.Add(KeyWordsTSP.matricaUdaljenosti, _matricaUdaljenosti);
                result.Add(KeyWordsTSP.sX, sX);
                result.Add(KeyWordsTSP.sY, sY);

                return result;
            }
        }

        /// <summary>
        /// An empty or null value replaces the stored text but keeps any document loaded earlier.
        /// </summary>
        public string SetInputText 
        {
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    _document = new XmlDocument();
                    _document.LoadXml(value);
                }
                _textProblema = value;
            }
        }

        /// <summary>
        /// The path is relative to the root element, so ("tocke", "t3") selects root/tocke/t3. A
        /// missing node makes SelectSingleNode return null, and the resulting null reference is
        /// rethrown as a ParserException.
        /// </summary>
        private string GetValue(string section, string name) 
        {
            try
            {
                return (this._document.DocumentElement.SelectSingleNode(section + "/" + name).InnerText);
            }
            catch (Exception err)
            {
                throw new ParserException("Ne mogu procitati " + section + "/" + name + "! Err Msg:" + err.Message);
            };
        } 

        public void Start() 
        {
            _pointList = new List<PointF> ();
            // GetValue throws a ParserException that names a missing node.
            _brojGradova = Int32.Parse(GetValue("info", "brojGradova"));

            // t0 is read before the count is used, so it must exist even when brojGradova is zero.
            // Each value splits on single spaces, so "3 4" gives (3, 4).
            string textToParse = GetValue("tocke", "t0");
            string[] number = textToParse.Split(' ');

            var point = new PointF(
                (Single)Double.Parse(number[0]),
                (Single)Double.Parse(number[1])
                );

            _pointList.Add(point);  

            //Odredjivanje minimalnih i maksimalnih x i y-pomocu tim se izracunavaju pomaci koordinata
            //prema osima
            //radi iscrtavanja
            PointF pMin = new PointF(point.X, point.Y);
            // Both bounds start at the first point, so a single city gives zero extents.
            PointF pMax = new PointF(point.X, point.Y);

            for (Int32 i = 1; i < _brojGradova; ++i) 
            {
                textToParse = GetValue("tocke", "t" + i);
                number = textToParse.Split(' ');

                // PointF is a struct, so reusing point and adding it stores a separate copy each
                // time.
                point.X = (Single)Double.Parse(number[0]);
                point.Y = (Single)Double.Parse(number[1]);

                _pointList.Add(point);
                if (pMin.X > point.X)
                    pMin.X = point.X;
                if (pMin.Y > point.Y)
                    pMin.Y = point.Y;
                if (pMax.X < point.X)
                    pMax.X = point.X;
                if (pMax.Y < point.Y)
                    pMax.Y = point.Y;
            }
            _matricaUdaljenosti = new Double[_brojGradova][];
            for(Int32 i = 0; i < _brojGradova; ++i)
                _matricaUdaljenosti[i] = new Double[_brojGradova];

            // Only the upper triangle is computed and then mirrored; for example, (0,0) and (3,4)
            // store 5 at both [i][j] and [j][i]. The last diagonal cell is never assigned and
            // keeps its default of 0.
            for (Int32 i = 0; i < _brojGradova - 1; ++i)
            {
                PointF p1 = _pointList[i];

                for (Int32 j = i + 1; j < _brojGradova; ++j) 
                {
                    PointF p2 = _pointList[j];
                    Double udaljenost = Math.Sqrt((Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2)));
                    _matricaUdaljenosti[i][j] = udaljenost;
                    _matricaUdaljenosti[j][i] = udaljenost;
                }
                _matricaUdaljenosti[i][i] = 0;
            }

            //Vraca x-osi u prvobitno stanje 
            //ovo se mora izvrsiti-radi iscrtavanja
            for (Int32 i = 0; i < _pointList.Count; ++i) 
            {
                // Translation leaves distances unchanged, so the matrix can be built before it.
                // For example, (2,5), (6,1) and (4,3) have pMin (2,1) and become (0,4), (4,0) and
                // (2,2), with sX = sY = 4.
                point.X = _pointList[i].X - pMin.X;
                point.Y = _pointList[i].Y;
                _pointList.Remove(_pointList[i]);
                _pointList.Insert(i, point);
            }

             //Vraca y-osi u prvobitno stanje 
           //ovo se mora izvrsiti-radi iscrtavanja
            for (Int32 i = 0; i < _pointList.Count; ++i) 
            {
                point.X = _pointList[i].X;
                point.Y = _pointList[i].Y - pMin.Y;
                _pointList.Remove(_pointList[i]);
                _pointList.Insert(i, point);
            }

            //distanca x koordinate do najvece vrijednosti
            sX = pMax.X - pMin.X;
            //distanca y koordinate do najvece vrijednosti
            sY = pMax.Y - pMin.Y;

        }

        //deserijalizacija
        public Xml(SerializationInfo info, StreamingContext contex)
        {
            // The keys must match those written in GetObjectData. _document is not restored, so
            // Start throws a ParserException unless SetInputText first supplies non-empty text.
            _textProblema = info.GetString("TextProblem");
            _brojGradova = info.GetInt32("BrojGradova");
            _pointList = (List<PointF>)info.GetValue("PointList", typeof(List<PointF>));
            _matricaUdaljenosti = (Double[][])info.GetValue("MatricaUdaljenosti", typeof(Double[][]));
            sX = (Single)info.GetValue("SX", typeof(Single));
            sY = (Single)info.GetValue("SY", typeof(Single));
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("TextProblem", _textProblema);
            info.AddValue("BrojGradova", _brojGradova);
            info.AddValue("PointList", _pointList);
            info.AddValue("MatricaUdaljenosti", _matricaUdaljenosti);
            info.AddValue("SX", sX);
            info.AddValue("SY", sY);
        }
    }
}
