namespace WindOINV3
{
    /// <summary>
    /// The compile step WNVScreenEntityManager.Compile holds (nothing sets or calls it yet).
    /// </summary>
    public delegate void DelCompile();
}
