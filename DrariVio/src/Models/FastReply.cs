/*
 * Local SQLite row for a saved quick-reply text, with an id SQLite assigns on insert.
 */
using SQLite;
using System;

namespace DrariVio.Models
{
	public class FastReply
	{
		[PrimaryKey]
		[AutoIncrement]
		public int Id { get; set; }
		public string Text { get; set; }
		public DateTime CreateTime { get; set; }
		/// <summary>
		/// Nullable, so a reply that was never edited keeps only CreateTime.
		/// </summary>
		public DateTime? UpdateTime { get; set; }
	}
}
