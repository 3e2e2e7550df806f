/*
 * Carries a single chat record as the payload of a chat-post event.
 */
using DrariVio.Models;
using System;

namespace DrariVio.Services
{
    public class ChatPostEventArgs : EventArgs
    {
        public ChatPostEventArgs(RecordChat recordChat)
        {
            Chat = recordChat;
        }
        public RecordChat Chat { get; private set; }
    }
}
