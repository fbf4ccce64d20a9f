namespace CommonClass
{
    /// <summary>
    /// Algorithms a problem window can be opened with.
    /// </summary>
    public enum ImplementedAlgorithmType
    {
        exhaustiveSearch, branchAndBound,
        SIMPLEX, SIMPLEX2, QAP,
        BranchAndBound, DynamicProgramming, Undefined,
        Heuristic, Exact, Metaheuristic,
        GA, Ant
    }
}
