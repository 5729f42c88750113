namespace DalnoTra
{
	/// <summary>
	/// The registration of one product edition. This build carries no key, so no copy is ever
	/// registered and the program runs as an evaluation copy.
	/// </summary>
	public class CLockCodes
	{
		public CLockCodes(string Folder, string Product, string Prefix)
		{
			this.Folder = Folder;
			this.Product = Product;
			this.Prefix = Prefix;
		}

		public string Folder { get; }
		public string Product { get; }
		public string Prefix { get; }

		public bool IsRegistered()
		{
			return false;
		}
	}

	/// <summary>
	/// The third lock-code file, naming the registered company. Without a key nothing is read.
	/// </summary>
	public static class CThirdLockCodes
	{
		public static bool IsRegistered(string Folder, out string CompanyName)
		{
			CompanyName = "";
			return false;
		}
	}
}
