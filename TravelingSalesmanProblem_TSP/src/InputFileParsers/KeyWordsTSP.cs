/*
 * Declares six keyword values, 0 through 5 in declared order, for TSP input parsing.
 */
namespace TravelingSalesmanProblem_TSP.InputFileParsers
{
    public enum KeyWordsTSP
    {
        xmlDocument, brojGradova, tocke, matricaUdaljenosti, sX, sY
    }
}
