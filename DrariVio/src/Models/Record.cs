/*
 * Models a consultation record, its chat messages, and an attribute that carries a text
 * description. Record derives from MVVM Light's ObservableObject, so setting Unread or LastChat
 * raises change notifications. The LastChat notifications also cover Message and ModifyTime, which
 * are computed from it. Chats come in through MergeConversation, which folds them into the ordered
 * Conversation list, links each one back to its record and clears its Token. Parse on Record and
 * RecordChat copies fresh server data into an existing instance. Record and RecordChat instances
 * are equal, and hash, by Id alone.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;
using DrariVio.Converters;
using GalaSoft.MvvmLight;
using DrariVio.Services.Infrastructure;

namespace DrariVio.Models
{
    public class Record : ObservableObject
    {
        private RecordStatusTemp _statusTemp;
        /// <summary>
        /// Backing field for Unread, whose setter raises a change notification.
        /// </summary>
        private int? _unread;
        private RecordChat _lastChat;

        /// <summary>
        /// The primary key is read from the JSON field circles_id, the same field that
        /// RecordChat.RecordId uses.
        /// </summary>
        [SQLite.PrimaryKey]
        [JsonProperty(PropertyName = "circles_id")]
        public int Id { get; set; }

        /// <summary>
        /// The topic is read through PatientNameConverter.
        /// </summary>
        [JsonConverter(typeof(Converters.PatientNameConverter))]
        [JsonProperty(PropertyName = "topic")]
        public string Topic { get; set; }

        [JsonProperty(PropertyName = "icon")]
        public string Icon { get; set; }

        [JsonProperty(PropertyName = "role_id")]
        public int RoleId { get; set; }

        public string Description { get; set; }

        [JsonProperty(PropertyName = "product_type")]
        public string ProductType { get; set; }

        [JsonProperty(PropertyName = "package_id")]
        public int PackageId { get; set; }

        [JsonProperty(PropertyName = "gender")]
        [JsonConverter(typeof(GenderConverter))]
        public Gender PatientGender { get; set; }

        /// <summary>
        /// Uses the same mapping as Patient.GenderText: 男, 女, or an empty string for any other
        /// value.
        /// </summary>
        public string PatientGenderText
        {
            get
            {
                switch (this.PatientGender)
                {
                    case Gender.Male:
                        return "男";
                    case Gender.Female:
                        return "女";
                    default:
                        return "";
                }
            }
        }

        [JsonProperty(PropertyName = "age")]
        public int PatientAge { get; set; }

        /// <summary>
        /// Has its own converter but no JsonProperty name. StatusTemp is the property explicitly
        /// mapped to the JSON key "status".
        /// </summary>
        [JsonConverter(typeof(StatusConverter))]
        public RecordStatus Status { get; set; }

        [JsonConverter(typeof(RecordStatusTempConverter))]
        [JsonProperty(PropertyName = "status")]
        public RecordStatusTemp StatusTemp
        {
            get
            {
                return this._statusTemp;
            }
            set
            {
                this._statusTemp = value;
            }
        }

        [JsonProperty(PropertyName = "scope")]
        [JsonConverter(typeof(ScopeConverter))]
        public Scope Scope { get; set; }

        public decimal? Price { get; set; }

        [JsonProperty(PropertyName = "diagnostic")]
        public string Diagnosis { get; set; }

        [JsonProperty(PropertyName = "migrate")]
        public string Migrate { get; set; }

        [JsonProperty(PropertyName = "migrate_to_doctor_id")]
        public int? MigrateToDoctorId { get; set; }

        public decimal? Rank { get; set; }

        public string Comment { get; set; }
        
        /// <summary>
        /// True exactly when PaymentId has a value; it is not serialized.
        /// </summary>
        [JsonIgnore]
        public bool IsPaid
        {
            get
            {
                return this.PaymentId != null;
            }
        }

        [JsonProperty(PropertyName = "payment_id")]
        public int? PaymentId { get; set; }

        /// <summary>
        /// Read from count_unread_doctor. The setter raises "Unread" on every assignment, even when
        /// the value is unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "count_unread_doctor")]
        public int? Unread
        {
            get
            {
                return this._unread;
            }
            set
            {
                this._unread = value;
                this.RaisePropertyChanged("Unread");
            }
        }

        [JsonProperty(PropertyName = "create_time")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime CreateTime { get; set; }

        [JsonProperty(PropertyName = "update_time")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? UpdateTime { get; set; }

        [JsonProperty(PropertyName = "diagnostic_time")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? DiagnosisTime { get; set; }

        [JsonProperty(PropertyName = "migrate_time")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? MigrateTime { get; set; }

        [JsonProperty(PropertyName = "payment_time")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? PaymentTime { get; set; }

        [JsonProperty(PropertyName = "finish_time")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? FinishTime { get; set; }

        [JsonProperty(PropertyName = "comment_time")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? CommentTime { get; set; }

        /// <summary>
        /// A timestamp chosen by product type and then by status; it is not serialized or stored
        /// and is recomputed on each read. Package, teleinquiry and clinic products always use
        /// PaymentTime. Other products use the time that matches Status. For example, a Processing
        /// record whose last chat was created at 10:05 gives 10:05, and without a last chat it
        /// falls back to CreateTime. A null nullable time becomes DateTime.MinValue through
        /// GetValueOrDefault.
        /// </summary>
        [JsonIgnore]
        [SQLite.Ignore]
        public DateTime ModifyTime
        {
            get
            {
                if (this.ProductType == "package" || this.ProductType == "teleinquiry" || this.ProductType == "clinic")
                {
                    return this.PaymentTime.GetValueOrDefault();
                }
                switch (this.Status)
                {
                    case RecordStatus.Pending:
                        return this.CreateTime;
                    case RecordStatus.Processing:
                        if (this.LastChat != null)
                        {
                            return this.LastChat.CreateTime;
                        }
                        return this.CreateTime;
                    case RecordStatus.RresolvedByPatient:
                        return this.UpdateTime.GetValueOrDefault();
                    case RecordStatus.ResolvedByDoctor:
                        return this.DiagnosisTime.GetValueOrDefault();
                    case RecordStatus.Migrated:
                        return this.MigrateTime.GetValueOrDefault();
                    case RecordStatus.Payment:
                        return this.PaymentTime.GetValueOrDefault();
                    case RecordStatus.Finish:
                        return this.FinishTime.GetValueOrDefault();
                    case RecordStatus.Comment:
                        return this.CommentTime.GetValueOrDefault();
                    default:
                        return this.CreateTime;
                }
            }
        }

        /// <summary>
        /// Read from the JSON field last_chat and not stored in SQLite.
        /// </summary>
        [SQLite.Ignore]
        [JsonProperty(PropertyName = "last_chat")]
        public RecordChat LastChat
        {
            get
            {
                return this._lastChat;
            }
            set
            {
                this._lastChat = value;
                // Message and ModifyTime are both computed from LastChat, so their notifications
                // are raised here as well. Without them, bound views would keep the old text and
                // time.
                this.RaisePropertyChanged("LastChat");
                this.RaisePropertyChanged("Message");
                this.RaisePropertyChanged("ModifyTime");
            }
        }

        /// <summary>
        /// Returns LastChat.Text when there is a last chat; otherwise returns Description.
        /// </summary>
        [SQLite.Ignore]
        [JsonIgnore]
        public string Message
        {
            get
            {
                if (this.LastChat != null)
                {
                    return this.LastChat.Text;
                }
                return this.Description;
            }
        }

        /// <summary>
        /// Read from the JSON field "chats" and not stored. It stays null until deserialization or
        /// MergeConversation creates it.
        /// </summary>
        [JsonProperty(PropertyName = "chats")]
        [SQLite.Ignore]
        public List<RecordChat> Conversation { get; set; }


        /// <summary>
        /// Excluded from JSON but, having no SQLite.Ignore, kept as a table column.
        /// </summary>
        [JsonIgnore]
        public bool IsChatsLastPage { get; set; }

        [JsonIgnore]
        [SQLite.Ignore]
        public bool isChating { get; set; }
        /// <summary>
        /// Folds one chat into Conversation with MergeAsc, using a comparer that returns 0 when
        /// both chats carry the same non-null Token and otherwise compares their Ids. For example,
        /// Tokens "a" and "a" compare as 0 whatever the Ids, while Tokens "a" and null with Ids 5
        /// and 9 compare as -1. Afterwards the chat points back to this record and its Token is
        /// cleared, so in later merges it can only match by Id.
        /// </summary>
        public void MergeConversation(RecordChat recordChat)
        {
            if (Conversation == null)
            {
                Conversation = new List<RecordChat>();
            }

            this.Conversation.MergeAsc(recordChat, (c1, c2) =>
            {
                if (c1.Token != null && c2.Token != null && c1.Token == c2.Token)
                {
                    return 0;
                }

                return c1.Id.CompareTo(c2.Id);
            });
            recordChat.Record = this;
            recordChat.Token = null;
        }

        /// <summary>
        /// Merges each chat in list order through the single-chat overload; a null list throws
        /// NullReferenceException at the foreach.
        /// </summary>
        public void MergeConversation(List<RecordChat> recordChats)
        {
            if (Conversation == null)
            {
                Conversation = new List<RecordChat>();
            }

            foreach (var recordChat in recordChats)
            {
                this.MergeConversation(recordChat);
            }
        }

        /// <summary>
        /// Copies the status, description, price, diagnosis, migration, rank, comment and time
        /// fields from model. Id, Topic, Icon, ProductType, PaymentId, UpdateTime, Unread, LastChat
        /// and Conversation keep their current values. Because Unread and LastChat are not
        /// assigned, no change notification is raised.
        /// </summary>
        public void Parse(Record model)
        {
            this.StatusTemp = model.StatusTemp;
            this.Status = model.Status;
            this.Description = model.Description;            
            this.FinishTime = model.FinishTime;
            this.Price = model.Price;
            this.Diagnosis = model.Diagnosis;
            this.DiagnosisTime = model.DiagnosisTime;
            this.Migrate = model.Migrate;
            this.MigrateTime = model.MigrateTime;
            this.MigrateToDoctorId = model.MigrateToDoctorId;
            this.Rank = model.Rank;
            this.Comment = model.Comment;
            this.CommentTime = model.CommentTime;
            this.PaymentTime = model.PaymentTime;
            this.CreateTime = model.CreateTime;
        }

        /// <summary>
        /// Equal when the runtime type and Id match, consistent with GetHashCode returning Id.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (base.GetType() != obj.GetType())
            {
                return false;
            }
            Record record = obj as Record;
            if (this.Id == record.Id)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.Id;
        }  
    }

    /// <summary>
    /// Attribute that holds one description string, set through the constructor and read back
    /// through Description. It has no AttributeUsage, so the default targets apply.
    /// </summary>
    public class EnumDescriptionAttribute : System.Attribute
	{
	    string m_strDescription;
	
	    public EnumDescriptionAttribute(string strPrinterName)
	    {
	        m_strDescription = strPrinterName;
	    }
        public string Description
	    {
	        get { return m_strDescription; }
	    }

	}

    public class RecordChat
	{
		private RecordChatType _type;

		[SQLite.PrimaryKey]
		public int Id { get; set; }

		/// <summary>
		/// Id of the owning record, read from circles_id, the same JSON field that Record.Id is
		/// mapped from.
		/// </summary>
		[JsonProperty(PropertyName = "circles_id")]
		public int RecordId { get; set; }

		[JsonProperty(PropertyName = "role_id")]
		public int RoleId { get; set; }

		[JsonProperty(PropertyName = "role_avatar_url")]
		public string RoleAvatarUrl { get; set; }

		/// <summary>
		/// Back-reference set by Record.MergeConversation; it is neither serialized nor stored.
		/// </summary>
		[SQLite.Ignore]
		[JsonIgnore]
		public Record Record { get; set; }

		/// <summary>
		/// Read from role_name through PatientNameConverter.
		/// </summary>
		[JsonProperty(PropertyName = "role_name")]
		[JsonConverter(typeof(PatientNameConverter))]
		public string PatientName { get; set; }

		[JsonProperty(PropertyName = "role_type")]
		[JsonConverter(typeof(RecordChatTypeConverter))]
		public RecordChatType Type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}

		[JsonProperty(PropertyName = "content_type")]
		[JsonConverter(typeof(RecordChatContentTypeConverter))]
		public RecordChatContentType ContentType { get; set; }

		/// <summary>
		/// The content passes through NoHTMLConverter when serialized or deserialized.
		/// </summary>
		[JsonProperty(PropertyName = "content")]
		[JsonConverter(typeof(NoHTMLConverter))]
		public string Content { get; set; }

		/// <summary>
		/// Serialized under its own name and stored. MergeConversation matches chats on it and then
		/// clears it.
		/// </summary>
		public string Token { get; set; }

		[JsonProperty(PropertyName = "create_time")]
		[JsonConverter(typeof(UnixDateTimeConverter))]
		public DateTime CreateTime { get; set; }

		/// <summary>
		/// Preview text used by Record.Message: the content itself for text chats, [图片] for images,
		/// [语音] for voice, and an empty string for any other content type.
		/// </summary>
		public string Text
		{
			get
			{
				switch (this.ContentType)
				{
					case RecordChatContentType.Text:
						return this.Content;
					case RecordChatContentType.Image:
						return "[图片]";
					case RecordChatContentType.Voice:
						return "[语音]";
					default:
						return string.Empty;
				}
			}
		}

		[JsonConverter(typeof(RecordChatStatusConverter))]
		[JsonProperty(PropertyName = "status")]
		public RecordChatStatus Status { get; set; }

		/// <summary>
		/// Equal when the runtime type and Id match, consistent with GetHashCode returning Id.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (base.GetType() != obj.GetType())
			{
				return false;
			}
			RecordChat recordChat = obj as RecordChat;
			if (this.Id == recordChat.Id)
			{
				return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			return this.Id;
		}

		/// <summary>
		/// Copies every field from model, including the Record back-reference, but sets Token to
		/// null instead of copying it.
		/// </summary>
		public void Parse(RecordChat model)
		{
			this.Id = model.Id;
			this.RecordId = model.RecordId;
			this.RoleId = model.RoleId;
			this.RoleAvatarUrl = model.RoleAvatarUrl;
			this.Record = model.Record;
			this.PatientName = model.PatientName;
			this.Type = model.Type;
			this.ContentType = model.ContentType;
			this.Content = model.Content;
			this.Token = null;
			this.CreateTime = model.CreateTime;
			this.Status = model.Status;
		}
	}

}
