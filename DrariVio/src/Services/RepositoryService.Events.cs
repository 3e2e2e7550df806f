/*
 * Raises the repository's change notifications and holds two login helpers. Most raisers first
 * drop the matching cached field, then queue the event on the main thread through
 * Utility.RunOnMainThred, with null as the sender. The handler field is checked before queuing and
 * again inside the queued callback, because a subscriber can unsubscribe before the callback runs.
 * NetworkConnectionChanged and LoginFailed skip the main-thread hop and fire on the calling
 * thread. LocalLogin and UserWakeupAsync reuse the stored credentials and token to restore a
 * session.
 */
using System;
using System.Threading.Tasks;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json.Linq;

namespace DrariVio.Services
{
	public static partial class RepositoryService
	{
		/// <summary>
		/// Backing delegates for the parameterless events, exposed through the custom add/remove
		/// accessors below; each stays null while it has no subscribers.
		/// </summary>
		static EventHandler _TagsChanged, _PatientsChanged, _DoctorsChanged, _PatientAttachmentsChanged, _CallVisitOrdersChanged, _CallVisitSettingChanged, _NetworkConnectionChanged, _LoginFailed, _RecordsChanged, _PushsChanged, _AgendasChanged, _VediosChanged;
		static EventHandler<ConversationChangedEventArgs> _ConversationChanged;
		static EventHandler<RecordChangedEventArgs> _RecordChanged;
		static EventHandler<ChatPostEventArgs> _ChatPost;

		public static event EventHandler TagsChanged
		{
			add { _TagsChanged += value; }
			remove { _TagsChanged -= value; }
		}
		/// <summary>
		/// Clears the cached _Tags even when nobody is subscribed, so the cache is dropped whether
		/// or not any handler runs.
		/// </summary>
		static void OnTagsChanged() 
		{
			_Tags = null;
			if (_TagsChanged != null)
			{
				Utility.RunOnMainThred ( () => 
					{
						if (_TagsChanged != null)
						{
							// The log entry is written only when a handler is actually invoked,
							// because it sits inside the second null check.
							LogService.Write("TagsChanged","Event");
							_TagsChanged(null, EventArgs.Empty);
						}
					});
			}
		}
		
		public static event EventHandler PatientsChanged
		{
			add { _PatientsChanged += value; }
			remove { _PatientsChanged -= value; }
		}
		static void OnPatientsChanged() 
		{
			_Patients = null;
			if (_PatientsChanged != null)
			{
				Utility.RunOnMainThred (() =>
				                        {
					if (_PatientsChanged != null)
					{
						LogService.Write("PatientsChanged","Event");
						_PatientsChanged(null, EventArgs.Empty);
					}
				});
			}
		}
		
		public static event EventHandler DoctorsChanged
		{
			add { _DoctorsChanged += value; }
			remove { _DoctorsChanged -= value; }
		}
		static void OnDoctorsChanged() 
		{
			_Doctors = null;
			if (_DoctorsChanged != null)
			{
				Utility.RunOnMainThred ( () => 
					{
						if (_DoctorsChanged != null)
						{
							LogService.Write("DoctorsChanged","Event");
							_DoctorsChanged(null, EventArgs.Empty);
						}
					});
			}
		}
		
		public static event EventHandler PatientAttachmentsChanged
		{
			add { _PatientAttachmentsChanged += value; }
			remove { _PatientAttachmentsChanged -= value; }
		}
		/// <summary>
		/// Unlike the other collection raisers, this one clears no cached field before notifying.
		/// </summary>
		static void OnPatientAttachmentsChanged() 
		{
			if (_PatientAttachmentsChanged != null)
			{
				Utility.RunOnMainThred ( () => 
					{
						if (_PatientAttachmentsChanged != null)
						{
							LogService.Write("PatientAttachmentsChanged","Event");
							_PatientAttachmentsChanged(null, EventArgs.Empty);
						}
					});
			}
		}
		
