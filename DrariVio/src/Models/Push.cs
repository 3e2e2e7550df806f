/*
 * Holds locally stored models: patients with their tags, attachments and related staff, positions,
 * provinces, and push notifications whose JSON payload is kept as text and turned back into a
 * typed object according to its group. Json.NET attributes map the server's field names. SQLite
 * attributes set the primary keys and keep lists and some derived properties out of the table.
 * Patient derives its tag ids, gender text and age from stored fields, and PatientAttachment
 * compares instances by Id. Push ids join a numeric id and a kind with an underscore, and
 * PushIdToId recovers the number.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using SQLite;
namespace DrariVio.Models
{
    public class Patient
    {
        /// <summary>
        /// Cache for TagIds; it stays null until the first read.
        /// </summary>
        private System.Collections.Generic.List<int> _tagIds;

        [Newtonsoft.Json.JsonIgnore]
        [SQLite.Ignore]
        public System.Collections.Generic.List<int> TagIds
        {
            get
            {
                // The list is parsed from TagsStr on the first read and then reused, so a later
                // change to TagsStr is not reflected in TagIds on the same instance. For example,
                // "3,,7" splits to ["3","7"] because empty entries are dropped, giving [3, 7]. A
                // null TagsStr gives an empty list, and a non-numeric entry makes int.Parse throw
                // FormatException.
                if (_tagIds == null)
                {
                    string[] array = (this.TagsStr ?? string.Empty).Split(new char[]
					{
						','
					}, StringSplitOptions.RemoveEmptyEntries);
                    this._tagIds = (
                        from t in array
                        select int.Parse(t)).ToList<int>();
                }
                return this._tagIds;
            }
        }

        [SQLite.PrimaryKey]
		public int Id { get; set; }

		[Newtonsoft.Json.JsonProperty(PropertyName = "circles_id")]
		public int CirclesId { get; set; }

		public string Mobile { get; set; }

		/// <summary>
		/// The name is read and written through PatientNameConverter.
		/// </summary>
		[Newtonsoft.Json.JsonConverter(typeof(Converters.PatientNameConverter))]
		public string Name { get; set; }

		[Newtonsoft.Json.JsonProperty(PropertyName = "gender")]
		[Newtonsoft.Json.JsonConverter(typeof(Converters.GenderConverter))]
		public Gender PatientGender { get; set; }

		/// <summary>
		/// Maps Female to 女 and Male to 男; any other Gender value gives an empty string.
		/// </summary>
		public string GenderText
		{
			get
			{
                Gender patientGender = this.PatientGender;
                Gender gender = patientGender;
                if (gender == Gender.Female)
                {
					return "女";
				}
                if (gender != Gender.Male)
                {
					return "";
				}
				return "男";
			}
		}

		[Newtonsoft.Json.JsonProperty(PropertyName = "birthday")]
		[Newtonsoft.Json.JsonConverter(typeof(Converters.DateTimeConverter))]
		public DateTime Birthday { get; set; }

		[Newtonsoft.Json.JsonProperty(PropertyName = "avatar_url")]
		public string AvatarUrl { get; set; }

		/// <summary>
		/// Whole years, computed as elapsed days divided by 365 and truncated. For example, a
		/// birthday 3,700 days ago gives 3700 / 365 ≈ 10.14, so the result is 10.
		/// </summary>
		public int Age
		{
			get
			{
				return (int)((DateTime.Now - this.Birthday).TotalDays / 365.0);
			}
		}

		public string Contact { get; set; }

		/// <summary>
		/// Comma-separated tag ids from the JSON field tag_id_list; this is the text that TagIds
		/// parses.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(PropertyName = "tag_id_list")]
		public string TagsStr { get; set; }

		/// <summary>
		/// Neither serialized nor stored, so it is only held in memory.
		/// </summary>
		[SQLite.Ignore]
		[Newtonsoft.Json.JsonIgnore]
		public System.Collections.Generic.List<Tag> Tags { get; set; }

		public DateTime CreateTime { get; set; }

		/// <summary>
		/// Left out of the SQLite table but still read from JSON under its property name.
		/// </summary>
		[SQLite.Ignore]
		public System.Collections.Generic.List<PatientAttachment> Attachments { get; set; }

		/// <summary>
		/// Read from the JSON field "relation" and not stored in the table.
		/// </summary>
		[SQLite.Ignore]
		[Newtonsoft.Json.JsonProperty(PropertyName = "relation")]
		public System.Collections.Generic.List<MedicalStaff> RelationMedicalStaffs { get; set; }

		[Newtonsoft.Json.JsonProperty(PropertyName = "is_delete")]
		public int IsDelete { get; set; }

		public bool IsCandidate { get; set; }
    }

    public class PatientAttachment
    {		
		[SQLite.PrimaryKey]
		public int Id { get; set; }

		public int PatientId { get; set; }

		[Newtonsoft.Json.JsonProperty(PropertyName = "catalog")]
		public PatientAttachmentCatalog Catalog { get; set; }

		/// <summary>
		/// Nullable and converted from a Unix timestamp, so a missing time stays null.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(PropertyName = "datetime")]
		[Newtonsoft.Json.JsonConverter(typeof(Converters.UnixDateTimeConverter))]
		public DateTime? Date { get; set; }

		[Newtonsoft.Json.JsonProperty(PropertyName = "description")]
		public string Description { get; set; }
		
		[Newtonsoft.Json.JsonProperty(PropertyName = "image_url")]
		public string ImageUrl { get; set; }

		[Newtonsoft.Json.JsonProperty(PropertyName = "create_time")]
		[Newtonsoft.Json.JsonConverter(typeof(Converters.UnixDateTimeConverter))]
		public DateTime? CreateTime { get; set; }

		[Newtonsoft.Json.JsonProperty(PropertyName = "is_delete")]
		public int IsDelete { get; set; }

		/// <summary>
		/// Copies every field from model except IsDelete, which keeps its current value. model must
		/// not be null.
		/// </summary>
		public void Parse(PatientAttachment model)
		{
			this.Id = model.Id;
			this.PatientId = model.PatientId;
			this.Catalog = model.Catalog;
			this.Date = model.Date;
			this.Description = model.Description;			
			this.ImageUrl = model.ImageUrl;
			this.CreateTime = model.CreateTime;
		}

		/// <summary>
		/// Two attachments are equal when they have the same runtime type and the same Id, whatever
		/// their other fields hold. GetHashCode returns Id, so the two stay consistent in hash sets
		/// and dictionaries.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// base.GetType() still returns the runtime type of this instance, so a subclass
			// instance never equals a base-class instance.
			if (base.GetType() != obj.GetType())
			{
				return false;
			}
			PatientAttachment patientAttachment = obj as PatientAttachment;
			if (this.Id == patientAttachment.Id)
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

    public class Position
    {
        [PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }
    }

    public class Province
    {
        [PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }

        public string Pinyin { get; set; }
    }

    /// <summary>
    /// A notification whose Id has the form {id}_{kind}, built with GetRecordId or
    /// GetCallVisitOrderId.
    /// </summary>
    public class Push
    {
        /// <summary>
        /// {id}_{type}
        /// type 有record、callvisitorder
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }

        /// <summary>
        /// Raw JSON last assigned through ContentStr. Once set it is never cleared, so Content
        /// parses it again on every read.
        /// </summary>
        private string contentStr;

        /// <summary>
        /// Typed payload, either assigned through the setter or produced by parsing contentStr.
        /// </summary>
        private object content;

        /// <summary>
        /// Marked Ignore so that SQLite stores the text form through ContentStr instead.
        /// </summary>
        [Ignore]
        public object Content
        {
            get
            {
                // When contentStr is set, each read deserializes it again according to Group. The
                // eight record-related groups produce a Record, CallVisitOrder and ClinicVisit
                // produce a CallVisitOrder, and any other group leaves content as it was. Group
                // must therefore hold its final value before Content is read. For those ten
                // groups, a value given to the setter is replaced on the next read.
                if (contentStr != null)
                {
                    switch (Group)
                    {
                        case PushGroup.NewRecord:
                        case PushGroup.RresolvedByPatientRecord:
                        case PushGroup.PaymentRecord:
                        case PushGroup.FinishRecord:
                        case PushGroup.CommentRecord:
                        case PushGroup.BuyPackage:
                        case PushGroup.BuyCallVisit:
                        case PushGroup.BuyClinic:
                            content = JsonConvert.DeserializeObject<Record>(contentStr);
                            break;
                        case PushGroup.CallVisitOrder:
                        case PushGroup.ClinicVisit:
                            content = JsonConvert.DeserializeObject<CallVisitOrder>(contentStr);
                            break;
                        default:
                            break;
                    }

                }
                return content;
            }
            set
            {
                content = value;
            }

        }

        /// <summary>
        /// The getter serializes the current Content instead of returning the stored text, so the
        /// data round-trips as text, then a typed object, then text again. The setter only stores
        /// the text for Content to parse. With nothing set, Content is null and the getter returns
        /// the string "null".
        /// </summary>
        public string ContentStr
        {
            get
            {
                return JsonConvert.SerializeObject(this.Content);
            }
            set
            {
                this.contentStr = value;
            }
        }

        public PushGroup Group { get; set; }

        public DateTime? PushTime { get; set; }

        public bool IsViewed { get; set; }

        /// <summary>
        /// Builds the Push id for a record; for example, 15 becomes "15_record".
        /// GetCallVisitOrderId turns 15 into "15_callvisitorder".
        /// </summary>
        public static string GetRecordId(int id)
        {
            return string.Format("{0}_record", id);
        }

        public static string GetCallVisitOrderId(int id)
        {
            return string.Format("{0}_callvisitorder", id);
        }

        /// <summary>
        /// Parses the text before the first underscore, so "15_record" gives 15 and "15" gives 15.
        /// A null id throws NullReferenceException, and a non-numeric first part throws
        /// FormatException.
        /// </summary>
        public static int PushIdToId(string pushId)
        {
            return int.Parse(pushId.Split('_')[0]);

        }
    }
}
