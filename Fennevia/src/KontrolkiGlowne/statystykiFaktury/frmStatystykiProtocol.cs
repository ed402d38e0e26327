using System.Data;
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne.statystykiFaktury
{
    /// <summary>
    /// Measurements, measurements with warnings and tested objects in each table of the open
    /// protocol.
    /// </summary>
    public class frmStatystykiProtocol : frmStatystyki
    {
        public frmStatystykiProtocol()
        {
            Name = "frmStatystykiProtocol";
        }

        protected override void Wypelnij(TableAndElements typ, DataTable tabela)
        {
            Program.protokol.TableAndProtocolElements.GetStatystykiProtocol(typ, tabela);
        }
    }
}
