/*
 * Stores one version number per row, tagged with the DataType it belongs to.
 */
using System;
using SQLite;

namespace DrariVio.Models
{
	public class Version
	{
		 [PrimaryKey]
        public int Id{get;set;}

        public long VersionNumber{ get; set;}

        public DataType Type{ get; set; }
	}
}
