/*
 * Event payload for a conversation change: a list of chat records plus either a flag that marks
 * them as new or the record they belong to.
 */
using DrariVio.Models;
using System;
using System.Collections.Generic;

namespace DrariVio.Services
{
    public class ConversationChangedEventArgs : EventArgs
    {
        public ConversationChangedEventArgs(List<RecordChat> recordChats, bool isNewRecordChat = false)
        {
            IsNewRecordChat = isNewRecordChat;
            RecordChats = recordChats;
        }
        public ConversationChangedEventArgs(Record record, List<RecordChat> recordChats)
        {
            Record = record;
            RecordChats = recordChats;
        }
        public Record Record { get; private set; }
        public List<RecordChat> RecordChats { get; private set; }
        /// <summary>
        /// This can be set after construction, and it stays false when the record-based constructor
        /// is used.
        /// </summary>
        public bool IsNewRecordChat { get; set; }
    }
}
