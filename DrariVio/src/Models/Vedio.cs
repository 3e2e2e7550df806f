/*
 * A SQLite row type keyed by Id, with title, image and link strings plus new, hot and free flags.
 */
using SQLite;

namespace DrariVio.Models
{
	public class Vedio
	{
		[PrimaryKey]
		public int Id{get;set;}
		public string Title{get;set;}
		public string ImageUrl{get;set;}
		public bool IsNew{get;set;}
		public bool IsHot{ get; set; }
		public string Author{get;set;}
		public string From{get;set;}
		public bool IsFree{get;set;}
		public string Url{get;set;}
	}
}
