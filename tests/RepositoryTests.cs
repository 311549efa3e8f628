/*
 * xUnit tests of the repositories, each run on a new SQLite file. The constructor sets
 * DatabaseSettings.DatabasePath to a random name in the temp folder before the test builds any
 * repository, so all repositories in one test share that file, and Dispose deletes it afterwards.
 * Tests insert rows directly or through InsertBoardTests, then compare keys through Ids, which
 * sorts them so that row order does not matter. Together they pin down child loading, lookups by
 * key, null for unknown keys, recursive update and delete, and which updates insert a missing row
 * and which skip it.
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
using VELMELIA.Domain.Profile;
using Xunit;

// The database path is one static setting, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELMELIA.Data.Tests
{
    public class RepositoryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own file. Each
        /// repository opens its connection in its constructor, so setting the path here, before the
        /// test body runs, is what points that test's repositories at its file.
        /// </summary>
        public RepositoryTests()
        {
            DatabaseSettings.DatabasePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        }

        public void Dispose()
        {
            // Runs after each test and removes the file that its repositories created.
            File.Delete(DatabaseSettings.DatabasePath);
        }

        /// <summary>
        /// Maps each item to its key and sorts the keys, so rows t2, t1 give [t1, t2] and the
        /// assertions do not depend on row order.
        /// </summary>
        static string[] Ids<T>(IEnumerable<T> items, Func<T, string> id)
        {
            return items.Select(id).OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Inserts the tests in argument order through one BoardTestRepository; a repeated
        /// BoardTestId would make Insert fail on the primary key.
        /// </summary>
        static async Task InsertBoardTests(params BoardTest[] tests)
        {
            var repository = new BoardTestRepository();
            foreach (var test in tests)
            {
                await repository.Insert(test);
            }
        }

        [Fact]
        public async Task GenericOperationsStoreReadUpdateAndDeleteRows()
        {
            // Uses a lookup type whose interface adds nothing, so only the inherited generic
            // operations are exercised.
            var sizes = new ConductorSizeTypesRepository();
            var small = new ConductorSizeTypes { ConductorSizeTypesId = "1.5mm" };
            await sizes.Insert(small);
            await sizes.Insert(new ConductorSizeTypes { ConductorSizeTypesId = "2.5mm" });
            Assert.Equal(new[] { "1.5mm", "2.5mm" }, Ids(await sizes.GetAll(), x => x.ConductorSizeTypesId));
            // Delete finds the row by its primary key, so only 1.5mm is removed.
            await sizes.Delete(small);
            Assert.Equal(new[] { "2.5mm" }, Ids(await sizes.GetAll(), x => x.ConductorSizeTypesId));

            var points = new CircuitPointsRcdTestRepository();
            await points.Insert(new CircuitPointsRcdTest { CprTestId = "p1", CircuitId = "k1" });
            // A new object with key p1 replaces the stored row's columns, moving it from k1 to k2
            // without adding a row.
            await points.Update(new CircuitPointsRcdTest { CprTestId = "p1", CircuitId = "k2" });
            Assert.Equal("k2", (await points.GetAll()).Single().CircuitId);
        }

        [Fact]
        public async Task GetBoardLoadsItsTests()
        {
            var boards = new BoardRepository();
            await boards.Insert(new Board { BoardId = "b1" });
            await boards.Insert(new Board { BoardId = "b2" });
            // t3 belongs to b2, so b1's list must hold only t1 and t2; CertId is left null here.
            await InsertBoardTests(new BoardTest { BoardTestId = "t1", BoardId = "b1" },
                new BoardTest { BoardTestId = "t2", BoardId = "b1" }, new BoardTest { BoardTestId = "t3", BoardId = "b2" });
            Assert.Equal(new[] { "t1", "t2" }, Ids((await boards.GetBoard("b1")).BoardTests, x => x.BoardTestId));
        }

        [Fact]
        public async Task BoardTestsAreFoundAndDeletedByBoardAndCertificate()
        {
            var tests = new BoardTestRepository();
            await InsertBoardTests(new BoardTest { BoardTestId = "t1", BoardId = "b1", CertId = "c1" },
                new BoardTest { BoardTestId = "t2", BoardId = "b1", CertId = "c2" });
            // Both tests share board b1, so only the certificate key tells them apart: the pair
            // (b1, c2) finds t2, and deleting (b1, c1) leaves t2 in place.
            Assert.Equal("t2", (await tests.GetBoard("b1", "c2")).BoardTestId);
            await tests.DeleteBoard("b1", "c1");
            Assert.Equal(new[] { "t2" }, Ids(await tests.GetAll(), x => x.BoardTestId));
        }

        [Fact]
        public async Task GetCertificateLoadsItsBoardTests()
        {
            var certificates = new CertificateRepository();
            await certificates.Insert(new Certificate { CertId = "c1" });
            await certificates.Insert(new Certificate { CertId = "c2" });
            // t1 and t2 sit on different boards and t3 has no board, so the certificate's list
            // follows CertId alone.
            await InsertBoardTests(new BoardTest { BoardTestId = "t1", BoardId = "b1", CertId = "c1" },
                new BoardTest { BoardTestId = "t2", BoardId = "b2", CertId = "c1" }, new BoardTest { BoardTestId = "t3", CertId = "c2" });
            Assert.Equal(new[] { "t1", "t2" }, Ids((await certificates.GetCertificate("c1")).BoardTests, x => x.BoardTestId));
        }

        [Fact]
        public async Task UpdateObservationsInsertsNewAndReplacesExisting()
        {
            var observations = new CertificateInspectionObservationsRepository();
            await observations.UpdateCertificateInspectionObservations(new CertificateInspectionObservations { ObservationId = "o1" });
            await observations.UpdateCertificateInspectionObservations(new CertificateInspectionObservations { ObservationId = "o2" });
            // Repeats o1; finding two rows afterwards shows that an existing ObservationId is
            // replaced rather than added a second time.
            await observations.UpdateCertificateInspectionObservations(new CertificateInspectionObservations { ObservationId = "o1" });
            Assert.Equal(new[] { "o1", "o2" }, Ids(await observations.GetAll(), x => x.ObservationId));
        }

        [Fact]
        public async Task TestedEndPointsAreListedByCircuitMovedAndDeleted()
        {
            var points = new CircuitPointsRcdTestRepository();
            await points.Insert(new CircuitPointsRcdTest { CprTestId = "p1", CircuitId = "k1" });
            await points.Insert(new CircuitPointsRcdTest { CprTestId = "p2", CircuitId = "k1" });
            await points.Insert(new CircuitPointsRcdTest { CprTestId = "p3", CircuitId = "k2" });
            Assert.Equal(new[] { "p1", "p2" }, Ids(await points.GetCircuitTestedEndPoints("k1"), x => x.CprTestId));
            Assert.Equal("k2", (await points.GetCircuitTestedEndPoint("p3")).CircuitId);
            // Moves p1 from k1 to k2 and deletes p3, so k2, which held p3, ends with p1 only.
            await points.UpdateCircuitTestedEndPoint(new CircuitPointsRcdTest { CprTestId = "p1", CircuitId = "k2" });
            await points.DeleteCircuitTestedEndPoint("p3");
            Assert.Equal(new[] { "p1" }, Ids(await points.GetCircuitTestedEndPoints("k2"), x => x.CprTestId));
        }

        [Fact]
        public async Task GetCircuitLoadsItsTestedEndPoints()
        {
            var circuits = new CircuitRepository();
            await circuits.Insert(new Circuit { CircuitId = "k1" });
            await circuits.Insert(new Circuit { CircuitId = "k2" });
            var points = new CircuitPointsRcdTestRepository();
            await points.Insert(new CircuitPointsRcdTest { CprTestId = "p1", CircuitId = "k1" });
            await points.Insert(new CircuitPointsRcdTest { CprTestId = "p2", CircuitId = "k1" });
            Assert.Equal(new[] { "p1", "p2" }, Ids((await circuits.GetCircuit("k1")).CircuitPointsRcdTests, x => x.CprTestId));
            // A circuit without points gets an empty list, whereas GetCircuitTestedEndPoints gives
            // null for a circuit that has none.
            Assert.Empty((await circuits.GetCircuit("k2")).CircuitPointsRcdTests);
        }

        [Fact]
        public async Task GetCircuitTestFindsTheTestById()
        {
            var tests = new CircuitTestRepository();
            await tests.Insert(new CircuitTest { CircuitTestId = "ct1" });
            await tests.Insert(new CircuitTest { CircuitTestId = "ct2" });
            // Two rows exist, so the lookup must select by key rather than return the first row.
            Assert.Equal("ct2", (await tests.GetCircuitTest("ct2")).CircuitTestId);
        }

        [Fact]
        public async Task GetInstrumentFindsTheUsersInstrument()
        {
            var instruments = new InstrumentRepository();
            await instruments.Insert(new Instrument { UserId = "u1" });
            await instruments.Insert(new Instrument { UserId = "u2" });
            Assert.Equal("u2", (await instruments.GetInstrument("u2")).UserId);
        }

        [Fact]
        public async Task UnknownIdsGiveNull()
        {
            // Each table starts empty in the new file, so every lookup misses and must return null
            // rather than throw.
            Assert.Null(await new BoardRepository().GetBoard("none"));
            Assert.Null(await new BoardTestRepository().GetBoard("none", "none"));
            Assert.Null(await new CertificateRepository().GetCertificate("none"));
            Assert.Null(await new CircuitRepository().GetCircuit("none"));
            Assert.Null(await new CircuitTestRepository().GetCircuitTest("none"));
            Assert.Null(await new InstrumentRepository().GetInstrument("none"));
            var points = new CircuitPointsRcdTestRepository();
            // With one point stored for k1, both a missing point key and k2, a circuit with no
            // points, give null.
            await points.Insert(new CircuitPointsRcdTest { CprTestId = "p1", CircuitId = "k1" });
            Assert.Null(await points.GetCircuitTestedEndPoint("none"));
            Assert.Null(await points.GetCircuitTestedEndPoints("k2"));
        }

        [Fact]
        public async Task UpdatesIgnoreUnknownRecordsButObservationsAndEndPointsAreInserted()
        {
            var boards = new BoardRepository();
            // The board is absent, so neither it nor its child t1 may be written; the same holds
            // for each update below, as the empty tables show.
            await boards.UpdateBoard(new Board { BoardId = "b1", BoardTests = new List<BoardTest> { new BoardTest { BoardTestId = "t1" } } });
            var boardTests = new BoardTestRepository();
            await boardTests.UpdateBoard(new BoardTest { BoardTestId = "t2", BoardId = "b1", CertId = "c1" });
            var certificates = new CertificateRepository();
            await certificates.UpdateCertificate(new Certificate { CertId = "c1" });
            var circuits = new CircuitRepository();
            await circuits.UpdateCircuit(new Circuit { CircuitId = "k1" });
            var circuitTests = new CircuitTestRepository();
            await circuitTests.UpdateCircuit(new CircuitTest { CircuitTestId = "ct1" });
            var instruments = new InstrumentRepository();
            await instruments.UpdateInstrument(new Instrument { UserId = "u1" });
            Assert.Empty(await boards.GetAll());
            Assert.Empty(await boardTests.GetAll());
            Assert.Empty(await certificates.GetAll());
            Assert.Empty(await circuits.GetAll());
            Assert.Empty(await circuitTests.GetAll());
            Assert.Empty(await instruments.GetAll());

            // Unlike the updates above, these two insert the row when it is missing.
            var observations = new CertificateInspectionObservationsRepository();
            await observations.UpdateCertificateInspectionObservations(new CertificateInspectionObservations { ObservationId = "o1" });
            Assert.Single(await observations.GetAll());
            var points = new CircuitPointsRcdTestRepository();
            await points.UpdateCircuitTestedEndPoint(new CircuitPointsRcdTest { CprTestId = "p1", CircuitId = "k1" });
            Assert.Equal("k1", (await points.GetCircuitTestedEndPoint("p1")).CircuitId);
        }

        [Fact]
        public async Task RecursiveUpdateWritesChildrenWithTheirForeignKeys()
        {
            var certificates = new CertificateRepository();
            await certificates.Insert(new Certificate { CertId = "c1" });
            // c1 exists, so its update writes t1 and t2 even though neither was inserted before.
            // Each gets CertId set from the certificate's key and keeps the BoardId from its own
            // object.
            await certificates.UpdateCertificate(new Certificate { CertId = "c1", BoardTests = new List<BoardTest>
            {
                new BoardTest { BoardTestId = "t1", BoardId = "b1" }, new BoardTest { BoardTestId = "t2", BoardId = "b2" }
            } });
            var boards = new BoardRepository();
            await boards.Insert(new Board { BoardId = "b1" });
            // The whole t2 row is rewritten with BoardId set to b1. It keeps CertId c1 only
            // because this new object carries it, so t2 goes from b2/c1 to b1/c1.
            await boards.UpdateBoard(new Board { BoardId = "b1", BoardTests = new List<BoardTest>
            {
                new BoardTest { BoardTestId = "t2", CertId = "c1" }
            } });
            var tests = (await new BoardTestRepository().GetAll()).OrderBy(x => x.BoardTestId).ToList();
            // Each entry reads key/board/certificate after both updates.
            Assert.Equal(new[] { "t1/b1/c1", "t2/b1/c1" }, tests.Select(x => x.BoardTestId + "/" + x.BoardId + "/" + x.CertId));
        }

        [Fact]
        public async Task RecursiveDeleteRemovesChildrenAndUnknownIdsDeleteNothing()
        {
            var boards = new BoardRepository();
            await boards.Insert(new Board { BoardId = "b1" });
            await boards.Insert(new Board { BoardId = "b2" });
            var certificates = new CertificateRepository();
            await certificates.Insert(new Certificate { CertId = "c1" });
            // t1 and t2 hang off b1, t3 hangs off b2 and c1, and t4 hangs off b2 only.
            await InsertBoardTests(new BoardTest { BoardTestId = "t1", BoardId = "b1" }, new BoardTest { BoardTestId = "t2", BoardId = "b1" },
                new BoardTest { BoardTestId = "t3", BoardId = "b2", CertId = "c1" }, new BoardTest { BoardTestId = "t4", BoardId = "b2" });
            // Deleting b1 removes t1 and t2, and deleting c1 removes t3 even though its board b2
            // stays. The three deletes with unknown keys remove nothing, which leaves board b2 and
            // test t4.
            await boards.DeleteBoard("b1");
            await certificates.DeleteCertificate("c1");
            await boards.DeleteBoard("none");
            await new BoardTestRepository().DeleteBoard("none", "none");
            await new CircuitPointsRcdTestRepository().DeleteCircuitTestedEndPoint("none");
            Assert.Equal(new[] { "b2" }, Ids(await boards.GetAll(), x => x.BoardId));
            Assert.Empty(await certificates.GetAll());
            Assert.Equal(new[] { "t4" }, Ids(await new BoardTestRepository().GetAll(), x => x.BoardTestId));
        }
    }
}
