using System.IO;
using C1.Win.C1Ribbon;
using DalnoTra;
using Xunit;

namespace DalnoTra.Tests
{
	public class CompanyFileTests
	{
		static string TempFile(string Extension)
		{
			return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + Extension);
		}

		[Fact]
		public void RecentFilesKeepTheNewestFirstDropRemovedOnesAndTheLastOpensAtTheNextStart()
		{
			string list = TempFile(".xml");
			RibbonApplicationMenu menu = new RibbonApplicationMenu();
			CMRUManager mru = new CMRUManager(menu, list, 2);
			mru.AddFileNames(menu, new System.Collections.Generic.List<string> { "a", "b", "c" });
			mru.AddFileName(menu, "b");
			Assert.Equal(new[] { "b", "c" }, mru.RecentFileList.RecentFiles);
			Assert.Equal(4, menu.RightPaneItems.Count);
			mru.RemoveFileName(menu, "b");
			Assert.Equal("c", new CMRUManager(new RibbonApplicationMenu(), list, 2).LastFileToOpen);
		}
	}
}
