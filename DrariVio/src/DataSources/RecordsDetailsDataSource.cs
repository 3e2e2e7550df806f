/*
 * Supplies the chat entries of one record, sorted by creation time, to the base data source. The
 * record is either passed in or read from the local database by id. Load fills the record's
 * conversation from the database only when none is attached, and calls ReadRecord when Unread
 * holds zero or more. Sync asks RepositoryService to sync this record's chats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Models.Response;
using DrariVio.Services;
using DrariVio.Services.Infrastructure;
using System.Threading.Tasks;


namespace DrariVio.DataSources
{
	public class RecordsDetailsDataSource : BasicDataSource<RecordChat>
	{
		public Record CurrentRecord { get; set; }
		public int CurrentRecordID { get; set; }

		public RecordsDetailsDataSource(Record record)
		{
			this.CurrentRecord = record;
		}

		public RecordsDetailsDataSource(int recordid)
		{
			this.CurrentRecordID = recordid;
			using (var conn = DbService.GetConnection ()) {
				this.CurrentRecord = DbService.GetRecord (conn, this.CurrentRecordID);
			}
			// A record missing from the database is replaced by a stub holding only the id, so
			// Sync and Load can still use CurrentRecord.Id.
			if (this.CurrentRecord == null)
				this.CurrentRecord = new Record { Id = recordid };
		}

		bool _isNeedSync = true;
		public override bool IsNeedSync 
		{
			get{ return _isNeedSync; }
			set{ _isNeedSync = value; }
		}

		protected override async Task Sync ()
		{
			await RepositoryService.SyncRecordChatsAsync (CurrentRecord.Id, 20, 1);
		}

		protected override Task<IList<RecordChat>> Load ()
		{
			return Task.Run<IList<RecordChat>> (() => {

				if (CurrentRecord.Conversation == null) {
					using (var conn = DbService.GetConnection ()) {
						CurrentRecord.MergeConversation (DbService.GetRecordChats (conn, CurrentRecord.Id));
					}
				}
			
				if (CurrentRecord.Unread != null && CurrentRecord.Unread >= 0) {
					RepositoryService.ReadRecord (CurrentRecord);
				}

				// ToList builds a new sorted list, so the record's own conversation keeps its
				// order.
				return 
					(from c in CurrentRecord.Conversation
						 orderby c.CreateTime
						 select c).ToList ();
			});
		}

	}
}
