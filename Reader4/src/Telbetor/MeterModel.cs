namespace Telbetor
{
    /// <summary>
    /// Meter models. A name equals the meter's "model" text with the hyphens removed (MPI-530 is
    /// MPI530 or MPI_530 in the code); GetMeterText turns '_' back into '-'.
    /// </summary>
    public enum MeterModel
    {
        UnKnown = 0,
        unknow,
        MPI_520,
        MPI_521,
        MPI_525,
        MPI_530,
        MPI_530_IT,
        MPI_540,
        PAT_20,
        TELBETOR_PAT_APPLICATION,
        TELBETOR_PAT_LIMITER,
        TELBETOR_PAT_ECO,
        TELBETOR_PQM_701,
        MPI500,
        MWAE,
        MMAC,
        MIC_2907601,
        MIC_2907602,
        MRU_200,
        MRU_200_GPS,
        MMA,
        MZC_310S,
        minitest_7100,
        mpi_520_IT_firmware,
        mpi_530_IS_it_firmware,
        mpi_530_IS_it_firmware_copy_on_BUS,
        mpi_530_firmware,
        pat_80X = 34
    }

    /// <summary>
    /// Memory areas of a meter. The read path names one area three ways (what the meter stores,
    /// what is read, where it is filed), so those names share one value. A client tree is filed
    /// in a table of named points, the one the results file makes for Emtpy. A registration is
    /// filed as Registrar and viewed, plotted and charted as an RMS logger, so LogerRMS is that value too.
    /// </summary>
    public enum MemoryType
    {
        Emtpy = 0, TreeStored = 0, DataTree = 0,
        Bank = 1, BankStored = 1, TestData = 1, ParamsMemory = 1,
        Cell = 2, CellStored = 2, TestEventData = 2, CELLS = 2,
        Registrar = 3, LoggerStored = 3, LoggerData = 3, LogerRMS = 3,
        SnapShot = 4, CellInfoStored = 4, DataSnapShot = 4,
        ProfileStored = 6,
        Measures = 7,
        LoggerFlicker = 9,
        LoggerInsulationResistance = 10,
        ImpendanceNAL = 11,
        REFAutomatic = 12
    }
}