		public static event EventHandler CallVisitOrdersChanged
		{
			add { _CallVisitOrdersChanged += value; }
			remove { _CallVisitOrdersChanged -= value; }
		}
		/// <summary>
		/// The type picks which cache to drop. For example, Clinic clears only _ClinicVisitOrders
		/// and Teleinquiry clears only _TeleVisitOrders. Null, or any other value, falls through to
		/// the else branch and clears both.
		/// </summary>
		static void OnCallVisitOrdersChanged(VisitType? type) 
		{
			if (type == VisitType.Clinic && type != null)
			{
				_ClinicVisitOrders = null;
			}
			else if (type == VisitType.Teleinquiry && type != null)
			{
				_TeleVisitOrders = null;
			}
			else
			{
				_TeleVisitOrders = null;
				_ClinicVisitOrders = null;
			}
			if (_CallVisitOrdersChanged != null)
			{
				Utility.RunOnMainThred ( () =>
					{
						if (_CallVisitOrdersChanged != null)
						{
							LogService.Write("CallVisitOrdersChanged","Event");
							_CallVisitOrdersChanged(null, EventArgs.Empty);
						}
					});
			}
		}
		
		public static event EventHandler CallVisitSettingChanged
		{
			add { _CallVisitSettingChanged += value; }
			remove { _CallVisitSettingChanged -= value; }
		}
		/// <summary>
		/// Both setting caches are cleared together, since one event covers tele and clinic
		/// settings alike.
		/// </summary>
		static void OnCallVisitSettingChanged() 
		{
			_TeleVisitSetting = null;
			_ClinicVisitSetting = null;
			if (_CallVisitSettingChanged != null)
			{
				Utility.RunOnMainThred ( () => 
					{
						if (_CallVisitSettingChanged != null)
						{
							LogService.Write("CallVisitSettingChanged","Event");
							_CallVisitSettingChanged(null, EventArgs.Empty);
						}
					});
			}
		}

		public static event EventHandler<ConversationChangedEventArgs> ConversationChanged
		{
			add { _ConversationChanged += value; }
			remove { _ConversationChanged -= value; }
		}
		/// <summary>
		/// Public and logs before the subscriber check, so the log entry is written even with no
		/// handlers. The caller's event-args object is passed through unchanged.
		/// </summary>
		public static void OnConversationChanged(ConversationChangedEventArgs e)
		{
			LogService.Write("ConversationChanged","Event");
			if (_ConversationChanged != null)
			{
				Utility.RunOnMainThred(()=>
					{
						if(_ConversationChanged !=null)
						{
							_ConversationChanged(null, e);
						}
					});
			}
		}

		public static event EventHandler NetworkConnectionChanged
		{
			add { _NetworkConnectionChanged += value; }
			remove { _NetworkConnectionChanged -= value; }
		}
		/// <summary>
		/// Handlers run synchronously on whichever thread calls this, because there is no
		/// RunOnMainThred hop here.
		/// </summary>
		public static void OnNetworkConnectionChanged()
		{
			LogService.Write("NetworkConnectionChanged","Event");
			if (_NetworkConnectionChanged != null)
			{
				_NetworkConnectionChanged(null, EventArgs.Empty);
			}
		}

		public static event EventHandler LoginFailed
		{
			add { _LoginFailed += value; }
			remove { _LoginFailed -= value; }
		}
		/// <summary>
		/// Fires synchronously, with no logging and no cache clearing.
		/// </summary>
		static void OnLoginFailed()
		{
			if (_LoginFailed != null)
				_LoginFailed(null, EventArgs.Empty);
		}

		public static event EventHandler RecordsChanged
		{
			add { _RecordsChanged += value; }
			remove { _RecordsChanged -= value; }
		}
		static void OnRecordsChanged() 
		{
			// Resets both record caches in one chained assignment.
			_Records = _NowRecords = null;
			if (_RecordsChanged != null) 
			{
				Utility.RunOnMainThred ( () => 
				                        {
					if (_RecordsChanged != null) 
					{
						LogService.Write("RecordsChanged","Event");
						_RecordsChanged(null, EventArgs.Empty);
					}
				});
			}
		}

		public static event EventHandler<RecordChangedEventArgs> RecordChanged
		{
			add { _RecordChanged += value; }
			remove { _RecordChanged -= value; }
		}
		static void OnRecordChanged(Record record)
		{
			if (_RecordChanged != null) 
			{
				Utility.RunOnMainThred(() => 
				                       {
					if (_RecordChanged != null) 
					{
						LogService.Write("RecordChanged","Event");
						// The args object is built inside the queued callback, so it is created
						// only when a handler exists at dispatch time.
						_RecordChanged(null, new RecordChangedEventArgs (record));
					}
				});
			}
		}

