using System.Data;
using Janus.Windows.GridEX;
using Xunit;

namespace Cello.Tests
{
	public class GridTests
	{
		[Fact]
		public void ABoundGridGivesBackTheRowMadeCurrent()
		{
			DataTable table = new DataTable();
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("Name", typeof(string));
			for (int i = 1; i <= 3; i++)
				table.Rows.Add(i * 10, "Row " + i);

			using (GridEX grid = new GridEX())
			{
				grid.DataSource = table;
				grid.RetrieveStructure();

				Assert.Equal(2, UI.SelectGridRowIndexByID(grid, 30));
				Assert.Equal(30, UI.GetIDColumnForBoundList(grid));
				Assert.Equal("Row 3", UI.GetColumnValueForBoundList(grid, "Name"));
				Assert.Equal(-1, UI.SelectGridRowIndexByID(grid, 99));
			}
		}
	}
}
