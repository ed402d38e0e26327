using System.Data;
using Fennevia.DastawcyDanych.BazaDanych.NormsData;

namespace Fennevia.DastawcyDanych.Protocol
{
    /// <summary>
    /// The norms store kept inside the protocol file, on the protocol's own connection. A new
    /// protocol gets the norms tables and a copy of every program norm.
    /// </summary>
    public class ProtocolNormsDataHandler : ProgramNormsDataHandler
    {
        public ProtocolNormsDataHandler(classProtokol owner, bool createNew) : base(owner.Conneciton, createNew)
        {
            if (!createNew)
                return;
            DataTable programNorms = Program.bazaDanych.normsDatabase.NormsData_GetNormsList();
            if (programNorms == null)
                return;
            foreach (DataRow norm in programNorms.Rows)
                AddNorm(Program.bazaDanych.normsDatabase.NormsData_GetCopyOfNorm(norm["NORk_1_ID"].ToString()));
        }
    }
}