		static RecordChat GetLastChat(Record r) { return r.LastChat; }

		/// <summary>
		/// Counts an attachment as deleted only when IsDelete is exactly 1.
		/// </summary>
		static bool IsDeletedAttachment(PatientAttachment item) { return item.IsDelete == 1; }

		/// <summary>
		/// The exact complement of IsDeletedAttachment, so any IsDelete value other than 1 (for
		/// example 0 or 2) counts as kept.
		/// </summary>
		static bool IsKeptAttachment(PatientAttachment item) { return !(item.IsDelete == 1); }

		static int GetAttachmentId(PatientAttachment item) { return item.Id; }

		public static event EventHandler PushsChanged
		{
			add { _PushsChanged += value; }
			remove { _PushsChanged -= value; }
		}
		public static void OnPushsChanged()
		{
			_Pushs = null;
			if (_PushsChanged != null)
			{
				Utility.RunOnMainThred(() => 
				{
					if (_PushsChanged != null)
					{
						LogService.Write("PushsChanged","Event");
						_PushsChanged(null, EventArgs.Empty);
					}
				});
			}
		}

		public static event EventHandler<ChatPostEventArgs> ChatPost
		{
			add { _ChatPost += value; }
			remove { _ChatPost -= value; }
		}
		public static void OnChatPost(ChatPostEventArgs e)
		{
			if (_ChatPost != null) 
			{
				Utility.RunOnMainThred(() => {
					if (_ChatPost != null)
					{
						LogService.Write("ChatPost","Event");
						_ChatPost(null, e);
					}
				});
			}
		}

		public static event EventHandler AgendasChanged
		{
			add { _AgendasChanged += value; }
			remove { _AgendasChanged -= value; }
		}
		static void OnAgendasChanged()
		{
			_Agendas = null;
			if (_AgendasChanged != null)
			{
				Utility.RunOnMainThred(() => 
				{
					if (_AgendasChanged != null)
					{
						LogService.Write("AgendasChanged","Event");
						_AgendasChanged(null, EventArgs.Empty);
					}
				});
			}
		}
		
		public static event EventHandler VediosChanged
		{
			add { _VediosChanged += value; }
			remove { _VediosChanged -= value; }
		}
		static void OnVediosChanged() 
		{
			_Vedios = null;
			if (_VediosChanged != null)
			{
				Utility.RunOnMainThred ( () => 
				{
					if (_VediosChanged != null)
					{
						LogService.Write("VediosChanged","Event");
						_VediosChanged(null, EventArgs.Empty);
					}
				});
			}
		}

		/// <summary>
		/// Returns false at once if either stored credential is null or empty. If GetDoctor()
		/// already yields a doctor, it returns true without any network call. Otherwise it logs in
		/// with the stored UserName and Password and returns false only when that login's Result is
		/// false.
		/// </summary>
		public static async Task<bool> LocalLogin()
		{
			if (!String.IsNullOrEmpty(UserName) && !String.IsNullOrEmpty(Password))
			{
				if (GetDoctor()==null)
				{
					var result = await LoginAsync(UserName, Password);
					if (result.Result == false)
					{
						return false;
					}
				}
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public static async Task<bool> UserWakeupAsync()
		{
			// Skips the request and returns false when there is no token or when a TCP connection
			// is already up. For example, with TcpService.Current connected, no wakeup call is
			// made.
			if (String.IsNullOrEmpty(Token)
				|| (TcpService.Current != null && TcpService.Current.IsConnected))return false;

			var result = await ApiService.UserWakeupAsync(new UserWakeupRequest());
			// Success requires both a true Result and a Wakeup value equal to "ok". String.Equals
			// here is ordinal and case-sensitive, so "OK" counts as failure.
			if (result.Result && result.Data.Wakeup.Equals("ok"))
			{
				LogService.Write("Success","UserWakeupAsync");
				return true;
			}
			else
			{
				LogService.Write("Failure","UserWakeupAsync");
				return false; 
			}
		}
	}
}
