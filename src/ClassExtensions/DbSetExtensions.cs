using Microsoft.EntityFrameworkCore;

namespace ClassExtensions
{
	public static class DbSetExtensions
	{
		/// <summary>
		/// Marks the row for deletion; it leaves the table when the context is saved.
		/// </summary>
		public static void DeleteObject<T>(this DbSet<T> set, T sor) where T : class
		{
			set.Remove(sor);
		}
	}
}
