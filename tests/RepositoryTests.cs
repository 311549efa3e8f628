using System.IO;
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories;
using VELMELIA.Data.Database.Repositories.BaseRepository;
using VELMELIA.Domain.Boards;
using Xunit;

namespace VELMELIA.Data.Tests
{
    public class RepositoryTests
    {
        [Fact]
        public async Task Smoke()
        {
            DatabaseSettings.DatabasePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var boards = new BoardRepository();
            await boards.Insert(new Board { BoardId = "b1" });
            Assert.True(new FileInfo(DatabaseSettings.DatabasePath).Length > 0);
            Assert.Equal("b1", (await boards.GetBoard("b1")).BoardId);
        }
    }
}
