namespace CommonClass
{
    /// <summary>
    /// Handler of AlgorithmManager.FinishedAlgorithm, raised when an algorithm has written its
    /// results to OutputData.
    /// </summary>
    public delegate void FinishedAlgorithmHandler();
}
