namespace SliQUtilities
{
	/// <summary>Named only by ProductData's using lines.</summary>
	public static class CPublic
	{
	}
}
