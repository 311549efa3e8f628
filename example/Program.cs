/*
 * Runs the repositories end to end against one SQLite file. It sets the shared database path,
 * clears the file, inserts parent, child and lookup rows, then reads them back and prints their
 * keys. Each repository opens its own connection on that path in its constructor, so the path has
 * to be set first. The reads then rebuild each parent's child list from the foreign keys stored in
 * the child rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories;
using VELMELIA.Data.Database.Repositories.BaseRepository;
using VELMELIA.Domain.Boards;
using VELMELIA.Domain.Certificates;
using VELMELIA.Domain.Circuits;
using VELMELIA.Domain.Lookups;

namespace VELMELIA.Example
{
    public static class Program
    {
        /// <summary>
        /// Stores a certificate, a board with its tests, a circuit with its RCD test points and a
        /// lookup list in the file named by the first argument, then reads them back.
        /// </summary>
        public static async Task Main(string[] args)
        {
            // Uses the first argument as the file path, or else a fixed file name in the temp
            // folder; any later arguments are ignored.
            DatabaseSettings.DatabasePath =
                args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "velmelia-example.db3");
            // The example starts from an empty file.
            File.Delete(DatabaseSettings.DatabasePath);

            // Construction opens a connection on DatabasePath and creates the Certificate table if
            // it is absent, so it must come after the path is set above.
            var certificates = new CertificateRepository();
            await certificates.Insert(new Certificate { CertId = "CERT-1" });
            var boards = new BoardRepository();
            await boards.Insert(new Board { BoardId = "DB-1" });
            var boardTests = new BoardTestRepository();
            // Each board test carries both parent keys, so BT-1 and BT-2 are listed under board
            // DB-1 and also under certificate CERT-1.
            await boardTests.Insert(new BoardTest { BoardTestId = "BT-1", BoardId = "DB-1", CertId = "CERT-1" });
            await boardTests.Insert(new BoardTest { BoardTestId = "BT-2", BoardId = "DB-1", CertId = "CERT-1" });
            var circuits = new CircuitRepository();
            await circuits.Insert(new Circuit { CircuitId = "C-1" });
            var points = new CircuitPointsRcdTestRepository();
            await points.Insert(new CircuitPointsRcdTest { CprTestId = "RCD-1", CircuitId = "C-1" });
            await points.Insert(new CircuitPointsRcdTest { CprTestId = "RCD-2", CircuitId = "C-1" });
            var methods = new CableReferenceMethodsRepository();
            await methods.Insert(new CableReferenceMethods { CableReferenceMethodsId = "A" });
            await methods.Insert(new CableReferenceMethods { CableReferenceMethodsId = "C" });

            var board = await boards.GetBoard("DB-1");
            Console.WriteLine($"Board {board.BoardId}: board tests {Join(board.BoardTests.Select(x => x.BoardTestId))}");
            var certificate = await certificates.GetCertificate("CERT-1");
            Console.WriteLine($"Certificate {certificate.CertId}: board tests {Join(certificate.BoardTests.Select(x => x.BoardTestId))}");
            var circuit = await circuits.GetCircuit("C-1");
            Console.WriteLine($"Circuit {circuit.CircuitId}: RCD test points {Join(circuit.CircuitPointsRcdTests.Select(x => x.CprTestId))}");
            // Tests expect this call to return null when no row matches; here C-1 has RCD-1 and
            // RCD-2.
            foreach (var point in await points.GetCircuitTestedEndPoints("C-1"))
            {
                Console.WriteLine($"RCD test point {point.CprTestId} of circuit {point.CircuitId}");
            }
            foreach (var method in await methods.GetAll())
            {
                Console.WriteLine($"Cable reference method {method.CableReferenceMethodsId}");
            }
        }

        /// <summary>
        /// Joins the keys with a comma and a space; an empty sequence gives an empty string.
        /// </summary>
        static string Join(IEnumerable<string> ids)
        {
            return string.Join(", ", ids);
        }
    }
}
