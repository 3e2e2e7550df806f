/*
 * Event payload that carries the one record that changed to its handlers.
 */
using DrariVio.Models;
using System;

namespace DrariVio.Services
{
    public class RecordChangedEventArgs : EventArgs
    {
        public RecordChangedEventArgs(Record record)
        {
            Record = record;
        }
        public Record Record { get; private set; }
    }
}
